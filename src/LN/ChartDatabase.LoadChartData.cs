/*
 * Loads a saved chart file, read through Geometry.zDLSQLite, into the in-memory lookup maps of
 * ChartDatabase, then builds one ChartData per row of the ChartData table and appends it to the
 * caller's list. Every map is reset first. Each table is then read under its own ReadFlags switch,
 * in an order where lookup tables (products, bases, floors, materials, connections, welds and
 * others) are filled before the ChartData rows that reference them by ID. Child rows are grouped
 * by ChartDataID or WeldID. Connection details are routed by a Kind column into three parallel
 * maps. A row that references an ID missing from a map leaves that field at its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN {
    public partial class ChartDatabase {
        #region 読推定
        #region WriteFile
        #region WriteFile//--------------------------------------
        /// <summary>
        /// ChartDatabase: ファイルの読み込み
        /// </summary>
        /// <param name="ChartData"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        ///  
        private bool LoadChartData(ref List<zLNSFDChart.ChartTypes.ChartData> ChartData, string FileName) {
            #region キャドデータ
            //キャドデータ
            DataInfoDbs = new Dictionary<int, Records.DataInfoDB>();
            // Every lookup map gets a new, empty instance before anything is read, so entries from
            // an earlier load never carry over. If a table's flag is off, its map stays empty, and
            // the lookups against it while ChartData rows are built simply find nothing.
            PairDbs = new Dictionary<int, Records.Pair>();
            ChartDataLists = new Dictionary<int, List<zLNSFDChart.ChartTypes.ChartData>>();
            Products = new Dictionary<int, zLNSFDChart.ChartTypes.Product>();
            // The Basis maps are SortedDictionary instances, so enumerating one yields its entries
            // in ascending ID order no matter what order the rows came in.
            AreaDataBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            NodeBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            NodeLnBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            GroupBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            FaceDbcBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            FaceDbcLnBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            FacePurlinBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            PanelBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            PanelLnBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            SetuBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            BuildBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            ShipBases = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();
            Floors = new Dictionary<int, zLNSFDChart.ChartTypes.Floor>();
            KeyPlans = new Dictionary<int, zLNSFDChart.ChartTypes.KeyPlan>();
            Materials = new Dictionary<int, Records.Material>();
            // Paints is also key-sorted. Floors and Products are plain dictionaries, and their
            // order is handled while they are filled.
            Paints = new SortedDictionary<int, zLNSFDChart.ChartTypes.Paint>();
            Joints = new Dictionary<int, zLNSFDChart.ChartTypes.Joint>();
            ConnectDbsPrimary = new Dictionary<int, Records.ConnectDB>();
            ConnectDbsSecondary = new Dictionary<int, Records.ConnectDB>();
            ConnectDbsTertiary = new Dictionary<int, Records.ConnectDB>();
            BoltInfos = new Dictionary<int, zLNSFDChart.ChartTypes.BoltInfo>();
            // This map and HoleLists, WeldDataByChartId and BPStdSetsByWeldId hold a list per key,
            // because their tables can have several rows for the same ID. The single-value maps
            // call Dictionary.Add, which throws ArgumentException when a key repeats.
            PatInfoPlCutLists = new Dictionary<int, List<zLNSFDLiner.Enums.PatInfo_PLCut>>();
            PlateInfos = new Dictionary<int, zLNSFDChart.ChartTypes.PlateInfo>();
            HoleLists = new Dictionary<int, List<zLNSFDChart.ChartTypes.Hole>>();
            // Keyed by ChartDataID. Each list holds that chart row's weld lines in the order the
            // WeldData rows were read.
            WeldDataByChartId = new Dictionary<int, List<zLNSFDChart.ChartTypes.WeldData>>();
            Items = new Dictionary<int, SteelFrame.WeldCommon.WeldModel.Item>();
            // Keyed by WeldID. It must be filled before WeldItem is read, because each Item copies
            // its entries from here.
            BPStdSetsByWeldId = new Dictionary<int, List<SteelFrame.WeldCommon.WeldModel.BPStdSet>>();
            Keys = new Dictionary<int, zLNTTK_IDManager.KeyModel.Key>();
            #endregion

            // Scratch variables shared by several sections. code is reused for every column where
            // -1 is checked. hasNone only matters in the Floor section, and idx only in its copy
            // loop.
            int code;
            bool hasNone;
            int idx;
            // The using block disposes the reader even if an exception escapes partway through.
            // This method has no catch, so a failure in any table read propagates to the caller,
            // and the maps stay partly filled.
            using (Geometry.zDLSQLite DBcls = new Geometry.zDLSQLite()) {
                // FileName goes straight to DB_Open, and this method checks neither its existence
                // nor its format.
                DBcls.DB_Open(FileName);




                #region Version
                //Version
                DBcls.Read_Open("Version");
                while (DBcls.Read()) {
                    string version = DBcls.GetData("Version", Geometry.zDLSQLite.FieldKinds.DataType.TEXT).ToString();
                }
                DBcls.Read_Close();
                #endregion




                #region Product
                // Products are loaded first because ProductShape adds to them and every ChartData
                // row looks up its Product by ProductID.
                if (ReadFlags.ProductFlg) {
                    //Product
                    List<zLNSFDChart.ChartTypes.Product> wroPdT = new List<zLNSFDChart.ChartTypes.Product>();

                    // Rows go into a temporary list first, so they can be sorted before they are
                    // put into the keyed map.
                    DBcls.Read_Open("Product");
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.Product read = new zLNSFDChart.ChartTypes.Product();
                        read.ID = (int)DBcls.GetData("ID", Geometry.zDLSQLite.FieldKinds.DataType.Integer);
                        read.ID2 = (int)DBcls.GetData("ID2", Geometry.zDLSQLite.FieldKinds.DataType.Integer);
                        read.Name = DBcls.GetData("Name", Geometry.zDLSQLite.FieldKinds.DataType.TEXT).ToString();
                        read.ComType = (zLNSFDChart.ChartEnums.ComType)DBcls.GetData("ComType", Geometry.zDLSQLite.FieldKinds.DataType.Integer);
                        read.Length = (double)DBcls.GetData("Length", Geometry.zDLSQLite.FieldKinds.DataType.Real);
                        read.PType = (zLNSFDChart.ChartEnums.PType)DBcls.GetData("PType", Geometry.zDLSQLite.FieldKinds.DataType.Integer);
                        read.ColGroupCode = (int)DBcls.GetData("ColGroupCode", Geometry.zDLSQLite.FieldKinds.DataType.Integer);

                        read.ProductShapeLength = DBcls.GetData_TEXT("ProductShapeLength");

                        read.AreaID = DBcls.GetData_INTEGER("AreaID");
                        read.FloorID = DBcls.GetData_INTEGER("FloorID");
                        read.Setu = DBcls.GetData_INTEGER("Setu");
                        read.GroupID = DBcls.GetData_INTEGER("GroupID");
                        read.NodeID = DBcls.GetData_INTEGER("NodeID");
                        read.BuildID = DBcls.GetData_INTEGER("BuildID");
                        read.ShipID = DBcls.GetData_INTEGER("ShipID");

                        //--2023/10/11 add↓
                        code = DBcls.GetData_INTEGER("MaterialKind");
                        // A stored MaterialKind of -1 means no kind: MaterialKind is set to null,
                        // and any other code is cast to the enum.
                        if (code == -1) {
                            read.MaterialKind = null;
                        } else {
                            read.MaterialKind = (zLNSFDLiner.Enums.MaterialKind)code;
                        }
                        // MaterialKindID keeps the raw code, -1 included, so the sort below can
                        // order products that have no kind.
                        read.MaterialKindID = code;
                        //--2023/10/11 add↑

                        wroPdT.Add(read);
                    }
                    DBcls.Read_Close();

                    // Sorts by the raw kind code, then by name. For example, (ID 5, kind 2, "B"),
                    // (ID 3, kind -1, "Z") and (ID 7, kind 2, "A") come out as 3, 7, 5. The -1
                    // code puts kindless products ahead of any kind with a higher code.
                    wroPdT =
                        wroPdT
                        .OrderBy(n => n.MaterialKindID)
                        .ThenBy(n => n.Name)
                        .ToList();

                    // Each sorted entry is passed to the Product constructor and added under its
                    // ID, in sorted order. Two products with the same ID make Add throw.
                    for(int c0=0;c0<wroPdT.Count ; c0++) {
                        zLNSFDChart.ChartTypes.Product wwk = new zLNSFDChart.ChartTypes.Product(wroPdT[c0]);
                        Products.Add(wwk.ID, wwk);
                    }





                }
                #endregion




                #region ProductShape
                // Each ProductShape row adds one shape to an existing product's ProductShape list.
                // A product can collect several shapes.
                if (ReadFlags.ProductShapeFlg) {
                    //ProductShape
                    DBcls.Read_Open("ProductShape");
                    while (DBcls.Read()) {
                        int ProductID = DBcls.GetData_INTEGER("ProductID");
                        zLNSFDChart.ChartEnums.ProductShape ProductShape = (zLNSFDChart.ChartEnums.ProductShape)DBcls.GetData_INTEGER("ProductShape");

                        // Rows whose ProductID is not in Products are skipped, which is every row
                        // when the Product flag is off.
                        if (Products.ContainsKey(ProductID)) {
                            Products[ProductID].ProductShape.Add(ProductShape);
                        }

                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region DataInfo
                // One DataInfo entry per ChartDataID, read back into each ChartData row by that
                // ID. A repeated ChartDataID makes Add throw.
                if (ReadFlags.DataInfoFlg) {
                    //DataInfo
                    DBcls.Read_Open("DataInfo");
                    while (DBcls.Read()) {
                        //holeは未取り込み
                        Records.DataInfoDB read = new Records.DataInfoDB();
                        read.ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        // The stored integer is narrowed to short before it becomes the DataType
                        // enum. The same pattern appears in PatJoint, the Con tables and TTK_Key.
                        read.DataInfo.Type = (zLNSFDLiner.Enums.DataType)((short)DBcls.GetData_INTEGER("Type"));
                        read.DataInfo.ID = DBcls.GetData_INTEGER("ID");

                        DataInfoDbs.Add(read.ChartDataID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region PairData
                // PairData rows are keyed by ChartDataID. During ChartData loading each row gets a
                // new PairData built from the matching entry.
                if (ReadFlags.PairDataFlg) {
                    //PairData
                    DBcls.Read_Open("PairData");
                    while (DBcls.Read()) {
                        Records.Pair read = new Records.Pair();
                        read.ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        read.PairData.ID = DBcls.GetData_INTEGER("ID");
                        read.PairData.Length = DBcls.GetData_REAL("Length");
                        // Pair goes through byte before the enum cast.
                        read.PairData.Pair = (SteelFrame.BarModel.BarEnums.Pair)((byte)DBcls.GetData_INTEGER("Pair"));

                        PairDbs.Add(read.ChartDataID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region Basis
                // One Basis table holds several kinds of basis records, told apart by the Kind
                // column, and each row is routed into that kind's map under its ID.
                if (ReadFlags.BasisFlg) {
                    //Basis
                    DBcls.Read_Open("Basis");
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.Basis read = new zLNSFDChart.ChartTypes.Basis();
                        // Kind is read first but only used after the common fields are filled in,
                        // because every kind shares the same columns.
                        ChartDatabaseEnums.BasisKind Kind = (ChartDatabaseEnums.BasisKind)DBcls.GetData_INTEGER("Kind");
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.ID2 = DBcls.GetData_INTEGER("ID2");
                        read.ID3 = DBcls.GetData_INTEGER("ID3");
                        read.Name = DBcls.GetData_TEXT("Name");
                        read.ComType = (zLNSFDChart.ChartEnums.ComType)DBcls.GetData_INTEGER("ComType");

                        int A = DBcls.GetData_INTEGER("A");
                        int R = DBcls.GetData_INTEGER("R");
                        int G = DBcls.GetData_INTEGER("G");
                        int B = DBcls.GetData_INTEGER("B");
                        // The four channels are stored as separate integers. Color.FromArgb throws
                        // ArgumentException if any of them is outside 0–255.
                        read.Color = System.Drawing.Color.FromArgb(A, R, G, B);

                        // Only the listed kinds are kept, and a repeated ID within one kind makes
                        // Add throw. The same ID may appear under different kinds, because each
                        // kind has its own map.
                        switch (Kind) {
                            case ChartDatabaseEnums.BasisKind.AreaData:
                                AreaDataBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.Node:
                                NodeBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.NodeLn:
                                NodeLnBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.Group:
                                GroupBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.Face_DBC:
                                FaceDbcBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.Face_DBCLn:
                                FaceDbcLnBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.Face_Purlin:
                                FacePurlinBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.Panel:
                                PanelBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.PanelLn:
                                PanelLnBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.Setu:
                                SetuBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.Build:
                                BuildBases.Add(read.ID, read);
                                break;
                            case ChartDatabaseEnums.BasisKind.Ship:
                                ShipBases.Add(read.ID, read);
                                break;
                            // A Kind value with no case is dropped without error.
                            default:
                                break;
                        }
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region Floor
                // Floors are gathered into a list so they can be put in height order, with any
                // "none" floor first.
                if (ReadFlags.FloorFlg) {
                    //Floor
                    hasNone = false;
                    DBcls.Read_Open("Floor");
                    List<zLNSFDChart.ChartTypes.Floor> wwkL = new List<zLNSFDChart.ChartTypes.Floor>();
                    //List
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.Floor read = new zLNSFDChart.ChartTypes.Floor();
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.ID2 = DBcls.GetData_INTEGER("ID2");
                        read.Name = DBcls.GetData_TEXT("Name");
                        read.ComType = (zLNSFDChart.ChartEnums.ComType)DBcls.GetData_INTEGER("ComType");
                        read.Z = DBcls.GetData_REAL("Z");

                        // A row with ID 0 is not stored as read. It only sets hasNone, and a fresh
                        // placeholder floor replaces it below.
                        if (read.ID == 0) {
                            //--None
                            hasNone = true;
                        } else {
                            wwkL.Add(read);
                        }
                    }
                    // OrderByDescending is stable, so floors with equal Z keep their table order.
                    // For example, Z values 3.0, 7.5, 0.0 are stored as 7.5, 3.0, 0.0.
                    wwkL =
                        wwkL
                        .OrderByDescending(n => n.Z)    //Z降順
                        .ToList();

                    // The placeholder is a default-constructed Floor whose only field set here is
                    // its display name. Its ID and Z are whatever Floor's constructor leaves.
                    if (hasNone == true) {
                        zLNSFDChart.ChartTypes.Floor wwk = new zLNSFDChart.ChartTypes.Floor();

                        //--None Add
                        wwk.Name = "<なし>";
                        // Inserting at index 0 puts the placeholder ahead of every real floor,
                        // after the sort has already run.
                        wwkL.Insert(0, wwk);
                    }
                    // Each floor is added under its own ID through the Floor constructor. A
                    // repeated ID among the real floors, or one that clashes with the
                    // placeholder's ID, makes Add throw.
                    for(idx=0;idx<wwkL.Count ; idx++) {
                        Floors.Add(wwkL[idx].ID, new zLNSFDChart.ChartTypes.Floor(wwkL[idx]));
                    }
                    // Here the reader is closed only after the list is sorted and copied. Every
                    // other section closes it straight after its read loop.
                    DBcls.Read_Close();
                }
                #endregion




                #region KeyPlan
                // KeyPlans are keyed by ID, and each ChartData row looks up two of them by
                // separate columns.
                if (ReadFlags.KeyPlanFlg) {
                    //KeyPlan
                    DBcls.Read_Open("KeyPlan");
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.KeyPlan read = new zLNSFDChart.ChartTypes.KeyPlan();
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.Name = DBcls.GetData_TEXT("Name");

                        KeyPlans.Add(read.ID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion KeyPlan

                #region Material

                //--Material
                if (ReadFlags.BzMatInfoFlg) {
                    // Materials are keyed by their own ID. ChartData resolves them through the
                    // BzMatID_DB column, not BzMatID.
                    DBcls.Read_Open("BzMatInfo");
                    while (DBcls.Read()) {
                        Records.Material read = new Records.Material();
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.BzMatInfo.Kind = DBcls.GetData_INTEGER("Kind");
                        read.BzMatInfo.Shape = (SteelFrame.BarModel.BarEnums.Shape)((short)DBcls.GetData_INTEGER("Shape"));
                        read.BzMatInfo.WH = DBcls.GetData_REAL("WH");
                        read.BzMatInfo.FH = DBcls.GetData_REAL("FH");
                        read.BzMatInfo.WT = DBcls.GetData_REAL("WT");
                        read.BzMatInfo.FT = DBcls.GetData_REAL("FT");
                        read.BzMatInfo.Size = DBcls.GetData_TEXT("Size");
                        read.BzMatInfo.StdF = DBcls.GetData_INTEGER("StdF");
                        read.BzMatInfo.StdW = DBcls.GetData_INTEGER("StdW");
                        read.BzMatInfo.R1 = DBcls.GetData_REAL("R1");
                        read.BzMatInfo.R2 = DBcls.GetData_REAL("R2");
                        read.BzMatInfo.R3 = DBcls.GetData_REAL("R3");
                        read.BzMatInfo.UnitMass = DBcls.GetData_REAL("UnitMass");
                        read.BzMatInfo.UnitArea = DBcls.GetData_REAL("UnitArea");
                        // Seam is stored as an integer and narrowed to byte.
                        read.BzMatInfo.Seam = (byte)DBcls.GetData_INTEGER("Seam");

                        Materials.Add(read.ID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region Paint

                // Paint rows are keyed by ID, and ChartData rows reference them through PaintID.
                if (ReadFlags.PaintFlg) {
                    DBcls.Read_Open("Paint");
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.Paint read = new zLNSFDChart.ChartTypes.Paint();
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.Kind = (SteelFrame.zSFComPaint.enm.Kind)DBcls.GetData_INTEGER("Kind");
                        read.Rate = DBcls.GetData_REAL("Rate");
                        read.ID_ComMst = DBcls.GetData_INTEGER("ID_ComMst");
                        read.Name = DBcls.GetData_TEXT("Name");
                        Paints.Add(read.ID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region Patjoint

                // PatJoint rows are keyed by ChartDataID, not by joint ID, so each chart row can
                // have at most one; a second row for the same ChartDataID makes Add throw.
                if (ReadFlags.PatJointFlg) {

                    //Joint
                    DBcls.Read_Open("PatJoint");
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.Joint read = new zLNSFDChart.ChartTypes.Joint();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.Name = DBcls.GetData_TEXT("Name");
                        read.Pos = (zLNSFDChart.ChartEnums.PatPos)DBcls.GetData_INTEGER("Pos");
                        read.DataInfo.Type = (zLNSFDLiner.Enums.DataType)((short)DBcls.GetData_INTEGER("DataInfoType"));
                        read.DataInfo.ID = DBcls.GetData_INTEGER("DataInfoID");


                        Joints.Add(ChartDataID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion


                #region Connect

                // Connect creates the parent records, and ConHole, ConJoint, ConBoltID and ConBolt
                // then add to them. Connect must be read first, or every child row finds no parent
                // and is dropped.
                if (ReadFlags.ConnectFlg) {

                    //Connect
                    DBcls.Read_Open("Connect");
                    while (DBcls.Read()) {
                        Records.ConnectDB read = new Records.ConnectDB();
                        read.ChartDataID = DBcls.GetData_INTEGER("ChartDataID");

                        // Kind decides which of the three maps gets the record: Left goes to
                        // Primary, Middle to Tertiary and Right to Secondary. At the end,
                        // LoadConnect pairs Primary with L, Secondary with R and Tertiary with M.
                        ChartDatabaseEnums.ConnectKind Kind = (ChartDatabaseEnums.ConnectKind)DBcls.GetData_INTEGER("Kind");
                        read.Connect.Slope_W = DBcls.GetData_REAL("Slope_W");

                        // Within one side, ChartDataID must be unique or Add throws. A Kind
                        // outside the three cases is dropped.
                        switch (Kind) {
                            case ChartDatabaseEnums.ConnectKind.Left:
                                ConnectDbsPrimary.Add(read.ChartDataID, read);
                                break;
                            case ChartDatabaseEnums.ConnectKind.Middle:
                                ConnectDbsTertiary.Add(read.ChartDataID, read);
                                break;
                            case ChartDatabaseEnums.ConnectKind.Right:
                                ConnectDbsSecondary.Add(read.ChartDataID, read);
                                break;
                            default:
                                break;
                        }
                    }
                    DBcls.Read_Close();

                    //ConHole
                    DBcls.Read_Open("ConHole");
                    // ConHole rows carry a ChartDataID and Kind that point to a parent connection.
                    // The hole is only kept if that parent was loaded.
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.Hole read = new zLNSFDChart.ChartTypes.Hole();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        ChartDatabaseEnums.ConnectKind Kind = (ChartDatabaseEnums.ConnectKind)DBcls.GetData_INTEGER("Kind");
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.FKiri = DBcls.GetData_REAL("FKiri");
                        read.FHoleCt = DBcls.GetData_INTEGER("FHoleCt");
                        read.WKiri = DBcls.GetData_REAL("WKiri");
                        read.WHoleCt = DBcls.GetData_INTEGER("WHoleCt");
                        read.Name = DBcls.GetData_TEXT("Name");

                        // -1 in SecHole means no value, and SecHole keeps the Hole's default. Any
                        // other code is cast to SecHoleKind.
                        code = DBcls.GetData_INTEGER("SecHole");
                        if (code != -1) {
                            read.SecHole = (zLNSFDLiner.Enums.SecHoleKind)Convert.ToInt32(code);
                        }

                        // The same Kind-to-map routing as Connect. Holes are added to the parent's
                        // list in read order, so one connection can hold many.
                        switch (Kind) {
                            case ChartDatabaseEnums.ConnectKind.Left:
                                if (ConnectDbsPrimary.ContainsKey(ChartDataID)) {
                                    ConnectDbsPrimary[ChartDataID].Connect.Hole.Add(read);
                                }
                                break;
                            case ChartDatabaseEnums.ConnectKind.Middle:
                                if (ConnectDbsTertiary.ContainsKey(ChartDataID)) {
                                    ConnectDbsTertiary[ChartDataID].Connect.Hole.Add(read);
                                }
                                break;
                            case ChartDatabaseEnums.ConnectKind.Right:
                                if (ConnectDbsSecondary.ContainsKey(ChartDataID)) {
                                    ConnectDbsSecondary[ChartDataID].Connect.Hole.Add(read);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    DBcls.Read_Close();

                    //ConJoint
                    DBcls.Read_Open("ConJoint");
                    // ConJoint uses the same routing and adds each joint to the parent
                    // connection's Joint list.
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.Joint read = new zLNSFDChart.ChartTypes.Joint();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        ChartDatabaseEnums.ConnectKind Kind = (ChartDatabaseEnums.ConnectKind)DBcls.GetData_INTEGER("Kind");
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.Name = DBcls.GetData_TEXT("Name");
                        read.Pos = (zLNSFDChart.ChartEnums.PatPos)DBcls.GetData_INTEGER("Pos");
                        read.DataInfo.Type = (zLNSFDLiner.Enums.DataType)((short)DBcls.GetData_INTEGER("DataInfoType"));
                        read.DataInfo.ID = DBcls.GetData_INTEGER("DataInfoID");

                        switch (Kind) {
                            case ChartDatabaseEnums.ConnectKind.Left:
                                if (ConnectDbsPrimary.ContainsKey(ChartDataID)) {
                                    ConnectDbsPrimary[ChartDataID].Connect.Joint.Add(read);
                                }
                                break;
                            case ChartDatabaseEnums.ConnectKind.Middle:
                                if (ConnectDbsTertiary.ContainsKey(ChartDataID)) {
                                    ConnectDbsTertiary[ChartDataID].Connect.Joint.Add(read);
                                }
                                break;
                            case ChartDatabaseEnums.ConnectKind.Right:
                                if (ConnectDbsSecondary.ContainsKey(ChartDataID)) {
                                    ConnectDbsSecondary[ChartDataID].Connect.Joint.Add(read);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    DBcls.Read_Close();

                    //ConBoltID
                    DBcls.Read_Open("ConBoltID");
                    // ConBoltID holds bare bolt IDs. Each row adds one integer to the matching
                    // connection's BoltID list.
                    while (DBcls.Read()) {
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        ChartDatabaseEnums.ConnectKind Kind = (ChartDatabaseEnums.ConnectKind)DBcls.GetData_INTEGER("Kind");
                        int BoltID = DBcls.GetData_INTEGER("ID");

                        switch (Kind) {
                            case ChartDatabaseEnums.ConnectKind.Left:
                                if (ConnectDbsPrimary.ContainsKey(ChartDataID)) {
                                    ConnectDbsPrimary[ChartDataID].Connect.BoltID.Add(BoltID);
                                }
                                break;
                            case ChartDatabaseEnums.ConnectKind.Middle:
                                if (ConnectDbsTertiary.ContainsKey(ChartDataID)) {
                                    ConnectDbsTertiary[ChartDataID].Connect.BoltID.Add(BoltID);
                                }
                                break;
                            case ChartDatabaseEnums.ConnectKind.Right:
                                if (ConnectDbsSecondary.ContainsKey(ChartDataID)) {
                                    ConnectDbsSecondary[ChartDataID].Connect.BoltID.Add(BoltID);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    DBcls.Read_Close();


                    //ConBolt
                    DBcls.Read_Open("ConBolt");
                    // ConBolt adds a full Bolt record with its joint, bolt and DataInfo fields to
                    // the same connection, next to the bare IDs from ConBoltID.
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.Bolt read = new zLNSFDChart.ChartTypes.Bolt();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        ChartDatabaseEnums.ConnectKind Kind = (ChartDatabaseEnums.ConnectKind)DBcls.GetData_INTEGER("Kind");
                        read.JointID = DBcls.GetData_INTEGER("JointID");
                        read.BoltID = DBcls.GetData_INTEGER("BoltID");
                        read.DataInfo.Type = (zLNSFDLiner.Enums.DataType)((short)DBcls.GetData_INTEGER("DataInfoType"));
                        read.DataInfo.ID = DBcls.GetData_INTEGER("DataInfoID");


                        switch (Kind) {
                            case ChartDatabaseEnums.ConnectKind.Left:
                                if (ConnectDbsPrimary.ContainsKey(ChartDataID)) {
                                    ConnectDbsPrimary[ChartDataID].Connect.Bolt.Add(read);
                                }
                                break;
                            case ChartDatabaseEnums.ConnectKind.Middle:
                                if (ConnectDbsTertiary.ContainsKey(ChartDataID)) {
                                    ConnectDbsTertiary[ChartDataID].Connect.Bolt.Add(read);
                                }
                                break;
                            case ChartDatabaseEnums.ConnectKind.Right:
                                if (ConnectDbsSecondary.ContainsKey(ChartDataID)) {
                                    ConnectDbsSecondary[ChartDataID].Connect.Bolt.Add(read);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    DBcls.Read_Close();
                }
                #endregion


                #region BoltInfo

                // BoltInfo is keyed by ChartDataID, one per chart row. A repeated ChartDataID
                // makes Add throw.
                if (ReadFlags.BoltInfoFlg) {
                    //BoltInfo
                    DBcls.Read_Open("BoltInfo");
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.BoltInfo read = new zLNSFDChart.ChartTypes.BoltInfo();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.BoltSyu = DBcls.GetData_TEXT("BoltSyu");
                        read.BoltKind = DBcls.GetData_INTEGER("BoltKind");
                        read.BoltPos = (zLNSFDChart.ChartEnums.BoltPos)DBcls.GetData_INTEGER("BoltPos");

                        BoltInfos.Add(ChartDataID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion


                #region PatInfo_PLCut

                // PatInfo_PLCut rows are grouped into a list per ChartDataID. For example, rows
                // (10, a), (10, b), (11, c) give 10 → [a, b] and 11 → [c].
                if (ReadFlags.PatInfo_PLCutFlg) {
                    //PatInfo_PLCut
                    DBcls.Read_Open("PatInfo_PLCut");
                    while (DBcls.Read()) {
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        zLNSFDLiner.Enums.PatInfo_PLCut read = (zLNSFDLiner.Enums.PatInfo_PLCut)DBcls.GetData_INTEGER("PatInfo_PLCut");
                        // The first row for an ID creates its list, and later rows append to it.
                        // The same grouping is used for PatHole, BPStdSet and WeldData.
                        if (PatInfoPlCutLists.ContainsKey(ChartDataID)) {
                            PatInfoPlCutLists[ChartDataID].Add(read);
                        } else {
                            List<zLNSFDLiner.Enums.PatInfo_PLCut> wwk = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                            wwk.Add(read);
                            PatInfoPlCutLists.Add(ChartDataID, wwk);
                        }
                    }
                    DBcls.Read_Close();
                }
                #endregion



                #region PlateInfo

                // PlateInfo is keyed by ChartDataID, so each chart row has at most one plate-cut
                // description.
                if (ReadFlags.PlateInfoFlg) {

                    //PlateInfo
                    DBcls.Read_Open("PlateInfo");
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.PlateInfo read = new zLNSFDChart.ChartTypes.PlateInfo();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        read.CutMethod = (zLNSFDChart.ChartEnums.CutMethod)DBcls.GetData_INTEGER("CutMethod");
                        read.SlopeL = DBcls.GetData_REAL("SlopeL");
                        read.SlopeR = DBcls.GetData_REAL("SlopeR");
                        read.InsideDiameter = DBcls.GetData_REAL("InsideDiameter");
                        read.Corner1A = DBcls.GetData_REAL("Corner1A");
                        read.Corner1B = DBcls.GetData_REAL("Corner1B");
                        read.Corner2A = DBcls.GetData_REAL("Corner2A");
                        read.Corner2B = DBcls.GetData_REAL("Corner2B");
                        read.Corner3A = DBcls.GetData_REAL("Corner3A");
                        read.Corner3B = DBcls.GetData_REAL("Corner3B");
                        read.Corner4A = DBcls.GetData_REAL("Corner4A");
                        read.Corner4B = DBcls.GetData_REAL("Corner4B");

                        PlateInfos.Add(ChartDataID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region PatHole

                // PatHole rows are grouped per ChartDataID in read order. Each ChartData row later
                // copies its list into PatHole.
                if (ReadFlags.PatHoleFlg) {

                    //PatHole
                    DBcls.Read_Open("PatHole");
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.Hole read = new zLNSFDChart.ChartTypes.Hole();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.FKiri = DBcls.GetData_REAL("FKiri");
                        read.FHoleCt = DBcls.GetData_INTEGER("FHoleCt");
                        read.WKiri = DBcls.GetData_REAL("WKiri");
                        read.WHoleCt = DBcls.GetData_INTEGER("WHoleCt");
                        read.Name = DBcls.GetData_TEXT("Name");

                        // The same -1 "no value" rule as for ConHole's SecHole.
                        code = DBcls.GetData_INTEGER("SecHole");
                        if (code != -1) {
                            read.SecHole = (zLNSFDLiner.Enums.SecHoleKind)code;
                        }

                        if (HoleLists.ContainsKey(ChartDataID)) {
                            HoleLists[ChartDataID].Add(read);
                        } else {
                            List<zLNSFDChart.ChartTypes.Hole> wwk = new List<zLNSFDChart.ChartTypes.Hole>();
                            wwk.Add(read);
                            HoleLists.Add(ChartDataID, wwk);
                        }
                    }
                    DBcls.Read_Close();
                }
                #endregion

                #region TTK_Key

                //*Tag*データベースからTTKの情報を取得
                if (ReadFlags.TTK_KeyFlg) {
                    //TTK_Key
                    DBcls.Read_Open("TTK_Key");
                    // TTK_Key rows are keyed by ChartDataID, one key per chart row, and each
                    // ChartData row gets a copy of its key.
                    while (DBcls.Read()) {
                        zLNTTK_IDManager.KeyModel.Key read = new zLNTTK_IDManager.KeyModel.Key();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        read.ID = DBcls.GetData_INTEGER("ID");
                        read.Type = (zLNSFDLiner.Enums.DataType)((short)DBcls.GetData_INTEGER("Type"));
                        read.Mat_PartsNo = DBcls.GetData_INTEGER("Mat_PartsNo");
                        read.PartsKind = (zLNTTK_IDManager.IdEnums.PartsKind)DBcls.GetData_INTEGER("PartsKind");
                        read.PartsNo = DBcls.GetData_INTEGER("PartsNo");

                        Keys.Add(ChartDataID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region BPStdSet

                // BPStdSet rows are grouped by WeldID. This must come before WeldItem, which
                // copies these lists into each Item.
                if (ReadFlags.BPStdSetFlg) {

                    //BPStdSet
                    DBcls.Read_Open("BPStdSet");
                    while (DBcls.Read()) {
                        SteelFrame.WeldCommon.WeldModel.BPStdSet read = new SteelFrame.WeldCommon.WeldModel.BPStdSet();
                        int WeldID = DBcls.GetData_INTEGER("WeldID");
                        read.StdID = DBcls.GetData_INTEGER("StdID");
                        read.StdIDBPL = DBcls.GetData_INTEGER("StdIDBPL");

                        // Several sets can share a WeldID, and they stay in read order.
                        if (BPStdSetsByWeldId.ContainsKey(WeldID)) {
                            BPStdSetsByWeldId[WeldID].Add(read);
                        } else {
                            List<SteelFrame.WeldCommon.WeldModel.BPStdSet> wwk = new List<SteelFrame.WeldCommon.WeldModel.BPStdSet>();
                            wwk.Add(read);
                            BPStdSetsByWeldId.Add(WeldID, wwk);
                        }
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region WeldItem

                // Each WeldItem row becomes one Item. Items are then attached to WeldData rows
                // through WeldID.
                if (ReadFlags.WeldItemFlg) {
                    //WeldItem
                    DBcls.Read_Open("WeldItem");
                    while (DBcls.Read()) {
                        SteelFrame.WeldCommon.WeldModel.Item read = new SteelFrame.WeldCommon.WeldModel.Item();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        read.ID = DBcls.GetData_INTEGER("ID");
                        int WeldID = DBcls.GetData_INTEGER("WeldID");
                        read.Direct = DBcls.GetData_INTEGER("Direct");
                        read.Code = DBcls.GetData_INTEGER("Code");
                        read.KindCode = DBcls.GetData_INTEGER("KindCode");
                        read.KindName = DBcls.GetData_TEXT("KindName");
                        read.PlanCode = DBcls.GetData_INTEGER("PlanCode");
                        read.PlanName = DBcls.GetData_TEXT("PlanName");
                        read.PlanMark = DBcls.GetData_TEXT("PlanMark");
                        read.MeltKind = (SteelFrame.WeldCommon.WeldEnums.MeltKind)DBcls.GetData_INTEGER("MeltKind");
                        read.HandAuto = (SteelFrame.WeldCommon.WeldEnums.HandAuto)DBcls.GetData_INTEGER("HandAuto");
                        read.WeldJoint = (SteelFrame.WeldCommon.WeldEnums.JointKind)DBcls.GetData_INTEGER("WeldJoint");
                        read.JointCode = (SteelFrame.WeldCommon.WeldEnums.JointKind)DBcls.GetData_INTEGER("JointCode");
                        read.JointName = DBcls.GetData_TEXT("JointName");
                        read.JointMark = DBcls.GetData_TEXT("JointMark");
                        read.TipCode = (SteelFrame.WeldCommon.WeldEnums.TipKind)DBcls.GetData_INTEGER("TipCode");
                        read.TipName = DBcls.GetData_TEXT("TipName");
                        read.TipMark = DBcls.GetData_TEXT("TipMark");
                        read.FaceCode = DBcls.GetData_INTEGER("FaceCode");
                        read.FaceName = DBcls.GetData_TEXT("FaceName");
                        read.FaceMark = DBcls.GetData_TEXT("FaceMark");
                        read.FaceFlg = (SteelFrame.WeldCommon.WeldEnums.Face)DBcls.GetData_INTEGER("FaceFlg");
                        read.BackPlate = (SteelFrame.WeldCommon.WeldEnums.BPlate)DBcls.GetData_INTEGER("BackPlate");
                        read.ThickFrom = DBcls.GetData_REAL("ThickFrom");
                        read.ThickTo = DBcls.GetData_REAL("ThickTo");
                        read.GapNum = DBcls.GetData_REAL("GapNum");
                        read.GapText = DBcls.GetData_TEXT("GapText");
                        read.Sta1 = DBcls.GetData_REAL("Sta1");
                        read.Sta2 = DBcls.GetData_REAL("Sta2");
                        read.Root = DBcls.GetData_REAL("Root");
                        read.FSize = DBcls.GetData_REAL("FSize");
                        read.TipDepth1 = DBcls.GetData_REAL("TipDepth1");
                        read.TipDepth2 = DBcls.GetData_REAL("TipDepth2");
                        read.UTAuto = (byte)DBcls.GetData_INTEGER("UTAuto");
                        read.RateFlg = (SteelFrame.WeldCommon.WeldEnums.RateFlg)((byte)DBcls.GetData_INTEGER("RateFlg"));
                        read.FSizeFlg = (SteelFrame.WeldCommon.WeldEnums.FSizeFlg)((byte)DBcls.GetData_INTEGER("FSizeFlg"));
                        read.FSizeKei1 = (byte)DBcls.GetData_INTEGER("FSizeKei1");
                        read.FSizeKei2 = DBcls.GetData_REAL("FSizeKei2");
                        read.TipDFlg1 = (SteelFrame.WeldCommon.WeldEnums.TipDFlg)((byte)DBcls.GetData_INTEGER("TipDFlg1"));
                        read.TipD1Kei1 = (byte)DBcls.GetData_INTEGER("TipD1Kei1");
                        read.TipD1Kei2 = (byte)DBcls.GetData_INTEGER("TipD1Kei2");
                        read.TipD1Kei3 = (byte)DBcls.GetData_INTEGER("TipD1Kei3");
                        read.TipDFlg2 = (SteelFrame.WeldCommon.WeldEnums.TipDFlg)((byte)DBcls.GetData_INTEGER("TipDFlg2"));
                        read.TipD2Kei1 = (byte)DBcls.GetData_INTEGER("TipD2Kei1");
                        read.TipD2Kei2 = (byte)DBcls.GetData_INTEGER("TipD2Kei2");
                        read.TipD2Kei3 = (byte)DBcls.GetData_INTEGER("TipD2Kei3");
                        read.Rate = DBcls.GetData_REAL("Rate");
                        read.BPLKindID = DBcls.GetData_INTEGER("BPLKindID");
                        read.BPLStdID = DBcls.GetData_INTEGER("BPLStdID");
                        read.BPStdMode = (SteelFrame.WeldCommon.WeldEnums.BPlateMode)DBcls.GetData_INTEGER("BPStdMode");

                        // For each set stored under this WeldID, a fresh BPStdSet is created and
                        // filled by Copy, then added to the item, so the item holds its own
                        // instances. If the WeldID has no sets, BPStdSet is left as constructed.
                        if (BPStdSetsByWeldId.ContainsKey(WeldID)) {
                            for (int Cnt = 0; Cnt < BPStdSetsByWeldId[WeldID].Count; Cnt++) {
                                SteelFrame.WeldCommon.WeldModel.BPStdSet wwk = new SteelFrame.WeldCommon.WeldModel.BPStdSet();
                                BPStdSetsByWeldId[WeldID][Cnt].Copy(ref wwk);
                                read.BPStdSet.Add(wwk);
                            }
                        }

                        // The back-plate columns are read after the set copy. The order only
                        // matters for readability, because all values come from the same row.
                        read.BPLThick = DBcls.GetData_REAL("BPLThick");
                        read.BPLWidth = DBcls.GetData_REAL("BPLWidth");
                        read.BPLRateFlg = DBcls.GetData_INTEGER("BPLRateFlg");
                        read.BPLWeldQuantityRate = DBcls.GetData_REAL("BPLWeldQuantityRate");


                        // Items are keyed by WeldID. Two rows with the same WeldID make Add throw.
                        Items.Add(WeldID, read);
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region WeldData

                // WeldData rows are grouped per ChartDataID, and each carries a copy of the Item
                // its WeldID points to.
                if (ReadFlags.WeldDataFlg) {

                    //WeldData
                    DBcls.Read_Open("WeldData");
                    while (DBcls.Read()) {
                        zLNSFDChart.ChartTypes.WeldData read = new zLNSFDChart.ChartTypes.WeldData();
                        int ChartDataID = DBcls.GetData_INTEGER("ChartDataID");
                        int WeldID = DBcls.GetData_INTEGER("WeldID");
                        read.Pos = (zLNSFDChart.ChartEnums.WeldPos)DBcls.GetData_INTEGER("Pos");
                        read.WeldBuiIndex = (SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex)DBcls.GetData_INTEGER("WeldBuiIndex");

                        // If the WeldID has no Item (for example, the WeldItem flag is off),
                        // WeldItem keeps its default.
                        if (Items.ContainsKey(WeldID)) {
                            read.WeldItem = new SteelFrame.WeldCommon.WeldModel.Item(Items[WeldID]);
                        }
                        read.KindName = DBcls.GetData_TEXT("KindName");
                        read.Thick = DBcls.GetData_REAL("Thick");
                        read.WeldLen = DBcls.GetData_REAL("WeldLen");
                        read.Len = DBcls.GetData_REAL("Len");
                        read.TipLen = DBcls.GetData_REAL("TipLen");
                        read.UT = DBcls.GetData_INTEGER("UT");
                        read.WeldMtl = DBcls.GetData_REAL("WeldMtl");
                        read.GouLen = DBcls.GetData_REAL("GouLen");
                        read.MKind = (zLNSFDChart.ChartEnums.MKind)DBcls.GetData_INTEGER("MKind");
                        read.Qty = DBcls.GetData_INTEGER("Qty");
                        read.PanPlace = DBcls.GetData_INTEGER("PanPlace");
                        read.TabCt = DBcls.GetData_INTEGER("TabCt");
                        read.Place = (SteelFrame.WeldCommon.WeldEnums.Place)((byte)DBcls.GetData_INTEGER("Place"));
                        read.WeldFace = (zLNSFDChart.ChartEnums.WeldFace)DBcls.GetData_INTEGER("WeldFace");

                        // Weld lines for one chart row stay in the order they were read.
                        if (WeldDataByChartId.ContainsKey(ChartDataID)) {
                            WeldDataByChartId[ChartDataID].Add(read);
                        } else {
                            List<zLNSFDChart.ChartTypes.WeldData> wwk = new List<zLNSFDChart.ChartTypes.WeldData>();
                            wwk.Add(read);
                            WeldDataByChartId.Add(ChartDataID, wwk);
                        }
                    }
                    DBcls.Read_Close();
                }
                #endregion




                #region ChartData

                // ChartData is read last, because every lookup below depends on maps filled by the
                // earlier sections.
                if (ReadFlags.ChartDataFlg) {
                    DBcls.Read_Open("ChartData");
                    while (DBcls.Read()) {
                        // Each row builds a new ChartData. Referenced objects are not shared with
                        // the maps: a new instance is built from each map entry through the type's
                        // constructor.
                        zLNSFDChart.ChartTypes.ChartData Read = new zLNSFDChart.ChartTypes.ChartData();
                        int ProductID = DBcls.GetData_INTEGER("ProductID");
                        // The ProductID link comes from the row. An unknown ID leaves Product at
                        // its default.
                        if (Products.ContainsKey(ProductID)) {
                            Read.Product = new zLNSFDChart.ChartTypes.Product(Products[ProductID]);
                        }
                        Read.ID = DBcls.GetData_INTEGER("ID");
                        // Pair, DataInfo, PatJoint, BoltInfo, PlateInfo, TTK_Key and the grouped
                        // lists all use this row's own ID as the key, not a separate column.
                        if (PairDbs.ContainsKey(Read.ID)) {
                            Read.Pair = new zLNSFDChart.ChartTypes.PairData(PairDbs[Read.ID].PairData);
                        }
                        Read.PairFlg = DBcls.GetData_INTEGER("PairFlg");
                        if (DataInfoDbs.ContainsKey(Read.ID)) {
                            Read.DataInfo = new zLNSFDLiner.Types.DataInfo(DataInfoDbs[Read.ID].DataInfo);
                        }
                        Read.DataInfo_PartNo = DBcls.GetData_INTEGER("DataInfo_PartNo");
                        Read.PlateNo = DBcls.GetData_INTEGER("PlateNo");
                        Read.ParentID = DBcls.GetData_INTEGER("ParentID");
                        Read.ParentIDPL = DBcls.GetData_INTEGER("ParentIDPL");
                        Read.ParentID2 = DBcls.GetData_INTEGER("ParentID2");
                        Read.ParentFlg = (zLNSFDChart.ChartEnums.Parent)DBcls.GetData_INTEGER("ParentFlg");

                        // Each basis reference is read from its own column and looked up in the
                        // matching kind's map. An ID with no entry leaves that field at its
                        // default.
                        int wro_AreaData = DBcls.GetData_INTEGER("AreaDataID");
                        if (AreaDataBases.ContainsKey(wro_AreaData)) {
                            Read.AreaData = new zLNSFDChart.ChartTypes.Basis(AreaDataBases[wro_AreaData]);
                        }

                        int wro_Node = DBcls.GetData_INTEGER("NodeID");
                        if (NodeBases.ContainsKey(wro_Node)) {
                            Read.Node = new zLNSFDChart.ChartTypes.Basis(NodeBases[wro_Node]);
                        }
                        int wro_NodeLn = DBcls.GetData_INTEGER("NodeLnID");
                        if (NodeLnBases.ContainsKey(wro_NodeLn)) {
                            Read.NodeLn = new zLNSFDChart.ChartTypes.Basis(NodeLnBases[wro_NodeLn]);
                        }
                        int wro_Group = DBcls.GetData_INTEGER("GroupID");
                        if (GroupBases.ContainsKey(wro_Group)) {
                            Read.Group = new zLNSFDChart.ChartTypes.Basis(GroupBases[wro_Group]);
                        }
                        int wro_Face_DBC = DBcls.GetData_INTEGER("Face_DBCID");
                        if (FaceDbcBases.ContainsKey(wro_Face_DBC)) {
                            Read.Face_DBC = new zLNSFDChart.ChartTypes.Basis(FaceDbcBases[wro_Face_DBC]);
                        }
                        int wro_Face_DBCLn = DBcls.GetData_INTEGER("Face_DBCLnID");
                        if (FaceDbcLnBases.ContainsKey(wro_Face_DBCLn)) {
                            Read.Face_DBCLn = new zLNSFDChart.ChartTypes.Basis(FaceDbcLnBases[wro_Face_DBCLn]);
                        }
                        int wro_Face_Purlin = DBcls.GetData_INTEGER("Face_PurlinID");
                        if (FacePurlinBases.ContainsKey(wro_Face_Purlin)) {
                            Read.Face_Purlin = new zLNSFDChart.ChartTypes.Basis(FacePurlinBases[wro_Face_Purlin]);
                        }
                        int wro_Panel = DBcls.GetData_INTEGER("PanelID");
                        if (PanelBases.ContainsKey(wro_Panel)) {
                            Read.Panel = new zLNSFDChart.ChartTypes.Basis(PanelBases[wro_Panel]);
                        }
                        int wro_PanelLn = DBcls.GetData_INTEGER("PanelLnID");
                        if (PanelLnBases.ContainsKey(wro_PanelLn)) {
                            Read.PanelLn = new zLNSFDChart.ChartTypes.Basis(PanelLnBases[wro_PanelLn]);
                        }
                        int wro_Floor = DBcls.GetData_INTEGER("FloorID");
                        if (Floors.ContainsKey(wro_Floor)) {
                            Read.Floor = new zLNSFDChart.ChartTypes.Floor(Floors[wro_Floor]);
                        }
                        int wro_Setu = DBcls.GetData_INTEGER("SetuID");
                        if (SetuBases.ContainsKey(wro_Setu)) {
                            Read.Setu = new zLNSFDChart.ChartTypes.Basis(SetuBases[wro_Setu]);
                        }
                        int wro_Build = DBcls.GetData_INTEGER("BuildID");
                        if (BuildBases.ContainsKey(wro_Build)) {
                            Read.Build = new zLNSFDChart.ChartTypes.Basis(BuildBases[wro_Build]);
                        }
                        int wro_Ship = DBcls.GetData_INTEGER("ShipID");
                        if (ShipBases.ContainsKey(wro_Ship)) {
                            Read.Ship = new zLNSFDChart.ChartTypes.Basis(ShipBases[wro_Ship]);
                        }

                        // Two columns reference the same KeyPlans map, and each hit gets its own
                        // new KeyPlan.
                        int wroKey = DBcls.GetData_INTEGER("KeyPlan1ID");
                        if (KeyPlans.ContainsKey(wroKey)) {
                            Read.KeyPlan1 = new zLNSFDChart.ChartTypes.KeyPlan(KeyPlans[wroKey]);
                        }
                        wroKey = DBcls.GetData_INTEGER("KeyPlan2ID");
                        if (KeyPlans.ContainsKey(wroKey)) {
                            Read.KeyPlan2 = new zLNSFDChart.ChartTypes.KeyPlan(KeyPlans[wroKey]);
                        }

                        // MaterialID and BzMatID are stored as raw numbers. Only BzMatID_DB is
                        // used to look up the material record.
                        Read.MaterialID = DBcls.GetData_INTEGER("MaterialID");

                        Read.BzMatID = DBcls.GetData_INTEGER("BzMatID");
                        // A hit copies the stored BzMatInfo into a new Material. A miss leaves
                        // BzMatInfo at its default.
                        int wro_Material = DBcls.GetData_INTEGER("BzMatID_DB");
                        if (Materials.ContainsKey(wro_Material)) {
                            Read.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(Materials[wro_Material].BzMatInfo);
                        }

                        Read.SPLFlg = (zLNSFDChart.ChartEnums.SPL)DBcls.GetData_INTEGER("SPLFlg");
                        Read.Seq = DBcls.GetData_INTEGER("Seq");
                        Read.WH = DBcls.GetData_REAL("WH");
                        Read.FH = DBcls.GetData_REAL("FH");
                        Read.PLHeight = DBcls.GetData_REAL("PLHeight");
                        Read.PLWidth = DBcls.GetData_REAL("PLWidth");
                        Read.Length = DBcls.GetData_REAL("Length");
                        Read.Length_Hanchi = DBcls.GetData_REAL("Length_Hanchi");
                        Read.Num = DBcls.GetData_INTEGER("Num");
                        Read.Mass = DBcls.GetData_REAL("Mass");
                        Read.MassOrigin = DBcls.GetData_REAL("MassOrigin");
                        Read.MassReal = DBcls.GetData_REAL("MassReal");
                        Read.MassRealOrigin = DBcls.GetData_REAL("MassRealOrigin");
                        Read.Area = DBcls.GetData_REAL("Area");
                        Read.AreaReal = DBcls.GetData_REAL("AreaReal");
                        Read.MatName = DBcls.GetData_TEXT("MatName");
                        Read.Fugou = DBcls.GetData_TEXT("Fugou");
                        Read.Parts = (zLNSFDChart.ChartEnums.Parts)DBcls.GetData_INTEGER("Parts");
                        Read.PParts= DBcls.GetData_INTEGER("PParts");
                        Read.ParentParts = (zLNSFDChart.ChartEnums.Parts)DBcls.GetData_INTEGER("ParentParts");

                        // PaintID is looked up in the key-sorted Paints map. An unknown ID leaves
                        // Paint at its default.
                        int wroKeyP1 = DBcls.GetData_INTEGER("PaintID");
                        if (Paints.ContainsKey(wroKeyP1)) {
                            Read.Paint = new zLNSFDChart.ChartTypes.Paint(Paints[wroKeyP1]);
                        }

                        // PatJoint is keyed by this chart row's ID, matching how the PatJoint
                        // section stored it.
                        if (Joints.ContainsKey(Read.ID)) {
                            Read.PatJoint = new zLNSFDChart.ChartTypes.Joint(Joints[Read.ID]);
                        }
                        // LoadConnect gets this row's ID and a reference to one side's field,
                        // paired with that side's map: L with Primary (Left), R with Secondary
                        // (Right), M with Tertiary (Middle).
                        LoadConnect(Read.ID, ref Read.L, ConnectDbsPrimary);
                        LoadConnect(Read.ID, ref Read.R, ConnectDbsSecondary);
                        LoadConnect(Read.ID, ref Read.M, ConnectDbsTertiary);
                        Read.SortType = (zLNSFDChart.ChartEnums.SortType)DBcls.GetData_INTEGER("SortType");

                        //溶接情報
                        if (WeldDataByChartId.ContainsKey(Read.ID)) {
                            // Each grouped weld line is copied through the WeldData constructor
                            // before it is added to the row's WeldData list.
                            for (int wro = 0; wro < WeldDataByChartId[Read.ID].Count; wro++) {
                                zLNSFDChart.ChartTypes.WeldData wwk = new zLNSFDChart.ChartTypes.WeldData(WeldDataByChartId[Read.ID][wro]);
                                Read.WeldData.Add(wwk);
                            }
                        }

                        Read.Setudan = DBcls.GetData_TEXT("Setudan");
                        Read.Kakou = DBcls.GetData_TEXT("Kakou");
                        Read.Bunrui = DBcls.GetData_TEXT("Bunrui");
                        // BoltInfo is looked up by this row's ID.
                        if (BoltInfos.ContainsKey(Read.ID)) {
                            Read.BoltInfo = new zLNSFDChart.ChartTypes.BoltInfo(BoltInfos[Read.ID]);
                        }

                        //2023/10/11 add ↓
                        code = DBcls.GetData_INTEGER("MaterialKind");
                        // Unlike in Product, -1 here does not set anything to null. The field
                        // keeps the default of a new ChartData. The same rule holds for every -1
                        // check below.
                        if (code != -1) {
                            Read.MaterialKind = (zLNSFDLiner.Enums.MaterialKind)code;
                        }

                        // MaterialKindLiner2 uses the same -1 rule and is independent of
                        // MaterialKind.
                        code = DBcls.GetData_INTEGER("MaterialKindLiner2");
                        if (code != -1) {
                            Read.MaterialKindLiner2 = (zLNSFDLiner.Enums.MaterialKind)code;
                        }

                        Read.MaterialKindName = DBcls.GetData_TEXT("MaterialKindName");

                        Read.PatInfo_Type = (zLNSFDLiner.Enums.PatInfo_Type)DBcls.GetData_INTEGER("PatInfo_Type");
                        Read.PatInfo_TypeName = DBcls.GetData_TEXT("PatInfo_TypeName");

                        // ComponentType, Parts_Type and Sec_Type each store an optional code and a
                        // separate display name. Only the codes use the -1 rule, and the names are
                        // read as they are.
                        code = DBcls.GetData_INTEGER("ComponentType");
                        if (code != -1) {
                            Read.ComponentType = (zLNSFDLiner.Enums.ComponentType)code;
                        }
                        Read.ComponentType_Name = DBcls.GetData_TEXT("ComponentType_Name");

                        code = DBcls.GetData_INTEGER("Parts_Type");
                        if (code != -1) {
                            Read.Parts_Type = (zLNSFDChart.ChartEnums.Parts_Type)code;
                        }
                        Read.Parts_TypeName = DBcls.GetData_TEXT("Parts_TypeName");

                        code = DBcls.GetData_INTEGER("Sec_Type");
                        if (code != -1) {
                            Read.Sec_Type = (zLNSFDChart.ChartEnums.Sec_Type)code;
                        }
                        Read.Sec_TypeName =DBcls.GetData_TEXT("Sec_TypeName");

                        Read.PartsSortType =(zLNSFDChart.ChartEnums.PartSortType)DBcls.GetData_INTEGER("PartsSortType");
                        Read.PartsSort = DBcls.GetData_INTEGER("PartsSort");

                        // The three PatInfo codes each follow the -1 rule on their own, so a row
                        // can set any combination of them.
                        code = DBcls.GetData_INTEGER("PatInfo_Pattern");
                        if (code != -1) {
                            Read.PatInfo_Pattern = (zLNSFDLiner.Enums.PatInfo_Pattern)code;
                        }

                        code = DBcls.GetData_INTEGER("PatInfo_CutOff");
                        if (code != -1) {
                            Read.PatInfo_CutOff = (zLNSFDLiner.Enums.PatInfo_CutOff)code;
                        }

                        code = DBcls.GetData_INTEGER("PatInfo_Weld");
                        if (code != -1) {
                            Read.PatInfo_Weld = (zLNSFDLiner.Enums.PatInfo_Weld)code;
                        }

                        // PLCut values are enum values and are appended directly, in the order
                        // they were grouped.
                        if (PatInfoPlCutLists.ContainsKey(Read.ID)) {
                            for (int wro = 0; wro < PatInfoPlCutLists[Read.ID].Count; wro++) {
                                Read.PatInfo_PLCut.Add(PatInfoPlCutLists[Read.ID][wro]);
                            }
                        }

                        // HoleFlg is read as a boolean on its own. It is not derived from whether
                        // PatHole entries exist.
                        Read.HoleFlg = DBcls.GetData_BOOLEAN("HoleFlg");
                        if (PlateInfos.ContainsKey(Read.ID)) {
                            Read.PlateInfo = new zLNSFDChart.ChartTypes.PlateInfo(PlateInfos[Read.ID]);
                        }
                        // Each hole is copied into a new Hole before it is added to PatHole.
                        if (HoleLists.ContainsKey(Read.ID)) {
                            for (int wro0 = 0; wro0 < HoleLists[Read.ID].Count; wro0++) {
                                zLNSFDChart.ChartTypes.Hole wwk = new zLNSFDChart.ChartTypes.Hole(HoleLists[Read.ID][wro0]);
                                Read.PatHole.Add(wwk);
                            }
                        }
                        Read.PatShapeID = DBcls.GetData_INTEGER("PatShapeID");
                        Read.PrintFlg = DBcls.GetData_BOOLEAN("PrintFlg");
                        Read.CoreConnect = DBcls.GetData_BOOLEAN("CoreConnect");
                        Read.ConnectCoreID = DBcls.GetData_INTEGER("ConnectCoreID");
                        Read.ConnectColumID = DBcls.GetData_INTEGER("ConnectColumID");
                        Read.DBCFlg = DBcls.GetData_BOOLEAN("DBCFlg");
                        Read.Expand = DBcls.GetData_REAL("Expand");
                        Read.HanchFlg = DBcls.GetData_BOOLEAN("HanchFlg");
                        Read.OutFlg = DBcls.GetData_INTEGER("OutFlg");

                        // The TTK key is copied through the Key constructor.
                        if (Keys.ContainsKey(Read.ID)) {
                            Read.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(Keys[Read.ID]);
                        }
                        Read.InsideDiameterFlg = DBcls.GetData_BOOLEAN("InsideDiameterFlg");
                        Read.Arch = DBcls.GetData_BOOLEAN("Arch");
                        code = DBcls.GetData_INTEGER("InpType");
                        if (code != -1) {
                            Read.InpType = (zLNSFDLiner.Enums.InpType)code;
                        }
                        Read.WeldFace = (zLNSFDChart.ChartEnums.WeldFace)DBcls.GetData_INTEGER("WeldFace");
                        Read.ConnectGroup = DBcls.GetData_TEXT("ConnectGroup");
                        Read.BuildStatus = (zLNSFDLiner.Enums.BuildStatus)DBcls.GetData_INTEGER("BuildStatus");
                        Read.TanFlg = DBcls.GetData_BOOLEAN("TanFlg");
                        // The row's own SecHole column is separate from the SecHole values on its
                        // connection and pattern holes, and follows the same -1 rule.
                        code = DBcls.GetData_INTEGER("SecHole");
                        if (code != -1) {
                            Read.SecHole = (zLNSFDLiner.Enums.SecHoleKind)code;
                        }
                        Read.HoleCt = DBcls.GetData_INTEGER("HoleCt");
                        Read.PLOrderFlg = DBcls.GetData_BOOLEAN("PLOrderFlg");
                        // StrutCon1 and StrutCon2 reuse the MaterialKind enum, and each follows
                        // the -1 rule.
                        code = DBcls.GetData_INTEGER("StrutCon1");
                        if (code != -1) {
                            Read.StrutCon1 = (zLNSFDLiner.Enums.MaterialKind)code;
                        }
                        code = DBcls.GetData_INTEGER("StrutCon2");
                        if (code != -1) {
                            Read.StrutCon2 = (zLNSFDLiner.Enums.MaterialKind)code;
                        }
                        Read.SumKind = (zLNSFDChart.ChartEnums.SumKind)DBcls.GetData_INTEGER("SumKind");
                        // Rows are appended to the caller's list in table order. The list is not
                        // cleared first, so calling this again with the same list adds duplicates
                        // after the earlier entries.
                        ChartData.Add(Read);

                        // Rows are also grouped by product ID in ChartDataLists. The key is read
                        // from Read.Product, so this step depends on the Product lookup above.
                        if (!ChartDataLists.ContainsKey(Read.Product.ID)) {
                            List <zLNSFDChart.ChartTypes.ChartData> wwk = new List<zLNSFDChart.ChartTypes.ChartData>();
                            wwk.Add(Read);
                            ChartDataLists.Add(Read.Product.ID, wwk);
                        } else {
                            ChartDataLists[Read.Product.ID].Add(Read);
                        }
                    }
                    // Once this reader is closed, every enabled table has been read.
                    DBcls.Read_Close();
                }
                #endregion
                // The database is closed explicitly here on the normal path, and the using block
                // then disposes the reader.
                DBcls.DB_Close();
            }
            // This is the only return, so a completed load always reports true. Failures surface
            // only as exceptions from the reader or from Add on duplicate keys.
            return true;
        }
        #endregion//--------------------------------------
        #endregion
        #endregion
    }
}
