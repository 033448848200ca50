/*
 * Loads rows from the ADParts, ADWindow, ADPattern, ADPatternData, ADBolt, ADBoltElement and
 * ADBoltConnection tables into the store's record lists, and turns part records into SteelMaster
 * parts data objects. Each Load method runs a fixed SQL query through ReadRemappedTable, which
 * executes it on the reader's OleDb connection and fills a DataTable. The method then sorts the
 * rows on a key column and turns each row into a record with a matching Read method. On a normal
 * load the lists are replaced and the ID counters are raised to the highest ID seen; in clipboard
 * mode parts and bolts are appended with fresh IDs from the counters, and the old-to-new pairs are
 * kept in partIdMap and boltIdMap so that tables read later can rewrite their references. The Read
 * methods parse every column through its string form, so a missing column or a value that does not
 * parse throws, except for the one column ReadPiece reads inside an empty catch.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Geometry;

namespace LN
{
    public partial class MasterDataStore2
    {
        //********************************************************************************
        //　順序は変更しないこと（上から順に依存している為）
        //********************************************************************************
        private void LoadParts(zDLMDBRead reader, zLNMatData matData, bool isClipboard)
        {
            DataTable table = null;

            string sql = "SELECT *  FROM ADParts ORDER BY [ID];";
            // ReadRemappedTable rewrites the ID column as integers before any row is read, so a
            // row whose ID does not parse as an integer throws here.
            ReadRemappedTable("SelAllParts", sql, out table, "ID", reader);
            // In clipboard mode parts are appended to the list already held instead of replacing
            // it. If the query yields no table on a normal load, parts is left empty rather than null.
            if (!isClipboard) parts = new List<Records.Parts>(); if (table == null) return;

            // Sorting ascending on ID matters in clipboard mode: a child whose parent has a lower
            // old ID finds that parent already in partIdMap when its own row is handled.
            DataRow[] rows = table.Select("", "ID");

            for (int i = 0; i < rows.Length; i++)
            {
                Records.Parts part;
                // ReadParts passes the part's material to matData.Add, so this happens for every
                // row loaded, pasted rows included.
                ReadParts(rows[i], out part, matData);

                if (isClipboard)
                {  //クリップボード
                    // Each pasted part takes the next counter value. Add throws if the old ID is
                    // already a key in partIdMap. Example: with partCounter at 10, pasted IDs 3
                    // and 5 become 11 and 12, and the map holds 3→11 and 5→12.
                    partCounter++; partIdMap.Add(part.ID, partCounter);  //変更前と変更後の連番をもつ
                    // A part that is its own parent is a root; both fields take the new ID so that
                    // it stays self-parented.
                    if (part.ID == part.ParentID)
                    {
                        part.ID = partCounter; part.ParentID = partCounter;
                    }
                    else
                    {
                        // A child's ParentID becomes the parent's new ID only if that parent is
                        // already in partIdMap; otherwise the old ParentID is kept. Continuing the
                        // example, part 5 with parent 3 ends with ID 12 and ParentID 11.
                        part.ID = partCounter; int newParentId;
                        if (partIdMap.TryGetValue(part.ParentID, out newParentId)) part.ParentID = newParentId;
                    }
                }

                // On a normal load the counter follows the highest stored ID, so IDs handed out by
                // later clipboard loads start above every loaded part; in clipboard mode the
                // counter was already advanced above.
                parts.Add(part); if (!isClipboard) { if (partCounter < part.ID) partCounter = part.ID; }
            }
        }
        /// <summary>
        /// Values of AutoSize other than User and Auto leave the result's AutoSize at whatever the
        /// new object holds.
        /// </summary>
        private SteelMaster.Models.PartsData.Blind_Out BuildBlindOutData(Records.Parts part)
        {
            SteelMaster.Models.PartsData.Blind_Out result = new SteelMaster.Models.PartsData.Blind_Out();
            switch (part.AutoSize)
            {
                case Enums.Parts.AutoSize.User: result.AutoSize = SteelMaster.Enums.Parts.AutoSize.User; break;
                case Enums.Parts.AutoSize.Auto: result.AutoSize = SteelMaster.Enums.Parts.AutoSize.Auto; break;
            }
            return result;
        }
        /// <summary>
        /// Copies the used length as the weld length, plus the edge gap; nothing else of the part
        /// is carried over.
        /// </summary>
        private SteelMaster.Models.PartsData.Blind_In BuildBlindInData(Records.Parts part)
        {
            return new SteelMaster.Models.PartsData.Blind_In() { WeldLength = part.UsedLength, EdgeGap = part.EdgeGap };
        }
        /// <summary>
        /// Builds the same Blind_In object as BuildBlindInData, from the same two fields.
        /// </summary>
        private SteelMaster.Models.PartsData.Blind_In BuildBlindInFromPart(Records.Parts part)
        {
            return new SteelMaster.Models.PartsData.Blind_In() { WeldLength = part.UsedLength, EdgeGap = part.EdgeGap };
        }
        /// <summary>
        /// Only the used length is carried over, as the weld length.
        /// </summary>
        private SteelMaster.Models.PartsData.SupportMat BuildSupportMatData(Records.Parts part)
        {
            return new SteelMaster.Models.PartsData.SupportMat() { WeldLength = part.UsedLength };
        }
        private SteelMaster.Models.PartsData.DiagonalRibData BuildDRibData(Records.Parts part)
        {
            SteelMaster.Models.PartsData.DiagonalRibData result = new SteelMaster.Models.PartsData.DiagonalRibData();
            // The rib shape is fixed to DropAng; width and height become the upper and lower
            // widths, and the two cut sizes become the drop-angle X and Y.
            result.RibShape = SteelMaster.Enums.Parts.RibShape.DropAng;
            result.UpperW = part.Rib_Width;
            result.LowerW = part.Rib_Height;
            result.DropAng_X = part.Rib_CutUpper;
            result.DropAng_Y = part.Rib_CutLower;

            // No scarp becomes the Parameter kind with radius 0, arc becomes Scallop and line
            // becomes SnipLine, both keeping the stored radius. Any other value leaves both fields
            // at their defaults.
            switch (part.Rib_ScarpKind)
            {
                case Enums.Parts.Rib_ScarpKind.Non:
                    result.ScallopKind = SteelMaster.Enums.CommonEnums.Scallop.Parameter;
                    result.ScallopRad = 0;
                    break;
                case Enums.Parts.Rib_ScarpKind.Arc:
                    result.ScallopKind = SteelMaster.Enums.CommonEnums.Scallop.Scallop;
                    result.ScallopRad = part.Rib_ScarpRad;
                    break;
                case Enums.Parts.Rib_ScarpKind.Line:
                    result.ScallopKind = SteelMaster.Enums.CommonEnums.Scallop.SnipLine;
                    result.ScallopRad = part.Rib_ScarpRad;
                    break;
            }

            return result;
        }
        private SteelMaster.Models.PartsData.FillerData BuildFillerData(Records.Parts part)
        {
            SteelMaster.Models.PartsData.FillerData result = new SteelMaster.Models.PartsData.FillerData();
            // A bolt kind of 0 means a welded filler and no bolt data is filled in; any other kind
            // makes a bolted filler.
            if (part.BltKind == 0) result.Kind = SteelMaster.Enums.Parts.FilKind.FilWeld;
            else
            {
                result.Kind = SteelMaster.Enums.Parts.FilKind.FilBolt;
                result.Bolt.Kind = part.BltKind;
                result.Bolt.Diameter = part.BltDia;
                // Counts are cast to byte, so they must lie in 0..255 to keep their value.
                result.Bolt.H_Count = (byte)part.BltNumberX;
                result.Bolt.V_Count = (byte)part.BltNumberY;
                result.Bolt.H_Dist_BtoB = part.BltDistX1;
                result.Bolt.V_Dist_BtoB = part.BltDistY;
                // The edge distance is what remains of the length after the bolt pitches, split
                // evenly between both ends. Example: used length 200 with 3 bolts at pitch 60
                // gives (200 − 2·60)·0.5 = 40. A count of 0 gives (length + pitch)·0.5.
                result.Bolt.H_EdgeDist_Out = (part.UsedLength - (result.Bolt.H_Count - 1) * result.Bolt.H_Dist_BtoB) * 0.5;
                // Vertically the same split uses the material's FH as the span, and the lower edge
                // distance is set equal to the upper one.
                result.Bolt.V_EdgeDist_Up = (part.BzMaterial.FH - (result.Bolt.V_Count - 1) * result.Bolt.V_Dist_BtoB) * 0.5;
                result.Bolt.V_EdgeDist_Dn = result.Bolt.V_EdgeDist_Up;
            }
            return result;
        }
        private SteelMaster.Models.PartsData.Edge_CT BuildEdgeCtData(Records.Parts part)
        {
            // Web and flange lengths both take the used length, with a centred position and no
            // upward shift.
            return new SteelMaster.Models.PartsData.Edge_CT() { LengthWEB = part.UsedLength, LengthFLG = part.UsedLength, Positon = SteelMaster.Enums.CommonEnums.TPosition.Cn, PositionUp_Shift = 0 };
        }
        /// <summary>
        /// Converts the stored part kind to the SteelMaster kind; kinds not listed stay None. Angle
        /// and InBlind both map to Blind_In, so for those two the original kind cannot be told
        /// apart from the result.
        /// </summary>
        private SteelMaster.Enums.Parts.Kind MapPartKind(Enums.Parts.Kind kind)
        {
            //余白リブ・リブ高さ固定は無視
            SteelMaster.Enums.Parts.Kind result = SteelMaster.Enums.Parts.Kind.None;
            switch (kind)
            {
                case Enums.Parts.Kind.CT: result = SteelMaster.Enums.Parts.Kind.Edge_CT; break;        //エッジ板(片側のみ)
                case Enums.Parts.Kind.Filler: result = SteelMaster.Enums.Parts.Kind.Fil; break;        // フィラー
                case Enums.Parts.Kind.TriRib: result = SteelMaster.Enums.Parts.Kind.DRib; break;       //三角リブ
                case Enums.Parts.Kind.FBRB: result = SteelMaster.Enums.Parts.Kind.SupportMat; break;   //フランジ成形値
                case Enums.Parts.Kind.Angle: result = SteelMaster.Enums.Parts.Kind.Blind_In; break;    //アングル
                case Enums.Parts.Kind.InBlind: result = SteelMaster.Enums.Parts.Kind.Blind_In; break;  // 内巻き取り
                case Enums.Parts.Kind.OutBlind: result = SteelMaster.Enums.Parts.Kind.Blind_Out; break;//外巻き取り
            }
            return result;
        }

        //********************************************************************************
        //
        //********************************************************************************
        private void LoadWindows(zDLMDBRead reader, zLNMatData matData)
        {
            DataTable table = null;

            string sql = "SELECT *  FROM ADWindow ORDER BY [ID];";
            ReadRemappedTable("SelAllWindow", sql, out table, "ID", reader);
            // Windows are replaced on every call, with no clipboard mode; a missing table leaves
            // an empty list.
            windows = new List<Records.Window>(); if (table == null) return;

            DataRow[] rows = table.Select("", "ID");

            for (int i = 0; i < rows.Length; i++)
            {
                Records.Window window;
                // Window rows need no ID remapping and raise no counter.
                ReadWindow(rows[i], out window);

                windows.Add(window);
            }
        }
        private void LoadPatterns(zDLMDBRead reader)
        {
            DataTable table = null;

            string sql = "SELECT *  FROM ADPattern ORDER BY [ID];";
            ReadRemappedTable("SelAllPattern", sql, out table, "ID", reader);
            // Patterns are replaced on every call; there is no clipboard mode for them.
            patterns = new List<Records.Pattern>(); if (table == null) return;

            DataRow[] rows = table.Select("", "ID");

            for (int i = 0; i < rows.Length; i++)
            {
                Records.Pattern pattern;
                ReadPattern(rows[i], out pattern);

                patterns.Add(pattern);

                // patternIdCounter is not reset here and only rises, to the highest pattern ID
                // loaded.
                if (patternIdCounter < pattern.ID) patternIdCounter = pattern.ID;
            }
        }
        private void LoadPatternData(zDLMDBRead reader)
        {
            DataTable table = null;

            string sql = "SELECT *  FROM ADPatternData ORDER BY [ID_Pattern];";
            // Pattern data is keyed on the ID of its owning pattern, so ID_Pattern is the column
            // rewritten and sorted on, and several rows may share one value.
            ReadRemappedTable("SelAllPatternData", sql, out table, "ID_Pattern", reader);
            patternData = new List<Records.PatternData>(); if (table == null) return;

            DataRow[] rows = table.Select("", "ID_Pattern");
            for (int i = 0; i < rows.Length; i++)
            {
                Records.PatternData data;
                ReadPatternData(rows[i], out data);

                // Records are added as read; their pattern IDs are not checked against the
                // patterns list.
                patternData.Add(data);
            }
        }
        //********************************************************************************
        //
        //********************************************************************************
        private void LoadBolts(zDLMDBRead reader, bool isClipboard)
        {
            DataTable table = null;

            string sql = "SELECT *  FROM ADBolt ORDER BY [ID];";
            ReadRemappedTable("SelAllBolt", sql, out table, "ID", reader);
            // As with parts, bolts are appended in clipboard mode and replaced otherwise.
            if (!isClipboard) bolts = new List<Records.Bolt>(); if (table == null) return;

            DataRow[] rows = table.Select("", "ID");

            for (int i = 0; i < rows.Length; i++)
            {
                Records.Bolt bolt;
                ReadBolt(rows[i], out bolt);

                if (isClipboard)
                {
                    // Each pasted bolt takes the next counter value, and its old→new pair goes
                    // into boltIdMap for LoadBoltElements and LoadBoltConnections. Add throws on
                    // an old ID that is already mapped.
                    boltCounter++; boltIdMap.Add(bolt.ID, boltCounter); bolt.ID = boltCounter;
                }
                // On a normal load boltCounter is raised to the highest bolt ID, so later pasted
                // bolts are numbered above it.
                bolts.Add(bolt); if (!isClipboard) { if (boltCounter < bolt.ID) boltCounter = bolt.ID; }
            }
        }
        //********************************************************************************
        //
        //********************************************************************************
        private void LoadBoltElements(zDLMDBRead reader, bool isClipboard)
        {
            DataTable table = null;

            string sql = "SELECT *  FROM ADBoltElement ORDER BY [ID_ADBolt];";
            // Elements are keyed and sorted on the ID of the bolt they belong to, not on an ID of
            // their own.
            ReadRemappedTable("SelAllBoltElement", sql, out table, "ID_ADBolt", reader);
            if (!isClipboard) boltElements = new List<Records.BoltElement>(); if (table == null) return;

            DataRow[] rows = table.Select("", "ID_ADBolt");
            for (int i = 0; i < rows.Length; i++)
            {
                Records.BoltElement element;
                ReadBoltElement(rows[i], out element);

                // Pasted elements point at their bolt's new ID. This relies on LoadBolts having
                // filled boltIdMap earlier in the same paste.
                if (isClipboard) element.ID_Bolt = MapBoltId(element.ID_Bolt);

                boltElements.Add(element);
            }
        }
        /// <summary>
        /// Returns the new bolt ID from boltIdMap, or the given ID when there is no entry, so
        /// references to bolts outside the pasted set pass through unchanged.
        /// </summary>
        private int MapBoltId(int id)
        {
            int newId;
            if (boltIdMap.TryGetValue(id, out newId)) return newId; else return id;
        }
        //********************************************************************************
        //
        //********************************************************************************
        private void LoadBoltConnections(zDLMDBRead reader, bool isClipboard)
        {
            DataTable table = null;

            string sql = "SELECT *  FROM ADBoltConnection ORDER BY [MstID];";
            ReadRemappedTable("SelAllBoltConnection", sql, out table, "MstID", reader);
            if (!isClipboard) boltConnections = new List<Records.BoltConnection>(); if (table == null) return;

            DataRow[] rows = table.Select("", "MstID");
            for (int i = 0; i < rows.Length; i++)
            {
                Records.BoltConnection connection;
                ReadBoltConnection(rows[i], out connection);

                // In clipboard mode both references are rewritten: MstID through RemapID and the
                // bolt ID through MapBoltId.
                if (isClipboard)
                {
                    connection.MstID = RemapID(connection.MstID);
                    connection.ID_Bolt = MapBoltId(connection.ID_Bolt);
                }

                boltConnections.Add(connection);
            }
        }

        /// <summary>
        /// Runs the query on the reader's connection and fills a new DataTable from the result
        /// through Get_DataTableByReader, without touching any column.
        /// </summary>
        private void ReadDataTable(string tableName, string sql, out DataTable table, string keyColumn, zDLMDBRead reader)
        {
            table = new DataTable();

            System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(sql, reader.prpConnection);
            System.Data.OleDb.OleDbDataReader dataReader = command.ExecuteReader();

            zDLMDBRead.Get_DataTableByReader(tableName, ref dataReader, ref table);
        }
        /// <summary>
        /// Runs the same query and fill as ReadDataTable, then makes one pass over the key column.
        /// </summary>
        private void ReadRemappedTable(string tableName, string sql, out DataTable table, string keyColumn, zDLMDBRead reader)
        {
            table = new DataTable();
            Dictionary<int, int> idMap = new Dictionary<int, int>();	//クリップボードの一時保存変換

            int oldId, newId;

            System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(sql, reader.prpConnection);
            System.Data.OleDb.OleDbDataReader dataReader = command.ExecuteReader();

            zDLMDBRead.Get_DataTableByReader(tableName, ref dataReader, ref table);

            #region //データ整理
            // Each row's key is parsed as an integer and written back as the entry found for it in
            // the local map, or as the parsed value when there is none; a key that is not an
            // integer throws FormatException.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                oldId = int.Parse(table.Rows[i][keyColumn].ToString());

                if (!idMap.TryGetValue(oldId, out newId)) newId = oldId;
                table.Rows[i][keyColumn] = newId;
            }
            #endregion
        }

        private void ReadBasicInfo(DataRow row, out Records.BasicInfo info)
        {
            info = new Records.BasicInfo();

            // DateTime.Parse reads the stored time from its string form using the current
            // culture's formats; a value it cannot read throws.
            info.Update = DateTime.Parse(row["Update"].ToString());
        }
        private void ReadMaterialSize(DataRow row, out Records.MaterialSize size, zLNMatData matData)
        {
            size = new Records.MaterialSize();

            // Every column is parsed from its string form with int.Parse or double.Parse under the
            // current culture, so the decimal separator must match it; any missing column or
            // unreadable value throws and is not caught.
            size.ID = int.Parse(row["ID"].ToString());
            size.matID_Kind = int.Parse(row["matID_Kind"].ToString());
            size.matShape = int.Parse(row["matShape"].ToString());
            size.matWH = double.Parse(row["matWH"].ToString());
            size.matFH = double.Parse(row["matFH"].ToString());
            size.matWT = double.Parse(row["matWT"].ToString());
            size.matFT = double.Parse(row["matFT"].ToString());
            size.matNickName = row["matNickName"].ToString();
            size.matSize = row["matSize"].ToString();
            size.matID_ZaiF = int.Parse(row["matID_ZaiF"].ToString());
            size.matID_ZaiW = int.Parse(row["matID_ZaiW"].ToString());
            size.matR1 = double.Parse(row["matR1"].ToString());
            size.matR2 = double.Parse(row["matR2"].ToString());
            size.matR3 = double.Parse(row["matR3"].ToString());
            size.matUtMost = double.Parse(row["matUtMost"].ToString());
            size.matUtArea = double.Parse(row["matUtArea"].ToString());
        }
        /// <summary>
        /// Reads one purlin row, including three bolt blocks; in clipboard mode its material, part
        /// and piece references are rewritten through the remap maps.
        /// </summary>
        private void ReadPurlin(DataRow row, out Records.Purlin purlin, zLNMatData matData, bool isClipboard)
        {
            purlin = new Records.Purlin();

            purlin.ID = int.Parse(row["ID"].ToString());
            purlin.OrderNo = int.Parse(row["OrderNumber"].ToString());
            purlin.ParentID = int.Parse(row["ParentID"].ToString());

            // The stored flag is remapped: 0 becomes 1, 255 becomes 0 and other values are kept.
            // Example: a stored 255 gives MakeFlg 0, and a stored 3 stays 3.
            purlin.MakeFlg = byte.Parse(row["Flag"].ToString());
            if (purlin.MakeFlg == 0) purlin.MakeFlg = 1;
            else if (purlin.MakeFlg == 255) purlin.MakeFlg = 0;

            purlin.Name = row["Name"].ToString();       // 部材名
            purlin.NickName = row["NickName"].ToString();   // 略称
            purlin.DMemo = row["Memo"].ToString();      // メモ

            //------------------------------------
            // 材料情報
            //------------------------------------
            int materialId = MapPieceIdIfRemapped(int.Parse(row["ID_Material"].ToString()), isClipboard);

            purlin.MstMatID = materialId;                              //DB材料ID
            // BuildMaterialInfo receives the DB material ID after any remapping, together with the
            // row and the clipboard flag.
            purlin.BzMatInfo = BuildMaterialInfo(purlin.MstMatID, row, isClipboard);     //部材材料
            // BzMatID holds what matData.Add returns for the material, while MstMatID keeps the DB
            // ID.
            purlin.BzMatID = matData.Add(purlin.BzMatInfo.Material);

            //------------------------------------
            purlin.MaxLength = double.Parse(row["MaxLength"].ToString());  // 部材の最大長
            purlin.PLPosition = (Enums.PLPosition)int.Parse(row["PLPosition"].ToString());   // 継手板位置
            // The joint and reinforce setting IDs are looked up in partIdMap in clipboard mode, so
            // parts must be loaded before purlins for them to be rewritten.
            purlin.IDpt_Joint = MapJointIdIfRemapped(int.Parse(row["IDpt_Joint"].ToString()), isClipboard);          // 継手板設定ID
            purlin.IDpt_Reinforce = MapJointIdIfRemapped(int.Parse(row["IDpt_Reinforce"].ToString()), isClipboard);      // 補強手貼り板設定ID

            //------------------------------------
            // ボルト情報１
            //------------------------------------
            Records.BoltInfo boltInfo1 = new Records.BoltInfo();
            //ボルト有無
            boltInfo1.Info = (Enums.BltInfo)byte.Parse(row["BltInfo_1"].ToString());
            // The three bolt blocks share one layout and differ only in the column suffix _1, _2
            // or _3; each is appended to colBoltInfo in suffix order.
            boltInfo1.FitPos = double.Parse(row["BltFitPos_1"].ToString());   // ボルト同士の芯位置
            // Kind_LN2 keeps the raw stored kind while Kind holds what FindKindId returns for it,
            // so both forms stay on the record.
            boltInfo1.Kind_LN2 = int.Parse(row["BltKind_1"].ToString());
            boltInfo1.Kind = FindKindId(int.Parse(row["BltKind_1"].ToString())); // ボルト種類(1:普通ボルト,2:HTB,4:TC,10:ﾘﾍｯﾄ)
            boltInfo1.Dia = double.Parse(row["BltDia_1"].ToString());    // ボルト径
            boltInfo1.NumberY = int.Parse(row["BltNumberY_1"].ToString()); //横通し数(2･3･4)
            boltInfo1.NumberXL = int.Parse(row["BltNumberXL_1"].ToString());// 縦通し数左 (1･2･3･4)
            boltInfo1.NumberXR = int.Parse(row["BltNumberXR_1"].ToString());// 縦通し数右 (1･2･3･4)
            boltInfo1.Span = double.Parse(row["BltBzSpan_1"].ToString());   //溶接長     (0--)
            boltInfo1.DistY = double.Parse(row["BltDistY_1"].ToString());   //縦通し間隔    (0--)
            boltInfo1.DistX = double.Parse(row["BltDistX_1"].ToString());   //横通し間隔左通し間隔(0--)
            boltInfo1.DistX2 = double.Parse(row["BltDistX2_1"].ToString());  //横通し間隔右通し間隔(0--)
            boltInfo1.EdgeY = double.Parse(row["PLEdgeY_1"].ToString());    //締結位置     (M1)
            boltInfo1.EdgeX = double.Parse(row["PLEdgeX_1"].ToString());    //継手板エッジ開先(M1')
            boltInfo1.Edge = double.Parse(row["BltEdge_1"].ToString());    //ボルトエッジ開先
            purlin.colBoltInfo.Add(boltInfo1);
            //------------------------------------
            // ボルト情報２
            //------------------------------------
            Records.BoltInfo boltInfo2 = new Records.BoltInfo();
            //ボルト有無
            boltInfo2.Info = (Enums.BltInfo)byte.Parse(row["BltInfo_2"].ToString());
            boltInfo2.FitPos = double.Parse(row["BltFitPos_2"].ToString());             //ボルト同士の芯位置
            boltInfo2.Kind_LN2 = int.Parse(row["BltKind_2"].ToString());
            boltInfo2.Kind = FindKindId(int.Parse(row["BltKind_2"].ToString()));  //ボルト種類(1:普通ボルト,2:HTB,4:TC,10:ﾘﾍｯﾄ)
            boltInfo2.Dia = double.Parse(row["BltDia_2"].ToString());     //ボルト径
            boltInfo2.NumberY = int.Parse(row["BltNumberY_2"].ToString());  //横通し数(2･3･4)
            boltInfo2.NumberXL = int.Parse(row["BltNumberXL_2"].ToString());   //縦通し数左 (1･2･3･4)
            boltInfo2.NumberXR = int.Parse(row["BltNumberXR_2"].ToString());   //縦通し数右 (1･2･3･4)
            boltInfo2.Span = double.Parse(row["BltBzSpan_2"].ToString());     //溶接長     (0--)
            boltInfo2.DistY = double.Parse(row["BltDistY_2"].ToString());     //縦通し間隔    (0--)
            boltInfo2.DistX = double.Parse(row["BltDistX_2"].ToString());     //横通し間隔左通し間隔(0--)
            boltInfo2.DistX2 = double.Parse(row["BltDistX2_2"].ToString());      //横通し間隔右通し間隔(0--)
            boltInfo2.EdgeY = double.Parse(row["PLEdgeY_2"].ToString());      //締結位置     (M1)
            boltInfo2.EdgeX = double.Parse(row["PLEdgeX_2"].ToString());      //継手板エッジ開先(M1')
            boltInfo2.Edge = double.Parse(row["BltEdge_2"].ToString());      //ボルトエッジ開先
            purlin.colBoltInfo.Add(boltInfo2);
            //------------------------------------
            // ボルト情報３
            //------------------------------------
            Records.BoltInfo boltInfo3 = new Records.BoltInfo();
            //ボルト有無
            boltInfo3.Info = (Enums.BltInfo)byte.Parse(row["BltInfo_3"].ToString());
            boltInfo3.FitPos = double.Parse(row["BltFitPos_3"].ToString());             //ボルト同士の芯位置
            boltInfo3.Kind_LN2 = int.Parse(row["BltKind_3"].ToString());
            boltInfo3.Kind = FindKindId(int.Parse(row["BltKind_3"].ToString()));  //ボルト種類(1:普通ボルト,2:HTB,4:TC,10:ﾘﾍｯﾄ)
            boltInfo3.Dia = double.Parse(row["BltDia_3"].ToString());     //ボルト径
            boltInfo3.NumberY = int.Parse(row["BltNumberY_3"].ToString());  //横通し数(2･3･4)
            boltInfo3.NumberXL = int.Parse(row["BltNumberXL_3"].ToString());   //縦通し数左 (1･2･3･4)
            boltInfo3.NumberXR = int.Parse(row["BltNumberXR_3"].ToString());   //縦通し数右 (1･2･3･4)
            boltInfo3.Span = double.Parse(row["BltBzSpan_3"].ToString());     //溶接長     (0--)
            boltInfo3.DistY = double.Parse(row["BltDistY_3"].ToString());     //縦通し間隔    (0--)
            boltInfo3.DistX = double.Parse(row["BltDistX_3"].ToString());     //横通し間隔左通し間隔(0--)
            boltInfo3.DistX2 = double.Parse(row["BltDistX2_3"].ToString());      //横通し間隔右通し間隔(0--)
            boltInfo3.EdgeY = double.Parse(row["PLEdgeY_3"].ToString());      //締結位置     (M1)
            boltInfo3.EdgeX = double.Parse(row["PLEdgeX_3"].ToString());      //継手板エッジ開先(M1')
            boltInfo3.Edge = double.Parse(row["BltEdge_3"].ToString());      //ボルトエッジ開先
            purlin.colBoltInfo.Add(boltInfo3);

            // The support, connect and edge IDs are remapped through pieceIdMap in clipboard mode.
            purlin.IDpi_Support = MapSupportIdIfRemapped(int.Parse(row["IDpi_Support"].ToString()), isClipboard);       // 先端部支材ブルーム
            purlin.IDpi_Connect = MapSupportIdIfRemapped(int.Parse(row["IDpi_Connect"].ToString()), isClipboard);       // 間接ブルーム設定ID
            purlin.IDpi_Edge = MapSupportIdIfRemapped(int.Parse(row["IDpi_Edge"].ToString()), isClipboard);       // エッジ開先設定 
        }
        /// <summary>
        /// In clipboard mode the ID is looked up in materialIdMap and replaced when found;
        /// otherwise, or outside clipboard mode, it is returned as is.
        /// </summary>
        private int MapPieceIdIfRemapped(int id, bool isClipboard)
        {
            if (isClipboard)
            {
                int newId;  if (materialIdMap.TryGetValue(id, out newId)) return newId; else return id;
            }
            return id;
        }
        /// <summary>
        /// Works like MapPieceIdIfRemapped but looks the ID up in pieceIdMap.
        /// </summary>
        private int MapSupportIdIfRemapped(int id, bool isClipboard)
        {
            if (isClipboard)
            {
                int newId;  if (pieceIdMap.TryGetValue(id, out newId)) return newId; else return id;
            }
            return id;
        }
        /// <summary>
        /// Works the same way over partIdMap, the map that LoadParts fills in clipboard mode.
        /// </summary>
        private int MapJointIdIfRemapped(int id, bool isClipboard)
        {
            if (isClipboard)
            {
                int newId;  if (partIdMap.TryGetValue(id, out newId)) return newId; else return id;
            }
            return id;
        }
        /// <summary>
        /// Reads one piece row, remapping its material, rib and filler references in clipboard
        /// mode, and fills two end-connection records from the columns ending in _1 and _2.
        /// </summary>
        private void ReadPiece(DataRow row, out Records.Piece piece, zLNMatData matData, bool isClipboard)
        {
            piece = new Records.Piece();

            piece.ID = int.Parse(row["ID"].ToString());
            piece.OrderNo = int.Parse(row["OrderNumber"].ToString());
            piece.ParentID = int.Parse(row["ParentID"].ToString());

            // Same flag remapping as in ReadPurlin: 0 becomes 1 and 255 becomes 0.
            piece.MakeFlg = byte.Parse(row["Flag"].ToString());
            if (piece.MakeFlg == 0) piece.MakeFlg = 1;
            else if (piece.MakeFlg == 255) piece.MakeFlg = 0;

            piece.Name = row["Name"].ToString();
            piece.NickName = row["NickName"].ToString();
            piece.DMemo = row["Memo"].ToString();

            //------------------------------------
            piece.Kind = (Enums.Piece.Kind)(int.Parse(row["Kind"].ToString()));             // 種類
            piece.ID_Standard = int.Parse(row["ID_Standard"].ToString());                    // 標準設定ID           (0--)

            //------------------------------------
            // 材料情報
            //------------------------------------
            piece.MstMatID = MapPieceIdIfRemapped(int.Parse(row["ID_Material"].ToString()), isClipboard);             // 材料ID             (0--)
            // GetMaterial is given the ID after any remapping, so in clipboard mode the material
            // is looked up under its new ID.
            piece.BzMaterial = GetMaterial(piece.MstMatID);                                           // 部材材料
            piece.BzMatID = matData.Add(piece.BzMaterial);                                     // 材料情報のリストに登録   

            piece.UsedLength = double.Parse(row["UsedLength"].ToString());                     // 部材長さ(溶接長さ含む)
            piece.Gap = double.Parse(row["Gap"].ToString());

            piece.AutoResize = (Enums.Piece.AutoResize)(int.Parse(row["AutoResize"].ToString()));         // 自動切欠寸法算出
            piece.AutoResizeT = double.Parse(row["AutoResizeT"].ToString());                    // 自動切欠き寸法用板厚
            // The rib setting goes through partIdMap, like the other setting IDs of the form
            // IDpt_*.
            piece.IDpt_Rib = MapJointIdIfRemapped(int.Parse(row["IDpt_Rib"].ToString()), isClipboard);              // リブ設定 
            piece.AllowAngPic = (Enums.Piece.AllowAngPic)(int.Parse(row["AllowAngPic"].ToString()));      // 図面化する 
            piece.UseDirect = (Enums.Piece.UseDirect)(int.Parse(row["UseDirect"].ToString()));
            piece.NamingRules = (Enums.Piece.NamingRules)(int.Parse(row["NamingRules"].ToString()));

            //------------------------------------
            // 部材端部情報
            //------------------------------------
            Records.PieceConInfo conInfo1 = new Records.PieceConInfo();
            //
            conInfo1.JntInfo = (Enums.Piece.JntInfo)int.Parse(row["JntInfo_1"].ToString());        // 継手材 継手無し
            conInfo1.JntLipStyle = (Enums.Piece.JntLipStyle)int.Parse(row["JntLipStyle_1"].ToString());     // 継手材・溶接継手時のリップ材形式
            // Filler setting IDs are looked up in partIdMap in clipboard mode, like the rib
            // setting.
            conInfo1.IDpt_Filler = MapJointIdIfRemapped(int.Parse(row["IDpt_Filler_1"].ToString()), isClipboard);      // ﾌｨﾗｰ材・溶接継手時のフィラー材設定ID
            conInfo1.IDpt_Filler_R = MapJointIdIfRemapped(int.Parse(row["IDpt_Filler_R_1"].ToString()), isClipboard);    // フィラー材片側のみ採用時の無し側設定
            conInfo1.JntWebStyle = (Enums.Piece.JntWebStyle)int.Parse(row["JntWebStyle_1"].ToString());     // 継手材ウェブの形式
            conInfo1.JntWeld = double.Parse(row["JntWeld_1"].ToString());                    // 継手エリアの溶接長さ
            conInfo1.BltFitPos = double.Parse(row["BltFitPos_1"].ToString());                   // ボルト同士の芯位置
            conInfo1.BltBasePosY = double.Parse(row["BltBasePosY_1"].ToString());                // 基点から↓へのボルト位置
            conInfo1.BltBasePosX = double.Parse(row["BltBasePosX_1"].ToString());                // 基点から→へのボルト位置
            conInfo1.BltKind_LN2 = int.Parse(row["BltKind_1"].ToString());
            conInfo1.BltKind = FindKindId(int.Parse(row["BltKind_1"].ToString())); // ボルトの種類(普通ボルトの場合ボルト径は3種類)
            conInfo1.BltDia = double.Parse(row["BltDia_1"].ToString());                   // ボルト径
            conInfo1.BltNumberY = int.Parse(row["BltNumberY_1"].ToString());                 // ボルトY側(縦)の通し数
            conInfo1.BltNumberXL = int.Parse(row["BltNumberXL_1"].ToString());                 // ボルトX側(横)の左通し数
            conInfo1.BltNumberXR = int.Parse(row["BltNumberXR_1"].ToString());                 // ボルトX側(横)の右通し数
            conInfo1.BltBzSpan = double.Parse(row["BltBzSpan_1"].ToString());                 // スパン
            conInfo1.BltDistY = double.Parse(row["BltDistY_1"].ToString());                  // ボルトY側(縦)の通し間隔
            conInfo1.BltDistX1 = double.Parse(row["BltDistX1_1"].ToString());                 // ボルトX側(横)の左通し間隔
            conInfo1.BltDistX2 = double.Parse(row["BltDistX2_1"].ToString());                 // ボルトX側(横)の右通し間隔
            conInfo1.BltDistC = double.Parse(row["BltDistC_1"].ToString());                  // ジグザグ追加分
            conInfo1.PLEdgeY = double.Parse(row["PLEdgeY_1"].ToString());                   // 締結位置
            conInfo1.PLEdgeLFX = double.Parse(row["PLEdgeLFX_1"].ToString());                  // 左
            conInfo1.PLEdgeRGX = double.Parse(row["PLEdgeRGX_1"].ToString());                  // 右
            conInfo1.BltEdgeLF = double.Parse(row["BltEdgeLF_1"].ToString());                  // 左
            conInfo1.BltEdgeRG = double.Parse(row["BltEdgeRG_1"].ToString());                  // 右

            // This column is read inside a try block whose catch does nothing, so a missing column
            // or a bad value leaves LowerTypePLKind at its default instead of aborting the piece.
            // The int is cast to byte before the enum cast.
            try { conInfo1.LowerTypePLKind = (SteelMaster.Enums.Joint.LowerType.PLKind)(byte)int.Parse(row["LowerTypePLKind_1"].ToString()); }
            catch (Exception) { }

            // End 1 is added before end 2, so PieceConInfo lists the ends in that order.
            piece.PieceConInfo.Add(conInfo1);

            //------------------------------------
            Records.PieceConInfo conInfo2 = new Records.PieceConInfo();
            // The second end's PipeFiller_FitPos is set to Core directly rather than read from the
            // row, and this end reads no LowerTypePLKind.
            conInfo2.PipeFiller_FitPos = Enums.Piece.PipeFiller_FitPos.Core;                        // 継手材・芯材に沿う
            conInfo2.JntInfo = (Enums.Piece.JntInfo)(int.Parse(row["JntInfo_2"].ToString()));               // 継手材 継手無し
            conInfo2.JntLipStyle = (Enums.Piece.JntLipStyle)(int.Parse(row["JntLipStyle_2"].ToString()));            // 継手材・溶接継手時のリップ材形式
            conInfo2.IDpt_Filler = MapJointIdIfRemapped(int.Parse(row["IDpt_Filler_2"].ToString()), isClipboard);              // ﾌｨﾗｰ材・溶接継手時のフィラー材設定ID
            conInfo2.IDpt_Filler_R = MapJointIdIfRemapped(int.Parse(row["IDpt_Filler_R_2"].ToString()), isClipboard);            // フィラー材片側のみ採用時の無し側設定
            conInfo2.JntWebStyle = (Enums.Piece.JntWebStyle)(int.Parse(row["JntWebStyle_2"].ToString()));            // 継手材ウェブの形式
            conInfo2.JntWeld = double.Parse(row["JntWeld_2"].ToString());                          // 継手エリアの溶接長さ
            conInfo2.BltFitPos = double.Parse(row["BltFitPos_2"].ToString());                        // ボルト同士の芯位置
            conInfo2.BltBasePosY = double.Parse(row["BltBasePosY_2"].ToString());                     // 基点から↓へのボルト位置
            conInfo2.BltBasePosX = double.Parse(row["BltBasePosX_2"].ToString());                     // 基点から→へのボルト位置
            conInfo2.BltKind_LN2 = int.Parse(row["BltKind_2"].ToString());
            conInfo2.BltKind = FindKindId(int.Parse(row["BltKind_2"].ToString()));       // ボルトの種類(普通ボルトの場合ボルト径は3種類)
            conInfo2.BltDia = double.Parse(row["BltDia_2"].ToString());                        // ボルト径
            conInfo2.BltNumberY = int.Parse(row["BltNumberY_2"].ToString());                      // ボルトY側(縦)の通し数
            conInfo2.BltNumberXL = int.Parse(row["BltNumberXL_2"].ToString());                      // ボルトX側(横)の左通し数
            conInfo2.BltNumberXR = int.Parse(row["BltNumberXR_2"].ToString());                      // ボルトX側(横)の右通し数
            conInfo2.BltBzSpan = double.Parse(row["BltBzSpan_2"].ToString());                      // スパン
            conInfo2.BltDistY = double.Parse(row["BltDistY_2"].ToString());                       // ボルトY側(縦)の通し間隔
            conInfo2.BltDistX1 = double.Parse(row["BltDistX1_2"].ToString());                      // ボルトX側(横)の左通し間隔
            conInfo2.BltDistX2 = double.Parse(row["BltDistX2_2"].ToString());                      // ボルトX側(横)の右通し間隔
            conInfo2.BltDistC = double.Parse(row["BltDistC_2"].ToString());                       // ジグザグ追加分
            conInfo2.PLEdgeY = double.Parse(row["PLEdgeY_2"].ToString());                        // 締結位置
            conInfo2.PLEdgeLFX = double.Parse(row["PLEdgeLFX_2"].ToString());                       // 左
            conInfo2.PLEdgeRGX = double.Parse(row["PLEdgeRGX_2"].ToString());                       // 右
            conInfo2.BltEdgeLF = double.Parse(row["BltEdgeLF_2"].ToString());                       // 左
            conInfo2.BltEdgeRG = double.Parse(row["BltEdgeRG_2"].ToString());                       // 右

            piece.PieceConInfo.Add(conInfo2);
        }
        /// <summary>
        /// Reads one part row. Unlike ReadPiece and ReadPurlin it takes no clipboard flag, so the
        /// ID changes for pasted parts are made afterwards in LoadParts.
        /// </summary>
        private void ReadParts(DataRow row, out Records.Parts part, zLNMatData matData)
        {
            part = new Records.Parts();

            part.ID = int.Parse(row["ID"].ToString());
            part.OrderNo = int.Parse(row["OrderNumber"].ToString());
            part.ParentID = int.Parse(row["ParentID"].ToString());

            // Same flag remapping as for purlins and pieces: 0 becomes 1 and 255 becomes 0.
            part.MakeFlg = byte.Parse(row["Flag"].ToString());
            if (part.MakeFlg == 0) part.MakeFlg = 1;
            else if (part.MakeFlg == 255) part.MakeFlg = 0;

            part.Name = row["Name"].ToString();
            part.NickName = row["NickName"].ToString();
            part.DMemo = row["Memo"].ToString();

            //------------------------------------
            part.Kind = (Enums.Parts.Kind)(int.Parse(row["Kind"].ToString()));

            //------------------------------------
            // 材料情報
            //------------------------------------
            part.BzMatID = int.Parse(row["ID_Material"].ToString());                 // 材料情報
            // BzMatID first holds the DB material ID so that GetMaterial can look it up. It is
            // then overwritten with the result of matData.Add, so the DB ID is not kept on the
            // part.
            part.BzMaterial = GetMaterial(part.BzMatID);                                  // 部材材料
            part.BzMatID = matData.Add(part.BzMaterial);                                // 材料情報のリストに登録   

            // UsedLength feeds the weld length in the blind and support builders, both Edge_CT
            // lengths and the filler's horizontal edge distance.
            part.UsedLength = double.Parse(row["UsedLength"].ToString());              // 部材長さ(リブ等は高さ)

            part.BltBasePosY = double.Parse(row["BltBasePosY"].ToString());             // 巻取りボルト下
            part.BltBasePosX = double.Parse(row["BltBasePosX"].ToString());             // 巻取りボルト左
            // BltKind stores the result of FindKindId; unlike purlins and pieces, no raw copy of
            // the stored kind is kept.
            part.BltKind = FindKindId(int.Parse(row["BltKind"].ToString()));          // ボルトの種類(普通ボルトの場合ボルト径は3種類)
            part.BltDia = double.Parse(row["BltDia"].ToString());                    // ボルト径
            part.BltLength = double.Parse(row["BltLength"].ToString());                 // フィラーの溶接長さ
            part.BltNumberY = int.Parse(row["BltNumberY"].ToString());                  // ボルトY側(縦)の通し数
            // BltNumberX and BltDistX1 become the filler's horizontal bolt count and pitch in
            // BuildFillerData.
            part.BltNumberX = int.Parse(row["BltNumberX"].ToString());                  // ボルトX側(横)の左通し数
            part.BltDistY = double.Parse(row["BltDistY"].ToString());                   // ボルトY側(縦)の通し間隔
            part.BltDistX1 = double.Parse(row["BltDistX1"].ToString());                  // ボルトX側(横)の左通し間隔

            part.PLEdgeY = double.Parse(row["PLEdgeY"].ToString());                    // リブ端から→へのボルト位置
            part.PLEdgeLFX = double.Parse(row["PLEdgeLFX"].ToString());                   // 左開先
            part.PLEdgeRGX = double.Parse(row["PLEdgeRGX"].ToString());                   // 右開先

            part.Rib_Width = double.Parse(row["Rib_Width"].ToString());                  // 余白リブと三角リブ
            part.Rib_Height = double.Parse(row["Rib_Height"].ToString());                 // リブ高さ
            part.Rib_CutUpper = double.Parse(row["Rib_CutUpper"].ToString());               // 切り欠きX　幅
            part.Rib_CutLower = double.Parse(row["Rib_CutLower"].ToString());               // 切り欠きY
            // The scarp kind is cast straight from the stored integer; BuildDRibData handles Non,
            // Arc and Line.
            part.Rib_ScarpKind = (Enums.Parts.Rib_ScarpKind)
                                     (int.Parse(row["Rib_ScarpKind"].ToString()));
            part.Rib_ScarpRad = double.Parse(row["Rib_ScarpRad"].ToString());               // 曲げ半径

            // EdgeGap is read by both Blind_In builders.
            part.EdgeGap = double.Parse(row["EdgeGap"].ToString());                    //エッジ板高さ
        }
    }
}
