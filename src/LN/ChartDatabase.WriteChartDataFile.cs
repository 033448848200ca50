/*
 * Writes a list of chart rows into an SQLite database file through zDLSQLite. Before the file is
 * opened, it scans each row's BzMatInfo, gives every distinct material a running ID starting at 1,
 * and stores that ID on the row in BzMatID_Temp. Inside the open database it writes a Version row,
 * then one ChartData row per input row, each followed by that row's child rows. While doing so it
 * collects the first-seen referenced objects by ID in the wk lists. After that loop, those lists
 * are written as the shared tables Basis, Product, ProductShape, Floor, KeyPlan, BzMatInfo and
 * Paint, together with PairData and DataInfo, and the database is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Material = SteelFrame.BarModel.BarTypes.Material;
using DataType = Geometry.zDLSQLite.FieldKinds.DataType;

namespace LN
{
    /// <summary>
    /// チャートデータベース用クラス
    /// </summary>
    public partial class ChartDatabase : IDisposable
    {
        #region クラスメソッド

        /// <summary>
        /// DB書き込み
        /// </summary>
        /// <param name="pDBFile">DBファイル名</param>
        /// <param name="pData">チャートデータ</param>
        private void WriteChartDataFile(string pDBFile, List<LN.zLNSFDChart.ChartTypes.ChartData> pData)
        {
            //****** 処理速度を上げるための一時データ ******
            readCount = 0;
            // Each HashSet/List pair below collects one kind of object that rows refer to. The set
            // holds the IDs already seen. The list holds an object built from the first row that
            // carried each ID, kept in first-seen order. For example, rows with AreaData IDs 5, 7,
            // 5 leave wkArea = {5, 7} and two entries in wkAreas. The third row's AreaData is
            // never read, even if its other fields differ from the first.
            HashSet<int> wkProd = new HashSet<int>();
            // Besides the Product table, this list also drives the ProductShape table, which gets
            // one row per ProductShape entry of each collected product.
            List<LN.zLNSFDChart.ChartTypes.Product> wkProds = new List<LN.zLNSFDChart.ChartTypes.Product>();
            HashSet<int> wkArea = new HashSet<int>();
            // The Basis lists from here down to wkShips are all written to the single Basis table
            // after the row loop, each tagged with its own BasisKind.
            List<LN.zLNSFDChart.ChartTypes.Basis> wkAreas = new List<LN.zLNSFDChart.ChartTypes.Basis>();                    // DB書き込み用 Areaクラスリスト
            HashSet<int> wkSetu = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkSetus = new List<LN.zLNSFDChart.ChartTypes.Basis>();                     // DB書き込み用 節クラスリスト
            HashSet<int> wkBuild = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkBuilds = new List<LN.zLNSFDChart.ChartTypes.Basis>();                    // DB書き込み用 Buildクラスリスト
            HashSet<int> wkDBC = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkDBCs = new List<LN.zLNSFDChart.ChartTypes.Basis>();                      // DB書き込み用 DBC面クラスリスト
            HashSet<int> wkDBCLn = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkDBCLns = new List<LN.zLNSFDChart.ChartTypes.Basis>();                    // DB書き込み用 DBC面フレーム線クラスリスト
            HashSet<int> wkPurlin = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkPurlins = new List<LN.zLNSFDChart.ChartTypes.Basis>();                   // DB書き込み用 パーリン面クラスリスト
            HashSet<int> wkGroup = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkGroups = new List<LN.zLNSFDChart.ChartTypes.Basis>();                    // DB書き込み用 共通座標グループクラスリスト
            HashSet<int> wkNode = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkNodes = new List<LN.zLNSFDChart.ChartTypes.Basis>();                     // DB書き込み用 共通座標クラスリスト
            HashSet<int> wkNodeLn = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkNodeLns = new List<LN.zLNSFDChart.ChartTypes.Basis>();                   // DB書き込み用 共通座標線クラスリスト
            HashSet<int> wkPanel = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkPanels = new List<LN.zLNSFDChart.ChartTypes.Basis>();                    // DB書き込み用 パネルクラスリスト
            HashSet<int> wkPanelLn = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkPanelLns = new List<LN.zLNSFDChart.ChartTypes.Basis>();                  // DB書き込み用 パネル線クラスリスト
            HashSet<int> wkShip = new HashSet<int>();
            List<LN.zLNSFDChart.ChartTypes.Basis> wkShips = new List<LN.zLNSFDChart.ChartTypes.Basis>();                     // DB書き込み用 船舶番号クラスリスト
            HashSet<int> wkFloor = new HashSet<int>();
            // Floors are kept in their own list because the Floor table written after the loop
            // takes ID2, ComType and Z from each entry.
            List<LN.zLNSFDChart.ChartTypes.Floor> wkFloors = new List<LN.zLNSFDChart.ChartTypes.Floor>();                    // DB書き込み用 レベルとZ高さ
            HashSet<int> wkPaint = new HashSet<int>();
            // Paint entries go to the Paint table at the end; rows only store Paint.ID.
            List<LN.zLNSFDChart.ChartTypes.Paint> wkPaints = new List<LN.zLNSFDChart.ChartTypes.Paint>();                    // DB書き込み用 塗装クラスリスト
            HashSet<int> wkKeyPlan = new HashSet<int>();
            // One set and one list serve both KeyPlan1 and KeyPlan2. A KeyPlan whose ID appears as
            // KeyPlan1 on one row and as KeyPlan2 on another is therefore stored only once.
            List<LN.zLNSFDChart.ChartTypes.KeyPlan> wkKeyPlans = new List<LN.zLNSFDChart.ChartTypes.KeyPlan>();              // DB書き込み用 KeyPlanクラスリスト

            //*** 材料情報
            Dictionary<Material, int> wkMat = new Dictionary<Material, int>();                                 // 材料業務情報 ID
            // Last material ID handed out. It is incremented before each use, so issued IDs run 1,
            // 2, 3 and so on, and 0 is never assigned.
            int mI = 0;
            // One record per distinct material, in the order first met. This becomes the BzMatInfo
            // table, whose ID column matches the BzMatID_DB written on ChartData rows.
            List<Records.Material> wkMats = new List<Records.Material>();                                      // DB書き込み用 材料クラスリスト
            // Set when the current row's material matches one already in wkMat. It is reset at the
            // top of each row.
            bool bFlg = false;
            List<SteelFrame.BarModel.BarEnums.Shape> shp;
            // Fills shp through its out parameter. Rows whose material Shape is in this list have
            // their material run through the size lookup below before it is compared.
            SteelFrame.BarModel.Get_MakerBaseShape(out shp);
            // This pass runs before the database is opened, so every row's BzMatID_Temp is already
            // set when its ChartData row is written in the main loop.
            for (int i = 0; i < pData.Count; i++)
            {
                bFlg = false;
                //==> データとしての断面を作成する
                if (shp.Contains(pData[i].BzMatInfo.Shape))
                {
                    // A fresh SizeRecord is used for each row, so a lookup for one row never
                    // carries values into the next.
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord sizeRec = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                    SteelFrame.zSFComMaterial.Get_Record_Size(pData[i].BzMatInfo.Kind, ref sizeRec);
                    // The row's BzMatInfo is passed by ref, so any change made here stays on the
                    // row. The comparison and the stored copy below therefore both see the updated
                    // material.
                    SteelFrame.zSFComMaterial.SizeHeadSearch(ref sizeRec, ref pData[i].BzMatInfo, false);
                }
                //==>
                foreach (KeyValuePair<Material, int> kvp in wkMat)
                {
                    // The lookup is a linear scan that uses CompareTo rather than the dictionary's
                    // key lookup. Two materials count as the same whenever CompareTo returns 0,
                    // and the cost per row grows with the number of distinct materials found so
                    // far.
                    if (kvp.Key.CompareTo(pData[i].BzMatInfo) == 0)
                    {
                        bFlg = true;
                        // The matching material's existing ID is reused. With rows whose materials
                        // are A, B, A, the third row gets ID 1, the same as the first.
                        pData[i].BzMatID_Temp = kvp.Value;
                        break;
                    }
                }
                // No match was found, so this row's material is new and gets the next ID. For rows
                // A, B, A the IDs become 1, 2, 1, and wkMats ends up with the two records 1 and 2.
                if (!bFlg)
                {
                    mI++;
                    // The row's own BzMatInfo becomes the dictionary key, so later rows are
                    // compared against it.
                    wkMat.Add(pData[i].BzMatInfo, mI);
                    pData[i].BzMatID_Temp = mI;
                    ChartDatabase.Records.Material mkBz = new Records.Material();
                    mkBz.ID = mI;
                    // The table record gets a Material built from the row's material rather than
                    // the row's object itself.
                    mkBz.BzMatInfo = new Material(pData[i].BzMatInfo);
                    wkMats.Add(mkBz);
                }
            }

            //****** 書き込むDBを作成し開く ******
            using (Geometry.zDLSQLite oDL = new Geometry.zDLSQLite())
            {
                // Everything below writes through this one zDLSQLite instance. The using block
                // disposes it even if a write throws before DB_WriteClose is reached.
                oDL.DB_WriteOpen(pDBFile);

                //****** Version ******
                oDL.Write_Open("Version");
                // Each row is written as AddNew on the table, then one WriteData per column, then
                // Update. This pattern repeats for every table in this method.
                oDL.AddNew("Version");
                oDL.WriteData("Version", "1.02", DataType.StringType);
                oDL.Update();

                //****** ChartData ******
                // 書き込むテーブル名と列名を指定
                oDL.Write_Open("ChartData");
                // These tables, and BoltInfo through PatJoint below, are opened before the row
                // loop because rows are added to them per chart row inside it. The shared tables
                // are opened only after the loop.
                oDL.Write_Open("Connect");    // CoreConnectは複数
                oDL.Write_Open("ConHole");    // CoreConnectは複数
                oDL.Write_Open("ConJoint");   // CoreConnectは複数
                oDL.Write_Open("ConBoltID");  // CoreConnectは複数
                oDL.Write_Open("ConBolt");    // CoreConnectは複数
                oDL.Write_Open("WeldData");   // CoreConnectは複数
                oDL.Write_Open("WeldItem");   // CoreConnectは複数
                oDL.Write_Open("BPStdSet");   // CoreConnectは複数

                //****** ボルト ******
                oDL.Write_Open("BoltInfo");
                //****** Pat情報 ******
                oDL.Write_Open("PatInfo_PLCut");
                //****** プレート情報 ******
                oDL.Write_Open("PlateInfo");
                //****** Hole ******
                oDL.Write_Open("PatHole");

                //**** 精度管理
                oDL.Write_Open("TTK_Key");

                //**** 加工情報
                oDL.Write_Open("PatJoint");
                // Main pass. For each row it collects new referenced objects, converts nullable
                // values, writes the ChartData row, and then writes that row's child rows tagged
                // with ChartDataID = the row's ID.
                for (int i = 0; i < pData.Count; i++)
                {
                    // Productクラスのリストを作成

                    if (wkProd.Add(pData[i].Product.ID))
                    {
                        // A Product is built only from the first row carrying that Product ID.
                        // Later rows with the same ID add nothing to wkProds.
                        LN.zLNSFDChart.ChartTypes.Product prod = new LN.zLNSFDChart.ChartTypes.Product(pData[i].Product);
                        wkProds.Add(prod);
                    }

                    if (wkArea.Add(pData[i].AreaData.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].AreaData);
                        wkAreas.Add(area);
                    }
                    if (wkSetu.Add(pData[i].Setu.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].Setu);
                        // Only Setu entries get the suffix "節" appended to their Name before being
                        // stored, and only on the stored copy.
                        area.Name += "節";
                        wkSetus.Add(area);
                    }
                    if (wkBuild.Add(pData[i].Build.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].Build);
                        wkBuilds.Add(area);
                    }

                    if (wkDBC.Add(pData[i].Face_DBC.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].Face_DBC);
                        wkDBCs.Add(area);
                    }
                    if (wkDBCLn.Add(pData[i].Face_DBCLn.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].Face_DBCLn);
                        wkDBCLns.Add(area);
                    }

                    if (wkPurlin.Add(pData[i].Face_Purlin.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].Face_Purlin);
                        wkPurlins.Add(area);
                    }
                    if (wkGroup.Add(pData[i].Group.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].Group);
                        wkGroups.Add(area);
                    }
                    if (wkNode.Add(pData[i].Node.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].Node);
                        wkNodes.Add(area);
                    }
                    if (wkNodeLn.Add(pData[i].NodeLn.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].NodeLn);
                        wkNodeLns.Add(area);
                    }
                    if (wkPanel.Add(pData[i].Panel.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].Panel);
                        wkPanels.Add(area);
                    }
                    if (wkPanelLn.Add(pData[i].PanelLn.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].PanelLn);
                        wkPanelLns.Add(area);
                    }
                    if (wkShip.Add(pData[i].Ship.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Basis area = new LN.zLNSFDChart.ChartTypes.Basis(pData[i].Ship);
                        wkShips.Add(area);
                    }
                    // Uses the Floor type rather than Basis so that ComType and Z are available
                    // for the Floor table.
                    if (wkFloor.Add(pData[i].Floor.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Floor area = new LN.zLNSFDChart.ChartTypes.Floor(pData[i].Floor);
                        wkFloors.Add(area);
                    }
                    if (wkPaint.Add(pData[i].Paint.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.Paint area = new LN.zLNSFDChart.ChartTypes.Paint(pData[i].Paint);
                        wkPaints.Add(area);
                    }
                    if (wkKeyPlan.Add(pData[i].KeyPlan1.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.KeyPlan area = new LN.zLNSFDChart.ChartTypes.KeyPlan(pData[i].KeyPlan1);
                        wkKeyPlans.Add(area);
                    }
                    // Checked against the same set as KeyPlan1, so a row whose KeyPlan2 has the
                    // same ID as its KeyPlan1 adds nothing here.
                    if (wkKeyPlan.Add(pData[i].KeyPlan2.ID))
                    {
                        LN.zLNSFDChart.ChartTypes.KeyPlan area = new LN.zLNSFDChart.ChartTypes.KeyPlan(pData[i].KeyPlan2);
                        wkKeyPlans.Add(area);
                    }
                    // For each nullable value from here on, -1 is the stored value when it has no
                    // value. Otherwise the value is cast to byte and then widened to int. For
                    // example, an unset MaterialKind writes -1, and a value whose underlying
                    // number is 3 writes 3.
                    int nMatKind = -1;
                    if (pData[i].MaterialKind.HasValue)
                    {
                        nMatKind = (byte)pData[i].MaterialKind;
                    }
                    int nKindLiner2 = -1;
                    if (pData[i].MaterialKindLiner2.HasValue)
                    {
                        nKindLiner2 = (byte)pData[i].MaterialKindLiner2;
                    }
                    int nCt = -1;
                    if (pData[i].ComponentType.HasValue)
                    {
                        nCt = (byte)pData[i].ComponentType.Value;
                    }
                    int nPT = -1;
                    if (pData[i].Parts_Type.HasValue)
                    {
                        // Parts_Type and Sec_Type are cast straight to int, not through byte like
                        // the other nullable values in this block.
                        nPT = (int)pData[i].Parts_Type.Value;
                    }
                    int nST = -1;
                    if (pData[i].Sec_Type.HasValue)
                    {
                        nST = (int)pData[i].Sec_Type.Value;
                    }
                    int pattern = -1;
                    if (pData[i].PatInfo_Pattern.HasValue)
                    {
                        pattern = (byte)pData[i].PatInfo_Pattern.Value;
                    }
                    int cutOff = -1;
                    if (pData[i].PatInfo_CutOff.HasValue)
                    {
                        cutOff = (byte)pData[i].PatInfo_CutOff.Value;
                    }
                    int weld = -1;
                    if (pData[i].PatInfo_Weld.HasValue)
                    {
                        weld = (byte)pData[i].PatInfo_Weld.Value;
                    }
                    int iInpType = -1;
                    if (pData[i].InpType.HasValue)
                    {
                        iInpType = (byte)pData[i].InpType.Value;
                    }
                    int iSecHole = -1;
                    if (pData[i].SecHole.HasValue)
                    {
                        iSecHole = (byte)pData[i].SecHole.Value;
                    }
                    int iStrutCon1 = -1;
                    if (pData[i].StrutCon1.HasValue)
                    {
                        iStrutCon1 = (byte)pData[i].StrutCon1.Value;
                    }
                    int iStrutCon2 = -1;
                    if (pData[i].StrutCon2.HasValue)
                    {
                        iStrutCon2 = (byte)pData[i].StrutCon2.Value;
                    }


                    // One ChartData row per input row. Duplicate input rows each produce their own
                    // ChartData row, since nothing here checks pData[i].ID for repeats.
                    oDL.AddNew("ChartData");
                    oDL.WriteData("PairFlg", pData[i].PairFlg, DataType.IntegerType);
                    oDL.WriteData("DataInfo_PartNo", pData[i].DataInfo_PartNo, DataType.IntegerType);
                    oDL.WriteData("PlateNo", pData[i].PlateNo, DataType.IntegerType);
                    // The columns ending in ID from here on hold only the referenced object's ID.
                    // The objects themselves go to the Product, Basis, Floor, KeyPlan and Paint
                    // tables written after the loop.
                    oDL.WriteData("ProductID", pData[i].Product.ID, DataType.IntegerType);
                    oDL.WriteData("ID", pData[i].ID, DataType.IntegerType);
                    oDL.WriteData("ParentID", pData[i].ParentID, DataType.IntegerType);
                    oDL.WriteData("ParentIDPL", pData[i].ParentIDPL, DataType.IntegerType);
                    oDL.WriteData("ParentID2", pData[i].ParentID2, DataType.IntegerType);
                    oDL.WriteData("ParentFlg", (int)pData[i].ParentFlg, DataType.IntegerType);
                    oDL.WriteData("AreaDataID", pData[i].AreaData.ID, DataType.IntegerType);
                    oDL.WriteData("NodeID", pData[i].Node.ID, DataType.IntegerType);
                    oDL.WriteData("NodeLnID", pData[i].NodeLn.ID, DataType.IntegerType);
                    oDL.WriteData("GroupID", pData[i].Group.ID, DataType.IntegerType);
                    oDL.WriteData("Face_DBCID", pData[i].Face_DBC.ID, DataType.IntegerType);
                    oDL.WriteData("Face_DBCLnID", pData[i].Face_DBCLn.ID, DataType.IntegerType);
                    oDL.WriteData("Face_PurlinID", pData[i].Face_Purlin.ID, DataType.IntegerType);
                    oDL.WriteData("PanelID", pData[i].Panel.ID, DataType.IntegerType);
                    oDL.WriteData("PanelLnID", pData[i].PanelLn.ID, DataType.IntegerType);
                    oDL.WriteData("FloorID", pData[i].Floor.ID, DataType.IntegerType);
                    oDL.WriteData("SetuID", pData[i].Setu.ID, DataType.IntegerType);
                    oDL.WriteData("BuildID", pData[i].Build.ID, DataType.IntegerType);
                    oDL.WriteData("ShipID", pData[i].Ship.ID, DataType.IntegerType);
                    oDL.WriteData("KeyPlan1ID", pData[i].KeyPlan1.ID, DataType.IntegerType);
                    oDL.WriteData("KeyPlan2ID", pData[i].KeyPlan2.ID, DataType.IntegerType);

                    oDL.WriteData("MaterialID", pData[i].MaterialID, DataType.IntegerType);

                    oDL.WriteData("BzMatID", pData[i].BzMatID, DataType.IntegerType);
                    // BzMatID_DB holds the ID assigned by the material pass above, matching the ID
                    // column of the BzMatInfo table written at the end. BzMatID, on the line
                    // above, is written exactly as the row carries it.
                    oDL.WriteData("BzMatID_DB", pData[i].BzMatID_Temp, DataType.IntegerType);
                    oDL.WriteData("SPLFlg", (int)pData[i].SPLFlg, DataType.IntegerType);
                    oDL.WriteData("Seq", pData[i].Seq, DataType.IntegerType);
                    oDL.WriteData("WH", pData[i].WH, DataType.DoubleType);
                    oDL.WriteData("FH", pData[i].FH, DataType.DoubleType);
                    oDL.WriteData("PLHeight", pData[i].PLHeight, DataType.DoubleType);
                    oDL.WriteData("PLWidth", pData[i].PLWidth, DataType.DoubleType);
                    oDL.WriteData("Length", pData[i].Length, DataType.DoubleType);
                    oDL.WriteData("Length_Hanchi", pData[i].Length_Hanchi, DataType.DoubleType);
                    oDL.WriteData("Num", pData[i].Num, DataType.IntegerType);
                    oDL.WriteData("Mass", pData[i].Mass, DataType.DoubleType);
                    oDL.WriteData("MassOrigin", pData[i].MassOrigin, DataType.DoubleType);
                    oDL.WriteData("MassReal", pData[i].MassReal, DataType.DoubleType);
                    oDL.WriteData("MassRealOrigin", pData[i].MassRealOrigin, DataType.DoubleType);
                    oDL.WriteData("[Area]", pData[i].Area, DataType.DoubleType);
                    oDL.WriteData("AreaReal", pData[i].AreaReal, DataType.DoubleType);
                    oDL.WriteData("MatName", pData[i].MatName, DataType.StringType);
                    oDL.WriteData("Fugou", pData[i].Fugou, DataType.StringType);
                    oDL.WriteData("Parts", (int)pData[i].Parts, DataType.IntegerType);
                    oDL.WriteData("PParts", pData[i].PParts, DataType.IntegerType);
                    oDL.WriteData("ParentParts", (int)pData[i].ParentParts, DataType.IntegerType);
                    oDL.WriteData("PaintID", pData[i].Paint.ID, DataType.IntegerType);
                    oDL.WriteData("PatJointID", pData[i].PatJoint.ID, DataType.IntegerType);
                    oDL.WriteData("SortType", (int)pData[i].SortType, DataType.IntegerType);
                    oDL.WriteData("Setudan", pData[i].Setudan, DataType.StringType);
                    oDL.WriteData("Kakou", pData[i].Kakou, DataType.StringType);
                    oDL.WriteData("Bunrui", pData[i].Bunrui, DataType.StringType);
                    oDL.WriteData("BoltInfoID", pData[i].BoltInfo.ID, DataType.IntegerType);
                    // The -1-or-byte values prepared above are written here in place of the raw
                    // nullable properties.
                    oDL.WriteData("MaterialKind", nMatKind, DataType.IntegerType);
                    oDL.WriteData("MaterialKindLiner2", nKindLiner2, DataType.IntegerType);
                    oDL.WriteData("MaterialKindName", pData[i].MaterialKindName, DataType.StringType);
                    oDL.WriteData("PatInfo_Type", (int)pData[i].PatInfo_Type, DataType.IntegerType);

                    oDL.WriteData("PatInfo_TypeName", pData[i].PatInfo_TypeName, DataType.StringType);

                    oDL.WriteData("ComponentType", nCt, DataType.IntegerType);
                    oDL.WriteData("ComponentType_Name", pData[i].ComponentType_Name, DataType.StringType);
                    oDL.WriteData("Parts_Type", nPT, DataType.IntegerType);
                    oDL.WriteData("Parts_TypeName", pData[i].Parts_TypeName, DataType.StringType);
                    oDL.WriteData("Sec_Type", nST, DataType.IntegerType);
                    oDL.WriteData("Sec_TypeName", pData[i].Sec_TypeName, DataType.StringType);

                    oDL.WriteData("PartsSortType", (int)pData[i].PartsSortType, DataType.IntegerType);
                    oDL.WriteData("PartsSort", pData[i].PartsSort, DataType.IntegerType);

                    oDL.WriteData("PatInfo_Pattern", pattern, DataType.IntegerType);
                    oDL.WriteData("PatInfo_CutOff", cutOff, DataType.IntegerType);
                    oDL.WriteData("PatInfo_Weld", weld, DataType.IntegerType);
                    oDL.WriteData("HoleFlg", pData[i].HoleFlg, DataType.BooleanType);
                    oDL.WriteData("PatShapeID", pData[i].PatShapeID, DataType.IntegerType);
                    oDL.WriteData("PrintFlg", pData[i].PrintFlg, DataType.BooleanType);
                    // CoreConnect is written as a boolean flag. The associated Connect, ConHole,
                    // ConJoint, ConBoltID, ConBolt, WeldData, WeldItem and BPStdSet tables are the
                    // ones the existing comments mark as multiple.
                    oDL.WriteData("CoreConnect", pData[i].CoreConnect, DataType.BooleanType);
                    oDL.WriteData("ConnectCoreID", pData[i].ConnectCoreID, DataType.IntegerType); // SFD用
                    oDL.WriteData("ConnectColumID", pData[i].ConnectColumID, DataType.IntegerType); // SFD用

                    oDL.WriteData("DBCFlg", pData[i].DBCFlg, DataType.BooleanType);
                    oDL.WriteData("Expand", pData[i].Expand, DataType.DoubleType);
                    oDL.WriteData("HanchFlg", pData[i].HanchFlg, DataType.BooleanType);
                    oDL.WriteData("OutFlg", pData[i].OutFlg, DataType.IntegerType);
                    oDL.WriteData("InsideDiameterFlg", pData[i].InsideDiameterFlg, DataType.BooleanType);
                    oDL.WriteData("Arch", pData[i].Arch, DataType.BooleanType);
                    oDL.WriteData("InpType", iInpType, DataType.IntegerType);
                    oDL.WriteData("WeldFace", (int)pData[i].WeldFace, DataType.IntegerType);
                    oDL.WriteData("ConnectGroup", pData[i].ConnectGroup, DataType.StringType);
                    oDL.WriteData("BuildStatus", (int)pData[i].BuildStatus, DataType.IntegerType);
                    oDL.WriteData("TanFlg", pData[i].TanFlg, DataType.BooleanType);

                    oDL.WriteData("SecHole", iSecHole, DataType.IntegerType);
                    oDL.WriteData("HoleCt", pData[i].HoleCt, DataType.IntegerType);

                    oDL.WriteData("PLOrderFlg", pData[i].PLOrderFlg, DataType.BooleanType);

                    oDL.WriteData("StrutCon1", iStrutCon1, DataType.IntegerType);
                    oDL.WriteData("StrutCon2", iStrutCon2, DataType.IntegerType);

                    oDL.WriteData("SumKind", (int)pData[i].SumKind, DataType.IntegerType);
                    // Update commits the ChartData row before any of this row's child rows are
                    // started.
                    oDL.Update();

                    // チャートデータについている関連データを書き込み
                    SaveConnect(oDL, pData[i].ID, pData[i].L, ChartDatabase.ChartDatabaseEnums.ConnectKind.Left);
                    // SaveConnect is called three times per row, with L, R and M under the kinds
                    // Left, Right and Middle, each receiving the row's ID.
                    SaveConnect(oDL, pData[i].ID, pData[i].R, ChartDatabase.ChartDatabaseEnums.ConnectKind.Right);
                    SaveConnect(oDL, pData[i].ID, pData[i].M, ChartDatabase.ChartDatabaseEnums.ConnectKind.Middle);

                    // 溶接情報
                    SaveWeldData(oDL, pData[i]);

                    // ボルト情報
                    if (pData[i].BoltInfo.ID != 0)
                    {
                        // A BoltInfo ID of 0 is treated as "no bolt info", so no BoltInfo row is
                        // written. The ChartData row still records BoltInfoID, which is 0 in that
                        // case.
                        oDL.AddNew("BoltInfo");
                        oDL.WriteData("ChartDataID", pData[i].ID, DataType.IntegerType);
                        oDL.WriteData("ID", pData[i].BoltInfo.ID, DataType.IntegerType);
                        oDL.WriteData("BoltSyu", pData[i].BoltInfo.BoltSyu, DataType.StringType);
                        oDL.WriteData("BoltKind", pData[i].BoltInfo.BoltKind, DataType.IntegerType);
                        oDL.WriteData("BoltPos", (int)pData[i].BoltInfo.BoltPos, DataType.IntegerType);

                        oDL.Update();
                    }

                    // Pat情報
                    for (int p = 0; p < pData[i].PatInfo_PLCut.Count; p++)
                    {
                        // One PatInfo_PLCut row per entry in the row's list. An empty list writes
                        // none, and duplicate values are written as separate rows.
                        oDL.AddNew("PatInfo_PLCut");
                        oDL.WriteData("ChartDataID", pData[i].ID, DataType.IntegerType);
                        oDL.WriteData("PatInfo_PLCut", (int)pData[i].PatInfo_PLCut[p], DataType.IntegerType);

                        oDL.Update();
                    }

                    // A null PlateInfo writes no PlateInfo row.
                    if (pData[i].PlateInfo != null)
                    {
                        // プレート情報格納
                        oDL.AddNew("PlateInfo");
                        // PlateInfo rows are keyed only by ChartDataID and carry no ID column of
                        // their own.
                        oDL.WriteData("ChartDataID", pData[i].ID, DataType.IntegerType);
                        oDL.WriteData("CutMethod", (int)pData[i].PlateInfo.CutMethod, DataType.IntegerType);
                        oDL.WriteData("SlopeL", pData[i].PlateInfo.SlopeL, DataType.DoubleType);
                        oDL.WriteData("SlopeR", pData[i].PlateInfo.SlopeR, DataType.DoubleType);
                        oDL.WriteData("InsideDiameter", pData[i].PlateInfo.InsideDiameter, DataType.DoubleType);
                        // 四隅
                        oDL.WriteData("Corner1A", pData[i].PlateInfo.Corner1A, DataType.DoubleType);
                        oDL.WriteData("Corner1B", pData[i].PlateInfo.Corner1B, DataType.DoubleType);
                        oDL.WriteData("Corner2A", pData[i].PlateInfo.Corner2A, DataType.DoubleType);
                        oDL.WriteData("Corner2B", pData[i].PlateInfo.Corner2B, DataType.DoubleType);
                        oDL.WriteData("Corner3A", pData[i].PlateInfo.Corner3A, DataType.DoubleType);
                        oDL.WriteData("Corner3B", pData[i].PlateInfo.Corner3B, DataType.DoubleType);
                        oDL.WriteData("Corner4A", pData[i].PlateInfo.Corner4A, DataType.DoubleType);
                        oDL.WriteData("Corner4B", pData[i].PlateInfo.Corner4B, DataType.DoubleType);

                        oDL.Update();
                    }

                    // HOLE
                    for (int k = 0; k < pData[i].PatHole.Count; k++)
                    {
                        // A null SecHole on a hole is stored as -1. Otherwise it is stored as its
                        // byte value, as with the row-level SecHole above.
                        int nSecHole = -1;
                        if (pData[i].PatHole[k].SecHole != null)
                        {
                            nSecHole = (byte)pData[i].PatHole[k].SecHole;
                        }

                        // One PatHole row per hole in the row's list, each carrying both its own
                        // ID and the owning ChartDataID.
                        oDL.AddNew("PatHole");
                        oDL.WriteData("ChartDataID", pData[i].ID, DataType.IntegerType);
                        oDL.WriteData("ID", pData[i].PatHole[k].ID, DataType.IntegerType);
                        oDL.WriteData("FKiri", pData[i].PatHole[k].FKiri, DataType.DoubleType);
                        oDL.WriteData("FHoleCt", pData[i].PatHole[k].FHoleCt, DataType.IntegerType);
                        oDL.WriteData("WKiri", pData[i].PatHole[k].WKiri, DataType.DoubleType);
                        oDL.WriteData("WHoleCt", pData[i].PatHole[k].WHoleCt, DataType.IntegerType);
                        oDL.WriteData("Name", pData[i].PatHole[k].Name, DataType.StringType);

                        oDL.WriteData("SecHole", nSecHole, DataType.IntegerType);

                        oDL.Update();
                    }

                    // 精度管理データ
                    if (pData[i].TTK_Key != null)
                    {
                        // TTK_Key is written only when it is non-null, giving at most one row per
                        // chart row.
                        oDL.AddNew("TTK_Key");
                        oDL.WriteData("ChartDataID", pData[i].ID, DataType.IntegerType);
                        oDL.WriteData("Type", (int)pData[i].TTK_Key.Type, DataType.IntegerType);
                        oDL.WriteData("ID", pData[i].TTK_Key.ID, DataType.IntegerType);

                        oDL.WriteData("Mat_PartsNo", pData[i].TTK_Key.Mat_PartsNo, DataType.IntegerType);
                        oDL.WriteData("PartsKind", (int)pData[i].TTK_Key.PartsKind, DataType.IntegerType);
                        oDL.WriteData("PartsNo", pData[i].TTK_Key.PartsNo, DataType.IntegerType);

                        oDL.Update();

                    }

                    // 加工情報
                    if (pData[i].PatJoint.ID != 0)
                    {
                        // A PatJoint ID of 0 means "none", just as for BoltInfo. PatJointID is
                        // still written on the ChartData row either way.
                        oDL.AddNew("PatJoint");
                        oDL.WriteData("ChartDataID", pData[i].ID, DataType.IntegerType);
                        oDL.WriteData("ID", pData[i].PatJoint.ID, DataType.IntegerType);
                        oDL.WriteData("Name", pData[i].PatJoint.Name, DataType.StringType);
                        oDL.WriteData("Pos", (int)pData[i].PatJoint.Pos, DataType.IntegerType);
                        // The PatJoint's own DataInfo is flattened into two columns here. The
                        // row-level DataInfo gets its own table further down.
                        oDL.WriteData("DataInfoType", (int)pData[i].PatJoint.DataInfo.Type, DataType.IntegerType);
                        oDL.WriteData("DataInfoID", pData[i].PatJoint.DataInfo.ID, DataType.IntegerType);

                        oDL.Update();
                    }
                }

                // Basisクラスのテーブル
                // 書き込むテーブル名と列名を指定
                oDL.Write_Open("Basis");
                // Every Basis kind goes to the one Basis table, told apart by the BasisKind
                // argument. Rows are added in the order of these calls, and each list is already
                // unique by ID.
                SaveBasis(wkAreas, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.AreaData);
                SaveBasis(wkNodes, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.Node);
                SaveBasis(wkNodeLns, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.NodeLn);
                SaveBasis(wkGroups, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.Group);
                SaveBasis(wkDBCs, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.Face_DBC);
                SaveBasis(wkPanels, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.Panel);
                SaveBasis(wkDBCLns, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.Face_DBCLn);
                SaveBasis(wkPurlins, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.Face_Purlin);
                SaveBasis(wkPanelLns, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.PanelLn);
                SaveBasis(wkSetus, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.Setu);
                SaveBasis(wkBuilds, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.Build);
                SaveBasis(wkShips, oDL, ChartDatabase.ChartDatabaseEnums.BasisKind.Ship);

                // Productのテーブル
                // 書き込むテーブル名と列名を指定
                oDL.Write_Open("Product");
                // Products are written after the row loop because wkProds is complete only once
                // every row has been seen.
                for (int si = 0; si < wkProds.Count; si++)
                {
                    // The same -1-or-byte conversion is applied to the product's nullable
                    // MaterialKind.
                    int nPMaterialKind = -1;
                    if (wkProds[si].MaterialKind.HasValue)
                    {
                        nPMaterialKind = (byte)wkProds[si].MaterialKind.Value;
                    }

                    // One Product row per distinct Product ID. Its values come from the first
                    // chart row that referenced that product.
                    oDL.AddNew("Product");
                    oDL.WriteData("ID", wkProds[si].ID, DataType.IntegerType);
                    oDL.WriteData("ID2", wkProds[si].ID2, DataType.IntegerType);
                    oDL.WriteData("Name", wkProds[si].Name, DataType.StringType);
                    oDL.WriteData("ComType", (int)wkProds[si].ComType, DataType.IntegerType);
                    oDL.WriteData("Length", wkProds[si].Length, DataType.DoubleType);
                    oDL.WriteData("PType", (int)wkProds[si].PType, DataType.IntegerType);
                    oDL.WriteData("ColGroupCode", wkProds[si].ColGroupCode, DataType.IntegerType);
                    oDL.WriteData("ProductShapeLength", wkProds[si].ProductShapeLength, DataType.StringType);
                    oDL.WriteData("AreaID", wkProds[si].AreaID, DataType.IntegerType);
                    oDL.WriteData("FloorID", wkProds[si].FloorID, DataType.IntegerType);
                    oDL.WriteData("Setu", wkProds[si].Setu, DataType.IntegerType);
                    oDL.WriteData("GroupID", wkProds[si].GroupID, DataType.IntegerType);
                    oDL.WriteData("NodeID", wkProds[si].NodeID, DataType.IntegerType);
                    oDL.WriteData("BuildID", wkProds[si].BuildID, DataType.IntegerType);
                    oDL.WriteData("ShipID", wkProds[si].ShipID, DataType.IntegerType);
                    oDL.WriteData("MaterialKind", nPMaterialKind, DataType.IntegerType);
                    oDL.Update();
                }

                // ProductShapeのテーブル
                oDL.Write_Open("ProductShape");
                // Child rows keyed by ProductID, one per entry in each product's ProductShape
                // list. A product with an empty list gets no rows.
                for (int si = 0; si < wkProds.Count; si++)
                {
                    for (int sb = 0; sb < wkProds[si].ProductShape.Count; sb++)
                    {
                        oDL.AddNew("ProductShape");
                        oDL.WriteData("ProductID", wkProds[si].ID, DataType.IntegerType);
                        oDL.WriteData("ProductShape", (int)wkProds[si].ProductShape[sb], DataType.IntegerType);
                        oDL.Update();
                    }
                }

                // PairDataのテーブル
                oDL.Write_Open("PairData");
                // A second pass over the rows, writing PairData only where Pair.ID is nonzero.
                // Rows without a pair write nothing here.
                for (int i = 0; i < pData.Count; i++)
                {
                    if (pData[i].Pair.ID != 0)
                    {
                        oDL.AddNew("PairData");
                        oDL.WriteData("ChartDataID", pData[i].ID, DataType.IntegerType);
                        oDL.WriteData("ID", pData[i].Pair.ID, DataType.IntegerType);
                        oDL.WriteData("Length", pData[i].Pair.Length, DataType.DoubleType);
                        oDL.WriteData("Pair", (int)pData[i].Pair.Pair, DataType.IntegerType);

                        oDL.Update();
                    }
                }

                // DataInfoのテーブル
                // 書き込むテーブル名と列名を指定
                oDL.Write_Open("DataInfo");
                // Unlike the other per-row tables, DataInfo gets exactly one row for every chart
                // row, with no ID or null check.
                for (int i = 0; i < pData.Count; i++)
                {
                    oDL.AddNew("DataInfo");
                    oDL.WriteData("ChartDataID", pData[i].ID, DataType.IntegerType);
                    oDL.WriteData("Type", (int)pData[i].DataInfo.Type, DataType.IntegerType);
                    oDL.WriteData("ID", pData[i].DataInfo.ID, DataType.IntegerType);
                    oDL.Update();
                }

                // Floorのテーブル
                // 書き込むテーブル名と列名を指定
                oDL.Write_Open("Floor");
                // One Floor row per distinct Floor ID, including ID2, ComType and the height Z.
                for (int fi = 0; fi < wkFloors.Count; fi++)
                {
                    oDL.AddNew("Floor");
                    oDL.WriteData("ID", wkFloors[fi].ID, DataType.IntegerType);
                    oDL.WriteData("ID2", wkFloors[fi].ID2, DataType.IntegerType);
                    oDL.WriteData("Name", wkFloors[fi].Name, DataType.StringType);
                    oDL.WriteData("ComType", (int)wkFloors[fi].ComType, DataType.IntegerType);
                    oDL.WriteData("Z", wkFloors[fi].Z, DataType.DoubleType);
                    oDL.Update();
                }

                // KeyPlanのテーブル
                // 書き込むテーブル名と列名を指定
                oDL.Write_Open("KeyPlan");
                // Holds KeyPlans collected from both KeyPlan1 and KeyPlan2, one row per distinct
                // ID, with only ID and Name stored.
                for (int pi = 0; pi < wkKeyPlans.Count; pi++)
                {
                    oDL.AddNew("KeyPlan");
                    oDL.WriteData("ID", wkKeyPlans[pi].ID, DataType.IntegerType);
                    oDL.WriteData("Name", wkKeyPlans[pi].Name, DataType.StringType);
                    oDL.Update();
                }

                // 材料情報テーブル
                oDL.Write_Open("BzMatInfo");
                // Writes the distinct materials from the pre-pass. Each ID here matches the
                // BzMatID_DB on the ChartData rows that use it.
                for (int pi = 0; pi < wkMats.Count; pi++)
                {
                    oDL.AddNew("BzMatInfo");
                    oDL.WriteData("ID", wkMats[pi].ID, DataType.IntegerType);

                    // Values come from the Material built for the record, which reflects any
                    // change the size lookup made to the row's material before it was first seen.
                    oDL.WriteData("Kind", wkMats[pi].BzMatInfo.Kind, DataType.IntegerType);
                    oDL.WriteData("Shape", (int)wkMats[pi].BzMatInfo.Shape, DataType.IntegerType);
                    oDL.WriteData("WH", wkMats[pi].BzMatInfo.WH, DataType.DoubleType);
                    oDL.WriteData("FH", wkMats[pi].BzMatInfo.FH, DataType.DoubleType);
                    oDL.WriteData("WT", wkMats[pi].BzMatInfo.WT, DataType.DoubleType);
                    oDL.WriteData("FT", wkMats[pi].BzMatInfo.FT, DataType.DoubleType);
                    oDL.WriteData("Size", wkMats[pi].BzMatInfo.Size, DataType.StringType);
                    oDL.WriteData("StdF", wkMats[pi].BzMatInfo.StdF, DataType.IntegerType);
                    oDL.WriteData("StdW", wkMats[pi].BzMatInfo.StdW, DataType.IntegerType);
                    oDL.WriteData("R1", wkMats[pi].BzMatInfo.R1, DataType.DoubleType);
                    oDL.WriteData("R2", wkMats[pi].BzMatInfo.R2, DataType.DoubleType);
                    oDL.WriteData("R3", wkMats[pi].BzMatInfo.R3, DataType.DoubleType);
                    oDL.WriteData("UnitMass", wkMats[pi].BzMatInfo.UnitMass, DataType.DoubleType);
                    oDL.WriteData("UnitArea", wkMats[pi].BzMatInfo.UnitArea, DataType.DoubleType);
                    oDL.WriteData("Seam", (int)wkMats[pi].BzMatInfo.Seam, DataType.IntegerType);

                    oDL.Update();
                }

                // Paintのテーブル
                oDL.Write_Open("Paint");
                // One Paint row per distinct Paint ID, in the order the paints were first
                // referenced by chart rows.
                for (int ri = 0; ri < wkPaints.Count; ri++)
                {
                    oDL.AddNew("Paint");
                    oDL.WriteData("ID", wkPaints[ri].ID, DataType.IntegerType);
                    oDL.WriteData("ID3", wkPaints[ri].ID, DataType.IntegerType);
                    oDL.WriteData("Kind", (int)wkPaints[ri].Kind, DataType.IntegerType);
                    oDL.WriteData("Rate", wkPaints[ri].Rate, DataType.DoubleType);
                    oDL.WriteData("ID_ComMst", wkPaints[ri].ID_ComMst, DataType.IntegerType);
                    oDL.WriteData("Name", wkPaints[ri].Name, DataType.StringType);
                    oDL.Update();
                }

                // DBにアクセスを終了
                oDL.DB_WriteClose();
            }
        }
        #endregion
    }
}
