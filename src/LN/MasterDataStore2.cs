/*
 * Opens a master data set for MasterDataStore2, either by reading saved .mst files directly or by
 * converting an SFBzMstD_R4.mdb database to CSV with an external converter and rebuilding the .mst
 * files from it. In the conversion path Open fills the collections through the Load* readers,
 * optionally imports a second database from Ln2Data with renumbered IDs and exports its parts into
 * a SteelMaster, writes the rebuilt data to the Temp folder, and then reads that data back with
 * FileRead. Every reader uses the same CSV layout through ReadCsv and ReadField; readers with a
 * mode flag reset their list on a normal load and append with new IDs on import. Counters such as
 * MaxPieceId, partCounter and boltCounter carry the highest ID between calls so imported records
 * are numbered after existing ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;      //MessageBox.Show
using System.IO;	//File
using System.IO.MemoryMappedFiles;

using LN;

namespace LN
{
    /// <summary>
    ///  mdb用 bzMst
    /// </summary>
    public partial class MasterDataStore2
    {
        #region 定数定義

        private const int RevisionNumber = 4;

        #endregion

        /// <summary>
        /// Shared map holding the purlin records; assigned when WriteSharedMemory creates or opens
        /// it.
        /// </summary>
        MemoryMappedFile bodyMapFile;
        /// <summary>
        /// Shared map holding the purlin count as a single int.
        /// </summary>
        MemoryMappedFile countFile;
        /// <summary>
        /// Highest material size ID; imported sizes are numbered from it upward.
        /// </summary>
        int materialIdSeq;
        /// <summary>
        /// Highest purlin ID; raised by LoadPurlins and FileRead_Main and incremented once per
        /// imported purlin.
        /// </summary>
        int MaxMainId;
        /// <summary>
        /// Highest piece ID, used by LoadPieces the same way MaxMainId is used for purlins.
        /// </summary>
        int MaxPieceId;
        /// <summary>
        /// Highest part ID; before an import Open resets it from the SteelMaster parts so new parts
        /// are numbered above them.
        /// </summary>
        int partCounter;
        /// <summary>
        /// Highest pattern ID seen by LoadPatterns.
        /// </summary>
        int patternIdCounter;
        int boltCount;
        int boltElementCount;
        /// <summary>
        /// Highest bolt ID; LoadBolts increments it once per imported bolt.
        /// </summary>
        int boltCounter;
        /// <summary>
        /// False while Open converts and rebuilds data, true once FileRead has finished.
        /// </summary>
        bool isLoaded;
        /// <summary>
        /// Material table that FileRead_Main resolves BzMatID against when comMode is off; Open
        /// sets it before each FileRead.
        /// </summary>
        zLNMatData materialData;
        /// <summary>
        /// Selects the SFP-FP_Main.mst Temp copy with inline material fields instead of
        /// SKP-FP_Main.mst; exposed through prpComMode.
        /// </summary>
        bool comMode;

        public bool prpComMode
        {
            get
            {
                return comMode;
            }
            set
            {
                comMode = value;
            }
        }

        /// <summary>
        /// 再作成（SKP-FPとの互換）
        /// </summary>
        /// <param name="vstrInputFolder"></param>
        /// <param name="vobj_zLNMatData"></param>
        /// <param name="vblnComFlg"></param>
        /// <returns></returns>
        public bool Open(string vstrInputFolder, zLNMatData vobj_zLNMatData, bool vblnComFlg=false)
        {
            // The conversion path runs only when the R4 database exists, vblnComFlg is false, and
            // the folder has no SKP-FP_Main.mst; otherwise the folder is read directly with
            // FileRead. Example: a folder holding both the database and SKP-FP_Main.mst is read
            // directly, with no conversion.
            if (System.IO.File.Exists(vstrInputFolder + "SFBzMstD_R4.mdb") && !vblnComFlg && !File.Exists(vstrInputFolder + "SKP-FP_Main.mst"))
            {
                isLoaded = false;

                // The converter executable is looked for next to the running assembly, not in the
                // input folder.
                string strEXEDataPath = Geometry.zDLFile.AddFolderYen(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));     //実行パス（EXEの場所）を取得

                Geometry.zDLMDBRead obj_MDBFileRead = new Geometry.zDLMDBRead();

                if (System.IO.File.Exists(vstrInputFolder + "SFBzMstD_R4.mdb") == false)
                {
                    // On failure, errorMessage carries the message for the caller, and the method
                    // returns false.
                    errorMessage = zR4Language.Res.指定したデータベースは存在しません_ID18154;

                    errorMessage += "\n" + vstrInputFolder + "SFBzMstD_R4.mdb";
                    return false;
                }
                else
                {
                    // Converted CSV files are written to, and read from, the BzMstD folder under
                    // Temp.
                    string zfgotemp = SteelFrame.ProjectInfo.Sysp1.Temp + "BzMstD" + "\\";

                    //mdbのコンバート
                    {
                        string converterArgs;
                        string exeName = "";

                        try
                        {

                            // The arguments are the database path, the output folder and 1.00,
                            // each preceded by a slash.
                            converterArgs = "/" + vstrInputFolder + "SFBzMstD_R4.mdb" + "/" + zfgotemp + "/1.00";

                            exeName = "SFMDBToCSV.exe";

                            if (System.IO.File.Exists(strEXEDataPath + exeName) == false)
                            {
                                System.Windows.Forms.MessageBox.Show("MDBからCSVにコンバートするexe(" + exeName + ")が見つかりませんでした。", "コンバート", System.Windows.Forms.MessageBoxButtons.OK);
                                return false;
                            }
                            // WaitForExit blocks until the converter finishes, so the CSV files
                            // are in place before loading begins.
                            System.Diagnostics.Process prcExec = System.Diagnostics.Process.Start(strEXEDataPath + exeName, converterArgs);
                            prcExec.WaitForExit(); //処理が終わるのを待つ
                        }
                        catch (System.Exception ex)
                        {
                            // A failure to start the converter is returned as text in errorMessage
                            // rather than thrown.
                            errorMessage = ex.ToString();
                            return false;
                        }

                    }

                    // All ID maps start empty here, so they hold only pairs from this call's
                    // import pass.
                    purlinIdMap = new Dictionary<int, int>();
                    materialIdMap = new Dictionary<int, int>();
                    pieceIdMap = new Dictionary<int, int>();
                    indexMapBigB = new Dictionary<int, int>();
                    boltIdMap = new Dictionary<int, int>();
                    partIdMap = new Dictionary<int, int>();

                    // Bolt data is read and kinds filled before any CSV loader runs.
                    SteelFrame.zSFComBolt.FileRead(SteelFrame.ProjectInfo.Sysp1.Input, "");
                    SteelFrame.zSFComBolt.List.Get.Kind(out kinds);

                    // Normal load order: material sizes first, then purlins, pieces and parts,
                    // windows, pattern rows before patterns, bolts before their elements and
                    // connections, and basic info last. Every call here passes false, so
                    // renumbering is off.
                    LoadMaterialSizes(zfgotemp, "MaterialSize.CSV", false);
                    LoadPurlins(zfgotemp, "ADDoubuchi.CSV", vobj_zLNMatData, false);
                    LoadPieces(zfgotemp, "ADPiece.CSV", vobj_zLNMatData, false);
                    LoadParts(zfgotemp, "ADParts.CSV", vobj_zLNMatData, false);
                    LoadWindows(zfgotemp, "ADWindow.CSV");

                    LoadPatternDatas(zfgotemp, "ADPatternData.CSV");
                    LoadPatterns(zfgotemp, "ADPattern.CSV");

                    LoadBolts(zfgotemp, "ADBolt.CSV", false);
                    LoadBoltElements(zfgotemp, "ADBoltElement.CSV", false);
                    LoadBoltConnections(zfgotemp, "ADBoltConnection.CSV", false);

                    LoadBasicInfos(zfgotemp, "BasicInfo.CSV");

                    //カスタムMST読込
                    string strCmFilePath = vstrInputFolder + "Ln2Data\\SFBzMstD.mdb";
                    // An optional custom database in Ln2Data is converted into the same zfgotemp
                    // folder, and the loaders then read the same file names from it in import
                    // mode.
                    if (System.IO.File.Exists(strCmFilePath) == true)
                    {
                        //mdbのコンバート
                        {
                            string converterArgs;
                            string exeName;

                            converterArgs = "/" + strCmFilePath + "/" + zfgotemp + "/1.00";

                            exeName = "";

                            exeName = "SFMDBToCSV.exe";

                            if (File.Exists(strEXEDataPath + exeName) == false)
                            {
                                MessageBox.Show("MDBからCSVにコンバートするexe(" + exeName + ")が見つかりませんでした。", "コンバート",
                                    MessageBoxButtons.OK);
                                // A missing converter here returns false after the normal data has
                                // already been loaded into the collections.
                                return false;
                            }

                            try
                            {

                                System.Diagnostics.Process prcExec = System.Diagnostics.Process.Start(strEXEDataPath + exeName, converterArgs);
                                prcExec.WaitForExit(); //処理が終わるのを待つ
                            }
                            catch (System.Exception ex)
                            {
                                errorMessage = ex.ToString();
                                return false;
                            }

                        }

                        // Material sizes are imported first so materialIdMap is filled before
                        // LoadPurlins translates ID_Material.
                        LoadMaterialSizes(zfgotemp, "MaterialSize.CSV", true);

                        // The custom parts are exported into this SteelMaster, which is opened on
                        // the input folder and written to Temp once the import is done.
                        SteelMaster objBzMst = new SteelMaster();
                        objBzMst.Open(vstrInputFolder, ref vobj_zLNMatData);
                        List<SteelMaster.Models.Parts> cm_Part;
                        objBzMst.GetData_All_Parts(out cm_Part);

                        // partCounter is reset to the highest part ID in the SteelMaster,
                        // replacing the value left by the normal LoadParts, so parts imported next
                        // are numbered above them. Example: IDs 3, 9 and 5 give partCounter 9, and
                        // the first imported part gets 10.
                        partCounter = 0;
                        for (int i = 0; i < cm_Part.Count; i++)
                        {
                            if (partCounter < cm_Part[i].ID)
                            {
                                partCounter = cm_Part[i].ID;
                            }
                        }

                        // LoadParts in import mode fills partIdMap, which ExportParts needs;
                        // ExportParts then points those entries at the IDs held by the
                        // SteelMaster, so the loaders after it run with partIdMap already holding
                        // those IDs.
                        LoadParts(zfgotemp, "ADParts.CSV", vobj_zLNMatData, true);
                        ExportParts(ref objBzMst);
                        LoadPieces(zfgotemp, "ADPiece.CSV", vobj_zLNMatData, true);
                        LoadPurlins(zfgotemp, "ADDoubuchi.CSV", vobj_zLNMatData, true);
                        LoadPatternDatas(zfgotemp, "ADPatternData.CSV");
                        LoadPatterns(zfgotemp, "ADPattern.CSV");
                        LoadWindows(zfgotemp, "ADWindow.CSV");


                        // Bolts are imported before elements and connections because those loaders
                        // translate their ID_ADBolt values after boltIdMap has been filled.
                        LoadBolts(zfgotemp, "ADBolt.CSV", true);
                        LoadBoltElements(zfgotemp, "ADBoltElement.CSV", true);
                        LoadBoltConnections(zfgotemp, "ADBoltConnection.CSV", true);

                        // The SteelMaster is written to Temp and closed before the rebuild below
                        // writes the other files there.
                        objBzMst.FileWrite(SteelFrame.ProjectInfo.Sysp1.Temp);
                        objBzMst.Close();


                    }

                    //部材情報再作成
                    FileWrite_Main(SteelFrame.ProjectInfo.Sysp1.Temp, false);
                    FileWrite_Piece(SteelFrame.ProjectInfo.Sysp1.Temp, false);

                    FileWrite_Window(SteelFrame.ProjectInfo.Sysp1.Temp, false);

                    //再読込
                    materialData = vobj_zLNMatData;
                    // materialData is set before FileRead so FileRead_Main can resolve material
                    // IDs; the files just rebuilt in Temp are then read back.
                    FileRead(SteelFrame.ProjectInfo.Sysp1.Temp);
                    isLoaded = true;
                }
            }
            else
            {
                // Direct path: no conversion is done, and the .mst files in vstrInputFolder are
                // read as they are.
                materialData = vobj_zLNMatData;
                FileRead(vstrInputFolder);
                isLoaded = true;
            }
            // Success is reported only here; an exception thrown by FileRead propagates instead of
            // turning into false.
            return true;
        }

        //CSV読込
        private void LoadBasicInfos(string vstrFolder, string vstrFileName)
        {
            // Reads only the Update column of BasicInfo.CSV; each data row adds one entry, and the
            // list is not reset here, so repeated calls append.
            List<string[]> lineValue;
            ReadCsv(vstrFolder + vstrFileName, out lineValue);

            if (lineValue.Count < 3)
            {
                return;
            }

            Dictionary<string, int> columnMap = new Dictionary<string, int>();
            int columnIndex;

            for (columnIndex = 0; columnIndex < lineValue[1].Length; columnIndex++)
            {
                columnMap.Add(lineValue[1][columnIndex], columnIndex);
            }
            int valueIndex;

            for (valueIndex = 2; valueIndex < lineValue.Count; valueIndex++)
            {
                string[] readCsvDataLine;
                readCsvDataLine = lineValue[valueIndex];

                Records.BasicInfo value = new Records.BasicInfo();

                // The date is parsed with the current culture; an empty or malformed cell makes
                // ChangeType throw FormatException, which ReadField does not catch.
                ReadField<System.DateTime>(readCsvDataLine, columnMap, "Update", ref value.Update);
                basicInfos.Add(value);

            }
        }

        //CSV読込
        private void LoadBoltConnections(string vstrFolder, string vstrFileName, bool vblnKoushinMode)
        {
            // A normal load replaces boltConnections; an import appends to it.
            if (vblnKoushinMode == false)
            {
                boltConnections = new List<Records.BoltConnection>();
            }

            List<string[]> lineValue;
            ReadCsv(vstrFolder + vstrFileName, out lineValue);

            if (lineValue.Count < 3)
            {
                return;
            }

            Dictionary<string, int> columnMap = new Dictionary<string, int>();
            int columnIndex;

            for (columnIndex = 0; columnIndex < lineValue[1].Length; columnIndex++)
            {
                columnMap.Add(lineValue[1][columnIndex], columnIndex);
            }
            int valueIndex;

            for (valueIndex = 2; valueIndex < lineValue.Count; valueIndex++)
            {
                string[] readCsvDataLine;
                readCsvDataLine = lineValue[valueIndex];

                Records.BoltConnection value = new Records.BoltConnection();

                // MstKind is an enum read through its underlying integer type.
                ReadField<MasterDataStore2.Enums.MstKind>(readCsvDataLine, columnMap, "MstKind", ref value.MstKind);
                ReadField<int>(readCsvDataLine, columnMap, "MstID", ref value.MstID);
                ReadField<int>(readCsvDataLine, columnMap, "UsePos", ref value.UsePos);
                ReadField<int>(readCsvDataLine, columnMap, "ID_ADBolt", ref value.ID_Bolt);

                if (vblnKoushinMode == true)
                {
                    // On import both references are translated, MstID through RemapID and the bolt
                    // ID through MapBoltId; in Open these loaders run after LoadBolts has filled
                    // boltIdMap for the import.
                    value.MstID = RemapID(value.MstID);
                    value.ID_Bolt = MapBoltId(value.ID_Bolt);
                }

                boltConnections.Add(value);

            }

        }

        //CSV読込
        private void LoadBoltElements(string vstrFolder, string vstrFileName, bool vblnKoushinMode)
        {
            if (vblnKoushinMode == false)
            {
                // A normal load replaces boltElements; an import appends to it.
                boltElements = new List<Records.BoltElement>();
            }

            List<string[]> lineValue;
            ReadCsv(vstrFolder + vstrFileName, out lineValue);

            if (lineValue.Count < 3)
            {
                return;
            }

            Dictionary<string, int> columnMap = new Dictionary<string, int>();
            int columnIndex;

            for (columnIndex = 0; columnIndex < lineValue[1].Length; columnIndex++)
            {
                columnMap.Add(lineValue[1][columnIndex], columnIndex);
            }
            int valueIndex;

            for (valueIndex = 2; valueIndex < lineValue.Count; valueIndex++)
            {
                string[] readCsvDataLine;
                readCsvDataLine = lineValue[valueIndex];

                Records.BoltElement value = new Records.BoltElement();

                ReadField<int>(readCsvDataLine, columnMap, "ID_ADBolt", ref value.ID_Bolt);
                ReadField<int>(readCsvDataLine, columnMap, "Row", ref value.Row);
                ReadField<int>(readCsvDataLine, columnMap, "Col", ref value.Col);
                ReadField<double>(readCsvDataLine, columnMap, "Pos_X", ref value.Pos_X);
                ReadField<double>(readCsvDataLine, columnMap, "Pos_Y", ref value.Pos_Y);
                // The CSV column is named DelFlag while the field is DelFlg.
                ReadField<int>(readCsvDataLine, columnMap, "DelFlag", ref value.DelFlg);


                if (vblnKoushinMode == true)
                {
                    // Element rows have no ID of their own to renumber; only the bolt reference is
                    // translated on import.
                    value.ID_Bolt = MapBoltId(value.ID_Bolt);
                }

                boltElements.Add(value);

            }

        }

        //CSV読込
        private void LoadBolts(string vstrFolder, string vstrFileName, bool vblnKoushinMode)
        {

            // A normal load replaces bolts; an import appends to it.
            if (vblnKoushinMode == false)
            {
                bolts = new List<Records.Bolt>();
            }

            List<string[]> lineValue;
            ReadCsv(vstrFolder + vstrFileName, out lineValue);

            if (lineValue.Count < 3)
            {
                return;
            }

            Dictionary<string, int> columnMap = new Dictionary<string, int>();
            int columnIndex;

            for (columnIndex = 0; columnIndex < lineValue[1].Length; columnIndex++)
            {
                columnMap.Add(lineValue[1][columnIndex], columnIndex);
            }
            int valueIndex;

            for (valueIndex = 2; valueIndex < lineValue.Count; valueIndex++)
            {
                string[] readCsvDataLine;
                readCsvDataLine = lineValue[valueIndex];

                Records.Bolt value = new Records.Bolt();

                ReadField<int>(readCsvDataLine, columnMap, "ID", ref value.ID);
                ReadField<int>(readCsvDataLine, columnMap, "Kind", ref value.Kind);
                ReadField<double>(readCsvDataLine, columnMap, "Dia", ref value.Dia);
                ReadField<double>(readCsvDataLine, columnMap, "Length", ref value.Length);
                ReadField<int>(readCsvDataLine, columnMap, "MaxCt", ref value.MaxCt);

                //情報の振り直し
                if (vblnKoushinMode == true)
                {
                    // Each imported bolt takes the next boltCounter and records old to new ID in
                    // boltIdMap. Example: with boltCounter 20, imported IDs 1 and 2 become 21 and
                    // 22. A repeated old ID makes Add throw.
                    boltCounter++;
                    boltIdMap.Add(value.ID, boltCounter);
                    value.ID = boltCounter;
                }


                bolts.Add(value);
                // On a normal load boltCounter follows the largest ID, so imports start above it.
                if (vblnKoushinMode == false && boltCounter < value.ID)
                {
                    boltCounter = value.ID;
                }
            }

        }

        //CSV読込
        private void LoadPatterns(string vstrFolder, string vstrFileName)
        {
            // This loader has no mode flag: each call appends to patterns, including the second
            // call during import, and IDs are kept as in the file.
            List<string[]> lineValue;
            ReadCsv(vstrFolder + vstrFileName, out lineValue);

            if (lineValue.Count < 3)
            {
                return;
            }

            Dictionary<string, int> columnMap = new Dictionary<string, int>();
            int columnIndex;

            for (columnIndex = 0; columnIndex < lineValue[1].Length; columnIndex++)
            {
                columnMap.Add(lineValue[1][columnIndex], columnIndex);
            }

            int valueIndex;

            for (valueIndex = 2; valueIndex < lineValue.Count; valueIndex++)
            {
                string[] readCsvDataLine;
                readCsvDataLine = lineValue[valueIndex];

                Records.Pattern value = new Records.Pattern();

                ReadField<int>(readCsvDataLine, columnMap, "ID", ref value.ID);
                ReadField<int>(readCsvDataLine, columnMap, "OrderNumber", ref value.OrderNo);
                ReadField<int>(readCsvDataLine, columnMap, "ParentID", ref value.ParentID);
                ReadField<string>(readCsvDataLine, columnMap, "Name", ref value.Name);
                ReadField<string>(readCsvDataLine, columnMap, "NickName", ref value.NickName);
                ReadField<string>(readCsvDataLine, columnMap, "Memo", ref value.DMemo);
                ReadField<MasterDataStore2.Enums.Pattern.Direct>(readCsvDataLine, columnMap, "Direct", ref value.Direct);

                // The row data for this pattern is attached by its ID here, which is why Open
                // loads ADPatternData.CSV before ADPattern.CSV in both passes.
                value.PatternData = LoadPatternData(value.ID);


                patterns.Add(value);

                // patternIdCounter tracks the largest ID, but this loader does not use it to
                // renumber.
                if (patternIdCounter < value.ID)
                {
                    patternIdCounter = value.ID;
                }

            }
        }

        //CSV読込
        private void LoadPatternDatas(string vstrFolder, string vstrFileName)
        {
            // Appends one PatternData per row on every call; ID_Pattern and IDdb_Mst are kept as
            // read, with no import translation.
            List<string[]> lineValue;
            ReadCsv(vstrFolder + vstrFileName, out lineValue);

            if (lineValue.Count < 3)
            {
                return;
            }

            Dictionary<string, int> columnMap = new Dictionary<string, int>();
            int columnIndex;

            for (columnIndex = 0; columnIndex < lineValue[1].Length; columnIndex++)
            {
                columnMap.Add(lineValue[1][columnIndex], columnIndex);
            }

            int valueIndex;

            for (valueIndex = 2; valueIndex < lineValue.Count; valueIndex++)
            {
                string[] readCsvDataLine;
                readCsvDataLine = lineValue[valueIndex];

                Records.PatternData value = new Records.PatternData();

                ReadField<int>(readCsvDataLine, columnMap, "ID_Pattern", ref value.ID_Pattern);
                ReadField<int>(readCsvDataLine, columnMap, "No", ref value.No);
                ReadField<double>(readCsvDataLine, columnMap, "Pitch", ref value.Pitch);
                ReadField<int>(readCsvDataLine, columnMap, "IDdb_Mst", ref value.ID_Mst);
                // Basis, Set, LP_Set and DimStyle are enums parsed through their underlying
                // integer type, so an empty cell throws FormatException from ParseValue.
                ReadField<MasterDataStore2.Enums.Pattern.Basis>(readCsvDataLine, columnMap, "Basis", ref value.Basis);
                ReadField<MasterDataStore2.Enums.Pattern.Set>(readCsvDataLine, columnMap, "Set", ref value.Set);
                ReadField<MasterDataStore2.Enums.Pattern.LP_Set>(readCsvDataLine, columnMap, "LP_Set", ref value.LP_Set);
                ReadField<MasterDataStore2.Enums.Pattern.DimStyle>(readCsvDataLine, columnMap, "DimStyle", ref value.DimStyle);


                patternData.Add(value);

            }

        }

        //CSV読込
        private void LoadWindows(string vstrFolder, string vstrFileName)
        {
            // Appends to windows on every call; IDs are not renumbered on import, and the IDdb_
            // references are kept as read.
            List<string[]> lineValue;
            ReadCsv(vstrFolder + vstrFileName, out lineValue);

            if (lineValue.Count < 3)
            {
                return;
            }

            Dictionary<string, int> columnMap = new Dictionary<string, int>();
            int columnIndex;

            for (columnIndex = 0; columnIndex < lineValue[1].Length; columnIndex++)
            {
                columnMap.Add(lineValue[1][columnIndex], columnIndex);
            }

            int valueIndex;

            for (valueIndex = 2; valueIndex < lineValue.Count; valueIndex++)
            {
                string[] readCsvDataLine;
                readCsvDataLine = lineValue[valueIndex];

                Records.Window value = new Records.Window();

                ReadField<int>(readCsvDataLine, columnMap, "ID", ref value.ID);
                ReadField<int>(readCsvDataLine, columnMap, "OrderNumber", ref value.OrderNo);
                ReadField<int>(readCsvDataLine, columnMap, "ParentID", ref value.ParentID);
                ReadField<byte>(readCsvDataLine, columnMap, "Flag", ref value.MakeFlg);

                //2018/09/11 Flagがややこしいことになっていたので、通常は１、作らない時は０になるように修正
                if (value.MakeFlg == 0)
                {
                    value.MakeFlg = 1;
                }
                else if (value.MakeFlg == 255)
                {
                    value.MakeFlg = 0;
                }

                ReadField<string>(readCsvDataLine, columnMap, "Name", ref value.Name);
                ReadField<string>(readCsvDataLine, columnMap, "NickName", ref value.NickName);
                ReadField<string>(readCsvDataLine, columnMap, "Memo", ref value.DMemo);
                ReadField<MasterDataStore2.Enums.Window.Kind>(readCsvDataLine, columnMap, "Kind", ref value.Kind);
                ReadField<double>(readCsvDataLine, columnMap, "WindowH", ref value.WindowH);
                ReadField<double>(readCsvDataLine, columnMap, "WindowW", ref value.WindowW);
                ReadField<MasterDataStore2.Enums.Window.ThdbHW>(readCsvDataLine, columnMap, "ThdbHW", ref value.ThdbHW);
                ReadField<MasterDataStore2.Enums.Window.WinPiece>(readCsvDataLine, columnMap, "WinPiece", ref value.WinPiece);
                ReadField<MasterDataStore2.Enums.Window.WinPieceBolt>(readCsvDataLine, columnMap, "WinPieceBolt", ref value.WinPieceBolt);
                // WinPieceBolt2 is parsed with the same enum type as WinPieceBolt.
                ReadField<MasterDataStore2.Enums.Window.WinPieceBolt>(readCsvDataLine, columnMap, "WinPieceBolt2", ref value.WinPieceBolt2);
                ReadField<MasterDataStore2.Enums.Window.WinMark>(readCsvDataLine, columnMap, "WinMark", ref value.WinMark);

                // Blank IDdb_ cells become int.MaxValue through ParseValue.
                ReadField<int>(readCsvDataLine, columnMap, "IDdb_Up", ref value.IDdb_Up);
                ReadField<int>(readCsvDataLine, columnMap, "IDdb_Dn", ref value.IDdb_Dn);
                ReadField<int>(readCsvDataLine, columnMap, "IDdb_Lf", ref value.IDdb_Lf);
                ReadField<int>(readCsvDataLine, columnMap, "IDdb_Rg", ref value.IDdb_Rg);
                ReadField<double>(readCsvDataLine, columnMap, "Gap_Up", ref value.Gap_Up);
                ReadField<double>(readCsvDataLine, columnMap, "Gap_Dn", ref value.Gap_Dn);
                ReadField<double>(readCsvDataLine, columnMap, "Gap_Lf", ref value.Gap_Lf);
                ReadField<double>(readCsvDataLine, columnMap, "Gap_Rg", ref value.Gap_Rg);

                ReadField<MasterDataStore2.Enums.Window.ShutterBasis>(readCsvDataLine, columnMap, "ShutterBasis", ref value.ShutterBasis);
                ReadField<double>(readCsvDataLine, columnMap, "ShutterHeight", ref value.ShutterHeight);
                ReadField<int>(readCsvDataLine, columnMap, "IDPtn_Shutter", ref value.IDPtn_Shutter);
                ReadField<double>(readCsvDataLine, columnMap, "ShutterStart", ref value.ShutterStart);
                ReadField<MasterDataStore2.Enums.Window.ShutterSet>(readCsvDataLine, columnMap, "ShutterSet_Up", ref value.ShutterSet_Up);
                ReadField<MasterDataStore2.Enums.Window.ShutterSet>(readCsvDataLine, columnMap, "ShutterSet_Dn", ref value.ShutterSet_Dn);




                windows.Add(value);
            }
        }

        //CSV読込
        void LoadParts(string vstrFolder, string vstrFileName, zLNMatData vobj_MatData, bool vblnKoushinMode)
        {
            // The parts list is not reset in either mode, so an import appends to the parts loaded
            // by the normal pass.
            List<string[]> lineValue;
            ReadCsv(vstrFolder + vstrFileName, out lineValue);

            if (lineValue.Count < 3)
            {
                return;
            }

            Dictionary<string, int> columnMap = new Dictionary<string, int>();
            int columnIndex;

            for (columnIndex = 0; columnIndex < lineValue[1].Length; columnIndex++)
            {
                columnMap.Add(lineValue[1][columnIndex], columnIndex);
            }

            int valueIndex;

            for (valueIndex = 2; valueIndex < lineValue.Count; valueIndex++)
            {
                string[] readCsvDataLine;
                readCsvDataLine = lineValue[valueIndex];

                Records.Parts value = new Records.Parts();

                ReadField<int>(readCsvDataLine, columnMap, "ID", ref value.ID);
                ReadField<int>(readCsvDataLine, columnMap, "OrderNumber", ref value.OrderNo);
                ReadField<int>(readCsvDataLine, columnMap, "ParentID", ref value.ParentID);
                ReadField<byte>(readCsvDataLine, columnMap, "Flag", ref value.MakeFlg);

                //2018/09/11 Flagがややこしいことになっていたので、通常は１、作らない時は０になるように修正
                if (value.MakeFlg == 0)
                {
                    value.MakeFlg = 1;
                }
                else if (value.MakeFlg == 255)
                {
                    value.MakeFlg = 0;
                }

                ReadField<string>(readCsvDataLine, columnMap, "Name", ref value.Name);
                ReadField<string>(readCsvDataLine, columnMap, "NickName", ref value.NickName);
                ReadField<string>(readCsvDataLine, columnMap, "Memo", ref value.DMemo);
                ReadField<MasterDataStore2.Enums.Parts.Kind>(readCsvDataLine, columnMap, "Kind", ref value.Kind);
                ReadField<int>(readCsvDataLine, columnMap, "ID_Material", ref value.BzMatID);
                // The material is looked up by the CSV ID_Material, then registered in
                // vobj_MatData, and BzMatID is overwritten with the ID returned by Add.
                value.BzMaterial = GetMaterial(value.BzMatID);
                value.BzMatID = vobj_MatData.Add(value.BzMaterial);
                ReadField<double>(readCsvDataLine, columnMap, "UsedLength", ref value.UsedLength);
                ReadField<double>(readCsvDataLine, columnMap, "BltBasePosY", ref value.BltBasePosY);
                ReadField<double>(readCsvDataLine, columnMap, "BltBasePosX", ref value.BltBasePosX);
                ReadField<int>(readCsvDataLine, columnMap, "BltKind", ref value.BltKind);
                ReadField<double>(readCsvDataLine, columnMap, "BltDia", ref value.BltDia);
                ReadField<double>(readCsvDataLine, columnMap, "BltLength", ref value.BltLength);
                ReadField<int>(readCsvDataLine, columnMap, "BltNumberY", ref value.BltNumberY);
                ReadField<int>(readCsvDataLine, columnMap, "BltNumberX", ref value.BltNumberX);
                ReadField<double>(readCsvDataLine, columnMap, "BltDistY", ref value.BltDistY);
                ReadField<double>(readCsvDataLine, columnMap, "BltDistX1", ref value.BltDistX1);
                ReadField<double>(readCsvDataLine, columnMap, "PLEdgeY", ref value.PLEdgeY);
                ReadField<double>(readCsvDataLine, columnMap, "PLEdgeLFX", ref value.PLEdgeLFX);
                ReadField<double>(readCsvDataLine, columnMap, "PLEdgeRGX", ref value.PLEdgeRGX);

                // Rib
                ReadField<double>(readCsvDataLine, columnMap, "Rib_Width", ref value.Rib_Width);
                ReadField<double>(readCsvDataLine, columnMap, "Rib_Height", ref value.Rib_Height);
                ReadField<double>(readCsvDataLine, columnMap, "Rib_CutUpper", ref value.Rib_CutUpper);
                ReadField<double>(readCsvDataLine, columnMap, "Rib_CutLower", ref value.Rib_CutLower);
                ReadField<MasterDataStore2.Enums.Parts.Rib_ScarpKind>(readCsvDataLine, columnMap, "Rib_ScarpKind", ref value.Rib_ScarpKind);
                ReadField<double>(readCsvDataLine, columnMap, "Rib_ScarpRad", ref value.Rib_ScarpRad);
                ReadField<double>(readCsvDataLine, columnMap, "EdgeGap", ref value.EdgeGap);

                //情報の振り直し
                if (vblnKoushinMode == true)
                {
                    // Same renumbering as purlins: the next partCounter becomes the ID and
                    // partIdMap records the old one, and a parent is translated only when its row
                    // came earlier in the file. Example: with partCounter 9, rows (4, 4) and (5,
                    // 4) become (10, 10) and (11, 10).
                    partCounter++;
                    partIdMap.Add(value.ID, partCounter);
                    //ParentIDがIDと違うものの、ParentIDはMstParts古いIDが入っていることを確認 2018/09/06

                    if (value.ID == value.ParentID)
                    {
                        value.ID = partCounter;
                        value.ParentID = partCounter;
                    }
                    else
                    {
                        value.ID = partCounter;
                        if (partIdMap.TryGetValue(value.ParentID, out int vintTmp) == true)
                        {
                            value.ParentID = vintTmp;
                        }
                    }
                }

                parts.Add(value);

                // On a normal load partCounter follows the largest ID read.
                if (vblnKoushinMode == false && partCounter < value.ID)
                {
                    partCounter = value.ID;
                }
            }

        }

        //CSV読込
        void LoadPieces(string vstrFolder, string vstrFileName, zLNMatData vobj_MatData, bool vblnKoushinMode)
        {
            // A normal load replaces pieces and pieceIndex; an import appends to them.
            if (vblnKoushinMode == false)
            {
                pieces = new List<Records.Piece>();
                pieceIndex = new Dictionary<int, PieceEntry>();
            }

            List<string[]> lineValue;
            ReadCsv(vstrFolder + vstrFileName, out lineValue);

            if (lineValue.Count < 3)
            {
                return;
            }

            Dictionary<string, int> columnMap = new Dictionary<string, int>();
            int columnIndex;

            for (columnIndex = 0; columnIndex < lineValue[1].Length; columnIndex++)
            {
                columnMap.Add(lineValue[1][columnIndex], columnIndex);
            }

            int valueIndex;

            for (valueIndex = 2; valueIndex < lineValue.Count; valueIndex++)
            {
                string[] readCsvDataLine;
                readCsvDataLine = lineValue[valueIndex];

                Records.Piece value = new Records.Piece();

                ReadField<int>(readCsvDataLine, columnMap, "ID", ref value.ID);
                ReadField<int>(readCsvDataLine, columnMap, "OrderNumber", ref value.OrderNo);
                ReadField<int>(readCsvDataLine, columnMap, "ParentID", ref value.ParentID);
                ReadField<byte>(readCsvDataLine, columnMap, "Flag", ref value.MakeFlg);

                //2018/09/11 Flagがややこしいことになっていたので、通常は１、作らない時は０になるように修正
                if (value.MakeFlg == 0)
                {
                    value.MakeFlg = 1;
                }
                else if (value.MakeFlg == 255)
                {
                    value.MakeFlg = 0;
                }

                ReadField<string>(readCsvDataLine, columnMap, "Name", ref value.Name);
                ReadField<string>(readCsvDataLine, columnMap, "NickName", ref value.NickName);
                ReadField<string>(readCsvDataLine, columnMap, "Memo", ref value.DMemo);
                ReadField<MasterDataStore2.Enums.Piece.Kind>(readCsvDataLine, columnMap, "Kind", ref value.Kind);
                ReadField<int>(readCsvDataLine, columnMap, "ID_Standard", ref value.ID_Standard);
                ReadField<int>(readCsvDataLine, columnMap, "ID_Material", ref value.MstMatID);
                // The material ID passes through MapPieceIdIfRemapped with the mode flag before
                // the material is looked up and registered.
                value.MstMatID = MapPieceIdIfRemapped(value.MstMatID, vblnKoushinMode);

                value.BzMaterial = GetMaterial(value.MstMatID);
                value.BzMatID = vobj_MatData.Add(value.BzMaterial);
                ReadField<double>(readCsvDataLine, columnMap, "UsedLength", ref value.UsedLength);
                ReadField<double>(readCsvDataLine, columnMap, "Gap", ref value.Gap);


                ReadField<MasterDataStore2.Enums.Piece.AutoResize>(readCsvDataLine, columnMap, "AutoResize", ref value.AutoResize);
                ReadField<double>(readCsvDataLine, columnMap, "AutoResizeT", ref value.AutoResizeT);
                ReadField<int>(readCsvDataLine, columnMap, "IDpt_Rib", ref value.IDpt_Rib);
                value.IDpt_Rib = MapJointIdIfRemapped(value.IDpt_Rib, vblnKoushinMode);
                ReadField<MasterDataStore2.Enums.Piece.AllowAngPic>(readCsvDataLine, columnMap, "AllowAngPic", ref value.AllowAngPic);
                ReadField<MasterDataStore2.Enums.Piece.UseDirect>(readCsvDataLine, columnMap, "UseDirect", ref value.UseDirect);
                ReadField<MasterDataStore2.Enums.Piece.NamingRules>(readCsvDataLine, columnMap, "NamingRules", ref value.NamingRules);

                //通常
                Records.PieceConInfo vudt_PieceConInfo = new Records.PieceConInfo();
                // The first connection block reads the _1 columns; BltKind_1 is kept raw in
                // BltKind_LN2 and converted with FindKindId into BltKind.
                ReadField<MasterDataStore2.Enums.Piece.JntInfo>(readCsvDataLine, columnMap, "JntInfo_1", ref vudt_PieceConInfo.JntInfo);
                ReadField<MasterDataStore2.Enums.Piece.JntLipStyle>(readCsvDataLine, columnMap, "JntLipStyle_1", ref vudt_PieceConInfo.JntLipStyle);
                ReadField<int>(readCsvDataLine, columnMap, "IDpt_Filler_1", ref vudt_PieceConInfo.IDpt_Filler);
                vudt_PieceConInfo.IDpt_Filler = MapJointIdIfRemapped(vudt_PieceConInfo.IDpt_Filler, vblnKoushinMode);
                ReadField<int>(readCsvDataLine, columnMap, "IDpt_Filler_R_1", ref vudt_PieceConInfo.IDpt_Filler_R);
                vudt_PieceConInfo.IDpt_Filler_R = MapJointIdIfRemapped(vudt_PieceConInfo.IDpt_Filler_R, vblnKoushinMode);
                ReadField<MasterDataStore2.Enums.Piece.JntWebStyle>(readCsvDataLine, columnMap, "JntWebStyle_1", ref vudt_PieceConInfo.JntWebStyle);
                ReadField<double>(readCsvDataLine, columnMap, "JntWeld_1", ref vudt_PieceConInfo.JntWeld);
                ReadField<double>(readCsvDataLine, columnMap, "BltFitPos_1", ref vudt_PieceConInfo.BltFitPos);
                ReadField<double>(readCsvDataLine, columnMap, "BltBasePosY_1", ref vudt_PieceConInfo.BltBasePosY);
                ReadField<double>(readCsvDataLine, columnMap, "BltBasePosX_1", ref vudt_PieceConInfo.BltBasePosX);

                ReadField<int>(readCsvDataLine, columnMap, "BltKind_1", ref vudt_PieceConInfo.BltKind_LN2);
                ReadField<int>(readCsvDataLine, columnMap, "BltKind_1", ref vudt_PieceConInfo.BltKind);
                vudt_PieceConInfo.BltKind = FindKindId(vudt_PieceConInfo.BltKind);

                ReadField<double>(readCsvDataLine, columnMap, "BltDia_1", ref vudt_PieceConInfo.BltDia);
                ReadField<int>(readCsvDataLine, columnMap, "BltNumberY_1", ref vudt_PieceConInfo.BltNumberY);
                ReadField<int>(readCsvDataLine, columnMap, "BltNumberXL_1", ref vudt_PieceConInfo.BltNumberXL);
                ReadField<int>(readCsvDataLine, columnMap, "BltNumberXR_1", ref vudt_PieceConInfo.BltNumberXR);
                ReadField<double>(readCsvDataLine, columnMap, "BltBzSpan_1", ref vudt_PieceConInfo.BltBzSpan);

                ReadField<double>(readCsvDataLine, columnMap, "BltDistY_1", ref vudt_PieceConInfo.BltDistY);
                ReadField<double>(readCsvDataLine, columnMap, "BltDistX1_1", ref vudt_PieceConInfo.BltDistX1);
                ReadField<double>(readCsvDataLine, columnMap, "BltDistX2_1", ref vudt_PieceConInfo.BltDistX2);
                ReadField<double>(readCsvDataLine, columnMap, "BltDistC_1", ref vudt_PieceConInfo.BltDistC);
                ReadField<double>(readCsvDataLine, columnMap, "PLEdgeY_1", ref vudt_PieceConInfo.PLEdgeY);
                ReadField<double>(readCsvDataLine, columnMap, "PLEdgeLFX_1", ref vudt_PieceConInfo.PLEdgeLFX);
                ReadField<double>(readCsvDataLine, columnMap, "PLEdgeRGX_1", ref vudt_PieceConInfo.PLEdgeRGX);
                ReadField<double>(readCsvDataLine, columnMap, "BltEdgeLF_1", ref vudt_PieceConInfo.BltEdgeLF);
                ReadField<double>(readCsvDataLine, columnMap, "BltEdgeRG_1", ref vudt_PieceConInfo.BltEdgeRG);
                // A LowerTypePLKind_1 value that fails to convert is swallowed here; ParseValue
                // has already written the default into the field, so the block keeps
                // default(LowerTypePLKind).
                try
                {
                    ReadField<SteelMaster.Enums.Joint.LowerType.PLKind>(readCsvDataLine, columnMap, "LowerTypePLKind_1", ref vudt_PieceConInfo.LowerTypePLKind);
                }
                catch (Exception)
                {
                }
                // Each piece receives two PieceConInfo entries from this method, in this order:
                // the normal block, then the pipe-cover block.
                value.PieceConInfo.Add(vudt_PieceConInfo);


                //パイプフタ特有情報
                Records.PieceConInfo vudt_PieceConInfo2 = new Records.PieceConInfo();
                // PipeFiller_FitPos is set to Core and not read from any column, so every second
                // block carries Core.
                vudt_PieceConInfo2.PipeFiller_FitPos = MasterDataStore2.Enums.Piece.PipeFiller_FitPos.Core;
                ReadField<MasterDataStore2.Enums.Piece.JntInfo>(readCsvDataLine, columnMap, "JntInfo_2", ref vudt_PieceConInfo2.JntInfo);
                ReadField<MasterDataStore2.Enums.Piece.JntLipStyle>(readCsvDataLine, columnMap, "JntLipStyle_2", ref vudt_PieceConInfo2.JntLipStyle);
                ReadField<int>(readCsvDataLine, columnMap, "IDpt_Filler_2", ref vudt_PieceConInfo2.IDpt_Filler);
                vudt_PieceConInfo2.IDpt_Filler = MapJointIdIfRemapped(vudt_PieceConInfo2.IDpt_Filler, vblnKoushinMode);
                ReadField<int>(readCsvDataLine, columnMap, "IDpt_Filler_R_2", ref vudt_PieceConInfo2.IDpt_Filler_R);
                vudt_PieceConInfo2.IDpt_Filler_R = MapJointIdIfRemapped(vudt_PieceConInfo2.IDpt_Filler_R, vblnKoushinMode);
                ReadField<MasterDataStore2.Enums.Piece.JntWebStyle>(readCsvDataLine, columnMap, "JntWebStyle_2", ref vudt_PieceConInfo2.JntWebStyle);
                ReadField<double>(readCsvDataLine, columnMap, "JntWeld_2", ref vudt_PieceConInfo2.JntWeld);
                ReadField<double>(readCsvDataLine, columnMap, "BltFitPos_2", ref vudt_PieceConInfo2.BltFitPos);
                ReadField<double>(readCsvDataLine, columnMap, "BltBasePosY_2", ref vudt_PieceConInfo2.BltBasePosY);
                ReadField<double>(readCsvDataLine, columnMap, "BltBasePosX_2", ref vudt_PieceConInfo2.BltBasePosX);

                ReadField<int>(readCsvDataLine, columnMap, "BltKind_2", ref vudt_PieceConInfo2.BltKind_LN2);
                ReadField<int>(readCsvDataLine, columnMap, "BltKind_2", ref vudt_PieceConInfo2.BltKind);
                // BltKind_2 gets the same raw copy and FindKindId conversion as the first block.
                vudt_PieceConInfo2.BltKind = FindKindId(vudt_PieceConInfo2.BltKind);

                ReadField<double>(readCsvDataLine, columnMap, "BltDia_2", ref vudt_PieceConInfo2.BltDia);
                ReadField<int>(readCsvDataLine, columnMap, "BltNumberY_2", ref vudt_PieceConInfo2.BltNumberY);
                ReadField<int>(readCsvDataLine, columnMap, "BltNumberXL_2", ref vudt_PieceConInfo2.BltNumberXL);
                ReadField<int>(readCsvDataLine, columnMap, "BltNumberXR_2", ref vudt_PieceConInfo2.BltNumberXR);
                ReadField<double>(readCsvDataLine, columnMap, "BltBzSpan_2", ref vudt_PieceConInfo2.BltBzSpan);

                ReadField<double>(readCsvDataLine, columnMap, "BltDistY_2", ref vudt_PieceConInfo2.BltDistY);
                ReadField<double>(readCsvDataLine, columnMap, "BltDistX1_2", ref vudt_PieceConInfo2.BltDistX1);
                ReadField<double>(readCsvDataLine, columnMap, "BltDistX2_2", ref vudt_PieceConInfo2.BltDistX2);
                ReadField<double>(readCsvDataLine, columnMap, "BltDistC_2", ref vudt_PieceConInfo2.BltDistC);
                ReadField<double>(readCsvDataLine, columnMap, "PLEdgeY_2", ref vudt_PieceConInfo2.PLEdgeY);
                ReadField<double>(readCsvDataLine, columnMap, "PLEdgeLFX_2", ref vudt_PieceConInfo2.PLEdgeLFX);
                ReadField<double>(readCsvDataLine, columnMap, "PLEdgeRGX_2", ref vudt_PieceConInfo2.PLEdgeRGX);
                ReadField<double>(readCsvDataLine, columnMap, "BltEdgeLF_2", ref vudt_PieceConInfo2.BltEdgeLF);
                ReadField<double>(readCsvDataLine, columnMap, "BltEdgeRG_2", ref vudt_PieceConInfo2.BltEdgeRG);


                value.PieceConInfo.Add(vudt_PieceConInfo2);
                

                //情報の振り直し
                if (vblnKoushinMode == true)
                {
                    // Import renumbering with MaxPieceId and pieceIdMap, parents translated only
                    // when their row came earlier. Example: with MaxPieceId 30, rows (7, 7) and
                    // (8, 7) become (31, 31) and (32, 31).
                    MaxPieceId++;
                    pieceIdMap.Add(value.ID, MaxPieceId);
                    //ParentIDがIDと違うものの、ParentIDはMstParts古いIDが入っていることを確認 2018/09/06

                    if (value.ID == value.ParentID)
                    {
                        value.ID = MaxPieceId;
                        value.ParentID = MaxPieceId;
                    }
                    else
                    {
                        value.ID = MaxPieceId;
                        if (pieceIdMap.TryGetValue(value.ParentID, out int vintTmp) == true)
                        {
                            value.ParentID = vintTmp;
                        }
                    }
                }

                pieces.Add(value);

                // On a normal load MaxPieceId follows the largest ID, so imported pieces are
                // numbered above all loaded ones.
                if (vblnKoushinMode == false && MaxPieceId < value.ID)
                {
                    MaxPieceId = value.ID;
                }
            }
        }
    }
}
