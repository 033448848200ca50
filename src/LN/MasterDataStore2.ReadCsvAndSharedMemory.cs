/*
 * Loads steel master data for MasterDataStore2 from CSV files and from an XML .mst file, publishes
 * purlin records to named memory-mapped files, and pushes imported parts into a SteelMaster. The
 * CSV loaders share one layout: ReadCsv returns every row, row 1 supplies the column names that
 * ReadField looks up, and data starts at row 2. With the import flag set, a loader appends to the
 * existing collections and renumbers IDs from counters such as MaxMainId and materialIdSeq,
 * recording old-to-new pairs in maps that later loaders read, so LoadMaterialSizes has to run
 * before LoadPurlins. FileRead calls five readers in a fixed order, and WriteSharedMemory either
 * creates the shared maps or, when FPMain already exists, opens them by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Microsoft.VisualBasic.FileIO;
using System.IO.MemoryMappedFiles;


namespace LN
{
	/// <summary>
	/// カスタム型が定義されているクラスです。
	/// </summary>
	public partial class MasterDataStore2
	{
		/// <summary>
		/// 形状マスタCSVファイル読み込み処理
		/// </summary>
		/// <param name="path">ファイル格納パス</param>
		/// <param name="fileName">ファイル名</param>
        /// <param name="mtm">部材データ</param>
        /// <param name="flg">取込時はIDを採番し直す</param>
		private void LoadPurlins(string path, string fileName, zLNMatData mtm, bool flg)
		{
            // Without the import flag the purlin list and purlinIndex are replaced, so a normal
            // load starts empty; with it, rows are appended after the records already loaded and
            // receive fresh IDs further down.
            if (!flg)
            {
                this.purlins = new List<Records.Purlin>();
                this.purlinIndex = new Dictionary<int, PurlinEntry>();
            }
			var fDate = new List<string[]>();

			ReadCsv(path + fileName, out fDate);
			// Row 0 is never read, row 1 holds the column names and data starts at row 2, so a
			// file with fewer than three rows has no data; the method returns, and on a normal
			// load the list cleared above stays empty.
			if (fDate.Count < 3) return;

			var cntD = new Dictionary<string, int>();
			// Maps each header name to its column index; a repeated header name makes
			// Dictionary.Add throw. Columns missing from this map are skipped by ReadField, which
			// leaves the record field at its initial value.
			for (var cnt = 0; cnt < fDate[1].Length; cnt++) cntD.Add(fDate[1][cnt], cnt);

			for (var cntRow = 2; cntRow < fDate.Count; cntRow++) {
				var curR = fDate[cntRow];
				var madm = new Records.Purlin();
				
				ReadField(curR, cntD, "ID", ref madm.ID);
				ReadField(curR, cntD, "OrderNumber", ref madm.OrderNo);
				ReadField(curR, cntD, "ParentID", ref madm.ParentID);
				ReadField(curR, cntD, "Flag", ref madm.MakeFlg);
				// Normalizes the Flag column: a stored 0 becomes 1, 0xff becomes 0, and any other
				// value is kept. Example: a cell of 255 yields MakeFlg 0, and an empty or 0 cell
				// yields MakeFlg 1.
				if (madm.MakeFlg == 0) madm.MakeFlg = 1;
				else if (madm.MakeFlg == 0xff) madm.MakeFlg = 0;
				ReadField(curR, cntD, "Name", ref madm.Name);
				ReadField(curR, cntD, "NickName", ref madm.NickName);
				ReadField(curR, cntD, "Memo", ref madm.DMemo);
				int tmpM = 0;
				ReadField(curR, cntD, "ID_Material", ref tmpM);
				// On import the CSV material ID is translated through materialIdMap, which
				// LoadMaterialSizes fills when it runs with the import flag; an ID not found in
				// the map is kept unchanged.
				if (flg)
				{
					int tmpMinteger;
					if (this.materialIdMap.TryGetValue(tmpM, out tmpMinteger)) tmpM = tmpMinteger;
				}
				madm.MstMatID = tmpM;
				madm.BzMatInfo = BuildMaterialInfoFromArray(madm.MstMatID, curR, cntD, flg);
				// The material built from this row is registered in mtm, and the value returned by
				// Add becomes BzMatID.
				madm.BzMatID = mtm.Add(madm.BzMatInfo.Material);

				ReadField(curR, cntD, "MaxLength", ref madm.MaxLength);
				ReadField(curR, cntD, "PLPosition", ref madm.PLPosition);
				ReadField(curR, cntD, "IDpt_Joint", ref madm.IDpt_Joint);
				madm.IDpt_Joint = MapJointIdIfRemapped(madm.IDpt_Joint, flg);
				ReadField(curR, cntD, "IDpt_Reinforce", ref madm.IDpt_Reinforce);
				madm.IDpt_Reinforce = MapJointIdIfRemapped(madm.IDpt_Reinforce, flg);

				// Three bolt slots are added for every row, one per _1, _2 and _3 column suffix,
				// even when those columns are absent. The same BltKind_n cell is read into both
				// Kind_LN2 and Kind.
				var tmpColBolt0 = new Records.BoltInfo();
				ReadField(curR, cntD, "BltInfo_1", ref tmpColBolt0.Info);
				ReadField(curR, cntD, "BltFitPos_1", ref tmpColBolt0.FitPos);
				ReadField(curR, cntD, "BltKind_1", ref tmpColBolt0.Kind_LN2);
				ReadField(curR, cntD, "BltKind_1", ref tmpColBolt0.Kind);
				ReadField(curR, cntD, "BltDia_1", ref tmpColBolt0.Dia);
				ReadField(curR, cntD, "BltNumberY_1", ref tmpColBolt0.NumberY);
				ReadField(curR, cntD, "BltNumberXL_1", ref tmpColBolt0.NumberXL);
				ReadField(curR, cntD, "BltNumberXR_1", ref tmpColBolt0.NumberXR);
				ReadField(curR, cntD, "BltBzSpan_1", ref tmpColBolt0.Span);
				ReadField(curR, cntD, "BltDistY_1", ref tmpColBolt0.DistY);
				ReadField(curR, cntD, "BltDistX_1", ref tmpColBolt0.DistX);
				ReadField(curR, cntD, "BltDistX2_1", ref tmpColBolt0.DistX2);
				ReadField(curR, cntD, "PLEdgeY_1", ref tmpColBolt0.EdgeY);
				ReadField(curR, cntD, "PLEdgeX_1", ref tmpColBolt0.EdgeX);
				ReadField(curR, cntD, "BltEdge_1", ref tmpColBolt0.Edge);
				madm.colBoltInfo.Add(tmpColBolt0);

				var tmpColBolt1 = new Records.BoltInfo();
				ReadField(curR, cntD, "BltInfo_2", ref tmpColBolt1.Info);
				ReadField(curR, cntD, "BltFitPos_2", ref tmpColBolt1.FitPos);
				ReadField(curR, cntD, "BltKind_2", ref tmpColBolt1.Kind_LN2);
				ReadField(curR, cntD, "BltKind_2", ref tmpColBolt1.Kind);
				ReadField(curR, cntD, "BltDia_2", ref tmpColBolt1.Dia);
				ReadField(curR, cntD, "BltNumberY_2", ref tmpColBolt1.NumberY);
				ReadField(curR, cntD, "BltNumberXL_2", ref tmpColBolt1.NumberXL);
				ReadField(curR, cntD, "BltNumberXR_2", ref tmpColBolt1.NumberXR);
				ReadField(curR, cntD, "BltBzSpan_2", ref tmpColBolt1.Span);
				ReadField(curR, cntD, "BltDistY_2", ref tmpColBolt1.DistY);
				ReadField(curR, cntD, "BltDistX_2", ref tmpColBolt1.DistX);
				ReadField(curR, cntD, "BltDistX2_2", ref tmpColBolt1.DistX2);
				ReadField(curR, cntD, "PLEdgeY_2", ref tmpColBolt1.EdgeY);
				ReadField(curR, cntD, "PLEdgeX_2", ref tmpColBolt1.EdgeX);
				ReadField(curR, cntD, "BltEdge_2", ref tmpColBolt1.Edge);
				madm.colBoltInfo.Add(tmpColBolt1);

				var tmpColBolt2 = new Records.BoltInfo();
				ReadField(curR, cntD, "BltInfo_3", ref tmpColBolt2.Info);
				ReadField(curR, cntD, "BltFitPos_3", ref tmpColBolt2.FitPos);
				ReadField(curR, cntD, "BltKind_3", ref tmpColBolt2.Kind_LN2);
				ReadField(curR, cntD, "BltKind_3", ref tmpColBolt2.Kind);
				ReadField(curR, cntD, "BltDia_3", ref tmpColBolt2.Dia);
				ReadField(curR, cntD, "BltNumberY_3", ref tmpColBolt2.NumberY);
				ReadField(curR, cntD, "BltNumberXL_3", ref tmpColBolt2.NumberXL);
				ReadField(curR, cntD, "BltNumberXR_3", ref tmpColBolt2.NumberXR);
				ReadField(curR, cntD, "BltBzSpan_3", ref tmpColBolt2.Span);
				ReadField(curR, cntD, "BltDistY_3", ref tmpColBolt2.DistY);
				ReadField(curR, cntD, "BltDistX_3", ref tmpColBolt2.DistX);
				ReadField(curR, cntD, "BltDistX2_3", ref tmpColBolt2.DistX2);
				ReadField(curR, cntD, "PLEdgeY_3", ref tmpColBolt2.EdgeY);
				ReadField(curR, cntD, "PLEdgeX_3", ref tmpColBolt2.EdgeX);
				ReadField(curR, cntD, "BltEdge_3", ref tmpColBolt2.Edge);
				madm.colBoltInfo.Add(tmpColBolt2);

				ReadField(curR, cntD, "IDpi_Support", ref madm.IDpi_Support);
				madm.IDpi_Support = MapSupportIdIfRemapped(madm.IDpi_Support, flg);
				ReadField(curR, cntD, "IDpi_Connect", ref madm.IDpi_Connect);
				madm.IDpi_Connect = MapSupportIdIfRemapped(madm.IDpi_Connect, flg);
				ReadField(curR, cntD, "IDpi_Edge", ref madm.IDpi_Edge);
				madm.IDpi_Edge = MapSupportIdIfRemapped(madm.IDpi_Edge, flg);

                // Import renumbering: each row takes the next MaxMainId and records old ID to new
                // ID in purlinIdMap. A self-parented row gets the new ID as its parent as well;
                // otherwise the parent is translated only if its row was read earlier, or it keeps
                // its old ID. Example: with MaxMainId 10, rows (ID 5, parent 5) and (ID 6, parent
                // 5) become (11, 11) and (12, 11).
                if (flg)
                {
                    MaxMainId++;
                    // A repeated old ID within one import makes Add throw ArgumentException.
                    purlinIdMap.Add(madm.ID, MaxMainId);

                    if (madm.ID == madm.ParentID)
                    {
                        madm.ID = MaxMainId;
                        madm.ParentID = MaxMainId;
                    }
                    else
                    {
                        madm.ID = MaxMainId;

                        int tmpInteger;
                        if (purlinIdMap.TryGetValue(madm.ParentID, out tmpInteger)) madm.ParentID = tmpInteger;
                    }
                }

				purlins.Add(madm);

				// On a normal load MaxMainId follows the largest ID seen, so a later import
				// numbers its rows above every loaded purlin.
				if (flg == false && MaxMainId < madm.ID) MaxMainId = madm.ID;
			}
		}

		/// <summary>
		/// 母材マスタCSVファイル読み込み処理
		/// </summary>
		/// <param name="path">ファイル格納パス</param>
		/// <param name="fileName">ファイル名</param>
        /// <param name="flg">取込時はIDを採番し直す</param>
		private void LoadMaterialSizes(string path, string fileName, bool flg)
		{
            // A normal load replaces the dictionary; an import adds to it under new IDs.
            if (!flg)
            {
                this.materialSizes = new Dictionary<int, Records.MaterialSize>();
            }
			var fDate = new List<string[]>();

			ReadCsv(path + fileName, out fDate);
			if (fDate.Count < 3) return;

			var cntD = new Dictionary<string, int>();
			for (var cnt = 0; cnt < fDate[1].Length; cnt++) cntD.Add(fDate[1][cnt], cnt);

			for (var cntRow = 2; cntRow < fDate.Count; cntRow++) {
				var curR = fDate[cntRow];
				var tmpDate = new Records.MaterialSize();

				ReadField(curR, cntD, "ID", ref tmpDate.ID);
				ReadField(curR, cntD, "matID_Kind", ref tmpDate.matID_Kind);
				ReadField(curR, cntD, "matShape", ref tmpDate.matShape);
				ReadField(curR, cntD, "matWH", ref tmpDate.matWH);
				ReadField(curR, cntD, "matFH", ref tmpDate.matFH);
				ReadField(curR, cntD, "matWT", ref tmpDate.matWT);
				ReadField(curR, cntD, "matFT", ref tmpDate.matFT);
				ReadField(curR, cntD, "matNickName", ref tmpDate.matNickName);
				ReadField(curR, cntD, "matSize", ref tmpDate.matSize);
				ReadField(curR, cntD, "matID_ZaiF", ref tmpDate.matID_ZaiF);
				ReadField(curR, cntD, "matID_ZaiW", ref tmpDate.matID_ZaiW);
				ReadField(curR, cntD, "matR1", ref tmpDate.matR1);
				ReadField(curR, cntD, "matR2", ref tmpDate.matR2);
				ReadField(curR, cntD, "matR3", ref tmpDate.matR3);
				ReadField(curR, cntD, "matUtMost", ref tmpDate.matUtMost);
				ReadField(curR, cntD, "matUtArea", ref tmpDate.matUtArea);

				// Import gives each row the next materialIdSeq and records the old ID in
				// materialIdMap, which LoadPurlins reads afterwards. Example: with materialIdSeq
				// 40, imported IDs 3 and 7 become 41 and 42.
				if (flg)
				{
					materialIdSeq++;
					materialIdMap.Add(tmpDate.ID, materialIdSeq);
					tmpDate.ID = materialIdSeq;
				}
				
				// The dictionary is keyed by ID, so a duplicate ID within a normal load makes Add
				// throw ArgumentException.
				materialSizes.Add(tmpDate.ID, tmpDate);

				// On a normal load materialIdSeq tracks the largest ID, so imported sizes are
				// numbered above all loaded ones.
				if (flg == false && materialIdSeq < tmpDate.ID) materialIdSeq = tmpDate.ID;
			}
		}

		/// <summary>
		/// 指定したオブジェクトから型に合った値を取得します。
		/// </summary>
		/// <typeparam name="T">値の型を指定します。</typeparam>
		/// <param name="row">値の取得元のオブジェクトを指定します。</param>
		/// <param name="hDic">ディクショナリを指定します。</param>
		/// <param name="hName">キーの名前を指定します。</param>
		/// <param name="ret">変更する変数をref引数で指定します。型が変換できない場合は値を変更しません。</param>
		private static void ReadField<T>(string[] row, Dictionary<string, int> hDic, string hName, ref T ret)
		{
			// A column absent from the header leaves ret untouched. Otherwise the cell at that
			// column index is parsed; a row with fewer fields than that index throws
			// IndexOutOfRangeException.
			if (hDic.ContainsKey(hName) == false) return;
			
			ParseValue(row[hDic[hName]], out ret);
		}
		
		/// <summary>
		/// 指定したオブジェクトから型に合った値を取得します。
		/// </summary>
		/// <typeparam name="T">値の型を指定します。</typeparam>
		/// <param name="row">値の取得元のオブジェクトを指定します。</param>
		/// <param name="hDic">ディクショナリを指定します。</param>
		/// <param name="hName">キーの名前を指定します。</param>
		/// <param name="ret">変更する変数をref引数で指定します。型が変換できない場合は値を変更しません。</param>
		private static bool TryReadField<T>(List<string> row, Dictionary<string, int> hDic, string hName, ref T ret)
		{
			// Same lookup as ReadField but over a List row; the result only tells whether the
			// column exists, not whether the value converted.
			if (hDic.ContainsKey(hName) == false) return false;
			
			ParseValue(row[hDic[hName]], out ret);

            return true;
		}

		/// <summary>
		/// 指定したオブジェクトから型に合った値を取得します。
		/// </summary>
		/// <typeparam name="T">値の型を指定します。</typeparam>
		/// <param name="str">型を変換する値を指定します。</param>
		/// <param name="ret">型が変換できない場合は既定値を出力します</param>
		private static void ParseValue<T>(string str, out T ret)
		{
			// ret is an out parameter bound to the caller's field, so this default is written
			// before conversion; a value that fails to convert leaves the field at default(T), not
			// at its earlier value.
			ret = default(T);
			
			// Only InvalidCastException is caught; a FormatException or OverflowException from
			// Convert.ChangeType reaches the caller, which is why LoadPieces wraps one ReadField
			// call in try/catch.
			try {
                // Booleans: after upper-casing, only "0" and "FALSE" give false; any other text,
                // including an empty cell or "no", gives true.
                if (typeof(T).Equals(typeof(bool)))
                {
                    string tmpStr = str.ToUpper();
                    if (tmpStr.Equals("0") || tmpStr.Equals("FALSE"))
                        ret = (T)System.Convert.ChangeType("False", typeof(T));
                    else
                        ret = (T)System.Convert.ChangeType("True", typeof(T));
                }

                else
                {
                    Type typeobj = typeof(T);
                    // Enums convert through their underlying integer type, and the boxed integer
                    // is then unboxed as the enum. Example: "2" for an int-based enum gives the
                    // member with value 2, or an unnamed value 2 if none exists.
                    if (typeobj.IsEnum)
                    {
                        Type enumbaseType = typeobj.GetEnumUnderlyingType();
                        ret = (T)System.Convert.ChangeType(str, enumbaseType);
                    }
                    else if (typeobj.Equals(typeof(int)))
                    {
                        // An empty integer cell becomes int.MaxValue rather than 0, so blank ID,
                        // count or reference columns arrive as int.MaxValue.
                        if (str == "") ret = (T)System.Convert.ChangeType(int.MaxValue, typeof(T));
                        else ret = (T)System.Convert.ChangeType(str, typeof(T));
                    }
                    else
                    {
                        // Other types use Convert.ChangeType with the current culture, so decimal
                        // separators and date formats follow the machine's culture settings.
                        ret = (T)System.Convert.ChangeType(str, typeof(T));
                    }
                }
			}
			catch (InvalidCastException) {
			}
		}
		
		/// <summary>
		/// Csvファイルを2次元配列に取り込む
		/// </summary>
		/// <param name="path">Csvファイルのパス</param>
		/// <param name="fDate">読み込んだ行の一覧</param>
		private static void ReadCsv(string path, out List<string[]> fDate)
		{
			// Reads the whole file with Shift_JIS encoding and comma delimiters; TextFieldParser
			// handles quoted fields, and rows may differ in field count. A missing file throws
			// from the TextFieldParser constructor.
			fDate = new List<string[]>();

			using (TextFieldParser parser = new TextFieldParser(path, Encoding.GetEncoding("Shift_JIS"))) {
				parser.TextFieldType = FieldType.Delimited;
				parser.SetDelimiters(",");
				
				while (!parser.EndOfData) {
					var fields = parser.ReadFields();
					fDate.Add(fields);
				}
			}
		}

		/// <summary>
		/// 部材マスタファイルから集計を行います。
		/// </summary>
        /// <param name="mst">部材マスタ</param>
		private void ExportParts(ref SteelMaster mst)
		{
			// Reverses partIdMap so a part's current ID leads back to the CSV ID it was imported
			// under; this relies on the map's values being unique, which LoadParts gives by
			// numbering with partCounter.
			var iPartsConvDic = new Dictionary<int, int>();
			foreach (var tmpItem in partIdMap) iPartsConvDic.Add(tmpItem.Value, tmpItem.Key);

			for (var cntM = 0; cntM < parts.Count; cntM++) {
				var curMst = parts[cntM];
				// HoleSet and Other parts are not exported and keep their partIdMap entry as it
				// was.
				if (curMst.Kind == Enums.Parts.Kind.HoleSet || curMst.Kind == Enums.Parts.Kind.Other) continue;

				SteelMaster.Models.Parts tmpM = new SteelMaster.Models.Parts();
				var chkParentID = curMst.ParentID;

				tmpM.ID = curMst.ID;
				tmpM.OrderNo = curMst.OrderNo;
				// A self-parented part is passed on with ParentID 0.
				if (tmpM.ID == curMst.ParentID) tmpM.ParentID = 0;
				else tmpM.ParentID = curMst.ParentID;
				tmpM.MakeFlg = curMst.MakeFlg;
				tmpM.Name = curMst.Name;
				tmpM.NickName = curMst.NickName;
				tmpM.DMemo = curMst.DMemo;

				tmpM.Kind = MapPartKind(curMst.Kind);
				tmpM.MaterialId = curMst.BzMatID;
				tmpM.BzMatInfo.Material = new SteelFrame.BarModel.BarTypes.Material(curMst.BzMaterial);
				tmpM.PLHeight = curMst.Rib_Width;

				// Only the info block for the part's kind is filled; other kinds carry none. Angle
				// and InBlind both fill Info_Blind_In, through different builders.
				switch (curMst.Kind) {
					case Enums.Parts.Kind.CT: tmpM.Info_CT = BuildEdgeCtData(curMst);
						break;
					case Enums.Parts.Kind.Filler: tmpM.Info_Fil = BuildFillerData(curMst);
						break;
					case Enums.Parts.Kind.TriRib: tmpM.Info_DRib = BuildDRibData(curMst);
						break;
					case Enums.Parts.Kind.FBRB: tmpM.Info_SupportMat = BuildSupportMatData(curMst);
						break;
					case Enums.Parts.Kind.Angle: tmpM.Info_Blind_In = BuildBlindInFromPart(curMst);
						break;
					case Enums.Parts.Kind.InBlind: tmpM.Info_Blind_In = BuildBlindInData(curMst);
						break;
					case Enums.Parts.Kind.OutBlind: tmpM.Info_Blind_Out = BuildBlindOutData(curMst);
						break;
				}

				// tmpM is passed by ref, and its ID after Add_Parts is the one used below and
				// stored in partIdMap.
				mst.Add_Parts(ref tmpM);
				// A child part's parent is set at the same ID distance as in the local data, then
				// saved with Edit_Parts. Example: local ID 15 with parent 12 is 3 apart; if
				// tmpM.ID is 40 after Add_Parts, ParentID becomes 37.
				if (curMst.ID != chkParentID) {
					tmpM.ParentID = tmpM.ID - (curMst.ID - curMst.ParentID);
					mst.Edit_Parts(ref tmpM);
				}
			
				// Points the original CSV ID at the ID held in mst, so later lookups through
				// partIdMap reach the exported part. A current ID that is not a value of partIdMap
				// makes the indexer throw KeyNotFoundException.
				partIdMap[iPartsConvDic[curMst.ID]] = tmpM.ID;
			}
		}

		/// <summary>
		/// ファイル読み込みメイン処理
		/// </summary>
		/// <param name="vstrPath">ファイル格納パス</param>
		public void FileRead(string vstrPath)
		{
			// The five readers run in this order on the same folder; an exception in one stops the
			// rest.
			FileRead_Main(vstrPath);
			FileRead_Piece(vstrPath);
			FileRead_Window(vstrPath);
			FileRead_Pattern(vstrPath);
			FileRead_FLGBrace(vstrPath);
		}

		/// <summary>
		/// メモリーマップドファイル生成処理
		/// </summary>
		private void WriteSharedMemory(
			List<mtypMMF_Main> PurlinData,
			List<mtypMMF_Main_Text> PurTextData,
			Dictionary<int, List<Records.BoltInfo>> BoltData)
		{
			// flg records whether this call created FPMain; it chooses between writing the
			// companion maps and opening existing ones.
			bool flg = false;

			// Purlin ID to byte offset of that purlin's record in FPMain.
			var pointer = new Dictionary<int, int>();

			try {
				//Mainデータをメモリーマップシーケンシャルファイル上に配列化
				int Master_size = Marshal.SizeOf(typeof(mtypMMF_Main)) + 1020;
				// Each slot is the marshalled struct followed by 1020 bytes for the four 255-byte
				// text fields written after it. Math.Max keeps the capacity above zero when there
				// are no purlins, since CreateNew rejects a zero capacity.
				int size = this.CalcAllocSize(Master_size, Math.Max(PurlinData.Count, 1));

				// CreateNew throws if a map named FPMain already exists, which sends control to
				// the catch and the open-existing branch; any other exception in this block does
				// the same.
				bodyMapFile = MemoryMappedFile.CreateNew("FPMain", size);
				for (var n = 0; n < PurlinData.Count; n++) {
					using (MemoryMappedViewAccessor acsr = bodyMapFile.CreateViewAccessor()) {
						mtypMMF_Main znkMF = PurlinData[n];
						int stc = Marshal.SizeOf(znkMF);
						// Records sit at n*Master_size, and each offset is stored under the
						// purlin's ID, so two purlins with one ID make pointer.Add throw.
						acsr.Write(n * Master_size, ref znkMF);
						pointer.Add(znkMF.ID, n * Master_size);

						// PurTextData is indexed in step with PurlinData, so it needs at least as
						// many entries.
						var hill_Name = Encoding.UTF8.GetBytes(PurTextData[n].Name);
						// Text is written as UTF-8 without a terminator, at most 255 bytes per
						// field.
						acsr.WriteArray(n * Master_size + stc, hill_Name, 0, Math.Min(hill_Name.Length, 255));

						var hill_nikname = Encoding.UTF8.GetBytes(PurTextData[n].NickName);
						// NickName, DMemo and Size follow in consecutive 255-byte fields; a
						// shorter string leaves the rest of its field unwritten, which is zero in
						// a newly created map.
						acsr.WriteArray(n * Master_size + stc + 255, hill_nikname, 0, Math.Min(hill_nikname.Length, 255));

						var hill_memo = Encoding.UTF8.GetBytes(PurTextData[n].DMemo);
						acsr.WriteArray(n * Master_size + stc + 255 * 2, hill_memo, 0, Math.Min(hill_memo.Length, 255));

						var hill_size = Encoding.UTF8.GetBytes(PurTextData[n].Size);
						acsr.WriteArray(n * Master_size + stc + 255 * 3, hill_size, 0, Math.Min(hill_size.Length, 255));
					}
				}

				// Reached only when every record has been written.
				flg = true;
			} catch {
				//メモリーマップドファイルが既に生成されている場合
				bodyMapFile = MemoryMappedFile.OpenExisting("FPMain");
			}

			//ポインターファイル生成、BOLT情報テーブル生成
			if (flg) {
				try {
					// Each purlin ID gets its own four-byte map FPMainPos<ID> holding its record
					// offset. Example: with Master_size 1500, the third record's map holds 3000.
					int POSsize = 0;
					POSsize = Marshal.SizeOf(POSsize);

					foreach (var n in pointer) {
						MemoryMappedFile tmpFile = MemoryMappedFile.CreateNew("FPMainPos" + n.Key, POSsize);
						using (MemoryMappedViewAccessor acsr = tmpFile.CreateViewAccessor()) {
							int i = n.Value;
							acsr.Write(0, ref i);
						}

						// The MemoryMappedFile objects are kept in mainPosFiles because a
						// non-persisted named map disappears once every handle to it is disposed.
						mainPosFiles.Add(n.Key, tmpFile);
					}
				} catch {
				}

				// An exception in this block ends the loop and is ignored, so keys after the
				// failing one get no bolt-info map.
				try {
					// Each BoltData key gets a map named FPMainBoltInfo<key> sized to one
					// mtypMMF_Main_BoltInfo, with list entries written back to back at cntC*size3.
					int size3 = Marshal.SizeOf(typeof(mtypMMF_Main_BoltInfo));

					foreach (var curB in BoltData) {
						MemoryMappedFile tmpFile = MemoryMappedFile.CreateNew("FPMainBoltInfo" + curB.Key, size3);
						for (var cntC = 0; cntC < curB.Value.Count; cntC++) {
							using (MemoryMappedViewAccessor acsr = tmpFile.CreateViewAccessor()) {
								var curC = curB.Value[cntC];
								mtypMMF_Main_BoltInfo tmpBinfo;
								
								// Fields are copied one by one into the marshalled struct; Info is
								// cast to int.
								tmpBinfo.Info = (int)curC.Info;
								tmpBinfo.FitPos = curC.FitPos;
								tmpBinfo.Kind_LN2 = curC.Kind_LN2;
								tmpBinfo.Kind = curC.Kind;
								tmpBinfo.Dia = curC.Dia;
								tmpBinfo.NumberY = curC.NumberY;
								tmpBinfo.NumberXL = curC.NumberXL;
								tmpBinfo.NumberXR = curC.NumberXR;
								tmpBinfo.Span = curC.Span;
								tmpBinfo.DistY = curC.DistY;
								tmpBinfo.DistX = curC.DistX;
								tmpBinfo.DistX2 = curC.DistX2;
								tmpBinfo.EdgeY = curC.EdgeY;
								tmpBinfo.EdgeX = curC.EdgeX;
								tmpBinfo.Edge = curC.Edge;

								acsr.Write(cntC * size3, ref tmpBinfo);
							}
						}
						
						// Kept in boltInfoFiles so the named map stays alive with this object.
						boltInfoFiles.Add(curB.Key, tmpFile);
					}
				} catch {
				}

				//Mainカウントファイル生成
				try {
					int size2 = 0;
					size2 = Marshal.SizeOf(size2);
					// FPMainCt holds the record count that the open-existing branch reads back to
					// know how many slots to walk.
					countFile = MemoryMappedFile.CreateNew("FPMainCt", size2);
					using (MemoryMappedViewAccessor acsr = countFile.CreateViewAccessor()) {
						int i = PurlinData.Count;
						acsr.Write(0, ref i);
					}
				} catch {
				}

			}
			//既に生成済みの場合
			else {
				// The maps already exist: open FPMain and FPMainCt by name, then walk the stored
				// records to open each ID's position and bolt-info maps. OpenExisting throws if
				// any of them is missing, and that exception is not caught here.
				bodyMapFile = MemoryMappedFile.OpenExisting("FPMain");
				countFile = MemoryMappedFile.OpenExisting("FPMainCt");

				int max = 0;
				using (MemoryMappedViewAccessor acsr = countFile.CreateViewAccessor()) {
					acsr.Read(0, out max);
				}
								
				// Has to match the slot size used when FPMain was created, or the reads land
				// between records.
				int Master_size2 = Marshal.SizeOf(typeof(mtypMMF_Main)) + 1020;
				for (var n = 0; n < max; n++) {
					using (MemoryMappedViewAccessor acsr = bodyMapFile.CreateViewAccessor()) {
						mtypMMF_Main znkMF;
						acsr.Read(n * Master_size2, out znkMF);
							
						int id = znkMF.ID;
										
						MemoryMappedFile tmpFile = MemoryMappedFile.OpenExisting("FPMainPos" + id);
						mainPosFiles.Add(id, tmpFile);

						MemoryMappedFile tmpFile1 = MemoryMappedFile.OpenExisting("FPMainBoltInfo" + id);
						boltInfoFiles.Add(id, tmpFile1);
					}
				}
			}
		}

		/// <summary>
		/// メモリーマップドファイルの確保サイズを算出する処理
		/// </summary>
		/// <param name="size">1要素のサイズ</param>
		/// <param name="count">配列数</param>
		/// <returns>4096単位に切り上げた確保サイズ</returns>
		private int CalcAllocSize(int size, int count)
		{
			// Rounds up to whole 4096-byte pages. An element larger than a page gets its own whole
			// pages: size 5000 takes 2 pages, so 3 elements need 6 pages, 24576 bytes. Smaller
			// elements are packed first: size 1100 times 10 is 11000 bytes, rounded up to 3 pages,
			// 12288 bytes.
			int X = 0;
			if (size > 4096) {
				int i = size;
				int a = i / 4096;

				if (i % 4096 != 0) a = a + 1;
				a = a * count;

				X = a * 4096;
			} else {
				int i = size * count;
				int a = i / 4096;

				if (i % 4096 != 0) a = a + 1;

				X = a * 4096;
			}

			return X;
		}

		/// <summary>
		/// 形状マスタファイル読み込みメイン処理
		/// </summary>
		/// <param name="vstrPath">ファイル格納パス</param>
		public void FileRead_Main(string vstrPath)
		{
			// ResetPurlins runs before any record is parsed; records found below are then added to
			// this.purlins.
			ResetPurlins();

			var sPath = "";
            // In comMode SFP-FP_Main.mst is copied into Temp, overwriting any earlier copy, and
            // read there; if the source is missing, an earlier Temp copy is read if one exists.
            // Otherwise SKP-FP_Main.mst is read in place, and a missing file adds no records.
            if (this.comMode)
			{
				sPath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-FP_Main.mst";
				if (System.IO.File.Exists(sPath)) System.IO.File.Copy(sPath, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-FP_Main.mst", true);
				sPath = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-FP_Main.mst";
			} else {
				sPath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-FP_Main.mst";
			}

			if (System.IO.File.Exists(sPath)) {
				int cnt2 = 0;
				// Expects a Root element, an optional Version that is read and discarded, then
				// FPMst elements; other nodes are passed over one Read at a time.
				XmlReader Xr = XmlReader.Create(sPath);
				Xr.ReadStartElement("Root");
				if (Xr.IsStartElement("Version")) Xr.ReadElementContentAsString();
									
				while (!Xr.EOF) {
					if (Xr.IsStartElement("FPMst")) {
						var tmpPurlin = new Records.Purlin();

						// ReadSubtree confines the loop to one FPMst element; the two Reads move
						// onto that element and then past its start tag to its content.
						XmlReader child = Xr.ReadSubtree();	//新しいXmlReaderを作成
										
						child.Read();
						child.Read();
						while (!child.EOF) {
							if (child.IsStartElement("ID")) {
								tmpPurlin.ID = child.ReadElementContentAsInt();
							} else if (child.IsStartElement("ParentID")) {
								tmpPurlin.ParentID = child.ReadElementContentAsInt();
							} else if (child.IsStartElement("MakeFlg")) {
								tmpPurlin.MakeFlg = (Byte)child.ReadElementContentAsInt();
							} else if (child.IsStartElement("LockFlg")) {
								tmpPurlin.LockFlg = child.ReadElementContentAsBoolean();
							} else if (child.IsStartElement("Name")) {
								tmpPurlin.Name = child.ReadElementContentAsString();
							} else if (child.IsStartElement("NickName")) {
								tmpPurlin.NickName = child.ReadElementContentAsString();
							} else if (child.IsStartElement("DMemo")) {
								tmpPurlin.DMemo = child.ReadElementContentAsString();
							} else if (child.IsStartElement("BzMatID")) {
								// Without comMode the material is looked up by BzMatID in
								// materialData, which Open sets before FileRead; in comMode
								// BzMatID is skipped and the material fields that follow are read
								// inline.
								if (this.comMode == false)
								{
									tmpPurlin.BzMatID = child.ReadElementContentAsInt();
									materialData.Get(tmpPurlin.BzMatID, out tmpPurlin.BzMatInfo.Material);
								}
								else child.Skip();
							} else if (child.IsStartElement("Kind")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.Kind = child.ReadElementContentAsInt();
								else child.Skip();
							} else if (child.IsStartElement("Shape")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.Shape = (SteelFrame.BarModel.BarEnums.Shape)(Int16)child.ReadElementContentAsInt();
								else child.Skip();
							} else if (child.IsStartElement("WH")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.WH = child.ReadElementContentAsDouble();
								else child.Skip();
							} else if (child.IsStartElement("FH")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.FH = child.ReadElementContentAsDouble();
								else child.Skip();
							} else if (child.IsStartElement("WT")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.WT = child.ReadElementContentAsDouble();
								else child.Skip();
							} else if (child.IsStartElement("FT")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.FT = child.ReadElementContentAsDouble();
								else child.Skip();
							} else if (child.IsStartElement("Size")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.Size = child.ReadElementContentAsString();
								else child.Skip();
							} else if (child.IsStartElement("StdF")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.StdF = child.ReadElementContentAsInt();
								else child.Skip();
							} else if (child.IsStartElement("StdW")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.StdW = child.ReadElementContentAsInt();
								else child.Skip();
							} else if (child.IsStartElement("R1")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.R1 = child.ReadElementContentAsDouble();
								else child.Skip();
							} else if (child.IsStartElement("R2")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.R2 = child.ReadElementContentAsDouble();
								else child.Skip();
							} else if (child.IsStartElement("R3")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.R3 = child.ReadElementContentAsDouble();
								else child.Skip();
							} else if (child.IsStartElement("UnitMass")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.UnitMass = child.ReadElementContentAsDouble();
								else child.Skip();
							} else if (child.IsStartElement("UnitArea")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.UnitArea = child.ReadElementContentAsDouble();
								else child.Skip();
							} else if (child.IsStartElement("Seam")) {
								if (this.comMode) tmpPurlin.BzMatInfo.Material.Seam = (Byte)child.ReadElementContentAsInt();
								else child.Skip();
							} else if (child.IsStartElement("MatCenter")) {
								tmpPurlin.BzMatInfo.Center = child.ReadElementContentAsDouble();
							} else if (child.IsStartElement("MatBzSpan")) {
								tmpPurlin.BzMatInfo.BzSpan = child.ReadElementContentAsDouble();
							} else if (child.IsStartElement("MatFillerID")) {
								tmpPurlin.BzMatInfo.FillerID = child.ReadElementContentAsInt();
							} else if (child.IsStartElement("MatPair")) {
								tmpPurlin.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)(Byte)child.ReadElementContentAsInt();
							} else if (child.IsStartElement("MaxLength")) {
								tmpPurlin.MaxLength = child.ReadElementContentAsDouble();
							} else if (child.IsStartElement("PLPosition")) {
								tmpPurlin.PLPosition = (Enums.PLPosition)child.ReadElementContentAsInt();
							} else if (child.IsStartElement("IDpt_Joint")) {
								tmpPurlin.IDpt_Joint = child.ReadElementContentAsInt();
							} else if (child.IsStartElement("IDpt_Reinforce")) {
								tmpPurlin.IDpt_Reinforce = child.ReadElementContentAsInt();
							} else if (child.IsStartElement("BoltInfo")) {
								// isEmpty is taken before reading because ReadBoltInfoList moves
								// the shared reader; child_1 comes from Xr, which sits on the same
								// node as child.
								bool isEmpty = child.IsEmptyElement;
								XmlReader child_1 = Xr.ReadSubtree();
								child_1.Read();
								child_1.Read();
                                ReadBoltInfoList(ref child_1, ref tmpPurlin.colBoltInfo);
								// A purlin without bolts is written as an empty <BoltInfo />,
								// which the subtree does not move past.
								if (isEmpty) child.Skip();
                            }
								else if (child.IsStartElement("IDpi_Support")) {
								tmpPurlin.IDpi_Support = child.ReadElementContentAsInt();
							} else if (child.IsStartElement("IDpi_Connect")) {
								tmpPurlin.IDpi_Connect = child.ReadElementContentAsInt();
							} else if (child.IsStartElement("IDpi_Edge")) {
								tmpPurlin.IDpi_Edge = child.ReadElementContentAsInt();
							} else if (child.IsStartElement("ColorFlg")) {
								tmpPurlin.ColorFlg = child.ReadElementContentAsBoolean();
							} else if (child.IsStartElement("Color")) {
								// 0 means no color and gives Color.Empty; any other value is an
								// ARGB integer, for example -65536 gives opaque red. ConvColor is
								// applied in both cases.
								int tmpInt = child.ReadElementContentAsInt();
								
								tmpPurlin.Color = Color.Empty;
								if (tmpInt != 0) {
									tmpPurlin.Color = Color.FromArgb(tmpInt);
								}
								Geometry.zDLCtrl.ConvColor(ref tmpPurlin.Color);
							} else {
								// Unknown elements are skipped whole, so tags this reader does not
								// know do not stop parsing.
								child.Skip();
							}
						}

						// MaxMainId keeps the largest ID read, and OrderNo is set to the 1-based
						// position in the file, since the XML carries no order field that is read
						// here.
						if (tmpPurlin.ID > this.MaxMainId) this.MaxMainId = tmpPurlin.ID;
						cnt2++;
						tmpPurlin.OrderNo = cnt2;
						this.purlins.Add(tmpPurlin);
					} else {
						Xr.Read();
					}
				}

				// The reader is closed once the loop reaches the end of the document.
				Xr.Close();
			}
		}
	}
}
