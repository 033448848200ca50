/*
 * Keeps the in-memory master record lists (purlins, pieces, windows, patterns and flange braces),
 * gives each new record its ID and display order, and moves data in from a shared master. Each
 * Add_* call first runs GetInsertOrderNo, which picks the new OrderNo and shifts later records. It
 * then takes the next ID from that kind's counter and appends the record. ComItemID_Convert opens
 * a source store, copies the parts it references into the destination SteelMaster unless in com
 * mode, then clears the destination store and re-adds pieces, purlins, windows and flange braces
 * in that order, remapping IDs as it goes. The static helpers list shared master folders and copy
 * the shared database into Input, where the DBEdit methods rewrite filler IDs using an old-to-new
 * map.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

//------------------------------------------------------------------------------
//★ Prefix
//		C  Class(先頭大文字)。
//		p  Property
//		r  参照型の参照渡し引数(参照渡しでclassやinterfaceなどのオブジェクト型の値を受取る)
//		v  値型の引数
//		o  out             (関数内で初期化)
//		u  ref             (関数内で未使用あるいは初期化)
//		g  フィールド。
//		l  ローカル変数(関数内でのみ使用できるフィールド)。
//		s  static型。
//		c  foreach文で使用される、配列または値の集合(コレクション)。
//		t  例外処理のtry文で使用される、Exceptionクラスから派生した変数。
//------------------------------------------------------------------------------

namespace LN
{
	public partial class MasterDataStore2
	{
		#region Method

		/// \~Japanese
		/// <summary>
		/// IDを設定から得られるIDに修正します。
		/// </summary>
		/// <param name="vintCode">設定ID</param>
		/// <returns></returns>
		/// \~English
		/// <summary>
		/// Modifies the ID to an ID that can be obtained from the setting.
		/// </summary>
		/// <param name="vintCode"></param>
		/// <returns></returns>
		private int FindKindId(int vintCode)
		{
			// Returns 0 when the code is 0 or no kind has that Code, so callers cannot tell "no
			// code" from "not found". For example, with a kind whose Code is 5 and ID is 12,
			// FindKindId(5) returns 12.
			int lintID = 0;

			if (vintCode != 0)
			{
				for (int i = 0; i < kinds.Count; i++)
				{
					if (kinds[i].Code == vintCode)
					{
						lintID = kinds[i].ID;
						// The scan stops at the first match, so if two kinds share a Code, the
						// earlier one in the list decides the ID.
						break;
					}
				}
			}
			return lintID;
		}
		#region Method - 汎用
		/// \~Japanese
		/// <summary>
		/// 部材種別名を取得します。
		/// </summary>
		/// <param name="venmKind">部材種別</param>
		/// <returns></returns>
		/// \~English
		/// <summary>
		/// Obtains the name of the member type.
		/// </summary>
		/// <param name="venmKind"></param>
		/// <returns></returns>
		public static string Get_KindNamePiece(Enums.Piece.Kind venmKind)
		{
			// Enum values without a case skip the switch, so the method returns an empty string
			// for them.
			string lstrName = "";

			switch (venmKind)
			{
				case Enums.Piece.Kind.Support:
					// These names come from the language resource class, so they follow the
					// resource set in use.
					lstrName = zR4Language.Res.支持ピース_ID352;
					break;

				case Enums.Piece.Kind.Connect:
					lstrName = zR4Language.Res.接続ピース_ID351;
					break;

				case Enums.Piece.Kind.Corner:
					lstrName = zR4Language.Res.コーナーピース_ID353;
					break;

				case Enums.Piece.Kind.Base:
					lstrName = zR4Language.Res.ベース_ID27;
					break;

				case Enums.Piece.Kind.SupportSec:
					lstrName = zR4Language.Res.支持ピース_断面_ID14232;
					break;

				case Enums.Piece.Kind.ConnectSec:
					lstrName = zR4Language.Res.接続ピース_断面_ID14288;
					break;
				case Enums.Piece.Kind.ConnectBolt:
					// The last three kinds return fixed literal strings instead of resource
					// entries, so they do not change with the resource language.
					lstrName = "サンプル商事接続ボルト";
					break;
				case Enums.Piece.Kind.CornerBolt:
					lstrName = "サンプル商事コーナーボルト";
					break;
				case Enums.Piece.Kind.YKPiece:
					lstrName = "サンプル商事ＹＫピース";
					break;
			}

			return lstrName;
		}
		/// \~Japanese
		/// <summary>
		/// 配下のマスターフォルダを取得する
		/// </summary>
		/// <param name="rcolList"></param>
		/// \~English
		/// <summary>
		/// Get the subordinate master folder
		/// </summary>
		/// <param name="rcolList"></param>
		public static void GetComMasterFolderList(out List<string> rcolList)
		{
			// The list is created before any early return, so callers get an empty list rather
			// than null when the folder is missing.
			rcolList = new List<string>();

			// The root is the project's Master folder plus a fixed subfolder name, joined with the
			// folder helper used throughout this class.
			string lstrPath = SteelFrame.ProjectInfo.Sysp1.Master + Geometry.zDLFile.AddFolderYen("LNP-Purlin");

			if (!System.IO.Directory.Exists(lstrPath)) return;

			//サブフォルダの取得
			string[] lstrFolders = System.IO.Directory.GetDirectories(lstrPath);

			// Only the immediate subfolders are listed, as full paths in the order
			// Directory.GetDirectories returns them, and that order is not guaranteed to be
			// sorted.
			foreach (string lstrFolder in lstrFolders)
			{
				rcolList.Add(lstrFolder);
			}
		}
		/// \~Japanese
		/// <summary>
		/// 配下のマスターフォルダを取得する
		/// </summary>
		/// <param name="rcolList"></param>
		/// \~English
		/// <summary>
		/// Get the subordinate master folder
		/// </summary>
		/// <param name="rcolList"></param>
		public static void GetComMasterFolderList2(out List<string> rcolList)
		{
			rcolList = new List<string>();

			// This differs from GetComMasterFolderList only in the fixed subfolder name under the
			// Master folder.
			string lstrPath = SteelFrame.ProjectInfo.Sysp1.Master + Geometry.zDLFile.AddFolderYen("SFP-FP");

			if (!System.IO.Directory.Exists(lstrPath)) return;

			//サブフォルダの取得
			string[] lstrFolders = System.IO.Directory.GetDirectories(lstrPath);

			foreach (string lstrFolder in lstrFolders)
			{
				rcolList.Add(lstrFolder);
			}
		}

		/// \~Japanese
		/// <summary>
		/// インポート直前のみ有効
		/// 共有マスターフォルダからInputへデータベースファイルをコピーする
		/// </summary>
		/// <param name="vstrFolderName"></param>
		/// \~English
		/// <summary>
		/// Valid only immediately before import
		/// Copy database file from shared master folder to Input
		/// </summary>
		/// <param name="vstrFolderName"></param>
		public static void CopyComMaterToInput(string vstrFolderName)
		{
			// A missing source database ends the call silently, with no error set, so the Input
			// copy is left as it was.
			if (!System.IO.File.Exists(Geometry.zDLFile.AddFolderYen(vstrFolderName) + "SFBzMstD_R4.mdb")) return;

			// The overwrite flag replaces any database already in Input, while the Input path is
			// prefixed to the file name as given.
			System.IO.File.Copy(Geometry.zDLFile.AddFolderYen(vstrFolderName) + "SFBzMstD_R4.mdb", SteelFrame.ProjectInfo.Sysp1.Input + "SFBzMstD_R4.mdb", true);
		}

		/// \~Japanese
		/// <summary>
		/// インポート後に判定を行う。
		/// </summary>
		/// <param name="vstrInputFolder"></param>
		/// <param name="vcolID"></param>
		/// <param name="vcolChangeID"></param>
		/// \~English
		/// <summary>
		/// Judgment is made after import.
		/// </summary>
		/// <param name="vstrInputFolder"></param>
		/// <param name="vcolID"></param>
		/// <param name="vcolChangeID"></param>
		public void DBEdit_Purlin_FillerID(string vstrInputFolder, List<int> vcolID, Dictionary<int, int> vcolChangeID)
		{
			// This expects the database to be in vstrInputFolder already, for example after
			// CopyComMaterToInput. The file name is appended directly, so the folder string must
			// end with a separator.
			Geometry.zDLMDBRead lobjDB = new Geometry.zDLMDBRead();

			if (!System.IO.File.Exists(vstrInputFolder + "SFBzMstD_R4.mdb"))
			{
				// Failures are reported through errorMessage instead of an exception, so callers
				// need to check it after the call.
				errorMessage = zR4Language.Res.指定したデータベースは存在しません_ID18154;
				// The message ends with the full path that was checked, on a line of its own.
				errorMessage += "\n" + vstrInputFolder + "SFBzMstD_R4.mdb";
				return;
			}
			//★データベースはオープン状態にしておく
			try
			{
				lobjDB.Open(vstrInputFolder + "SFBzMstD_R4.mdb");
			}
			catch (Exception tobjEx)
			{
				// The full exception text, including the stack trace, goes into errorMessage, and
				// nothing is thrown to the caller.
				errorMessage = tobjEx.ToString();
				return;
			}

			// The finally block closes the database after a successful Open on every exit path,
			// including the null-table return and an exception from an UPDATE.
			try
			{
			//DataTable取得
			DataTable kobjTbl = null;
			string lstrSql;
			lstrSql = "SELECT *  FROM ADDoubuchi  ORDER BY [OrderNumber];";
			// The rows are read through ReadRemappedTable with ID as the key column. A null table
			// then ends the method without updates.
			ReadRemappedTable("SelAllPurlin", lstrSql, out kobjTbl, "ID", lobjDB);

			purlins = new List<Records.Purlin>();
			purlinIndex = new Dictionary<int, PurlinEntry>();

			if (kobjTbl == null) return;

			DataRow[] lrow;
			// An empty filter selects all rows, and the second argument sorts them by OrderNumber.
			lrow = kobjTbl.Select("", "OrderNumber");

			int lintID = 0;
			int lintOrg = 0;
			string lstrSql2 = "";

			// 変更が必要なデータを変更
			for (int i = 0; i < lrow.Length; i++)
			{
				// A DBNull column turns into an empty string, so int.Parse throws FormatException.
				// That exception leaves the method after the finally block closes the database.
				lintOrg = int.Parse(lrow[i]["IDpt_Filler"].ToString());
				// Zero means no filler is referenced, and only IDs found as keys in the map are
				// rewritten. For example, with the map {7→42}, a row with ID 3 and IDpt_Filler 7
				// gets an UPDATE that sets 42 on row 3.
				if (0 != lintOrg && vcolChangeID.ContainsKey(lintOrg))
				{
					lintID = int.Parse(lrow[i]["ID"].ToString());
					// OleDb binds ? placeholders by position, not by name, so the new value must
					// be added before the row ID.
					lstrSql2 = "UPDATE [ADDoubuchi] SET [IDpt_Filler]= ? WHERE [ID]= ?;";
					System.Data.OleDb.OleDbCommand lobjOleDBCmd = new System.Data.OleDb.OleDbCommand(lstrSql2, lobjDB.prpConnection);
					lobjOleDBCmd.Parameters.AddWithValue("@Value", vcolChangeID[lintOrg]);
					lobjOleDBCmd.Parameters.AddWithValue("@ID", lintID);
					// Each matching row gets its own UPDATE as it is found, so rows changed before
					// an exception stay changed.
					lobjOleDBCmd.ExecuteNonQuery();
				}
			}
			}
			finally
			{
				lobjDB.Close();
			}
		}
		/// <summary>
		/// Works like DBEdit_Purlin_FillerID on ADPiece, but checks four filler columns per row on
		/// their own, so one row may get up to four UPDATEs. The error reporting, the parse rules
		/// and the closing in finally are the same.
		/// </summary>
		public void DBEdit_Pirce_FillerID(string vstrInputFolder, List<int> vcolID, Dictionary<int, int> vcolChangeID)
		{
			Geometry.zDLMDBRead lobjDB = new Geometry.zDLMDBRead();

			if (!System.IO.File.Exists(vstrInputFolder + "SFBzMstD_R4.mdb"))
			{
				errorMessage = zR4Language.Res.指定したデータベースは存在しません_ID18154;
				errorMessage += "\n" + vstrInputFolder + "SFBzMstD_R4.mdb";
				return;
			}
			//★データベースはオープン状態にしておく
			try
			{
				lobjDB.Open(vstrInputFolder + "SFBzMstD_R4.mdb");
			}
			catch (Exception tobjEx)
			{
				errorMessage = tobjEx.ToString();
				return;
			}

			try
			{
			//DataTable取得
			DataTable kobjTbl = null;
			string lstrSql;
			lstrSql = "SELECT *  FROM ADPiece  ORDER BY [OrderNumber];";
			ReadRemappedTable("SelAllPiece", lstrSql, out kobjTbl, "ID", lobjDB);

			purlins = new List<Records.Purlin>();
			purlinIndex = new Dictionary<int, PurlinEntry>();

			if (kobjTbl == null) return;

			DataRow[] lrow;
			lrow = kobjTbl.Select("", "OrderNumber");

			int lintID = 0;
			int lintOrg = 0;
			string lstrSql2 = "";

			// 変更が必要なデータを変更
			for (int i = 0; i < lrow.Length; i++)
			{
				// The row ID is read once and used for all four column updates on that row.
				lintID = int.Parse(lrow[i]["ID"].ToString());
				lintOrg = int.Parse(lrow[i]["IDpt_Filler_1"].ToString());
				if (0 != lintOrg && vcolChangeID.ContainsKey(lintOrg))
				{
					lstrSql2 = "UPDATE [ADPiece] SET [IDpt_Filler_1]= ? WHERE [ID]= ?;";
					System.Data.OleDb.OleDbCommand lobjOleDBCmd = new System.Data.OleDb.OleDbCommand(lstrSql2, lobjDB.prpConnection);
					lobjOleDBCmd.Parameters.AddWithValue("@Value", vcolChangeID[lintOrg]);
					lobjOleDBCmd.Parameters.AddWithValue("@ID", lintID);
					lobjOleDBCmd.ExecuteNonQuery();
				}

				// All four columns use the same map, so a given old ID becomes the same new ID in
				// whichever column it appears.
				lintOrg = int.Parse(lrow[i]["IDpt_Filler_R_1"].ToString());
				if (0 != lintOrg && vcolChangeID.ContainsKey(lintOrg))
				{
					lstrSql2 = "UPDATE [ADPiece] SET [IDpt_Filler_R_1]= ? WHERE [ID]= ?;";
					System.Data.OleDb.OleDbCommand lobjOleDBCmd = new System.Data.OleDb.OleDbCommand(lstrSql2, lobjDB.prpConnection);
					lobjOleDBCmd.Parameters.AddWithValue("@Value", vcolChangeID[lintOrg]);
					lobjOleDBCmd.Parameters.AddWithValue("@ID", lintID);
					lobjOleDBCmd.ExecuteNonQuery();
				}

				lintOrg = int.Parse(lrow[i]["IDpt_Filler_2"].ToString());
				if (0 != lintOrg && vcolChangeID.ContainsKey(lintOrg))
				{
					lstrSql2 = "UPDATE [ADPiece] SET [IDpt_Filler_2]= ? WHERE [ID]= ?;";
					System.Data.OleDb.OleDbCommand lobjOleDBCmd = new System.Data.OleDb.OleDbCommand(lstrSql2, lobjDB.prpConnection);
					lobjOleDBCmd.Parameters.AddWithValue("@Value", vcolChangeID[lintOrg]);
					lobjOleDBCmd.Parameters.AddWithValue("@ID", lintID);
					lobjOleDBCmd.ExecuteNonQuery();
				}

				lintOrg = int.Parse(lrow[i]["IDpt_Filler_R_2"].ToString());
				if (0 != lintOrg && vcolChangeID.ContainsKey(lintOrg))
				{
					lstrSql2 = "UPDATE [ADPiece] SET [IDpt_Filler_R_2]= ? WHERE [ID]= ?;";
					System.Data.OleDb.OleDbCommand lobjOleDBCmd = new System.Data.OleDb.OleDbCommand(lstrSql2, lobjDB.prpConnection);
					lobjOleDBCmd.Parameters.AddWithValue("@Value", vcolChangeID[lintOrg]);
					lobjOleDBCmd.Parameters.AddWithValue("@ID", lintID);
					lobjOleDBCmd.ExecuteNonQuery();
				}
			}
			}
			finally
			{
				lobjDB.Close();
			}
		}

		#endregion

		/// \~Japanese
		/// <summary>
		/// データの順番を更新する
		/// </summary>
		/// <param name="venmMstKind"></param>
		/// <param name="vstrPathDest"></param>
		/// <returns></returns>
		/// \~English
		/// <summary>
		/// Update the order of data
		/// </summary>
		/// <param name="venmMstKind"></param>
		/// <param name="vstrPathDest"></param>
		/// <returns></returns>
		public bool Refresh_DataOrder(Enums.MstKind venmMstKind, string vstrPathDest)
		{
			// Pattern has no case here and is left unchanged, and the method returns true for
			// every kind.
			switch (venmMstKind)
			{
				case Enums.MstKind.Purlin:
					SortPurlins(vstrPathDest);
					break;
				case Enums.MstKind.Piece:
					SortPieces(vstrPathDest);
					break;
				case Enums.MstKind.Window:
					ResetWindowOrderAlt(vstrPathDest);
					break;
				case Enums.MstKind.FLGBrace:
					ResetFlgBraceOrderAlt(vstrPathDest);
					break;
			}
			return true;
		}
		/// <summary>
		/// 設計データの順番を更新する
		/// </summary>
		/// <param name="vstrPath"></param>
		private void SortPurlins(string vstrPath)
		{
			// Pairs a new Records.Purlin built from each record with that record's OrderNo, sorts
			// the pairs with zDLSort's ordering, and writes the new instances back by position.
			// The list then holds different objects from before.
			List<Geometry.zDLSort<Records.Purlin, int>> colSort = new List<Geometry.zDLSort<Records.Purlin, int>>();

			for (int i = 0; i < purlins.Count; i++)
			{
				colSort.Add(new Geometry.zDLSort<Records.Purlin, int>(new Records.Purlin(purlins[i]), purlins[i].OrderNo));
			}

			colSort.Sort();

			for (int j = 0; j < colSort.Count; j++)
			{
				// The sorted list has the same count as purlins, so every slot is overwritten and
				// none is added or removed.
				purlins[j] = colSort[j].Data;
			}

			// The index is emptied after the reorder so that no entry built against the old list
			// survives.
			purlinIndex.Clear();
		}

		/// <summary>
		/// 設計データの順番を更新する
		/// </summary>
		/// <param name="vstrPath"></param>
		private void SortPieces(string vstrPath)
		{
			// Same steps as SortPurlins, applied to pieces, with pieceIndex cleared afterwards.
			List<Geometry.zDLSort<Records.Piece, int>> colSort = new List<Geometry.zDLSort<Records.Piece, int>>();

			for (int i = 0; i < pieces.Count; i++)
			{
				colSort.Add(new Geometry.zDLSort<Records.Piece, int>(new Records.Piece(pieces[i]), pieces[i].OrderNo));
			}

			colSort.Sort();

			for (int j = 0; j < colSort.Count; j++)
			{
				pieces[j] = colSort[j].Data;
			}

			pieceIndex.Clear();
		}
		/// <summary>
		/// 設計データの順番をデータベースにセットする
		/// </summary>
		/// <param name="vstrPath"></param>
		private void SavePurlinOrder(string vstrPath)
		{
			// Writes each in-memory purlin's OrderNo to its ADDoubuchi row by ID. If Open fails,
			// the method returns silently and nothing is written.
			Geometry.zDLMDBRead lobjDB = new Geometry.zDLMDBRead();

			//★データベースはオープン状態にしておく
			try
			{
				lobjDB.Open(vstrPath + "SFBzMstD_R4.mdb");
			}
			catch
			{
				return;
			}

			// One UPDATE runs per record. A record whose ID has no row changes nothing and raises
			// no error.
			for (int i = 0; i < purlins.Count; i++)
			{
				string lstrSql;
				lstrSql = "UPDATE [ADDoubuchi] SET [OrderNumber]= ? WHERE [ID]= ?;";
				System.Data.OleDb.OleDbCommand lobjOleDBCmd = new System.Data.OleDb.OleDbCommand(lstrSql, lobjDB.prpConnection);
				// The parameters are positional, so OrderNumber must be added before ID to match
				// the placeholders.
				lobjOleDBCmd.Parameters.AddWithValue("@OrderNumber", purlins[i].OrderNo);
				lobjOleDBCmd.Parameters.AddWithValue("@ID", purlins[i].ID);
				lobjOleDBCmd.ExecuteNonQuery();
			}

			lobjDB.Close();
		}
		/// <summary>
		/// 設計データの順番をデータベースにセットする
		/// </summary>
		/// <param name="vstrPath"></param>
		private void SavePieceOrder(string vstrPath)
		{
			// Same as SavePurlinOrder, but writes piece OrderNo values to ADPiece.
			Geometry.zDLMDBRead lobjDB = new Geometry.zDLMDBRead();

			//★データベースはオープン状態にしておく
			try
			{
				lobjDB.Open(vstrPath + "SFBzMstD_R4.mdb");
			}
			catch
			{
				return;
			}

			for (int i = 0; i < pieces.Count; i++)
			{
				string lstrSql;
				lstrSql = "UPDATE [ADPiece] SET [OrderNumber]= ? WHERE [ID]= ?;";
				System.Data.OleDb.OleDbCommand lobjOleDBCmd = new System.Data.OleDb.OleDbCommand(lstrSql, lobjDB.prpConnection);
				lobjOleDBCmd.Parameters.AddWithValue("@OrderNumber", pieces[i].OrderNo);
				lobjOleDBCmd.Parameters.AddWithValue("@ID", pieces[i].ID);
				lobjOleDBCmd.ExecuteNonQuery();
			}

			lobjDB.Close();
		}

		#region 配列の初期化
		/// <summary>
		/// Each Reset method sets its kind's ID counter to zero so the next Add gives ID 1, then
		/// empties that kind's list and index.
		/// </summary>
		private void ResetPurlins()
		{
			MaxMainId = 0;
			purlins.Clear();
			purlinIndex.Clear();
		}
		private void ResetPieces()
		{
			MaxPieceId = 0;
			pieces.Clear();
			pieceIndex.Clear();
		}
		private void ResetWindows()
		{
			// boltCount is the counter Add_Window uses for window IDs.
			boltCount = 0;
			windows.Clear();
			windowIndex.Clear();
		}
		private void ResetPatterns()
		{
			patternIdCounter = 0;
			patterns.Clear();
			patternIndex.Clear();
		}
		private void ResetFLGBraces()
		{
			// boltElementCount is the counter Add_FLGBrace uses for flange brace IDs.
			boltElementCount = 0;
			flgBraces.Clear();
			flgBraceIndex.Clear();
		}
		#endregion

		/// <summary>
		/// マスターファイルの一覧を取得する
		/// </summary>
		/// <param name="rcolFileList"></param>
		public void GetFileList(out List<string> rcolFileList)
		{
			// An empty prefix gives the bare file names.
			GetFileList(out rcolFileList, "");
		}
		/// <summary>
		/// マスターファイルの一覧を取得する
		/// </summary>
		/// <param name="rcolFileList"></param>
		/// <param name="vstrPath"></param>
		public void GetFileList(out List<string> rcolFileList, string vstrPath)
		{
			// Always returns the same five names in this order, each with the prefix added
			// directly in front.
			rcolFileList = new List<string>();
			rcolFileList.Add(vstrPath + "SKP-FP_Main.mst");
			rcolFileList.Add(vstrPath + "SKP-FP_Piece.mst");
			rcolFileList.Add(vstrPath + "SKP-FP_Window.mst");
			rcolFileList.Add(vstrPath + "SKP-FP_Pattern.mst");
			rcolFileList.Add(vstrPath + "SKP-FP_FLGBrace.mst");
		}

		/// <summary>
		/// 指定IDのデータが存在するか判定する
		/// </summary>
		/// <param name="venmMstKind"></param>
		/// <param name="vintID"></param>
		/// <returns></returns>
		public bool CheckDataExist(Enums.MstKind venmMstKind, int vintID)
		{
			// True when FindDataIndex finds any record of that kind with the ID. Kinds without a
			// case there always give false.
			if (FindDataIndex(venmMstKind, vintID) == -1) return false;

			return true;
		}
		/// <summary>
		/// 指定IDのデータの位置を取得する（見つからない場合は-1）
		/// </summary>
		/// <param name="venmMstKind"></param>
		/// <param name="vintID"></param>
		/// <returns></returns>
		private int FindDataIndex(Enums.MstKind venmMstKind, int vintID)
		{
			// The search is linear and stops at the first matching ID. It returns -1 when nothing
			// matches or the kind has no case.
			int lintIndex = -1;

			switch (venmMstKind)
			{
				case Enums.MstKind.Purlin:
					for (int i = 0; i < purlins.Count; i++)
					{
						if (purlins[i].ID == vintID)
						{
							lintIndex = i;
							break;
						}
					}
					break;
				case Enums.MstKind.Piece:
					for (int i = 0; i < pieces.Count; i++)
					{
						if (pieces[i].ID == vintID)
						{
							lintIndex = i;
							break;
						}
					}
					break;
				case Enums.MstKind.Window:
					for (int i = 0; i < windows.Count; i++)
					{
						if (windows[i].ID == vintID)
						{
							lintIndex = i;
							break;
						}
					}
					break;
				case Enums.MstKind.Pattern:
					for (int i = 0; i < patterns.Count; i++)
					{
						if (patterns[i].ID == vintID)
						{
							lintIndex = i;
							break;
						}
					}
					break;
				case Enums.MstKind.FLGBrace:
					for (int i = 0; i < flgBraces.Count; i++)
					{
						if (flgBraces[i].ID == vintID)
						{
							lintIndex = i;
							break;
						}
					}
					break;
			}
			return lintIndex;
		}

		/// <summary>
		/// データをクリアする
		/// </summary>
		public void ClearData()
		{
			// A public wrapper that passes straight to ClearAll.
			ClearAll();
		}

		/// <summary>
		/// 共有マスターのデータIDを変換して取り込む
		/// </summary>
		/// <param name="vstrPath"></param>
		/// <param name="vblnPartsNameChk"></param>
		/// <param name="vblnComMode"></param>
		/// <param name="robjzLNMatData"></param>
		/// <param name="robjzLNBzMst"></param>
		/// <param name="robjzLNBzMstP"></param>
		/// <returns></returns>
		public bool ComItemID_Convert(string vstrPath, bool vblnPartsNameChk, bool vblnComMode, ref zLNMatData robjzLNMatData, ref SteelMaster robjzLNBzMst, ref MasterDataStore2 robjzLNBzMstP)
		{
			// The source store is opened in com mode. If it fails to open, the method returns
			// false before the destination objects are touched.
			MasterDataStore2 lobjSrcMstP = new MasterDataStore2();
			lobjSrcMstP.prpComMode = true;
			if (!lobjSrcMstP.Open(vstrPath, robjzLNMatData, true)) return false;

			SteelMaster lobjSrcMst = new SteelMaster(false, false, true);

			// When this Open fails, neither FileRead runs and no parts are copied. The record
			// transfer below still runs on whatever lobjSrcMstP holds.
			if (lobjSrcMst.Open(vstrPath, ref robjzLNMatData))
			{
				lobjSrcMstP.prpComMode = true;
				lobjSrcMstP.FileRead(vstrPath);
				// Com mode stays on for the read and is then switched off unless the caller asked
				// for com mode.
				if (!vblnComMode)
				{
					lobjSrcMstP.prpComMode = false;
				}
				lobjSrcMst.FileRead(vstrPath);

				List<SteelMaster.Models.Parts> lcolDestParts;
				List<SteelMaster.Models.Parts> lcolSrcParts;
				robjzLNBzMst.GetData_All_Parts(out lcolDestParts);
				lobjSrcMst.GetData_All_Parts(out lcolSrcParts);

				// Outside com mode, every part referenced by a source record is added to the
				// destination SteelMaster, and the record's field is changed in place to the new
				// part ID. lcolPartsID is shared by purlins and pieces, so a part used twice is
				// added once. For example, if two purlins have FillerID 15, the first adds the
				// part and records 15→230, and the second just gets 230.
				if (!vblnComMode)
				{
					Dictionary<int, int> lcolPartsID = new Dictionary<int, int>();

					List<Records.Purlin> lcolPurlin;
					lobjSrcMstP.GetData_All_Purlin(out lcolPurlin);
					for (int i = 0; i < lcolPurlin.Count; i++)
					{
						Records.Purlin lobjPurlin = lcolPurlin[i];
						bool lblnChanged = false;
						// CopyPartsToMaster returns true whenever a positive ID is resolved,
						// whether it is newly copied or reused from the map. So lblnChanged marks
						// records that reference any part at all.
						if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPurlin.BzMatInfo.FillerID, ref lcolPartsID)) lblnChanged = true;
						if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPurlin.IDpt_Joint, ref lcolPartsID)) lblnChanged = true;
						if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPurlin.IDpt_Reinforce, ref lcolPartsID)) lblnChanged = true;
						if (lblnChanged)
						{
							// Only records with a resolved part are passed to Edit_Main, before
							// the lists are read again below.
							lobjSrcMstP.Edit_Main(ref lobjPurlin);
						}
					}

					List<Records.Piece> lcolPiece;
					lobjSrcMstP.GetData_All_Piece(out lcolPiece);
					for (int i = 0; i < lcolPiece.Count; i++)
					{
						Records.Piece lobjPiece = lcolPiece[i];
						bool lblnChanged = false;
						if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPiece.IDpt_Rib, ref lcolPartsID)) lblnChanged = true;
						// Only the first two connection entries are checked, and each is guarded
						// by the count, so a piece with fewer entries skips the missing ones.
						if (0 < lobjPiece.PieceConInfo.Count)
						{
							if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPiece.PieceConInfo[0].IDpt_PipeFiller, ref lcolPartsID)) lblnChanged = true;
							if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPiece.PieceConInfo[0].IDpt_PipeFiller_R, ref lcolPartsID)) lblnChanged = true;
							if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPiece.PieceConInfo[0].IDpt_Filler, ref lcolPartsID)) lblnChanged = true;
							if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPiece.PieceConInfo[0].IDpt_Filler_R, ref lcolPartsID)) lblnChanged = true;
						}
						if (1 < lobjPiece.PieceConInfo.Count)
						{
							if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPiece.PieceConInfo[1].IDpt_PipeFiller, ref lcolPartsID)) lblnChanged = true;
							if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPiece.PieceConInfo[1].IDpt_PipeFiller_R, ref lcolPartsID)) lblnChanged = true;
							if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPiece.PieceConInfo[1].IDpt_Filler, ref lcolPartsID)) lblnChanged = true;
							if (CopyPartsToMaster(lobjSrcMst, ref robjzLNBzMst, ref lobjPiece.PieceConInfo[1].IDpt_Filler_R, ref lcolPartsID)) lblnChanged = true;
						}
						if (lblnChanged)
						{
							lobjSrcMstP.Edit_Piece(ref lobjPiece);
						}
					}
				}
			}

			// The lists are read again after the part edits. Pattern records are not read or
			// carried over by this method.
			List<Records.Purlin> lcolSrcPurlin;
			lobjSrcMstP.GetData_All_Purlin(out lcolSrcPurlin);
			List<Records.Piece> lcolSrcPiece;
			lobjSrcMstP.GetData_All_Piece(out lcolSrcPiece);
			List<Records.Window> lcolSrcWindow;
			lobjSrcMstP.GetData_All_Window(out lcolSrcWindow);
			List<Records.FLGBrace> lcolSrcFLGBrace;
			lobjSrcMstP.GetData_All_FLGBrace(out lcolSrcFLGBrace);

			// The destination store is emptied before the re-add, so its earlier records do not
			// remain alongside the imported ones.
			robjzLNBzMstP.ClearData();

			// ピース
			Dictionary<int, int> lcolPieceID = new Dictionary<int, int>();
			// Pieces go first because purlins and flange braces map their piece references through
			// lcolPieceID. Purlins come before windows for the same reason.
			for (int i = 0; i < lcolSrcPiece.Count; i++)
			{
				Records.Piece lobjPiece = lcolSrcPiece[i];
				int lintOldID = lobjPiece.ID;
				// The ID is set to 0 before Add_Piece, which assigns the next ID from the piece
				// counter.
				lobjPiece.ID = 0;
				// A parent is remapped only if it was already added earlier in the list. Otherwise
				// ParentID becomes 0, and Add_Piece then makes the record its own parent. For
				// example, for source IDs 4 (parent 4) then 9 (parent 4): the first gets new ID 1
				// with parent 1 and records 4→1, and the second gets ID 2 with parent 1.
				if (lcolPieceID.ContainsKey(lobjPiece.ParentID))
				{
					lobjPiece.ParentID = lcolPieceID[lobjPiece.ParentID];
				}
				else
				{
					lobjPiece.ParentID = 0;
				}
				robjzLNBzMstP.Add_Piece(ref lobjPiece);
				// Dictionary.Add throws ArgumentException if two source records share an ID.
				lcolPieceID.Add(lintOldID, lobjPiece.ID);
			}

			// 胴縁
			Dictionary<int, int> lcolPurlinID = new Dictionary<int, int>();
			for (int i = 0; i < lcolSrcPurlin.Count; i++)
			{
				Records.Purlin lobjPurlin = lcolSrcPurlin[i];
				int lintOldID = lobjPurlin.ID;
				lobjPurlin.ID = 0;
				if (lcolPurlinID.ContainsKey(lobjPurlin.ParentID))
				{
					lobjPurlin.ParentID = lcolPurlinID[lobjPurlin.ParentID];
				}
				else
				{
					lobjPurlin.ParentID = 0;
				}
				// Piece references that are missing from the map keep their old values, unlike
				// ParentID, which drops to 0.
				if (lcolPieceID.ContainsKey(lobjPurlin.IDpi_Support))
				{
					lobjPurlin.IDpi_Support = lcolPieceID[lobjPurlin.IDpi_Support];
				}
				if (lcolPieceID.ContainsKey(lobjPurlin.IDpi_Connect))
				{
					lobjPurlin.IDpi_Connect = lcolPieceID[lobjPurlin.IDpi_Connect];
				}
				if (lcolPieceID.ContainsKey(lobjPurlin.IDpi_Edge))
				{
					lobjPurlin.IDpi_Edge = lcolPieceID[lobjPurlin.IDpi_Edge];
				}
				robjzLNBzMstP.Add_Main(ref lobjPurlin);
				lcolPurlinID.Add(lintOldID, lobjPurlin.ID);
			}

			// 開口
			Dictionary<int, int> lcolWindowID = new Dictionary<int, int>();
			for (int i = 0; i < lcolSrcWindow.Count; i++)
			{
				Records.Window lobjWindow = lcolSrcWindow[i];
				int lintOldID = lobjWindow.ID;
				lobjWindow.ID = 0;
				if (lcolWindowID.ContainsKey(lobjWindow.ParentID))
				{
					lobjWindow.ParentID = lcolWindowID[lobjWindow.ParentID];
				}
				else
				{
					lobjWindow.ParentID = 0;
				}
				// A window's four edge references point at purlins, so they are mapped through the
				// purlin IDs assigned just above.
				if (lcolPurlinID.ContainsKey(lobjWindow.IDdb_Up))
				{
					lobjWindow.IDdb_Up = lcolPurlinID[lobjWindow.IDdb_Up];
				}
				if (lcolPurlinID.ContainsKey(lobjWindow.IDdb_Dn))
				{
					lobjWindow.IDdb_Dn = lcolPurlinID[lobjWindow.IDdb_Dn];
				}
				if (lcolPurlinID.ContainsKey(lobjWindow.IDdb_Lf))
				{
					lobjWindow.IDdb_Lf = lcolPurlinID[lobjWindow.IDdb_Lf];
				}
				if (lcolPurlinID.ContainsKey(lobjWindow.IDdb_Rg))
				{
					lobjWindow.IDdb_Rg = lcolPurlinID[lobjWindow.IDdb_Rg];
				}
				robjzLNBzMstP.Add_Window(ref lobjWindow);
				lcolWindowID.Add(lintOldID, lobjWindow.ID);
			}

			// フランジブレース
			Dictionary<int, int> lcolFLGBraceID = new Dictionary<int, int>();
			for (int i = 0; i < lcolSrcFLGBrace.Count; i++)
			{
				Records.FLGBrace lobjFLGBrace = lcolSrcFLGBrace[i];
				int lintOldID = lobjFLGBrace.ID;
				lobjFLGBrace.ID = 0;
				if (lcolFLGBraceID.ContainsKey(lobjFLGBrace.ParentID))
				{
					lobjFLGBrace.ParentID = lcolFLGBraceID[lobjFLGBrace.ParentID];
				}
				else
				{
					lobjFLGBrace.ParentID = 0;
				}
				// Only the wall piece reference is remapped, and it also keeps its old value when
				// not found.
				if (lcolPieceID.ContainsKey(lobjFLGBrace.Wall_PieceID))
				{
					lobjFLGBrace.Wall_PieceID = lcolPieceID[lobjFLGBrace.Wall_PieceID];
				}
				robjzLNBzMstP.Add_FLGBrace(ref lobjFLGBrace);
				lcolFLGBraceID.Add(lintOldID, lobjFLGBrace.ID);
			}

			// Outside com mode, the parts master and four record files are written to the Input
			// folder. In com mode, the results stay in memory only.
			if (!vblnComMode)
			{
				robjzLNBzMst.FileWrite(SteelFrame.ProjectInfo.Sysp1.Input);
				robjzLNBzMstP.FileWrite_Main(SteelFrame.ProjectInfo.Sysp1.Input, false);
				robjzLNBzMstP.FileWrite_Piece(SteelFrame.ProjectInfo.Sysp1.Input, false);
				robjzLNBzMstP.FileWrite_Window(SteelFrame.ProjectInfo.Sysp1.Input, false);
				robjzLNBzMstP.FileWrite_FLGBrace(SteelFrame.ProjectInfo.Sysp1.Input, false);
			}

			// These closes are not reached when the early return above fires, which happens before
			// lobjSrcMst is created.
			lobjSrcMst.Close();
			lobjSrcMstP.Close();

			return true;
		}
		/// <summary>
		/// 部品を取込先マスターへ追加し、IDを変換する
		/// </summary>
		/// <param name="vobjSrcMst"></param>
		/// <param name="robjDestMst"></param>
		/// <param name="rintPartsID"></param>
		/// <param name="rcolChangeID"></param>
		/// <returns></returns>
		private bool CopyPartsToMaster(SteelMaster vobjSrcMst, ref SteelMaster robjDestMst, ref int rintPartsID, ref Dictionary<int, int> rcolChangeID)
		{
			// Zero or negative IDs mean no part is referenced, so the method returns false and
			// leaves the field alone.
			if (0 < rintPartsID)
			{
				if (!rcolChangeID.ContainsKey(rintPartsID))
				{
					SteelMaster.Models.Parts lobjParts;
					// If the part is missing in the source, the method returns false and both the
					// field and the map stay unchanged.
					if (!vobjSrcMst.GetData(rintPartsID, out lobjParts)) return false;

					// ParentID is cleared so the copied part is not tied to a parent ID from the
					// source master.
					lobjParts.ParentID = 0;
					robjDestMst.Add_Parts(ref lobjParts);
					// The map is keyed by the source ID, so any later reference to the same part
					// reuses this new ID without adding it again.
					rcolChangeID.Add(rintPartsID, lobjParts.ID);
					rintPartsID = lobjParts.ID;
				}
				else
				{
					rintPartsID = rcolChangeID[rintPartsID];
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// 胴縁のボルト情報を補完する
		/// </summary>
		/// <param name="robjPurlin"></param>
		public void Update_Purlin_BltInfo(ref Records.Purlin robjPurlin)
		{
			// Makes sure the bolt list has at least one Support, one Connect and one Corner entry.
			// Missing ones are added at the end in that order, each built from a template holding
			// only its Info value. Existing entries, including duplicates, are left as they are.
			Records.BoltInfo lobjSupport = new Records.BoltInfo() { Info = Enums.BltInfo.Support };
			Records.BoltInfo lobjConnect = new Records.BoltInfo() { Info = Enums.BltInfo.Connect };
			Records.BoltInfo lobjCorner = new Records.BoltInfo() { Info = Enums.BltInfo.Corner };

			bool lblnSupport = false;
			bool lblnConnect = false;
			bool lblnCorner = false;

			for (int i = 0; i < robjPurlin.colBoltInfo.Count; i++)
			{
				Records.BoltInfo lobjInfo = robjPurlin.colBoltInfo[i];
				if (lobjInfo.Info == Enums.BltInfo.Support) lblnSupport = true;
				if (lobjInfo.Info == Enums.BltInfo.Connect) lblnConnect = true;
				if (lobjInfo.Info == Enums.BltInfo.Corner) lblnCorner = true;
			}

			if (!lblnSupport) robjPurlin.colBoltInfo.Add(new Records.BoltInfo(lobjSupport));
			if (!lblnConnect) robjPurlin.colBoltInfo.Add(new Records.BoltInfo(lobjConnect));
			if (!lblnCorner) robjPurlin.colBoltInfo.Add(new Records.BoltInfo(lobjCorner));
		}
		/// <summary>
		/// ピースの接続情報を補完する
		/// </summary>
		/// <param name="robjPiece"></param>
		public void Update_Piece_PieceConInfo(ref Records.Piece robjPiece)
		{
			// Makes sure there are at least two connection entries. The second entry, when it is
			// newly added, gets PipeFiller_FitPos set to Core. An existing second entry, or any
			// entries beyond two, are left untouched.
			if (robjPiece.PieceConInfo.Count == 0)
			{
				robjPiece.PieceConInfo.Add(new Records.PieceConInfo());
				robjPiece.PieceConInfo.Add(new Records.PieceConInfo());
				robjPiece.PieceConInfo[1].PipeFiller_FitPos = Enums.Piece.PipeFiller_FitPos.Core;
				return;
			}
			if (robjPiece.PieceConInfo.Count == 1)
			{
				robjPiece.PieceConInfo.Add(new Records.PieceConInfo());
				robjPiece.PieceConInfo[1].PipeFiller_FitPos = Enums.Piece.PipeFiller_FitPos.Core;
			}
		}
		/// <summary>
		/// ピースを直接使用するか判定する
		/// </summary>
		/// <param name="vobjPiece"></param>
		/// <returns></returns>
		public static bool Check_PieceUseDirect(Records.Piece vobjPiece)
		{
			// True only for the section kinds whose material shape is neither None nor Pipe. Every
			// other kind returns false.
			if (vobjPiece.Kind == Enums.Piece.Kind.SupportSec || vobjPiece.Kind == Enums.Piece.Kind.ConnectSec)
			{
				if (vobjPiece.BzMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.None && vobjPiece.BzMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.Pipe)
				{
					return true;
				}
			}
			return false;
		}

		#region データの追加
		public bool Add_Main(ref Records.Purlin robjData)
		{
			// Passing -1 appends the record at the end of the display order.
			return Add_Main(ref robjData, -1);
		}
		public bool Add_Piece(ref Records.Piece robjData)
		{
			return Add_Piece(ref robjData, -1);
		}
		public bool Add_Window(ref Records.Window robjData)
		{
			return Add_Window(ref robjData, -1);
		}
		public bool Add_Pattern(ref Records.Pattern robjData)
		{
			return Add_Pattern(ref robjData, -1);
		}
		public bool Add_FLGBrace(ref Records.FLGBrace robjData)
		{
			return Add_FLGBrace(ref robjData, -1);
		}
		/// <summary>
		/// The order is worked out first, so a failure leaves the counter and the list unchanged.
		/// The ID is incremented before it is assigned, so the first purlin after a reset gets ID
		/// 1. The record is appended to the end of the list whatever its OrderNo, so list position
		/// and order match again only after SortPurlins.
		/// </summary>
		public bool Add_Main(ref Records.Purlin robjData, int vintAfterID)
		{
			int lintOrderNo = 0;

			if (!GetInsertOrderNo(Enums.MstKind.Purlin, ref vintAfterID, ref lintOrderNo)) return false;

			RegisterMaterial(ref robjData);
			robjData.OrderNo = lintOrderNo;
			robjData.ID = ++MaxMainId;
			// A ParentID of 0 makes the record its own parent. ComItemID_Convert relies on this
			// for records whose parent it could not map.
			if (robjData.ParentID == 0) robjData.ParentID = robjData.ID;

			purlins.Add(robjData);
			return true;
		}
		/// <summary>
		/// Same steps as Add_Main, using MaxPieceId and pieces.
		/// </summary>
		public bool Add_Piece(ref Records.Piece robjData, int vintAfterID)
		{
			int lintOrderNo = 0;

			if (!GetInsertOrderNo(Enums.MstKind.Piece, ref vintAfterID, ref lintOrderNo)) return false;

			RegisterMaterial(ref robjData);
			robjData.OrderNo = lintOrderNo;
			robjData.ID = ++MaxPieceId;
			if (robjData.ParentID == 0) robjData.ParentID = robjData.ID;

			pieces.Add(robjData);
			return true;
		}
		public bool Add_Window(ref Records.Window robjData, int vintAfterID)
		{
			int lintOrderNo = 0;

			if (!GetInsertOrderNo(Enums.MstKind.Window, ref vintAfterID, ref lintOrderNo)) return false;

			robjData.OrderNo = lintOrderNo;
			// Windows take their IDs from boltCount and register no material.
			robjData.ID = ++boltCount;
			if (robjData.ParentID == 0) robjData.ParentID = robjData.ID;

			windows.Add(robjData);
			return true;
		}
		public bool Add_Pattern(ref Records.Pattern robjData, int vintAfterID)
		{
			int lintOrderNo = 0;

			if (!GetInsertOrderNo(Enums.MstKind.Pattern, ref vintAfterID, ref lintOrderNo)) return false;

			robjData.OrderNo = lintOrderNo;
			// Patterns take their IDs from patternIdCounter and register no material.
			robjData.ID = ++patternIdCounter;
			if (robjData.ParentID == 0) robjData.ParentID = robjData.ID;

			patterns.Add(robjData);
			return true;
		}
		public bool Add_FLGBrace(ref Records.FLGBrace robjData, int vintAfterID)
		{
			int lintOrderNo = 0;

			if (!GetInsertOrderNo(Enums.MstKind.FLGBrace, ref vintAfterID, ref lintOrderNo)) return false;

			RegisterMaterial(ref robjData);
			robjData.OrderNo = lintOrderNo;
			// Flange braces take their IDs from boltElementCount.
			robjData.ID = ++boltElementCount;
			if (robjData.ParentID == 0) robjData.ParentID = robjData.ID;

			flgBraces.Add(robjData);
			return true;
		}
		#endregion

		#region 鋼材情報の登録
		private void RegisterMaterial(ref Records.Purlin robjData)
		{
			// The value returned by materialData.Add is stored as the record's material ID.
			robjData.BzMatID = materialData.Add(robjData.BzMatInfo.Material);
		}
		private void RegisterMaterial(ref Records.Piece robjData)
		{
			robjData.BzMatID = materialData.Add(robjData.BzMaterial);
		}
		private void RegisterMaterial(ref Records.FLGBrace robjData)
		{
			robjData.BzMatID = materialData.Add(robjData.BzMaterial);
			// A flange brace registers three materials, and each returned ID goes into its own
			// field.
			robjData.Pur_RibBzMatID = materialData.Add(robjData.Pur_RibMaterial);
			robjData.BzMatID_Preview = materialData.Add(robjData.BzMaterial_Preview);
		}
		#endregion

		/// <summary>
		/// 追加位置の並び順を求め、後続データの並び順をずらす
		/// </summary>
		/// <param name="venmMstKind"></param>
		/// <param name="rintAfterID">この後に追加するデータID（-1:末尾、0:先頭）</param>
		/// <param name="rintOrderNo">追加するデータの並び順</param>
		/// <returns></returns>
		private bool GetInsertOrderNo(Enums.MstKind venmMstKind, ref int rintAfterID, ref int rintOrderNo)
		{
			int lintCount = 0;
			int lintAfterOrder = 0;
			List<Records.DataBase> lcolData;

			// FindRecordIndex supplies the list for the kind. If it fails, the insert is refused
			// before any order is shifted.
			if (!FindRecordIndex(venmMstKind, out lcolData)) return false;

			lintCount = lcolData.Count;
			// An empty list forces an append, so any anchor on an empty list gives OrderNo 1. This
			// only changes the Add method's own copy of the argument.
			if (lintCount == 0) rintAfterID = -1;

			if (rintAfterID >= 0)
			{
				// A head insert (after-ID 0) keeps lintIndex at -1, so every record is shifted.
				int lintIndex = -1;
				// If the anchor ID is not found, or its OrderNo is not positive, the call fails
				// before anything is shifted.
				if (rintAfterID > 0)
				{
					for (int i = 0; i < lcolData.Count; i++)
					{
						if (lcolData[i].ID == rintAfterID)
						{
							lintIndex = i;
							break;
						}
					}
					if (lintIndex == -1) return false;

					lintAfterOrder = lcolData[lintIndex].OrderNo;
					if (lintAfterOrder <= 0) return false;
				}

				// Every record stored after the anchor's list position gets OrderNo + 1, going by
				// list position, not by OrderNo value. For example, with OrderNo values 1, 2, 3 in
				// list order, inserting after the second record makes the third 4 and gives the
				// new record 3.
				switch (venmMstKind)
				{
					case Enums.MstKind.Purlin:
						for (int i = lintIndex + 1; i < purlins.Count; i++) purlins[i].OrderNo++;
						break;
					case Enums.MstKind.Piece:
						for (int i = lintIndex + 1; i < pieces.Count; i++) pieces[i].OrderNo++;
						break;
					case Enums.MstKind.Window:
						for (int i = lintIndex + 1; i < windows.Count; i++) windows[i].OrderNo++;
						break;
					case Enums.MstKind.Pattern:
						for (int i = lintIndex + 1; i < patterns.Count; i++) patterns[i].OrderNo++;
						break;
					case Enums.MstKind.FLGBrace:
						for (int i = lintIndex + 1; i < flgBraces.Count; i++) flgBraces[i].OrderNo++;
						break;
					default:
						return false;
				}
			}

			// -1 gives count + 1 (4 when there are three records), 0 gives 1, and a positive
			// anchor gives its OrderNo + 1. Any other negative value skips the shift and lands in
			// default, giving 0 + 1.
			switch (rintAfterID)
			{
				case -1:
					rintOrderNo = lintCount + 1;
					break;
				case 0:
					rintOrderNo = 1;
					break;
				default:
					rintOrderNo = lintAfterOrder + 1;
					break;
			}
			return true;
		}
		#endregion
	}
}
