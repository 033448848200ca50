/*
 * Turns rows of master data (windows, patterns, pattern items, bolts, bolt elements and bolt
 * links) into record objects, builds steel material info for bars, and returns records to callers
 * by ID or as full lists. The Read methods parse DataRow columns by name and pass linked IDs
 * through RemapID, so purlinIdMap should be filled before they run; ReadPattern also needs
 * patternData to already hold the pattern items. Single lookups take the instance lock, scan the
 * in-memory list once per ID and keep the result, found or not, in a per-type index dictionary, so
 * later calls for that ID return copies from the cache. Purlins can also be read from
 * memory-mapped files, where a per-ID file gives the offset of a fixed-layout record in
 * bodyMapFile. The in-memory list methods return empty lists until isLoaded is set and keep only
 * records whose MakeFlg is 0 or 1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.MemoryMappedFiles;
using System.Data;

namespace LN
{
    /// <summary>
    /// LN系設計通り矩形架台 - 共通変数管理クラス
    /// </summary>
    public partial class MasterDataStore2
    {

        #region データセット

        /// <summary>
        /// 窓台情報の設定
        /// </summary>
        private void ReadWindow(DataRow vrowData, out LN.MasterDataStore2.Records.Window robjData)
        {

            // Each column is read as text and then parsed, so a DBNull value, whose text is empty,
            // makes int.Parse or double.Parse throw, and the exception leaves this method with
            // nothing caught; numbers are parsed in the current culture's format.
            robjData = new LN.MasterDataStore2.Records.Window();

            robjData.ID = int.Parse(vrowData["ID"].ToString());
            robjData.OrderNo = int.Parse(vrowData["OrderNumber"].ToString());
            robjData.ParentID = int.Parse(vrowData["ParentID"].ToString());

            robjData.MakeFlg = byte.Parse(vrowData["Flag"].ToString());
            // The stored Flag is mapped before use: 0 becomes 1, 255 becomes 0, and any other
            // value is kept. IsMakeFlgActive accepts only 0 and 1, so a window stored with Flag 0
            // or 255 appears in GetData_All_Window, while a window with Flag 2 keeps 2 and is left
            // out of that list.
            if (robjData.MakeFlg == 0) { robjData.MakeFlg = 1; } else if (robjData.MakeFlg == 255) { robjData.MakeFlg = 0; }
            robjData.Name = vrowData["Name"].ToString();
            robjData.NickName = vrowData["NickName"].ToString();
            robjData.DMemo = vrowData["Memo"].ToString();

            //--窓台情報
            robjData.Kind = (LN.MasterDataStore2.Enums.Window.Kind)int.Parse(vrowData["Kind"].ToString());
            robjData.WindowH = double.Parse(vrowData["WindowH"].ToString());
            robjData.WindowW = double.Parse(vrowData["WindowW"].ToString());
            // Enum fields are cast straight from the parsed integer, so a number with no matching
            // enum member is stored as that number rather than rejected here.
            robjData.ThdbHW = (LN.MasterDataStore2.Enums.Window.ThdbHW)int.Parse(vrowData["ThdbHW"].ToString());
            robjData.WinPiece = (LN.MasterDataStore2.Enums.Window.WinPiece)int.Parse(vrowData["WinPiece"].ToString());
            robjData.WinPieceBolt = (LN.MasterDataStore2.Enums.Window.WinPieceBolt)int.Parse(vrowData["WinPieceBolt"].ToString());
            robjData.WinPieceBolt2 = (LN.MasterDataStore2.Enums.Window.WinPieceBolt)int.Parse(vrowData["WinPieceBolt2"].ToString());
            robjData.WinMark = (LN.MasterDataStore2.Enums.Window.WinMark)int.Parse(vrowData["WinMark"].ToString());
            // The four neighbour IDs go through RemapID, so any ID that has an entry in
            // purlinIdMap is replaced by the mapped value and every other ID is kept; the four
            // gaps below are stored exactly as read.
            robjData.IDdb_Up = RemapID(int.Parse(vrowData["IDdb_Up"].ToString()));
            robjData.IDdb_Dn = RemapID(int.Parse(vrowData["IDdb_Dn"].ToString()));
            robjData.IDdb_Lf = RemapID(int.Parse(vrowData["IDdb_Lf"].ToString()));
            robjData.IDdb_Rg = RemapID(int.Parse(vrowData["IDdb_Rg"].ToString()));
            robjData.Gap_Up = double.Parse(vrowData["Gap_Up"].ToString());
            robjData.Gap_Dn = double.Parse(vrowData["Gap_Dn"].ToString());
            robjData.Gap_Lf = double.Parse(vrowData["Gap_Lf"].ToString());
            robjData.Gap_Rg = double.Parse(vrowData["Gap_Rg"].ToString());

            //--シャッター情報
            robjData.ShutterBasis = (LN.MasterDataStore2.Enums.Window.ShutterBasis)int.Parse(vrowData["ShutterBasis"].ToString());
            robjData.ShutterHeight = double.Parse(vrowData["ShutterHeight"].ToString());
            // IDPtn_Shutter is stored as read, without RemapID, unlike the IDdb_ neighbour fields
            // above.
            robjData.IDPtn_Shutter = int.Parse(vrowData["IDPtn_Shutter"].ToString());
            robjData.ShutterStart = double.Parse(vrowData["ShutterStart"].ToString());
            robjData.ShutterSet_Up = (LN.MasterDataStore2.Enums.Window.ShutterSet)int.Parse(vrowData["ShutterSet_Up"].ToString());
            robjData.ShutterSet_Dn = (LN.MasterDataStore2.Enums.Window.ShutterSet)int.Parse(vrowData["ShutterSet_Dn"].ToString());

        }

        /// <summary>
        /// パターン情報の設定
        /// </summary>
        private void ReadPattern(DataRow vrowData, out LN.MasterDataStore2.Records.Pattern robjData)
        {

            // Patterns carry no MakeFlg column here, so the flag keeps whatever value a new
            // Pattern starts with when GetData_All_Pattern later filters it.
            robjData = new LN.MasterDataStore2.Records.Pattern();

            robjData.ID = int.Parse(vrowData["ID"].ToString());
            robjData.OrderNo = int.Parse(vrowData["OrderNumber"].ToString());
            robjData.ParentID = int.Parse(vrowData["ParentID"].ToString());
            robjData.Name = vrowData["Name"].ToString();
            robjData.NickName = vrowData["NickName"].ToString();
            robjData.DMemo = vrowData["Memo"].ToString();
            robjData.Direct = (LN.MasterDataStore2.Enums.Pattern.Direct)int.Parse(vrowData["Direct"].ToString());
            // The pattern items are not read from this row but collected from patternData by this
            // pattern's ID, so a pattern read before its items are loaded ends up with an empty
            // PatternData list.
            robjData.PatternData = LoadPatternData(robjData.ID);

        }
        /// <summary>
        /// Scans all of patternData and collects, in list order, every entry whose ID_Pattern
        /// equals the requested pattern ID. The result is a new list that is empty, never null,
        /// when nothing matches, and the full scan runs once per pattern read.
        /// </summary>
        private List<Records.PatternData> LoadPatternData(Int32 vintID_Pattern)
        {
            List<Records.PatternData> robjData;

            robjData = new List<Records.PatternData>();

            for (int i = 0; i < patternData.Count; i++)
            {
                Records.PatternData datObj = new Records.PatternData();

                if (patternData[i].ID_Pattern == vintID_Pattern)
                {
                    robjData.Add(patternData[i]);
                }
            }
            return robjData;
        }

        /// <summary>
        /// パターンデータの設定
        /// </summary>
        private void ReadPatternData(DataRow vrowData, out LN.MasterDataStore2.Records.PatternData robjData)
        {

            robjData = new LN.MasterDataStore2.Records.PatternData();

            // The owning pattern ID is stored as read, without RemapID; LoadPatternData later
            // matches items to patterns through this value.
            robjData.ID_Pattern = int.Parse(vrowData["ID_Pattern"].ToString());
            robjData.No = int.Parse(vrowData["No"].ToString());
            robjData.Pitch = double.Parse(vrowData["Pitch"].ToString());
            // The row column is named IDdb_Mst but fills ID_Mst, and the value passes through
            // RemapID first, so a remapped master ID is what the pattern item finally references.
            robjData.ID_Mst = RemapID(int.Parse(vrowData["IDdb_Mst"].ToString()));
            robjData.Basis = (LN.MasterDataStore2.Enums.Pattern.Basis)int.Parse(vrowData["Basis"].ToString());
            robjData.Set = (LN.MasterDataStore2.Enums.Pattern.Set)int.Parse(vrowData["Set"].ToString());
            robjData.LP_Set = (LN.MasterDataStore2.Enums.Pattern.LP_Set)int.Parse(vrowData["LP_Set"].ToString());
            robjData.DimStyle = (LN.MasterDataStore2.Enums.Pattern.DimStyle)int.Parse(vrowData["DimStyle"].ToString());

        }

        /// <summary>
        /// 値換え
        /// </summary>
        private int RemapID(int vintID)
        {
            Int32 rintID;
            // A lookup in purlinIdMap decides the result: when the key exists its mapped value is
            // returned, otherwise the input comes back unchanged. For example, with 10 mapped to
            // 25 the call with 10 returns 25, while 7 with no entry returns 7.
            if (purlinIdMap.TryGetValue(vintID, out rintID))
            {
                return rintID;
            }
            return vintID;
        }

        /// <summary>
        /// ボルト情報の設定
        /// </summary>
        private void ReadBolt(DataRow vrowData, out LN.MasterDataStore2.Records.Bolt robjData)
        {

            // Copies one bolt row field by field; Kind stays a plain integer and is not cast to an
            // enum here.
            robjData = new LN.MasterDataStore2.Records.Bolt();

            robjData.ID = int.Parse(vrowData["ID"].ToString());
            robjData.Kind = int.Parse(vrowData["Kind"].ToString());
            robjData.Dia = double.Parse(vrowData["Dia"].ToString());
            robjData.Length = double.Parse(vrowData["Length"].ToString());
            robjData.MaxCt = int.Parse(vrowData["MaxCt"].ToString());

        }

        /// <summary>
        /// ボルト要素の設定
        /// </summary>
        private void ReadBoltElement(DataRow vrowData, out LN.MasterDataStore2.Records.BoltElement robjData)
        {

            robjData = new LN.MasterDataStore2.Records.BoltElement();

            // The row column ID_ADBolt fills ID_Bolt, which ties this element to its bolt; DelFlg
            // is kept as the raw integer and is not acted on in this method.
            robjData.ID_Bolt = int.Parse(vrowData["ID_ADBolt"].ToString());
            robjData.Row = int.Parse(vrowData["Row"].ToString());
            robjData.Col = int.Parse(vrowData["Col"].ToString());
            robjData.Pos_X = double.Parse(vrowData["Pos_X"].ToString());
            robjData.Pos_Y = double.Parse(vrowData["Pos_Y"].ToString());
            robjData.DelFlg = int.Parse(vrowData["DelFlag"].ToString());
        }

        /// <summary>
        /// ボルト連携情報の設定
        /// </summary>
        private void ReadBoltConnection(DataRow vrowData, out LN.MasterDataStore2.Records.BoltConnection robjData)
        {

            robjData = new LN.MasterDataStore2.Records.BoltConnection();

            // A connection links a master kind and master ID, at a use position, to the bolt in
            // ID_ADBolt; MstKind is cast from the integer without range checks.
            robjData.MstKind = (LN.MasterDataStore2.Enums.MstKind)int.Parse(vrowData["MstKind"].ToString());
            robjData.MstID = int.Parse(vrowData["MstID"].ToString());
            robjData.UsePos = int.Parse(vrowData["UsePos"].ToString());
            robjData.ID_Bolt = int.Parse(vrowData["ID_ADBolt"].ToString());

        }

        #endregion データセット

        #region ファクトリー

        /// <summary>
        /// 母屋材・部材・部品用の材料情報取得
        /// </summary>
        private SteelFrame.BarModel.BarTypes.MaterialInfo BuildMaterialInfo(Int32 vintMatID, DataRow vrowData, bool vblnBIM)
        {
            SteelFrame.BarModel.BarTypes.MaterialInfo robjData;
            // Builds the material info for one bar from a DataRow: GetMaterial supplies the
            // standard size data for vintMatID, and the shape of that material decides how Center
            // is derived.
            robjData = new SteelFrame.BarModel.BarTypes.MaterialInfo();

            // Pairing is parsed as an int and narrowed to byte before the enum cast; in the
            // default unchecked context a value above 255 wraps, so 257 would become 1 instead of
            // throwing.
            robjData.Pair = (SteelFrame.BarModel.BarEnums.Pair)(byte)int.Parse(vrowData["Pairing"].ToString());
            robjData.BzSpan = double.Parse(vrowData["BzSpan"].ToString());
            robjData.FillerID = MapJointIdIfRemapped(int.Parse(vrowData["IDpt_Filler"].ToString()), vblnBIM);
            // Material has to be set before Center because the shape and dimensions tested below
            // come from it; for an ID missing from materialSizes, GetMaterial returns a default
            // Material and Center is taken from its default dimensions.
            robjData.Material = GetMaterial(vintMatID);
            if (robjData.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.KC || robjData.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.KCW)
            {
                // For KC and KCW shapes the centre is half the flange height, so FH 75 gives a
                // Center of 37.5.
                robjData.Center = robjData.Material.FH / 2;
            }
            else if (robjData.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.LC_Eq || robjData.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.LCW_Eq)
            {
                // For LC_Eq and LCW_Eq the centre comes from the IDpt_Joint column divided by
                // 1000d, so 37500 gives 37.5; dividing by a double keeps the fraction that integer
                // division would drop.
                robjData.Center = int.Parse(vrowData["IDpt_Joint"].ToString()) / 1000d;
            }
            else
            {
                // Every other shape uses half the web height, so WH 150 gives a Center of 75.
                robjData.Center = robjData.Material.WH / 2;
            }
            return robjData;
        }

        /// <summary>
        /// 母屋材・部材・部品用の材料情報取得
        /// </summary>
        private SteelFrame.BarModel.BarTypes.MaterialInfo BuildMaterialInfoFromArray(Int32 vintMatID, string[] vstrTextSplit, Dictionary<string, Int32> vdicTextIndex, bool vblnBIM)
        {
            SteelFrame.BarModel.BarTypes.MaterialInfo robjData;
            // Applies the same rules as BuildMaterialInfo, but takes each field from a split text
            // line, with vdicTextIndex giving the position of each named column and ReadField
            // writing straight into the target field.
            robjData = new SteelFrame.BarModel.BarTypes.MaterialInfo();

            ReadField(vstrTextSplit, vdicTextIndex, "Pairing", ref robjData.Pair);
            ReadField(vstrTextSplit, vdicTextIndex, "BzSpan", ref robjData.BzSpan);
            ReadField(vstrTextSplit, vdicTextIndex, "IDpt_Filler", ref robjData.FillerID);
            // With BIM on, the filler ID is replaced when partIdMap has an entry. The lookup key
            // here is the filler ID read above.
            Int32 rintFillerID;
            if (vblnBIM && partIdMap.TryGetValue(robjData.FillerID, out rintFillerID))
            {
                robjData.FillerID = rintFillerID;
            }
            robjData.Material = GetMaterial(vintMatID);
            if (robjData.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.KC || robjData.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.KCW)
            {
                robjData.Center = robjData.Material.FH / 2;
            }
            else if (robjData.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.LC_Eq || robjData.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.LCW_Eq)
            {
                // IDpt_Joint is read directly into Center and then divided in place, so a stored
                // 37500 ends as 37.5, the same result as the DataRow version.
                ReadField(vstrTextSplit, vdicTextIndex, "IDpt_Joint", ref robjData.Center);
                robjData.Center = robjData.Center / 1000;
            }
            else
            {
                robjData.Center = robjData.Material.WH / 2;
            }
            return robjData;
        }

        /// <summary>
        /// 母屋材・部材・部品用の規格材料情報取得
        /// </summary>
        private SteelFrame.BarModel.BarTypes.Material GetMaterial(Int32 vintMatID)
        {
            // Copies one materialSizes entry field by field into a new Material; when vintMatID is
            // not a key, the default Material is returned and no error is raised.
            Records.MaterialSize datObj;
            SteelFrame.BarModel.BarTypes.Material robjData;
            robjData = new SteelFrame.BarModel.BarTypes.Material();
            if (materialSizes.TryGetValue(vintMatID, out datObj))
            {
                robjData.Kind = datObj.matID_Kind;
                // The stored shape value is narrowed to Int16 before the enum cast, the same
                // conversion used for Shape on the memory-mapped path.
                robjData.Shape = (SteelFrame.BarModel.BarEnums.Shape)(Int16)datObj.matShape;
                robjData.WH = datObj.matWH;
                robjData.FH = datObj.matFH;
                robjData.WT = datObj.matWT;
                robjData.FT = datObj.matFT;
                robjData.Size = datObj.matSize;
                robjData.StdF = datObj.matID_ZaiF;
                robjData.StdW = datObj.matID_ZaiW;
                robjData.R1 = datObj.matR1;
                robjData.R2 = datObj.matR2;
                robjData.R3 = datObj.matR3;
                robjData.UnitMass = datObj.matUtMost;
                robjData.UnitArea = datObj.matUtArea;
            }
            return robjData;
        }


        #endregion ファクトリー


        // -----------------------データ取得関数-------------------
        #region   -----< 取得 >---------

        #region 窓台情報取得
        /// <summary>
        /// 窓台情報の取得（By ID）
        /// </summary>
        public bool GetData(Int32 vintID, out LN.MasterDataStore2.Records.Window robjData)
        {
            // The GetData overloads differ only in the out parameter type, so the compiler picks
            // the record kind from the variable the caller passes; each one forwards to the
            // matching GetData_ method.
            return GetData_Window(vintID, out robjData);
        }

        /// <summary>
        /// 窓台情報の取得（By ID）
        /// </summary>
        public bool GetData_Window(Int32 vintID, out LN.MasterDataStore2.Records.Window robjData)
        {
            // Every cached single lookup in this class locks the same instance, so calls for
            // different record kinds also wait for each other, and the index dictionaries are only
            // read and written inside the lock.
            lock (this)
            {

                robjData = new LN.MasterDataStore2.Records.Window();

                WindowEntry datObj;
                // A cached entry answers hits and misses alike: its stored flag is the result
                // FindWindow gave, so an ID that was not found returns false again without another
                // scan, and the caller always receives a new Window copied from the cached one.
                if (windowIndex.TryGetValue(vintID, out datObj))
                {
                    robjData = new Records.Window(ref datObj.objWindow);
                    return datObj.blnError;
                }
                // On the first request for an ID the list is scanned once and the outcome is added
                // under vintID; Add cannot meet an existing key here because the TryGetValue above
                // failed inside the same lock.
                var rblnFlg = FindWindow(vintID, out robjData);
                datObj = new WindowEntry(rblnFlg, ref robjData);
                windowIndex.Add(vintID, datObj);
                return rblnFlg;
            }
        }

        /// <summary>
        /// 窓台情報の取得（By ID）
        /// </summary>
        private bool FindWindow(Int32 vintID, out Records.Window robjData)
        {

            // Searches windows from the start for the first record whose ID matches and returns a
            // copy with true, or a default Window with false; if two records share an ID, the
            // earlier one wins.
            bool blnFlag = false;

            robjData = new Records.Window();

            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].ID == vintID)
                {
                    robjData = new Records.Window(windows[i]);
                    blnFlag = true;
                    break;
                }
            }

            return blnFlag;
        }

        #endregion 窓台情報取得

        #region 母屋情報取得

        /// <summary>
        /// 母屋情報の取得（By ID）
        /// </summary>
        public bool GetData(Int32 vintID, out LN.MasterDataStore2.Records.Purlin robjData)
        {
            // Forwards to the cached purlin lookup.
            return GetData_Purlin(vintID, out robjData);
        }

        /// <summary>
        /// 母屋情報の取得（By ID）
        /// </summary>
        public bool GetData_Purlin(Int32 vintID, out LN.MasterDataStore2.Records.Purlin robjData)
        {
            // Same caching as GetData_Window, with purlinIndex as the cache and FindPurlin run
            // only on the first request for each ID.
            lock (this)
            {

                robjData = new LN.MasterDataStore2.Records.Purlin();

                PurlinEntry datObj;
                if (purlinIndex.TryGetValue(vintID, out datObj))
                {
                    robjData = new Records.Purlin(ref datObj.objPurlin);
                    return datObj.blnError;
                }
                var rblnFlg = FindPurlin(vintID, out robjData);
                datObj = new PurlinEntry(rblnFlg, ref robjData);
                purlinIndex.Add(vintID, datObj);
                return rblnFlg;
            }
        }

        /// <summary>
        /// 母屋情報の取得（By ID）
        /// </summary>
        private bool FindPurlin(Int32 vintID, out Records.Purlin robjData)
        {

            // Linear search over purlins that returns a copy of the first ID match with true, or a
            // default Purlin with false.
            bool blnFlag = false;

            robjData = new Records.Purlin();

            for (int i = 0; i < purlins.Count; i++)
            {
                if (purlins[i].ID == vintID)
                {
                    robjData = new Records.Purlin(purlins[i]);
                    blnFlag = true;
                    break;
                }
            }

            return blnFlag;
        }



        #endregion 母屋情報取得

        #region 部材情報取得
        /// <summary>
        /// 部材情報の取得（By ID）
        /// </summary>
        public bool GetData(Int32 vintID, out LN.MasterDataStore2.Records.Piece robjData)
        {
            return GetData_Piece(vintID, out robjData);
        }

        /// <summary>
        /// 部材情報の取得（By ID）
        /// </summary>
        public bool GetData_Piece(Int32 vintID, out LN.MasterDataStore2.Records.Piece robjData)
        {
            // Same caching as GetData_Window, with pieceIndex as the cache and FindPiece run only
            // on the first request for each ID.
            lock (this)
            {

                robjData = new LN.MasterDataStore2.Records.Piece();

                PieceEntry datObj;
                if (pieceIndex.TryGetValue(vintID, out datObj))
                {
                    robjData = new Records.Piece(ref datObj.objPiece);
                    return datObj.blnError;
                }
                var rblnFlg = FindPiece(vintID, out robjData);
                datObj = new PieceEntry(rblnFlg, ref robjData);
                pieceIndex.Add(vintID, datObj);
                return rblnFlg;
            }
        }

        /// <summary>
        /// 部材情報の取得（By ID）
        /// </summary>
        private bool FindPiece(Int32 vintID, out Records.Piece robjData)
        {

            // Linear search over pieces that returns a copy of the first ID match with true, or a
            // default Piece with false.
            bool blnFlag = false;

            robjData = new Records.Piece();

            for (int i = 0; i < pieces.Count; i++)
            {
                if (pieces[i].ID == vintID)
                {
                    robjData = new Records.Piece(pieces[i]);
                    blnFlag = true;
                    break;
                }
            }

            return blnFlag;
        }


        #endregion 部材情報取得

        #region 部品情報取得
        /// <summary>
        /// 部品情報の取得（By ID）
        /// </summary>
        public bool GetData(Int32 vintID, out LN.MasterDataStore2.Records.Parts robjData)
        {
            return GetData_Parts(vintID, out robjData);
        }

        /// <summary>
        /// 部品情報の取得（By ID）
        /// </summary>
        public bool GetData_Parts(Int32 vintID, out LN.MasterDataStore2.Records.Parts robjData)
        {
            lock (this)
            {

                // Cache pattern as in GetData_Window. Parts are cached in partsLookup.
                robjData = new LN.MasterDataStore2.Records.Parts();

                PartsEntry datObj;
                if (partsLookup.TryGetValue(vintID, out datObj))
                {
                    robjData = new Records.Parts(ref datObj.objParts);
                    return datObj.blnError;
                }
                var rblnFlg = FindParts(vintID, out robjData);
                datObj = new PartsEntry(rblnFlg, ref robjData);
                partsLookup.Add(vintID, datObj);
                return rblnFlg;
            }
        }

        /// <summary>
        /// 部品情報の取得（By ID）
        /// </summary>
        private bool FindParts(Int32 vintID, out Records.Parts robjData)
        {

            // Linear search over parts that returns a copy of the first ID match with true, or a
            // default Parts with false.
            bool blnFlag = false;

            robjData = new Records.Parts();

            for (int i = 0; i < parts.Count; i++)
            {
                if (parts[i].ID == vintID)
                {
                    robjData = new Records.Parts(parts[i]);
                    blnFlag = true;
                    break;
                }
            }

            return blnFlag;
        }


        #endregion 部品情報取得

        #region パターン情報取得
        /// <summary>
        /// パターン情報の取得（By ID）
        /// </summary>
        public bool GetData(Int32 vintID, out LN.MasterDataStore2.Records.Pattern robjData)
        {
            return GetData_Pattern(vintID, out robjData);
        }


        /// <summary>
        /// パターン情報の取得（By ID）
        /// </summary>
        public bool GetData_Pattern(Int32 vintID, out LN.MasterDataStore2.Records.Pattern robjData)
        {

            // Same caching as GetData_Window, with patternIndex as the cache and FindPattern run
            // only on the first request for each ID.
            lock (this)
            {

                robjData = new LN.MasterDataStore2.Records.Pattern();

                PatternEntry datObj;
                if (patternIndex.TryGetValue(vintID, out datObj))
                {
                    robjData = new Records.Pattern(ref datObj.objPattern);
                    return datObj.blnError;
                }
                var rblnFlg = FindPattern(vintID, out robjData);
                datObj = new PatternEntry(rblnFlg, ref robjData);
                patternIndex.Add(vintID, datObj);
                return rblnFlg;
            }

        }

        /// <summary>
        /// パターン情報の取得（By ID）
        /// </summary>
        private bool FindPattern(Int32 vintID, out Records.Pattern robjData)
        {

            // Linear search over patterns that returns a copy of the first ID match with true, or
            // a default Pattern with false; the copy's PatternData is whatever LoadPatternData
            // collected when the pattern row was read.
            bool blnFlag = false;

            robjData = new Records.Pattern();

            for (int i = 0; i < patterns.Count; i++)
            {
                if (patterns[i].ID == vintID)
                {
                    robjData = new Records.Pattern(patterns[i]);
                    blnFlag = true;
                    break;
                }
            }

            return blnFlag;
        }
        #endregion パターン情報取得

        #region フランジ筋違い情報取得

        /// <summary>
        /// フランジ筋違い情報の取得（By ID）
        /// </summary>
        public bool GetData(Int32 vintID, out Records.FLGBrace robjData)
        {
            return GetData_FLGBrace(vintID, out robjData);
        }


        /// <summary>
        /// フランジ筋違い情報の取得（By ID）
        /// </summary>
        public bool GetData_FLGBrace(Int32 vintID, out Records.FLGBrace robjData)
        {

            // Same caching as GetData_Window, with flgBraceIndex as the cache and FindFlgBrace run
            // only on the first request for each ID.
            lock (this)
            {

                robjData = new Records.FLGBrace();

                FLGBraceEntry datObj;
                if (flgBraceIndex.TryGetValue(vintID, out datObj))
                {
                    robjData = new Records.FLGBrace(ref datObj.objFLGBrace);
                    return datObj.blnError;
                }
                var rblnFlg = FindFlgBrace(vintID, out robjData);
                datObj = new FLGBraceEntry(rblnFlg, ref robjData);
                flgBraceIndex.Add(vintID, datObj);
                return rblnFlg;
            }

        }
        /// <summary>
        /// フランジ筋違い情報の取得（By ID）
        /// </summary>
        private bool FindFlgBrace(Int32 vintID, out Records.FLGBrace robjData)
        {

            // Linear search over flgBraces that returns a copy of the first ID match with true, or
            // a default FLGBrace with false.
            bool blnFlag = false;

            robjData = new Records.FLGBrace();

            for (int i = 0; i < flgBraces.Count; i++)
            {
                if (flgBraces[i].ID == vintID)
                {
                    robjData = new Records.FLGBrace(flgBraces[i]);
                    blnFlag = true;
                    break;
                }
            }

            return blnFlag;
        }

        #endregion フランジ筋違い情報取得

        #region MMF データ取得

        /// <summary>
        /// [MMF] 母屋情報の取得（By ID）
        /// </summary>
        public bool GetDataMMF(Int32 vintID, out MasterDataStore2.Records.Purlin robjData)
        {
            // Forwards to the memory-mapped purlin read; unlike GetData_Purlin, results from this
            // path are not stored in purlinIndex and each call reads the files again.
            return GetData_PurlinMMF(vintID, out robjData);
        }

        /// <summary>
        /// [MMF] 母屋情報の取得（By ID）
        /// </summary>
        public bool GetData_PurlinMMF(Int32 vintID, out MasterDataStore2.Records.Purlin robjData)
        {
            // Reads a purlin from shared memory instead of from the lists. The record's start
            // offset in bodyMapFile is an Int32 stored at position 0 of the per-ID file
            // mainPosFiles[vintID].
            lock (this)
            {

                robjData = new MasterDataStore2.Records.Purlin();

                // One view accessor over the whole of bodyMapFile serves every read of this record
                // and is disposed when the using block ends.
                using (MemoryMappedViewAccessor objAccessor = bodyMapFile.CreateViewAccessor())
                {

                    // データ位置取得
                    Int32 rintSize = 0;
                    rintSize = System.Runtime.InteropServices.Marshal.SizeOf(rintSize);
                    Int32 rintOffset = 0;

                    // Any exception, including a missing key in mainPosFiles or boltInfoFiles, is
                    // caught. The method then returns false with a default record.
                    try
                    {

                        // The per-ID offset file is opened only long enough to read its Int32 at
                        // position 0; an ID with no file throws and ends in the catch below.
                        using (MemoryMappedViewAccessor objAccessor_ID = mainPosFiles[vintID].CreateViewAccessor())
                        {
                            objAccessor_ID.Read<Int32>(0, out rintOffset);
                        }

                        // 母屋情報
                        mtypMMF_Main structMain = new mtypMMF_Main();
                        // The fixed struct sits at the record's offset, and its marshalled size
                        // marks where the text slots begin.
                        objAccessor.Read<mtypMMF_Main>(rintOffset, out structMain);
                        Int32 mintSize_Main = System.Runtime.InteropServices.Marshal.SizeOf(structMain);

                        // 部材名
                        Byte[] bytName = new Byte[structMain.NameLen];
                        // The four texts are stored as UTF-8 bytes in 255-byte slots right after
                        // the struct, at +0, +255, +510 and +765; only the byte count stored in
                        // the struct is read from each slot, so a stored length of 0 yields an
                        // empty string.
                        objAccessor.ReadArray(rintOffset + mintSize_Main + 0, bytName, 0, bytName.Length);
                        robjData.Name = System.Text.Encoding.UTF8.GetString(bytName);

                        // 部材略称
                        Byte[] bytNickName = new Byte[structMain.NickNameLen];
                        objAccessor.ReadArray(rintOffset + mintSize_Main + 255, bytNickName, 0, bytNickName.Length);
                        robjData.NickName = System.Text.Encoding.UTF8.GetString(bytNickName);

                        // 部材メモ
                        Byte[] bytDMemo = new Byte[structMain.DMemoLen];
                        objAccessor.ReadArray(rintOffset + mintSize_Main + 510, bytDMemo, 0, bytDMemo.Length);
                        robjData.DMemo = System.Text.Encoding.UTF8.GetString(bytDMemo);

                        // 形状サイズ
                        Byte[] bytSize = new Byte[structMain.SizeLen];
                        objAccessor.ReadArray(rintOffset + mintSize_Main + 765, bytSize, 0, bytSize.Length);
                        robjData.BzMatInfo.Material.Size = System.Text.Encoding.UTF8.GetString(bytSize);

                        // ボルト情報
                        rintSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(mtypMMF_Main_BoltInfo));
                        // Bolt entries come from a separate per-ID file, packed back to back from
                        // position 0, so with a struct size of S bytes the entry for i = 2 starts
                        // at 2S; a new view accessor is opened and disposed for every entry, and a
                        // BoltInfoCt of 0 skips the loop.
                        for (Int32 i = 0; i < structMain.BoltInfoCt; i++)
                        {
                            using (MemoryMappedViewAccessor objAccessor_BoltInfo = boltInfoFiles[vintID].CreateViewAccessor())
                            {
                                mtypMMF_Main_BoltInfo structBoltInfo;
                                objAccessor_BoltInfo.Read<mtypMMF_Main_BoltInfo>(i * rintSize, out structBoltInfo);
                                Records.BoltInfo subTyp = new Records.BoltInfo();
                                // Info is cast to the bolt info enum without range checks; the
                                // other bolt fields are copied as stored.
                                subTyp.Info = (Enums.BltInfo)structBoltInfo.Info;
                                subTyp.FitPos = structBoltInfo.FitPos;
                                subTyp.Kind_LN2 = structBoltInfo.Kind_LN2;
                                subTyp.Kind = structBoltInfo.Kind;
                                subTyp.Dia = structBoltInfo.Dia;
                                subTyp.NumberY = structBoltInfo.NumberY;
                                subTyp.NumberXL = structBoltInfo.NumberXL;
                                subTyp.NumberXR = structBoltInfo.NumberXR;
                                subTyp.Span = structBoltInfo.Span;
                                subTyp.DistY = structBoltInfo.DistY;
                                subTyp.DistX = structBoltInfo.DistX;
                                subTyp.DistX2 = structBoltInfo.DistX2;
                                subTyp.EdgeY = structBoltInfo.EdgeY;
                                subTyp.EdgeX = structBoltInfo.EdgeX;
                                subTyp.Edge = structBoltInfo.Edge;
                                robjData.colBoltInfo.Add(subTyp);
                            }
                        }

                        // 母屋情報の格納
                        robjData.ID = structMain.ID;
                        robjData.OrderNo = structMain.OrderNo;
                        robjData.ParentID = structMain.ParentID;
                        robjData.MakeFlg = structMain.MakeFlg;
                        robjData.MstMatID = structMain.MstMatID;
                        robjData.BzMatID = structMain.BzMatID;
                        robjData.BzMatInfo.Material.Kind = structMain.Kind;
                        // Shape is narrowed to Int16 and Pair to byte before their enum casts,
                        // matching the conversions used when building material info from rows.
                        robjData.BzMatInfo.Material.Shape = (SteelFrame.BarModel.BarEnums.Shape)(Int16)structMain.Shape;
                        robjData.BzMatInfo.Material.WH = structMain.WebHeight;
                        robjData.BzMatInfo.Material.FH = structMain.FlangeHeight;
                        robjData.BzMatInfo.Material.WT = structMain.WebThickness;
                        robjData.BzMatInfo.Material.FT = structMain.FlangeThickness;
                        robjData.BzMatInfo.Material.StdF = structMain.StdF;
                        robjData.BzMatInfo.Material.StdW = structMain.StdW;
                        robjData.BzMatInfo.Material.R1 = structMain.R1;
                        robjData.BzMatInfo.Material.R2 = structMain.R2;
                        robjData.BzMatInfo.Material.R3 = structMain.R3;
                        robjData.BzMatInfo.Material.UnitMass = structMain.UnitMass;
                        robjData.BzMatInfo.Material.UnitArea = structMain.UnitArea;
                        robjData.BzMatInfo.Material.Seam = structMain.Seam;
                        robjData.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)(byte)structMain.Pair;
                        robjData.BzMatInfo.BzSpan = structMain.BzSpan;
                        robjData.BzMatInfo.FillerID = structMain.FillerID;
                        // Center is taken as stored instead of being recomputed from the shape as
                        // BuildMaterialInfo does.
                        robjData.BzMatInfo.Center = structMain.Center;
                        robjData.MaxLength = structMain.MaxLength;
                        robjData.PLPosition = (Enums.PLPosition)structMain.PLPosition;
                        robjData.IDpt_Joint = structMain.IDpt_Joint;
                        robjData.IDpt_Reinforce = structMain.IDpt_Reinforce;
                        robjData.IDpi_Support = structMain.IDpi_Support;
                        robjData.IDpi_Connect = structMain.IDpi_Connect;
                        robjData.IDpi_Edge = structMain.IDpi_Edge;

                    }
                    catch
                    {
                        // On failure a fresh default Purlin replaces the partly filled one before
                        // false is returned, so callers get no half-read data.
                        robjData = new MasterDataStore2.Records.Purlin();
                        return false;
                    }

                }

                // The return value is true only when the read succeeded.
                return true;

            }
        }


        #endregion MMF データ取得

        #endregion 取得


        // -----------------------メインデータ取得-------------------
        #region   -----< 全取得 >---------

        #region 母屋情報 - 全件取得

        /// <summary>
        /// 母屋情報の取得（全件取得）
        /// </summary>
        public void GetData(out List<Records.Purlin> rcolData)
        {
            GetData_All_Purlin(out rcolData);
        }

        /// <summary>
        /// 母屋情報の取得（全件取得）
        /// </summary>
        public void GetData_All_Purlin(out List<Records.Purlin> rcolData)
        {

            // Before the data is loaded this returns an empty list instead of null, and no lock is
            // taken for the scan.
            rcolData = new List<Records.Purlin>();

            if (!isLoaded) { return; }

            for (int i = 0; i < purlins.Count; i++)
            {
                // Every record is copied through the Purlin copy constructor before the flag test,
                // and only copies are placed in the result.
                Records.Purlin datObj = new Records.Purlin(purlins[i]);

                // Only MakeFlg 0 and 1 pass; records with any other flag value are skipped.
                if (IsMakeFlgActive(datObj.MakeFlg))
                {
                    rcolData.Add(datObj);
                }

            }

        }

        /// <summary>
        /// [MMF]  母屋情報の取得（全件取得）
        /// </summary>
        public void GetDataMMF(out List<Records.Purlin> rcolData)
        {
            // Forwards to the memory-mapped full read.
            GetData_All_PurlinMMF(out rcolData);
        }

        /// <summary>
        /// [MMF]  母屋情報の取得（全件取得）
        /// </summary>
        public void GetData_All_PurlinMMF(out List<Records.Purlin> rcolData)
        {

            rcolData = new List<Records.Purlin>();

            // The starting value is replaced by the count read from countFile before the loop
            // runs.
            Int32 rintCt = 11;

            using (MemoryMappedViewAccessor objAccessor = countFile.CreateViewAccessor())
            {
                // The Int32 at position 0 of countFile sets how many slots are visited; a count of
                // 0 or below gives an empty list.
                objAccessor.Read<Int32>(0, out rintCt);
            }

            Int32 rintSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(mtypMMF_Main));
            // Each slot spans the struct plus four 255-byte text slots, matching the offsets used
            // in GetData_PurlinMMF, so slot i starts at i × (M + 1020) for a struct size of M;
            // slot 3, for example, starts at 3M + 3060.
            rintSize += 255 + 255 + 255 + 255;

            // This reads only the ID from each fixed-size slot and then does a full per-ID read.
            // Records here are not filtered by MakeFlg, and each one depends on mainPosFiles
            // for the offset.
            for (Int32 i = 0; i < rintCt; i++)
            {
                // This method takes no lock itself, but every per-ID read it calls locks the
                // instance.
                using (MemoryMappedViewAccessor objAccessor = bodyMapFile.CreateViewAccessor())
                {
                    mtypMMF_Main structMain = new mtypMMF_Main();
                    objAccessor.Read<mtypMMF_Main>(i * rintSize, out structMain);
                    Records.Purlin rub_Purlin;
                    // A purlin whose per-ID read fails is left out, so the result can be shorter
                    // than the stored count.
                    if (GetData_PurlinMMF(structMain.ID, out rub_Purlin))
                    {
                        rcolData.Add(rub_Purlin);
                    }
                }

            }

        }

        #endregion 母屋情報 - 全件取得

        #region 規格部材長さ情報 - 全件取得

        /// <summary>
        /// 規格定尺情報の取得（全件取得）
        /// </summary>
        public void GetData(out List<Records.MaterialSize> rcolData)
        {
            // Forwards to the GetData_All_Purlin overload that takes a List of MaterialSize; the
            // two GetData_All_Purlin methods differ only in their out parameter type.
            GetData_All_Purlin(out rcolData);
        }

        /// <summary>
        /// 規格定尺情報の取得（全件取得）
        /// </summary>
        public void GetData_All_Purlin(out List<Records.MaterialSize> rcolData)
        {

            rcolData = new List<Records.MaterialSize>();

            if (!isLoaded) { return; }

            // Every materialSizes entry is copied with no MakeFlg filter, in the dictionary's
            // enumeration order, which is not a sort by key.
            foreach (KeyValuePair<Int32, Records.MaterialSize> item in materialSizes)
            {
                Records.MaterialSize datObj = new Records.MaterialSize(item.Value);
                rcolData.Add(datObj);
            }
        }

        #endregion 規格部材長さ情報 - 全件取得

        #region 部材情報 - 全件取得

        /// <summary>
        /// 部材情報の取得（全件取得）
        /// </summary>
        public void GetData(out List<Records.Piece> rcolData)
        {
            GetData_All_Piece(out rcolData);
        }

        /// <summary>
        /// 部材情報の取得（全件取得）
        /// </summary>
        public void GetData_All_Piece(out List<Records.Piece> rcolData)
        {

            // Returns copies of the pieces that pass IsMakeFlgActive, or an empty list before
            // loading.
            rcolData = new List<Records.Piece>();

            if (!isLoaded) { return; }

            for (int i = 0; i < pieces.Count; i++)
            {
                Records.Piece datObj = new Records.Piece(pieces[i]);

                if (IsMakeFlgActive(datObj.MakeFlg))
                {
                    rcolData.Add(datObj);
                }

            }
        }

        #endregion 部材情報 - 全件取得

        #region 部品情報 - 全件取得

        /// <summary>
        /// 部品情報の取得（全件取得）
        /// </summary>
        public void GetData(out List<Records.Parts> rcolData)
        {
            GetData_All_Parts(out rcolData);
        }

        /// <summary>
        /// 部品情報の取得（全件取得）
        /// </summary>
        public void GetData_All_Parts(out List<Records.Parts> rcolData)
        {

            // Returns copies of the parts that pass IsMakeFlgActive, or an empty list before
            // loading.
            rcolData = new List<Records.Parts>();

            if (!isLoaded) { return; }

            for (int i = 0; i < parts.Count; i++)
            {
                Records.Parts datObj = new Records.Parts(parts[i]);

                if (IsMakeFlgActive(datObj.MakeFlg))
                {
                    rcolData.Add(datObj);
                }

            }
        }

        #endregion 部品情報 - 全件取得

        #region パターン情報 - 全件取得

        /// <summary>
        /// パターン情報の取得（全件取得）
        /// </summary>
        public void GetData(out List<Records.Pattern> rcolData)
        {
            GetData_All_Pattern(out rcolData);
        }

        /// <summary>
        /// パターン情報の取得（全件取得）
        /// </summary>
        public void GetData_All_Pattern(out List<Records.Pattern> rcolData)
        {

            // Returns copies of the patterns that pass IsMakeFlgActive, or an empty list before
            // loading.
            rcolData = new List<Records.Pattern>();

            if (!isLoaded) { return; }

            for (int i = 0; i < patterns.Count; i++)
            {
                Records.Pattern datObj = new Records.Pattern(patterns[i]);

                if (IsMakeFlgActive(datObj.MakeFlg))
                {
                    rcolData.Add(datObj);
                }

            }
        }

        #endregion パターン情報 - 全件取得

        #region 窓台情報 - 全件取得

        /// <summary>
        /// 窓台情報の取得（全件取得）
        /// </summary>
        public void GetData(out List<Records.Window> rcolData)
        {
            GetData_All_Window(out rcolData);
        }

        /// <summary>
        /// 窓台情報の取得（全件取得）
        /// </summary>
        public void GetData_All_Window(out List<Records.Window> rcolData)
        {

            // Returns copies of the windows that pass IsMakeFlgActive, or an empty list before
            // loading; because ReadWindow maps Flag 0 to 1 and 255 to 0, both of those stored
            // values are included.
            rcolData = new List<Records.Window>();

            if (!isLoaded) { return; }

            for (int i = 0; i < windows.Count; i++)
            {
                Records.Window datObj = new Records.Window(windows[i]);

                if (IsMakeFlgActive(datObj.MakeFlg))
                {
                    rcolData.Add(datObj);
                }

            }

        }
        #endregion 窓台情報 - 全件取得

        #region フランジ筋違い情報取得 - 全件取得

        /// <summary>
        /// フランジ筋違い情報の取得（全件取得）
        /// </summary>
        public void GetData(out List<Records.FLGBrace> rcolData)
        {
            GetData_All_FLGBrace(out rcolData);
        }

        /// <summary>
        /// フランジ筋違い情報の取得（全件取得）
        /// </summary>
        public void GetData_All_FLGBrace(out List<Records.FLGBrace> rcolData)
        {

            // Returns copies of the flange braces that pass IsMakeFlgActive, or an empty list
            // before loading.
            rcolData = new List<Records.FLGBrace>();

            if (!isLoaded) { return; }

            for (int i = 0; i < flgBraces.Count; i++)
            {
                Records.FLGBrace datObj = new Records.FLGBrace(flgBraces[i]);

                if (IsMakeFlgActive(datObj.MakeFlg))
                {
                    rcolData.Add(datObj);
                }

            }

        }

        #endregion フランジ筋違い情報取得 - 全件取得

        #region 共通メソッド

        /// <summary>
        /// 取得フラグのチェック関数
        /// </summary>
        private bool IsMakeFlgActive(byte vbytMakeFlg)
        {
            // Only 0 and 1 count as active, so every full-list method that calls this drops any
            // record whose flag holds another value, such as 2 or 255.
            if ((vbytMakeFlg == 0) || (vbytMakeFlg == 1))
            {
                return true;
            }
            return false;
        }

        #endregion 共通メソッド

        #region 名称取得

        /// <summary>
        /// 名称取得
        /// </summary>
        public string GetName(MasterDataStore2.Enums.MstKind venmMstKind, Int32 vintID)
        {
            // The shorter overload includes the nickname by default.
            return GetName(venmMstKind, vintID, true);
        }

        /// <summary>
        /// 名称取得
        /// </summary>
        public string GetName(MasterDataStore2.Enums.MstKind venmMstKind, Int32 vintID, bool vblnNickName)
        {

            // Before loading, an empty string is returned without any lookup, so no cache entries
            // are created.
            if (!isLoaded) { return ""; }

            string rstrName = "";
            string rstrNickName = "";

            Records.Purlin recPurlin;
            Records.Piece recPiece;
            Records.Parts recParts;
            Records.FLGBrace recFLGBrace;

            // Only Purlin, Piece, Parts and FLGBrace are handled; any other kind leaves both
            // strings empty and gives "". The lookups use the cached GetData_ methods and ignore
            // their boolean result, so an ID that is not found returns the Name and NickName of a
            // default record.
            switch (venmMstKind)
            {
                case Enums.MstKind.Purlin:
                    GetData_Purlin(vintID, out recPurlin);
                    rstrName = recPurlin.Name;
                    rstrNickName = recPurlin.NickName;
                    break;
                case Enums.MstKind.Piece:
                    GetData_Piece(vintID, out recPiece);
                    rstrName = recPiece.Name;
                    rstrNickName = recPiece.NickName;
                    break;
                case Enums.MstKind.Parts:
                    GetData_Parts(vintID, out recParts);
                    rstrName = recParts.Name;
                    rstrNickName = recParts.NickName;
                    break;
                case Enums.MstKind.FLGBrace:
                    GetData_FLGBrace(vintID, out recFLGBrace);
                    rstrName = recFLGBrace.Name;
                    rstrNickName = recFLGBrace.NickName;
                    break;
            }
            if (vblnNickName)
            {
                // The two texts are joined with no separator, so Name "C-100" and NickName "(A)"
                // give "C-100(A)".
                return rstrName + rstrNickName;
            }
            else
            {
                return rstrName;
            }
        }

        #endregion 名称取得

        #endregion 全取得


        #region Static Method

        /// <summary>
        /// 梁受けボルトサイズを取得（設計通りF字Ⅱ種補強材）
        /// </summary>
        public static string Get_PieceConCorBltSizeText(
                                    Records.Piece vobjPiece)
        {
            // Only the first PieceConInfo entry is used; with no entries, bolt kind 0 and diameter
            // 0 are passed on to the lookups below.
            var rstrText = string.Empty;
            var rintBltKind = 0;
            var rdblBltDia = 00.0;

            if (vobjPiece.PieceConInfo.Count > 0)
            {
                rintBltKind = vobjPiece.PieceConInfo[0].BltKind;
                rdblBltDia = vobjPiece.PieceConInfo[0].BltDia;
            }
            SteelFrame.zSFComBolt.typ.Kind datBoltKind;
            SteelFrame.zSFComBolt.Get.KindByID(rintBltKind, out datBoltKind);
            SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind datMatKind;
            // Text is built only when the bolt kind exists and its material kind lookup succeeds,
            // otherwise the result stays empty; a diameter of 16.0 prints as "16", giving the
            // material name followed by " - M16".
            if (datBoltKind != null && SteelFrame.zSFComMaterial.Get.Kind(datBoltKind.ComMatKindID, out datMatKind))
            {
                rstrText = datMatKind.Name + " - M" + rdblBltDia;
            }

            return rstrText;
        }

        #endregion Static Method
    }
}
