/*
 * Keeps an in-memory list of stair master records, each with an ID, a display order, names and
 * nested stringer, handrail, step and landing parts, and moves that list to and from an XML .mst
 * file. Open chooses the source. When SFBzMstS_R4.mdb exists, vblnComFlg is false and no
 * SKP-Stair.mst exists yet, it loads the ADDoubuchi table, writes it out as SKP-Stair.mst and
 * rereads that file; otherwise it reads the .mst directly. Edits such as Add_Main, Edit_Main,
 * Delete and the order and name changes work on colStairMst, and those that change an existing
 * record or shift orders also drop entries from dicStairCache. That cache holds per-ID copies
 * served by GetData_Stair. Materials are saved either as registry IDs resolved through the
 * zLNMatData given to Open or, in compatibility mode, as full material fields, so prpComMode must
 * be the same when a file is written and when it is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Xml;
using Geometry;
using SteelFrame;
using zR4Language;

namespace LN {
	/// <summary>
	/// Only GetData_Stair locks on this instance; every other member reads and writes the lists and
	/// the ID counter without locking.
	/// </summary>
	public class StairMasterStore {
		/// <summary>
		/// Memory-mapped files released by Close, which does nothing unless Open completed.
		/// </summary>
		private MemoryMappedFile mmf_Main;
		private MemoryMappedFile mmf_Pos;
		/// <summary>
		/// Keyed by int; Close disposes the entries by looking up keys 0 to Count-1.
		/// </summary>
		private Dictionary<int,MemoryMappedFile> mmf_BoltInfo = new Dictionary<int,MemoryMappedFile>();
		private Dictionary<int,MemoryMappedFile> mmf_DataCount = new Dictionary<int,MemoryMappedFile>();
		/// <summary>
		/// Material sizes by ID, consulted when building a Material from an .mdb row; an ID not
		/// present yields a default Material.
		/// </summary>
		private Dictionary<int,Models.MaterialSize> dicMaterial = new Dictionary<int,Models.MaterialSize>();
		/// <summary>
		/// The stored records. List position and OrderNo are separate values: OrderNo is the
		/// display order, Refresh_DataOrder_Stair rearranges the list to follow it, and
		/// FileRead_Main numbers OrderNo 1..n in file order.
		/// </summary>
		private List<Models.Stair> colStairMst = new List<Models.Stair>();
		private List<Models.BasicInfo> BaseInfo = new List<Models.BasicInfo>();
		/// <summary>
		/// Highest ID issued or loaded. Add_Main pre-increments it for each new record.
		/// ClearStairData resets it to 0, while ClearAll leaves it as it is.
		/// </summary>
		private int UniqueID_StairMst;
		/// <summary>
		/// Error text left by Open when the .mdb is missing or cannot be opened; a later successful
		/// Open does not reset it.
		/// </summary>
		private string output_gstrMessage = "";
		/// <summary>
		/// Set by Open once data is loaded. While it is false, GetData_All_Stair returns an empty
		/// list and Close does nothing.
		/// </summary>
		private bool gblnDBOpenOK;
		/// <summary>
		/// Per-ID copies served by GetData_Stair, including not-found results. Any change to a
		/// record or to any OrderNo must remove or clear the affected entries, or GetData_Stair
		/// keeps returning the old copy.
		/// </summary>
		private Dictionary<int,StairCache> dicStairCache = new Dictionary<int,StairCache>();
		/// <summary>
		/// Material registry passed to Open. Replace_Struct and the normal-mode readers call into
		/// it, so Add_Main, Edit_Main and FileRead_Main need Open to have assigned it first; before
		/// that the call is made on a null reference.
		/// </summary>
		private zLNMatData clsMatData;
		/// <summary>
		/// Filled by zSFComBolt.List.Get.Kind, and only on the .mdb conversion path of Open.
		/// </summary>
		private List<global::SteelFrame.zSFComBolt.typ.Kind> BoltKind = new List<global::SteelFrame.zSFComBolt.typ.Kind>();
		/// <summary>
		/// Compatibility mode. When true, each part's material is written and read in full instead
		/// of as BzMatID, and FileRead_Main reads SFP-Stair.mst rather than SKP-Stair.mst.
		/// </summary>
		private bool blnCompMode;

		/// <summary>
		/// Nothing is loaded until Open runs.
		/// </summary>
		public StairMasterStore() {
		}

		// 追加
		public bool Add_Main( ref global::LN.StairMasterStore.Models.Stair robjData )
		{
			// After-ID -1 means a tail insert, so the new record gets the order Count+1.
			return Add_Main(ref robjData, -1);
		}

		// 新規データ追加
		public bool Add_Main( ref global::LN.StairMasterStore.Models.Stair robjData, int vintAfterID )
		{
			// On failure, nothing is added and no ID is used up.
			bool blnRet = false;
			int OrderNo = 0;

			// order no:表示上の並び番号, id:データの管理番号
			// after_id:DB挿入時の並び番号 (-1:最後尾に挿入, 0:先頭に挿入, それ以外:存在するidを指定 対象id要素の次に挿入)

			// 挿入する並び番号取得
			blnRet = CheckDataTooFill( global::LN.StairMasterStore.Enums.MstKind.Stair, ref vintAfterID, ref OrderNo );
			// By the time CheckDataTooFill returns true, it has already raised the existing orders
			// for a head or middle insert. It returns false for an unknown anchor or an anchor
			// order of 0 or below, and in both cases it does so before shifting anything.
			if ( !blnRet ) { return false; }

			// 構造
			Replace_Struct(ref robjData);

			// The caller's object itself is stored, not a copy. The caller therefore sees the new
			// ID and OrderNo, and later changes to that object change the stored record.
			robjData.OrderNo = OrderNo;
			// The next ID follows the highest loaded ID: after loading IDs 3 and 7 the new record
			// gets 8, and on an empty store with the counter at 0 it gets 1.
			robjData.ID = ++UniqueID_StairMst;

			// ParentID=0: 自身のIDを設定
			if ( robjData.ParentID == 0 ) { robjData.ParentID = robjData.ID; }

			// A ParentID of 0 has just been replaced by the record's own ID, so a record added
			// without a parent becomes its own parent. The .mdb append path tests for this same ID
			// == ParentID form.
			colStairMst.Add( robjData );

			return true;
		}

		// 構造の材料を材質データに登録
		private void Replace_Struct( ref Models.Stair robjStair)
		{
			// Each part's material goes to clsMatData.Add, and the returned value becomes that
			// part's BzMatID, which the normal-mode writer saves in place of the material fields.
			// Step.Joist_BzMatInfo is not registered here, because it is always written in full.
			robjStair.BridgeBoard_L.BzMatID = clsMatData.Add(robjStair.BridgeBoard_L.BzMatInfo.Material);
			robjStair.BridgeBoard_R.BzMatID = clsMatData.Add(robjStair.BridgeBoard_R.BzMatInfo.Material);
			robjStair.Handrail_L.BzMatID = clsMatData.Add(robjStair.Handrail_L.BzMatInfo.Material);
			robjStair.Handrail_R.BzMatID = clsMatData.Add(robjStair.Handrail_R.BzMatInfo.Material);
			robjStair.Landing.Start.BzMatID = clsMatData.Add(robjStair.Landing.Start.BzMatInfo.Material);
			robjStair.Landing.End.BzMatID = clsMatData.Add(robjStair.Landing.End.BzMatInfo.Material);
			robjStair.Step.BzMatID = clsMatData.Add(robjStair.Step.BzMatInfo.Material);
		}

		// 配置順設定
		private bool CheckDataTooFill( global::LN.StairMasterStore.Enums.MstKind venmMstKind, ref int vintAfterID, ref int rintOrderNo )
		{
			// order no:表示上の並び番号, id:データの管理番号
			// after_id:DB挿入時の並び番号 (-1:最後尾に挿入, 0:先頭に挿入, それ以外:存在するidを指定 対象id要素の次に挿入)

			List<Models.DataBase> list; // テーブル間共通クラス
			// intSrtA is the current record count, intSrtB is the anchor's OrderNo (it stays 0 for
			// tail and head inserts), and intSrtC is the order handed back for the new record.
			int intSrtA;
			int intSrtB = 0;
			int intSrtC;
			bool blnRet;

			// 種別毎のデータリストを検索しリストへ格納していく
			blnRet = GetDataList( venmMstKind, out list );
			// Only Stair is supported; for any other kind GetDataList fails and the insert is
			// refused. An empty list turns any after-ID into a tail insert, so the first record
			// always gets order 1.
			if ( blnRet == false ) { return false; }

			// 配置順設定
			intSrtA = list.Count;

			// 末尾データ
			if ( intSrtA == 0 ) { vintAfterID = -1; }

			/// 途中挿入
			if ( vintAfterID >= 0 )
			{
				// A head insert (after-ID 0) keeps intSrtB at 0, so every entry is shifted.
				if ( vintAfterID > 0 )
				{
					// 挿入位置の配置順を取得
					int intIdx = -1;
					// The position is searched in a copy built from colStairMst in the same order.
					for ( int I = 0; I <= ( list.Count - 1 ); I++ )
					{
						// The copies in list keep the same indexes as colStairMst, so a match here
						// identifies the stored anchor.
						if ( list[ I ].ID == vintAfterID )
						{
							intIdx = I;
							break;
						}
					}
					// An after-ID that no record has refuses the insert before any order is
					// shifted.
					if ( intIdx == -1 ) { return false; }
					intSrtB = list[ intIdx ].OrderNo;
					// An anchor whose OrderNo is 0 or below is refused as well, again before any
					// shift.
					if ( intSrtB <= 0 ) { return false; }
				}

				// 挿入位置より後ろのデータの配置順を更新
				switch ( venmMstKind )
				{
					case global::LN.StairMasterStore.Enums.MstKind.Stair:
						// Every entry ordered after the anchor gets one added to its OrderNo, so the
						// new entry can take anchor+1. Example: orders 1,2,3,4 with the anchor at
						// order 2 become 1,2,4,5, and the new entry gets 3.
						for ( int I = 0; I <= ( colStairMst.Count - 1 ); I++ ) { if ( colStairMst[ I ].OrderNo > intSrtB ) { colStairMst[ I ].OrderNo += 1; } }
						// Cached copies still carry the old OrderNo values, so after the shift the
						// whole cache is dropped.
						dicStairCache.Clear();
						break;

					// Only Stair lists can be shifted; other kinds fail here.
					default:
						return false;
				} // Select Case
			} // If (途中挿入)

			// 末尾配置を設定
			switch ( vintAfterID )
			{
				// 末尾挿入
				case -1:
					// The tail order is the record count plus one, so 4 records give order 5. This
					// matches the highest order only while orders run 1..n without gaps.
					intSrtC = intSrtA + 1;
					break;
				// 先頭挿入
				case 0:
					// Head insert: every existing order was raised by one above, so order 1 is
					// free. For example, orders 1,2,3 become 2,3,4 and the new record takes 1.
					intSrtC = 1;
					break;
				// 途中挿入
				default:
					intSrtC = intSrtB + 1;
					break;
			} // Select Case

			// 作成した配置順を格納
			rintOrderNo = intSrtC;

			return true;
		}

		// メニュー種別ごとの補足配置順用リストへ格納
		private bool GetDataList( global::LN.StairMasterStore.Enums.MstKind venmMstKind, out List<Models.DataBase> rcolList )
		{
			// The list holds new DataBase objects with only the shared fields, so callers can read
			// IDs, orders and names without touching the stored records.
			rcolList = new List<Models.DataBase>();
			Models.DataBase typOrderBase;

			switch ( venmMstKind )
			{
				// 階段
				case global::LN.StairMasterStore.Enums.MstKind.Stair:
					for ( int I = 0; I <= ( colStairMst.Count - 1 ); I++ )
					{
						typOrderBase = new Models.DataBase( (Models.DataBase)colStairMst[ I ] );
						rcolList.Add( typOrderBase );
					}
					break;

				default:
					// Unsupported kinds return false with an empty list.
					return false;
			} // Select Case

			return true;
		}

		// 配置順変更
		public bool Change_OrderNumber( StairMasterStore.Enums.MstKind venmMstKind, int vintID, int vintOrder )
		{
			// Only the target's OrderNo changes; no other record is renumbered. A reorder
			// therefore takes one call per moved record, followed by Refresh_DataOrder to bring
			// the list into the new sequence.
			switch ( venmMstKind )
			{
				case StairMasterStore.Enums.MstKind.Stair:
					// 対象ID検索
					for ( int I = 0; I <= ( colStairMst.Count - 1 ); I++ )
					{
						if ( colStairMst[ I ].ID == vintID )
						{
							// 対象配置順更新
							colStairMst[ I ].OrderNo = vintOrder;
							// Only this ID's cached copy has a stale order.
							dicStairCache.Remove( vintID );
							break;
						}
					} // I
					break;

				default:
					return false;
			} // Select Case

			// True is returned even when no record has the ID.
			return true;
		}

		// 表示名称変更
		public bool Change_ParentName( StairMasterStore.Enums.MstKind venmMstKind, int vintID, string vstrName )
		{
			string strNew;

			// The new display name is discarded.
			return Change_ParentName( venmMstKind, vintID, vstrName, out strNew );
		}

		// 表示名称変更
		public bool Change_ParentName( StairMasterStore.Enums.MstKind venmMstKind, int vintID, string vstrName, out string rstrNewDispName )
		{
			// Stays empty when no record has the ID, and true is still returned in that case.
			rstrNewDispName = "";

			switch ( venmMstKind )
			{
				case StairMasterStore.Enums.MstKind.Stair:
					for ( int I = 0; I <= ( colStairMst.Count - 1 ); I++ )
					{
						if ( colStairMst[ I ].ID == vintID )
						{
							colStairMst[ I ].Name = vstrName;
							dicStairCache.Remove( vintID );
							// The display name is Name followed directly by NickName with no
							// separator; for example, Name "Stair" and NickName "-A" give
							// "Stair-A".
							rstrNewDispName = colStairMst[ I ].Name + colStairMst[ I ].NickName;
							break;
						}
					} // I
					break;

				default:
					return false;
			} // Select Case

			return true;
		}

		// 管理名の一致判定
		public bool CheckManageNameExistance( StairMasterStore.Enums.MstKind venmMstKind, string vstrManageName )
		{
			bool blnRet = false;
			string strManageName = "";
			List<Models.DataBase> colList; // テーブル間共通クラス

			// Unsupported kinds report that the name does not exist.
			if ( !GetDataList( venmMstKind, out colList ) ) { return false; }

			for ( int I = 0; I <= ( colList.Count - 1 ); I++ )
			{
				// Compares the same Name+NickName concatenation used as the display name, using
				// string ==, which is ordinal and case-sensitive. Because of the concatenation,
				// "AB"+"C" and "A"+"BC" both match "ABC".
				strManageName = colList[ I ].Name + colList[ I ].NickName;
				if ( strManageName == vstrManageName )
				{
					blnRet = true;
					break;
				}
			}
			return blnRet;
		}

		// １レコード削除
		public bool Delete( StairMasterStore.Enums.MstKind venmKind, int vintDataID )
		{
			// The result is taken before removal and reports whether the ID existed. An unknown ID
			// deletes nothing and returns false, and so does any kind other than Stair.
			bool blnRet = ( GetIndexByID( venmKind, vintDataID ) != -1 );

			switch ( venmKind )
			{

				case StairMasterStore.Enums.MstKind.Stair:
					DeleteRecord( StairMasterStore.Enums.MstKind.Stair, vintDataID );
					dicStairCache.Remove( vintDataID );
					break;

			} // Select Case

			return blnRet;
		}

		// １レコード削除
		private void DeleteRecord( StairMasterStore.Enums.MstKind venmKind, int vintDataID )
		{
			int intIdx = -1;

			switch ( venmKind )
			{
				case StairMasterStore.Enums.MstKind.Stair:
					// table内のindex検索（データの順は変えないため、この値は変動）
					for ( int I = 0; I <= ( colStairMst.Count - 1 ); I++ )
					{
						if ( colStairMst[ I ].ID == vintDataID )
						{
							intIdx = I;
							break;
						}
					}
					// An ID that is not in the list returns without any change.
					if ( intIdx == -1 ) { return; }

					// 配置順を更新
					for ( int I = intIdx + 1; I <= ( colStairMst.Count - 1 ); I++ ) { colStairMst[ I ].OrderNo -= 1; }
					// The records after intIdx in list position were each lowered by one just
					// above. When list order matches OrderNo this keeps orders consecutive: orders
					// 1,2,3,4 with the second record removed become 1,2,3.
					colStairMst.RemoveAt( intIdx );
					break;

			} // Select Case
		}

		// 構造更新
		public bool Edit_Main( ref Models.Stair vobjData )
		{
			// The cache entry is removed first, even if the ID turns out to be unknown and false
			// is returned.
			dicStairCache.Remove( vobjData.ID );

			int intIndex = GetIndexByID( global::LN.StairMasterStore.Enums.MstKind.Stair, vobjData.ID );
			if ( intIndex == -1 ) { return false; }

			// A copy is stored rather than the caller's object. Replace_Struct writes the new
			// BzMatID values into that copy only, and ID, OrderNo and ParentID are taken from the
			// caller's data as given.
			var objStair = new Models.Stair( vobjData );

			// 構造（材質データの更新）
			Replace_Struct(ref objStair);

			colStairMst[ intIndex ] = objStair;

			return true;
		}

		//表示順再設定
		public bool Refresh_DataOrder( StairMasterStore.Enums.MstKind venmMstKind )
		{
			switch ( venmMstKind )
			{
				case StairMasterStore.Enums.MstKind.Stair:
					Refresh_DataOrder_Stair();
					break;

			} // Select Case

			// Always returns true; kinds other than Stair are ignored.
			return true;
		}

		// 管理順階段入れ替え
		private void Refresh_DataOrder_Stair()
		{
			// 表示順数値をSortクラスへ格納
			global::System.Collections.Generic.List<zDLSort<Models.Stair,int>> colSort = new global::System.Collections.Generic.List<zDLSort<Models.Stair,int>>();
			// Each sort entry is built from a copy of the record together with its OrderNo. After
			// Sort, the list slots are refilled by index from the entries' Data, so the list
			// length does not change.
			for ( int I = 0; I <= ( colStairMst.Count - 1 ); I++ ) { colSort.Add( new zDLSort<Models.Stair,int>( new Models.Stair( colStairMst[ I ] ), colStairMst[ I ].OrderNo ) ); }

			//管理順配列に入れ替える
			colSort.Sort();
			// The cache is cleared afterwards, since its copies were taken before the list was
			// refilled.
			for ( int I = 0; I <= ( colSort.Count - 1 ); I++ ) { colStairMst[ I ] = colSort[ I ].Data; }

			//階段辞書をクリア
			dicStairCache.Clear();
		}

		// マスターファイル作成
		public bool FileWrite_Main( string vstrPath, bool vblnComMst )
		{
			bool blnRet = true;
			string strTargetFilePath = "";
			string kWriteC = "";
			// vblnComMst selects the file name: SKP-Stair.mst normally, or SFP-Stair.mst for the
			// common master, whose folder is created first if it is missing.
			if ( vblnComMst == false )
			{
				kWriteC = Geometry.zDLFile.AddFolderYen( vstrPath );
				strTargetFilePath = kWriteC + "SKP-Stair.mst";
			}
			else
			{
				// 共通マスター用に作成フォルダ追加
				kWriteC = Geometry.zDLFile.AddFolderYen( vstrPath );
				strTargetFilePath = kWriteC + "SFP-Stair.mst";
				Directory.CreateDirectory( vstrPath );
			}
			// The XML is built in a fixed file in the temp folder and copied over the target only
			// after it has been written completely, so a failure before the copy leaves the target
			// as it was.
			System.String strPath = Geometry.zDLFile.AddFolderYen( ProjectInfo.Sysp1.Temp ) + "SKP-FS_MainTemp.Xml";

			try
			{

				// ファイル書込クラス
				XmlWriter xmlWrt = XmlWriter.Create( strPath );
				xmlWrt.WriteStartDocument();
				xmlWrt.WriteStartElement( "Root" );

				// ヘッダ情報
				xmlWrt.WriteStartElement( "Version" );
				// Version header taken from Constants.Version.Main; FileRead_Main reads it and
				// discards it.
				xmlWrt.WriteValue( StairMasterStore.Constants.Version.Main );
				xmlWrt.WriteEndElement();

				// Records are written in list order and OrderNo is not written. FileRead_Main
				// renumbers OrderNo 1..n from this sequence, so the saved sequence, not OrderNo,
				// decides display order after a reload.
				for ( int idx = 0; idx <= ( colStairMst.Count - 1 ); idx++ )
				{
					// One FSMst element per record. The reader matches children by name, so the
					// order of children inside FSMst does not matter when reading back.
					xmlWrt.WriteStartElement( "FSMst" );

					Models.Stair objMst = colStairMst[ idx ];

					xmlWrt.WriteStartElement( "ID" );
					xmlWrt.WriteValue( objMst.ID );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "ParentID" );
					xmlWrt.WriteValue( objMst.ParentID );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "MakeFlg" );
					xmlWrt.WriteValue( objMst.MakeFlg );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "LockFlg" );
					xmlWrt.WriteValue( objMst.LockFlg );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "Name" );
					xmlWrt.WriteValue( objMst.Name );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "NickName" );
					xmlWrt.WriteValue( objMst.NickName );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "DMemo" );
					xmlWrt.WriteValue( objMst.DMemo );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "Type" );
					// Enums are written as their int value and cast back when read.
					xmlWrt.WriteValue( (int)objMst.Type );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "Width" );
					xmlWrt.WriteValue( objMst.Width );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "StartLength" );
					xmlWrt.WriteValue( objMst.StartLength );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "EndLength" );
					xmlWrt.WriteValue( objMst.EndLength );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "StepFaceLength" );
					xmlWrt.WriteValue( objMst.StepFaceLength );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "StepCount" );
					xmlWrt.WriteValue( objMst.StepCount );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "RiserHeight" );
					xmlWrt.WriteValue( objMst.RiserHeight );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "StairSpan" );
					xmlWrt.WriteValue( objMst.StairSpan );
					xmlWrt.WriteEndElement();

					// 桁
					xmlWrt.WriteStartElement( "BridgeBoard_L" );
					// Each part is written by the Write overload for its type, inside a wrapper
					// element named after the field.
					Write( ref xmlWrt, ref objMst.BridgeBoard_L );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "BridgeBoard_R" );
					Write( ref xmlWrt, ref objMst.BridgeBoard_R );
					xmlWrt.WriteEndElement();

					// 手摺
					xmlWrt.WriteStartElement( "Handrail_L" );
					Write( ref xmlWrt, ref objMst.Handrail_L );
					xmlWrt.WriteEndElement();

					xmlWrt.WriteStartElement( "Handrail_R" );
					Write( ref xmlWrt, ref objMst.Handrail_R );
					xmlWrt.WriteEndElement();

					// 段板
					xmlWrt.WriteStartElement( "Step" );
					Write( ref xmlWrt, ref objMst.Step );
					xmlWrt.WriteEndElement();


					// 踊場
					xmlWrt.WriteStartElement( "Landing" );
					Write( ref xmlWrt, ref objMst.Landing );
					xmlWrt.WriteEndElement(); // Landing
					xmlWrt.WriteEndElement(); // FSMst
				}
				xmlWrt.WriteEndElement(); // Root
				xmlWrt.WriteEndDocument();
				xmlWrt.Close();

				// Overwrites any existing target file.
				File.Copy( strPath, strTargetFilePath, true );


			} catch
			{
				// Any exception, whether from writing or from copying, makes the method return
				// false; the temp file is left in place.
				blnRet = false; return blnRet;
			}

			return blnRet;
		}

		// 材質・構造mst書込
		private void Write( ref XmlWriter xmlWrt, ref BarModel.BarTypes.MaterialInfo robjItem )
		{
			// Writes the 15 material fields as direct children of the current element.
			// ReadMaterialElement reads the same names when they sit inline, and ReadMaterialInfo
			// reads them inside a wrapper.
			xmlWrt.WriteStartElement( "Kind" );
			xmlWrt.WriteValue( robjItem.Material.Kind );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "Shape" );
			xmlWrt.WriteValue( (int)robjItem.Material.Shape );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "WH" );
			xmlWrt.WriteValue( robjItem.Material.WH );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "FH" );
			xmlWrt.WriteValue( robjItem.Material.FH );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "WT" );
			xmlWrt.WriteValue( robjItem.Material.WT );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "FT" );
			xmlWrt.WriteValue( robjItem.Material.FT );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "Size" );
			xmlWrt.WriteValue( robjItem.Material.Size );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "StdF" );
			xmlWrt.WriteValue( robjItem.Material.StdF );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "StdW" );
			xmlWrt.WriteValue( robjItem.Material.StdW );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "R1" );
			xmlWrt.WriteValue( robjItem.Material.R1 );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "R2" );
			xmlWrt.WriteValue( robjItem.Material.R2 );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "R3" );
			xmlWrt.WriteValue( robjItem.Material.R3 );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "UnitMass" );
			xmlWrt.WriteValue( robjItem.Material.UnitMass );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "UnitArea" );
			xmlWrt.WriteValue( robjItem.Material.UnitArea );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "Seam" );
			xmlWrt.WriteValue( robjItem.Material.Seam );
			xmlWrt.WriteEndElement();
		}

		// 階段.桁
		private void Write( ref XmlWriter xmlWrt, ref Models.BridgeBoard robjItem )
		{
			// In normal mode only the material's registry ID is saved; in compatibility mode the
			// full material fields are written inline in its place. The MaterialInfo extras
			// Center, BzSpan, FillerID and Pair follow in both modes under Mat-prefixed names.
			if ( blnCompMode == false )
			{
				xmlWrt.WriteStartElement( "BzMatID" );
				xmlWrt.WriteValue( robjItem.BzMatID );
				xmlWrt.WriteEndElement();

			}
			else
			{
				Write( ref xmlWrt, ref robjItem.BzMatInfo );

			}
			xmlWrt.WriteStartElement( "MatCenter" );
			xmlWrt.WriteValue( robjItem.BzMatInfo.Center );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatBzSpan" );
			xmlWrt.WriteValue( robjItem.BzMatInfo.BzSpan );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatFillerID" );
			xmlWrt.WriteValue( robjItem.BzMatInfo.FillerID );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatPair" );
			xmlWrt.WriteValue( (int)robjItem.BzMatInfo.Pair );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "PairKind" );
			xmlWrt.WriteValue( (int)robjItem.PairKind );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "StepWidth" );
			xmlWrt.WriteValue( robjItem.StepWidth );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "LandingWidth" );
			xmlWrt.WriteValue( robjItem.LandingWidth );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "TopStepSpan" );
			xmlWrt.WriteValue( robjItem.TopStepSpan );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "TopLandingSpan" );
			xmlWrt.WriteValue( robjItem.TopLandingSpan );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "Extend" );
			xmlWrt.WriteValue( robjItem.Extend );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "BaseValue" );
			xmlWrt.WriteValue( robjItem.BaseValue );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "ExtendValue" );
			xmlWrt.WriteValue( robjItem.ExtendValue );
			xmlWrt.WriteEndElement();
		}

		// 階段.手摺
		private void Write( ref XmlWriter xmlWrt, ref Models.Handrail robjItem )
		{
			// Same material layout as the stringer, with no further fields after it.
			if ( blnCompMode == false )
			{
				xmlWrt.WriteStartElement( "BzMatID" );
				xmlWrt.WriteValue( robjItem.BzMatID );
				xmlWrt.WriteEndElement();

			}
			else
			{
				Write( ref xmlWrt, ref robjItem.BzMatInfo );

			}
			xmlWrt.WriteStartElement( "MatCenter" );
			xmlWrt.WriteValue( robjItem.BzMatInfo.Center );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatBzSpan" );
			xmlWrt.WriteValue( robjItem.BzMatInfo.BzSpan );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatFillerID" );
			xmlWrt.WriteValue( robjItem.BzMatInfo.FillerID );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatPair" );
			xmlWrt.WriteValue( (int)robjItem.BzMatInfo.Pair );
			xmlWrt.WriteEndElement();
		}

		// 階段.段板
		private void Write( ref XmlWriter xmlWrt, ref Models.Step robjItem )
		{
			// The main material follows the same mode rule as the other parts; the riser, bending,
			// mortar and rebar values follow.
			if ( blnCompMode == false )
			{
				xmlWrt.WriteStartElement( "BzMatID" );
				xmlWrt.WriteValue( robjItem.BzMatID );
				xmlWrt.WriteEndElement();

			}
			else
			{
				Write( ref xmlWrt, ref robjItem.BzMatInfo );

			}
			xmlWrt.WriteStartElement( "MatCenter" );
			xmlWrt.WriteValue( robjItem.BzMatInfo.Center );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatBzSpan" );
			xmlWrt.WriteValue( robjItem.BzMatInfo.BzSpan );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatFillerID" );
			xmlWrt.WriteValue( robjItem.BzMatInfo.FillerID );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatPair" );
			xmlWrt.WriteValue( (int)robjItem.BzMatInfo.Pair );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "Type" );
			xmlWrt.WriteValue( (int)robjItem.Type );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "RiserTilt1" );
			xmlWrt.WriteValue( robjItem.RiserTilt1 );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "RiserTilt2" );
			xmlWrt.WriteValue( robjItem.RiserTilt2 );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "RiserWidth" );
			xmlWrt.WriteValue( robjItem.RiserWidth );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "OverEdge" );
			xmlWrt.WriteValue( robjItem.OverEdge );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "BendingDown" );
			xmlWrt.WriteValue( robjItem.BendingDown );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "BendingUp" );
			xmlWrt.WriteValue( robjItem.BendingUp );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MortarThick" );
			xmlWrt.WriteValue( robjItem.MortarThick );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "RebarDiameter" );
			xmlWrt.WriteValue( robjItem.RebarDiameter );
			xmlWrt.WriteEndElement();

			// The joist material is saved both as its ID and, wrapped in Joist_BzMatInfo, in full,
			// in either mode; the reader takes both.
			xmlWrt.WriteStartElement( "Joist_BzMatID" );
			xmlWrt.WriteValue( robjItem.Joist_BzMatID );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "Joist_BzMatInfo" );
			Write( ref xmlWrt, ref robjItem.Joist_BzMatInfo );
			xmlWrt.WriteEndElement();
		}

		// 階段.踊場
		private void Write( ref XmlWriter xmlWrt, ref Models.Landing robjItem )
		{

			// Start and End get identical child sets, each in its own wrapper, and Read for
			// LandingStEd matches them by name.
			xmlWrt.WriteStartElement( "Start" );

			xmlWrt.WriteStartElement( "EdgeType" );
			xmlWrt.WriteValue( (int)robjItem.Start.EdgeType );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "BendingValue" );
			xmlWrt.WriteValue( robjItem.Start.BendingValue );
			xmlWrt.WriteEndElement();

			if ( blnCompMode == false )
			{
				xmlWrt.WriteStartElement( "BzMatID" );
				xmlWrt.WriteValue( robjItem.Start.BzMatID );
				xmlWrt.WriteEndElement();

			}
			else
			{
				Write( ref xmlWrt, ref robjItem.Start.BzMatInfo );

			}
			xmlWrt.WriteStartElement( "MatCenter" );
			xmlWrt.WriteValue( robjItem.Start.BzMatInfo.Center );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatBzSpan" );
			xmlWrt.WriteValue( robjItem.Start.BzMatInfo.BzSpan );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatFillerID" );
			xmlWrt.WriteValue( robjItem.Start.BzMatInfo.FillerID );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatPair" );
			xmlWrt.WriteValue( (int)robjItem.Start.BzMatInfo.Pair );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "BaseHeight" );
			xmlWrt.WriteValue( robjItem.Start.BaseHeight );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "BaseTopHeight" );
			xmlWrt.WriteValue( robjItem.Start.BaseTopHeight );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteEndElement(); // Start

			xmlWrt.WriteStartElement( "End" );

			xmlWrt.WriteStartElement( "EdgeType" );
			xmlWrt.WriteValue( (int)robjItem.End.EdgeType );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "BendingValue" );
			xmlWrt.WriteValue( robjItem.End.BendingValue );
			xmlWrt.WriteEndElement();

			if ( blnCompMode == false )
			{
				xmlWrt.WriteStartElement( "BzMatID" );
				xmlWrt.WriteValue( robjItem.End.BzMatID );
				xmlWrt.WriteEndElement();

			}
			else
			{
				Write( ref xmlWrt, ref robjItem.End.BzMatInfo );

			}
			xmlWrt.WriteStartElement( "MatCenter" );
			xmlWrt.WriteValue( robjItem.End.BzMatInfo.Center );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatBzSpan" );
			xmlWrt.WriteValue( robjItem.End.BzMatInfo.BzSpan );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatFillerID" );
			xmlWrt.WriteValue( robjItem.End.BzMatInfo.FillerID );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "MatPair" );
			xmlWrt.WriteValue( (int)robjItem.End.BzMatInfo.Pair );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "BaseHeight" );
			xmlWrt.WriteValue( robjItem.End.BaseHeight );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteStartElement( "BaseTopHeight" );
			xmlWrt.WriteValue( robjItem.End.BaseTopHeight );
			xmlWrt.WriteEndElement();

			xmlWrt.WriteEndElement(); // End
		}

		// 互換モード（材質情報を直接入出力する）
		public bool prpComMode
		{
			set
			{
				// The value is not applied to data already loaded; it governs the next write and
				// read. Set it before Open or FileRead and before FileWrite_Main, so that both
				// sides agree on BzMatID versus inline material.
				blnCompMode = value;
			}
			get
			{
				return blnCompMode;
			}
		}

		// 開く
		public bool Open( string vstrInputFolder, zLNMatData vobj_zLNMatData, bool vblnComFlg = false )
		{
			// The folder string is concatenated without adding a separator, so it must already end
			// with one. A folder holding only the .mdb is converted on the first Open; once
			// SKP-Stair.mst exists, later opens take the else branch.
			if ( File.Exists( vstrInputFolder + "SFBzMstS_R4.mdb" ) && vblnComFlg == false && !File.Exists( vstrInputFolder + "SKP-Stair.mst" ) )
			{

				/// MST形式に変換されていないmdbの読込
				gblnDBOpenOK = false;
				Geometry.zDLMDBRead objCon = new Geometry.zDLMDBRead();

				/// 指定したデータベースが存在しない
				if ( !File.Exists( vstrInputFolder + "SFBzMstS_R4.mdb" ) )
				{
					output_gstrMessage = zR4Language.Res.指定したデータベースは存在しません_ID18154;
					output_gstrMessage = output_gstrMessage + Convert.ToString( "\n" ) + vstrInputFolder + "SFBzMstS_R4.mdb";
					return false;
				}
				try
				{
					// A failure to open stores the exception text in output_gstrMessage and
					// returns false before anything is loaded.
					objCon.Open( vstrInputFolder + "SFBzMstS_R4.mdb" );
				} catch ( Exception ex )
				{
					output_gstrMessage = ex.ToString();
					return false;
				}

				zSFComBolt.List.Get.Kind( out this.BoltKind );

				// Without append, this replaces colStairMst with the table's rows. Parse errors in
				// the rows are not caught and propagate out of Open.
				FileRead_SFBzMstS_AddKouteiInfo( objCon, vobj_zLNMatData, false );

				objCon.Close();

				// The loaded rows are saved as SKP-Stair.mst in the same folder, and that file is
				// what FileRead loads next.
				FileWrite_Main( vstrInputFolder, false );
				clsMatData = vobj_zLNMatData;

				// FileRead clears the list and the ID counter and reloads from the file just
				// written, so the final IDs and orders come from the .mst.
				FileRead( vstrInputFolder );
				gblnDBOpenOK = true;

			}
			else
			{

				// Reads whichever .mst blnCompMode selects. A missing file leaves the store empty,
				// and Open still returns true.
				clsMatData = vobj_zLNMatData;
				FileRead( vstrInputFolder );
				gblnDBOpenOK = true;
			}

			return true;
		}

		// 追加工事情報読込
		private void FileRead_SFBzMstS_AddKouteiInfo( Geometry.zDLMDBRead objDBCon, zLNMatData vobj_zLNMatData, bool vblnAppend )
		{

			System.Data.DataTable HeadTable = null;

			string strPreSQL_Head = "";
			System.String strPreSQL;

			// 桁情報
			strPreSQL_Head = "SELECT *  FROM ADDoubuchi  ORDER BY [OrderNumber];";
			strPreSQL = strPreSQL_Head;
			// Loads ADDoubuchi, sorted by OrderNumber, into HeadTable.
			FileReadCommon_MstData( "SelAllPurlin", strPreSQL, out HeadTable, "ID", objDBCon );

			if ( vblnAppend == false )
			{
				// Without append, the list and the cache are replaced by new empty instances, but
				// UniqueID_StairMst is not reset here; the max-ID update below only raises it.
				colStairMst = new global::System.Collections.Generic.List<StairMasterStore.Models.Stair>();
				dicStairCache = new Dictionary<int,StairCache>();
			}
			// With no table the list stays as reset, empty when vblnAppend is false.
			if ( HeadTable == null ) { return; }

			DataRow[] row;
			// An empty filter selects every row, sorted again by OrderNumber.
			row = HeadTable.Select( "", "OrderNumber" );
			for ( int I = 0; I <= ( row.Length - 1 ); I++ )
			{
				Models.Stair colWk;

				// 桁情報設定
				FileRead_SFBzMstS_AddKouteiInfo_Head( row[ I ], out colWk, vobj_zLNMatData, vblnAppend );

				// Append mode gives each row a fresh ID from the counter. A self-parented row
				// keeps pointing at itself, and other rows keep the ParentID read from the table.
				// Example: with the counter at 10, a row with ID 4 and ParentID 4 becomes ID 11
				// with ParentID 11, and a next row with ID 5 and ParentID 4 becomes ID 12 with
				// ParentID 4.
				if ( vblnAppend == true )
				{
					UniqueID_StairMst++;

					//ID=ParentIDの場合
					if ( colWk.ID == colWk.ParentID )
					{
						//IDと親IDを新ユニークIDに設定
						colWk.ID = UniqueID_StairMst;
						colWk.ParentID = UniqueID_StairMst;
					}
					else
					{
						colWk.ID = UniqueID_StairMst;

					} // If colWk.ID = colWk.ParentID Then
				} // If vblnAppend = True Then

				// 親
				colStairMst.Add( colWk );

				// Without append, the counter follows the largest ID seen: rows with IDs 2, 9 and
				// 5 leave it at 9 unless it was already higher. OrderNo keeps the table's
				// OrderNumber.
				if ( !( vblnAppend == true ) && UniqueID_StairMst < colWk.ID ) { UniqueID_StairMst = colWk.ID; }
			} // For I = 0 To row.Length - 1
		}

		// クラスデータ取得メソッド
		public bool GetData( int vintID, out LN.StairMasterStore.Models.Stair robjData )
		{
			return GetData_Stair( vintID, out robjData );
		}

		// データ取得（階段）
		public bool GetData_Stair( int vintID, out Models.Stair robjData )
		{
			// This lock serialises cache reads and cache fills among callers that use this method.
			lock ( this ) {
				bool funcRet;
				robjData = new Models.Stair();

				StairCache cac;
				// On a hit, a fresh copy of the cached stair is returned, so callers cannot alter
				// the cached one. The flag stored in blnError is the search result, true when the
				// ID was found.
				if ( dicStairCache.TryGetValue( vintID, out cac ) == true )
				{
					robjData = new Models.Stair( ref cac.objStair );
					funcRet = cac.blnError;

				}
				else
				{
					// On a miss, the result is cached whether or not the ID exists, so a lookup of
					// an absent ID keeps returning false from the cache until that entry is
					// removed or the cache is cleared.
					bool blnRet = GetData_Stair_Search( vintID, out robjData );
					// StairCache makes its own copy, so the object returned and the object cached
					// are separate.
					cac = new StairCache( blnRet, ref robjData );
					dicStairCache.Add( vintID, cac );
					funcRet = blnRet;
				}
				return funcRet;
			}
		}


		// データ取得（階段）
		private bool GetData_Stair_Search( int intVintID, out Models.Stair robjData )
		{
			bool blnRet = false; //処理結果
			robjData = new Models.Stair();
			for ( int I = 0; I <= ( colStairMst.Count - 1 ); I++ )
			{
				if ( colStairMst[ I ].ID == intVintID )
				{
					// Returns a copy of the record. An absent ID yields a default Stair and false.
					robjData = new Models.Stair( colStairMst[ I ] );
					blnRet = true;
					break;
				}
			}
			return blnRet;
		}

		// 全階段データ取得
		public void GetData_All_Stair( out List<Models.Stair> rcolData )
		{
			rcolData = new global::System.Collections.Generic.List<StairMasterStore.Models.Stair>();
			// Nothing is returned before a successful Open.
			if ( gblnDBOpenOK == false ) { return; }
			Models.Stair typWk;
			for ( int idx = 0; idx <= ( colStairMst.Count - 1 ); idx++ )
			{
				// Returns copies, in list order, filtered by MakeFlg.
				typWk = new Models.Stair( colStairMst[ idx ] );

				//表示指定の場合
				if ( Shudo_Include( typWk.MakeFlg ) )
				{
					rcolData.Add( typWk );
				} // End If //表示指定 = 有効
			} // idx
		}

		// 追加工事編集時の種別表示を制限する
		private bool Shudo_Include( byte vbytShudo )
		{
			// Accepts MakeFlg 0 and 1 only. For example, an .mdb row with Flag 255 (converted to
			// 0) is listed, while one with Flag 3 (kept as 3) is not.
			switch ( vbytShudo )
			{
				case 0:
				case 1:
					return true;
				default:
					return false;
			} // Select Case
		}

		// ファイルから読み込み フォルダ指定
		public void FileRead( string vstrPath )
		{
			FileRead_Main( vstrPath );
		}

		//追加工事情報読み込み(共通)
		private void FileReadCommon_MstData( string strTableName, string strPreSQL, out DataTable dt, string strIDName,  Geometry.zDLMDBRead objMDBRead )
		{

			// Created empty, then filled by Get_DataTableByReader from the open reader.
			dt = new DataTable();
			Dictionary<int,int> dicTemp = new Dictionary<int,int>();

			OleDbCommand idCmd;
			OleDbDataReader reader;

			/// SQLコマンド
			idCmd = new OleDbCommand( strPreSQL, objMDBRead.prpConnection );

			/// SQL実行
			reader = idCmd.ExecuteReader();



			/// 型情報取得
			Geometry.zDLMDBRead.Get_DataTableByReader( strTableName, ref reader, ref dt );

			/// 連番IDの置き換え
			for ( int intCounter = 0; intCounter <= ( dt.Rows.Count - 1 ); intCounter++ )
			{
				// Each ID cell is parsed with int.Parse, so a non-integer ID, or a null one
				// (DBNull prints as an empty string), throws FormatException.
				int intID = int.Parse( dt.Rows[ intCounter ][ strIDName ].ToString() );
				int intNewID;
				if ( dicTemp.TryGetValue( intID, out intNewID ) == false )
				{
					intNewID = intID;
				}
				dt.Rows[ intCounter ][ strIDName ] = intNewID;
			}
		}

		// 材料サイズ情報取得
		private void FileRead_SFBzMstS_MaterialSize( DataRow row, out Models.MaterialSize robjData, zLNMatData vobj_zLNMatData )
		{
			// Every column is parsed strictly: a DBNull, whose text is empty, or a malformed
			// number throws FormatException. double.Parse here uses the current culture's number
			// format.
			robjData = new Models.MaterialSize();
			robjData.ID = int.Parse( row[ "ID" ].ToString() );
			robjData.matID_Kind = int.Parse( row[ "matID_Kind" ].ToString() );
			robjData.matShape = int.Parse( row[ "matShape" ].ToString() );
			robjData.matWH = double.Parse( row[ "matWH" ].ToString() );
			robjData.matFH = double.Parse( row[ "matFH" ].ToString() );
			robjData.matWT = double.Parse( row[ "matWT" ].ToString() );
			robjData.matFT = double.Parse( row[ "matFT" ].ToString() );
			robjData.matNickName = row[ "matNickName" ].ToString();
			robjData.matSize = row[ "matSize" ].ToString();
			robjData.matID_ZaiF = int.Parse( row[ "matID_ZaiF" ].ToString() );
			robjData.matID_ZaiW = int.Parse( row[ "matID_ZaiW" ].ToString() );
			robjData.matR1 = double.Parse( row[ "matR1" ].ToString() );
			robjData.matR2 = double.Parse( row[ "matR2" ].ToString() );
			robjData.matR3 = double.Parse( row[ "matR3" ].ToString() );
			robjData.matUtMost = double.Parse( row[ "matUtMost" ].ToString() );
			robjData.matUtArea = double.Parse( row[ "matUtArea" ].ToString() );
		}

		// 桁情報部より情報取得
		private void FileRead_SFBzMstS_AddKouteiInfo_Head( DataRow row, out Models.Stair robjData, zLNMatData vobj_zLNMatData, bool blnAKK )
		{

			// Only the ID, order, parent, flag and the three text fields come from the row;
			// dimensions and parts keep the Stair defaults.
			robjData = new Models.Stair();
			/// オーダーNo
			robjData.ID = int.Parse( row[ "ID" ].ToString() );
			robjData.OrderNo = int.Parse( row[ "OrderNumber" ].ToString() );
			robjData.ParentID = int.Parse( row[ "ParentID" ].ToString() );
			// Flag is parsed as a byte, so a value outside 0..255 throws OverflowException.
			robjData.MakeFlg = byte.Parse( row[ "Flag" ].ToString() );

			// 種別の整合
			// 0 ⇒ 1（使用可能）、255 ⇒ 0
			if ( robjData.MakeFlg == 0 )
			{
				// Flag 0 becomes 1 and 255 becomes 0; any other value, such as 2, is kept as it
				// is.
				robjData.MakeFlg = 1;
			}
			else if ( robjData.MakeFlg == 255 )
			{
				robjData.MakeFlg = 0;

			}
			robjData.Name = row[ "Name" ].ToString();
			robjData.NickName = row[ "NickName" ].ToString();
			robjData.DMemo = row[ "Memo" ].ToString();
		}

		// 材質及び付加追加情報取得
		private BarModel.BarTypes.MaterialInfo FileRead_SFBzMstS_AddKouteiInfo_MatData( int intID, DataRow row, bool blnAKK )
		{
			// Builds a MaterialInfo from the row's pairing and span and the size looked up by
			// intID, then derives Center from the material's shape.
			BarModel.BarTypes.MaterialInfo func = new BarModel.BarTypes.MaterialInfo();
			func.Pair = (global::SteelFrame.BarModel.BarEnums.Pair)(byte)int.Parse( row[ "Pairing" ].ToString() );
			func.BzSpan = double.Parse( row[ "BzSpan" ].ToString() );
			func.Material = FileRead_SFBzMstS_AddKouteiInfo_MatData_GetMaterialData( intID );

			// 芯位置(要素種別が専用芯材なら半分、そうでなければ芯材データの幅の中央値 ※面材や角材で芯位置が入っている希望は無い。)
			if ( func.Material.Shape == BarModel.BarEnums.Shape.FlatBar_Blasted || func.Material.Shape == BarModel.BarEnums.Shape.FlatBar_Mill )
			{
				// Flat bars use half of FH, so FH 9 gives 4.5. Joists instead take IDpt_Joint
				// divided by 1000, so 12500 gives 12.5.
				func.Center = func.Material.FH / 2d;
			}
			else if ( func.Material.Shape == BarModel.BarEnums.Shape.Joist || func.Material.Shape == BarModel.BarEnums.Shape.Joist_CN )
			{
				// Table.ADDoubuchi.IDpt_Joint
				func.Center = int.Parse( row[ "IDpt_Joint" ].ToString() ) / 1000d;
			}
			else
			{
				// All other shapes use half of WH, so WH 100 gives 50.
				func.Center = func.Material.WH / 2d;
			}
			return func;
		}

		// 管理番号からindex取得
		private int GetIndexByID( StairMasterStore.Enums.MstKind venmMstKind, int vintID )
		{
			// Returns the list position for the ID, or -1 for an absent ID or for any kind other
			// than Stair.
			int intIdx = -1;

			switch ( venmMstKind )
			{
				case StairMasterStore.Enums.MstKind.Stair:
					for ( int I = 0; I <= ( colStairMst.Count - 1 ); I++ )
					{
						if ( colStairMst[ I ].ID == vintID )
						{
							intIdx = I;
							break;
						}
					}
					break;

			} // Select Case

			return intIdx;
		}

		// ファイル読込（メイン）
		public void FileRead_Main( string vstrPath )
		{
			// Clearing first resets the ID counter and the cache, so after the read the counter
			// reflects only the file's IDs.
			ClearStairData();

			string strFilePath = "";
			// Compatibility mode reads SFP-Stair.mst through a copy in the temp folder; normal
			// mode reads SKP-Stair.mst where it is.
			if ( blnCompMode == true )
			{
				strFilePath = Geometry.zDLFile.AddFolderYen( vstrPath ) + "SFP-Stair.mst";
				if ( File.Exists( strFilePath ) ) { File.Copy( strFilePath, ProjectInfo.Sysp1.Temp + "SFP-Stair.mst", true ); }
				strFilePath = ProjectInfo.Sysp1.Temp + "SFP-Stair.mst";
			}
			else
			{
				strFilePath = Geometry.zDLFile.AddFolderYen( vstrPath ) + "SKP-Stair.mst";
			}

			// When no file exists, the store is left empty.
			if ( !File.Exists( strFilePath ) ) { return; }

			int intOrderNo = 0;
			XmlReader xmlRd = XmlReader.Create( strFilePath );
			// ReadStartElement throws XmlException if the document element is not Root.
			xmlRd.ReadStartElement( "Root" );

			// ヘッダ情報
			if ( xmlRd.IsStartElement( "Version" ) ) { xmlRd.ReadElementContentAsString(); }

			// Any node between records that is not an FSMst start is stepped over one node at a
			// time.
			while ( !xmlRd.EOF )
			{
				if ( !xmlRd.IsStartElement( "FSMst" ) )
				{
					xmlRd.Read();
					continue;
				}

				Models.Stair objMst = new Models.Stair();
				// The subtree reader confines parsing to this FSMst. The first Read lands on FSMst
				// and the second moves to its first child.
				XmlReader xmlSub = xmlRd.ReadSubtree();
				xmlSub.Read();
				xmlSub.Read();
				// Each branch consumes exactly one element and unknown elements are skipped, so
				// extra or missing fields leave default values and do not break the loop.
				while ( !xmlSub.EOF )
				{
					if ( xmlSub.IsStartElement( "ID" ) ) { objMst.ID = xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "ParentID" ) ) { objMst.ParentID = xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "MakeFlg" ) ) { objMst.MakeFlg = (byte)xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "LockFlg" ) ) { objMst.LockFlg = xmlSub.ReadElementContentAsBoolean(); }
					else if ( xmlSub.IsStartElement( "Name" ) ) { objMst.Name = xmlSub.ReadElementContentAsString(); }
					else if ( xmlSub.IsStartElement( "NickName" ) ) { objMst.NickName = xmlSub.ReadElementContentAsString(); }
					else if ( xmlSub.IsStartElement( "DMemo" ) ) { objMst.DMemo = xmlSub.ReadElementContentAsString(); }
					else if ( xmlSub.IsStartElement( "Type" ) ) { objMst.Type = (Enums.StairType)xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "Width" ) ) { objMst.Width = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "StartLength" ) ) { objMst.StartLength = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "EndLength" ) ) { objMst.EndLength = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "StepFaceLength" ) ) { objMst.StepFaceLength = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "StepCount" ) ) { objMst.StepCount = xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "RiserHeight" ) ) { objMst.RiserHeight = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "StairSpan" ) ) { objMst.StairSpan = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "BridgeBoard_L" ) ) { Read( ref xmlSub, ref objMst.BridgeBoard_L ); }
					else if ( xmlSub.IsStartElement( "BridgeBoard_R" ) ) { Read( ref xmlSub, ref objMst.BridgeBoard_R ); }
					else if ( xmlSub.IsStartElement( "Handrail_L" ) ) { Read( ref xmlSub, ref objMst.Handrail_L ); }
					else if ( xmlSub.IsStartElement( "Handrail_R" ) ) { Read( ref xmlSub, ref objMst.Handrail_R ); }
					else if ( xmlSub.IsStartElement( "Step" ) ) { Read( ref xmlSub, ref objMst.Step ); }
					else if ( xmlSub.IsStartElement( "Landing" ) ) { Read( ref xmlSub, ref objMst.Landing ); }
					else { xmlSub.Skip(); }
				}

				// When the subtree ends, the outer reader sits on the FSMst end tag, which the
				// next loop turn steps over.
				if ( objMst.ID > UniqueID_StairMst ) { UniqueID_StairMst = objMst.ID; }
				intOrderNo++;
				// OrderNo is the 1-based position in the file, so the third FSMst gets 3.
				objMst.OrderNo = intOrderNo;
				colStairMst.Add( objMst );
			}
			xmlRd.Close();
		}

		// 階段.踊場読込
		private void Read( ref XmlReader xmlRd, ref Models.Landing robjItem )
		{
			// Same subtree pattern as FileRead_Main. The final Read on the outer reader moves past
			// this wrapper's end tag, so the caller's loop continues with the next sibling.
			XmlReader xmlSub = xmlRd.ReadSubtree();
			xmlSub.Read();
			xmlSub.Read();
			while ( !xmlSub.EOF )
			{
				if ( xmlSub.IsStartElement( "Start" ) ) { Read( ref xmlSub, ref robjItem.Start ); }
				else if ( xmlSub.IsStartElement( "End" ) ) { Read( ref xmlSub, ref robjItem.End ); }
				else { xmlSub.Skip(); }
			}
			xmlRd.Read();
		}

		// 階段.踊場端部読込
		private void Read( ref XmlReader xmlRd, ref Models.LandingStEd robjItem )
		{
			XmlReader xmlSub = xmlRd.ReadSubtree();
			xmlSub.Read();
			xmlSub.Read();
			while ( !xmlSub.EOF )
			{
				// In normal mode BzMatID is read and the material is fetched from clsMatData. In
				// compatibility mode BzMatID is skipped and ReadMaterialElement fills the inline
				// fields instead. Other elements fall through to the name checks below.
				if ( xmlSub.IsStartElement( "EdgeType" ) ) { robjItem.EdgeType = (Enums.Landing.EdgeType)xmlSub.ReadElementContentAsInt(); }
				else if ( xmlSub.IsStartElement( "BendingValue" ) ) { robjItem.BendingValue = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "BzMatID" ) )
				{
					if ( blnCompMode == false )
					{
						robjItem.BzMatID = xmlSub.ReadElementContentAsInt();
						clsMatData.Get( robjItem.BzMatID, out robjItem.BzMatInfo.Material );
					}
					else
					{
						xmlSub.Skip();
					}
				}
				else if ( !ReadMaterialElement( ref xmlSub, ref robjItem.BzMatInfo ) )
				{
					if ( xmlSub.IsStartElement( "MatCenter" ) ) { robjItem.BzMatInfo.Center = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "MatBzSpan" ) ) { robjItem.BzMatInfo.BzSpan = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "MatFillerID" ) ) { robjItem.BzMatInfo.FillerID = xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "MatPair" ) ) { robjItem.BzMatInfo.Pair = (BarModel.BarEnums.Pair)xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "BaseHeight" ) ) { robjItem.BaseHeight = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "BaseTopHeight" ) ) { robjItem.BaseTopHeight = xmlSub.ReadElementContentAsDouble(); }
					else { xmlSub.Skip(); }
				}
			}
			xmlRd.Read();
		}

		// 階段.段板読込
		private void Read( ref XmlReader xmlRd, ref Models.Step robjItem )
		{
			XmlReader xmlSub = xmlRd.ReadSubtree();
			xmlSub.Read();
			xmlSub.Read();
			while ( !xmlSub.EOF )
			{
				// Joist_BzMatID is stored without a registry lookup, while Joist_BzMatInfo is read
				// in full in both modes through ReadMaterialInfo.
				if ( xmlSub.IsStartElement( "BzMatID" ) )
				{
					if ( blnCompMode == false )
					{
						robjItem.BzMatID = xmlSub.ReadElementContentAsInt();
						clsMatData.Get( robjItem.BzMatID, out robjItem.BzMatInfo.Material );
					}
					else
					{
						xmlSub.Skip();
					}
				}
				else if ( !ReadMaterialElement( ref xmlSub, ref robjItem.BzMatInfo ) )
				{
					if ( xmlSub.IsStartElement( "MatCenter" ) ) { robjItem.BzMatInfo.Center = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "MatBzSpan" ) ) { robjItem.BzMatInfo.BzSpan = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "MatFillerID" ) ) { robjItem.BzMatInfo.FillerID = xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "MatPair" ) ) { robjItem.BzMatInfo.Pair = (BarModel.BarEnums.Pair)xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "Type" ) ) { robjItem.Type = (Enums.Step.Type)xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "RiserTilt1" ) ) { robjItem.RiserTilt1 = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "RiserTilt2" ) ) { robjItem.RiserTilt2 = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "RiserWidth" ) ) { robjItem.RiserWidth = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "OverEdge" ) ) { robjItem.OverEdge = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "BendingDown" ) ) { robjItem.BendingDown = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "BendingUp" ) ) { robjItem.BendingUp = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "MortarThick" ) ) { robjItem.MortarThick = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "RebarDiameter" ) ) { robjItem.RebarDiameter = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "Joist_BzMatID" ) ) { robjItem.Joist_BzMatID = xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "Joist_BzMatInfo" ) ) { ReadMaterialInfo( ref xmlSub, ref robjItem.Joist_BzMatInfo ); }
					else { xmlSub.Skip(); }
				}
			}
			xmlRd.Read();
		}

		// 階段.手摺読込
		private void Read( ref XmlReader xmlRd, ref Models.Handrail robjItem )
		{
			XmlReader xmlSub = xmlRd.ReadSubtree();
			xmlSub.Read();
			xmlSub.Read();
			while ( !xmlSub.EOF )
			{
				// Same material rule as the other parts; a handrail has only the material and its
				// Mat-prefixed extras.
				if ( xmlSub.IsStartElement( "BzMatID" ) )
				{
					if ( blnCompMode == false )
					{
						robjItem.BzMatID = xmlSub.ReadElementContentAsInt();
						clsMatData.Get( robjItem.BzMatID, out robjItem.BzMatInfo.Material );
					}
					else
					{
						xmlSub.Skip();
					}
				}
				else if ( !ReadMaterialElement( ref xmlSub, ref robjItem.BzMatInfo ) )
				{
					if ( xmlSub.IsStartElement( "MatCenter" ) ) { robjItem.BzMatInfo.Center = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "MatBzSpan" ) ) { robjItem.BzMatInfo.BzSpan = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "MatFillerID" ) ) { robjItem.BzMatInfo.FillerID = xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "MatPair" ) ) { robjItem.BzMatInfo.Pair = (BarModel.BarEnums.Pair)xmlSub.ReadElementContentAsInt(); }
					else { xmlSub.Skip(); }
				}
			}
			xmlRd.Read();
		}

		// 階段.桁読込
		private void Read( ref XmlReader xmlRd, ref Models.BridgeBoard robjItem )
		{
			XmlReader xmlSub = xmlRd.ReadSubtree();
			xmlSub.Read();
			xmlSub.Read();
			while ( !xmlSub.EOF )
			{
				// Extend is read as xs:boolean, so "true", "false", "1" and "0" are all accepted.
				if ( xmlSub.IsStartElement( "BzMatID" ) )
				{
					if ( blnCompMode == false )
					{
						robjItem.BzMatID = xmlSub.ReadElementContentAsInt();
						clsMatData.Get( robjItem.BzMatID, out robjItem.BzMatInfo.Material );
					}
					else
					{
						xmlSub.Skip();
					}
				}
				else if ( !ReadMaterialElement( ref xmlSub, ref robjItem.BzMatInfo ) )
				{
					if ( xmlSub.IsStartElement( "MatCenter" ) ) { robjItem.BzMatInfo.Center = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "MatBzSpan" ) ) { robjItem.BzMatInfo.BzSpan = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "MatFillerID" ) ) { robjItem.BzMatInfo.FillerID = xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "MatPair" ) ) { robjItem.BzMatInfo.Pair = (BarModel.BarEnums.Pair)xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "PairKind" ) ) { robjItem.PairKind = (Enums.BridgeBoard.PairKind)xmlSub.ReadElementContentAsInt(); }
					else if ( xmlSub.IsStartElement( "StepWidth" ) ) { robjItem.StepWidth = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "LandingWidth" ) ) { robjItem.LandingWidth = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "TopStepSpan" ) ) { robjItem.TopStepSpan = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "TopLandingSpan" ) ) { robjItem.TopLandingSpan = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "Extend" ) ) { robjItem.Extend = xmlSub.ReadElementContentAsBoolean(); }
					else if ( xmlSub.IsStartElement( "BaseValue" ) ) { robjItem.BaseValue = xmlSub.ReadElementContentAsDouble(); }
					else if ( xmlSub.IsStartElement( "ExtendValue" ) ) { robjItem.ExtendValue = xmlSub.ReadElementContentAsDouble(); }
					else { xmlSub.Skip(); }
				}
			}
			xmlRd.Read();
		}

		// 材質要素読込（互換モード時のみ値を取得、該当要素でなければfalse）
		private bool ReadMaterialElement( ref XmlReader xmlRd, ref BarModel.BarTypes.MaterialInfo robjItem )
		{
			// Returns true whenever the current element has one of the 15 material names, even in
			// normal mode where the element is skipped, so callers do not pass it to their own
			// name checks. False means the element is something else and has not been read yet.
			if ( xmlRd.IsStartElement( "Kind" ) )
			{
				if ( blnCompMode ) { robjItem.Material.Kind = xmlRd.ReadElementContentAsInt(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "Shape" ) )
			{
				if ( blnCompMode ) { robjItem.Material.Shape = (BarModel.BarEnums.Shape)xmlRd.ReadElementContentAsInt(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "WH" ) )
			{
				if ( blnCompMode ) { robjItem.Material.WH = xmlRd.ReadElementContentAsDouble(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "FH" ) )
			{
				if ( blnCompMode ) { robjItem.Material.FH = xmlRd.ReadElementContentAsDouble(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "WT" ) )
			{
				if ( blnCompMode ) { robjItem.Material.WT = xmlRd.ReadElementContentAsDouble(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "FT" ) )
			{
				if ( blnCompMode ) { robjItem.Material.FT = xmlRd.ReadElementContentAsDouble(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "Size" ) )
			{
				if ( blnCompMode ) { robjItem.Material.Size = xmlRd.ReadElementContentAsString(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "StdF" ) )
			{
				if ( blnCompMode ) { robjItem.Material.StdF = xmlRd.ReadElementContentAsInt(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "StdW" ) )
			{
				if ( blnCompMode ) { robjItem.Material.StdW = xmlRd.ReadElementContentAsInt(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "R1" ) )
			{
				if ( blnCompMode ) { robjItem.Material.R1 = xmlRd.ReadElementContentAsDouble(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "R2" ) )
			{
				if ( blnCompMode ) { robjItem.Material.R2 = xmlRd.ReadElementContentAsDouble(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "R3" ) )
			{
				if ( blnCompMode ) { robjItem.Material.R3 = xmlRd.ReadElementContentAsDouble(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "UnitMass" ) )
			{
				if ( blnCompMode ) { robjItem.Material.UnitMass = xmlRd.ReadElementContentAsDouble(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "UnitArea" ) )
			{
				if ( blnCompMode ) { robjItem.Material.UnitArea = xmlRd.ReadElementContentAsDouble(); } else { xmlRd.Skip(); }
			}
			else if ( xmlRd.IsStartElement( "Seam" ) )
			{
				// Seam is written from a byte and read back through int.
				if ( blnCompMode ) { robjItem.Material.Seam = (byte)xmlRd.ReadElementContentAsInt(); } else { xmlRd.Skip(); }
			}
			else
			{
				return false;
			}
			return true;
		}

		// 材質情報読込（要素単位）
		private void ReadMaterialInfo( ref XmlReader xmlRd, ref BarModel.BarTypes.MaterialInfo robjItem )
		{
			// Unlike ReadMaterialElement, it reads the fields regardless of blnCompMode, because
			// Joist_BzMatInfo is always written in full.
			XmlReader xmlSub = xmlRd.ReadSubtree();
			xmlSub.Read();
			xmlSub.Read();
			while ( !xmlSub.EOF )
			{
				if ( xmlSub.IsStartElement( "Kind" ) ) { robjItem.Material.Kind = xmlSub.ReadElementContentAsInt(); }
				else if ( xmlSub.IsStartElement( "Shape" ) ) { robjItem.Material.Shape = (BarModel.BarEnums.Shape)xmlSub.ReadElementContentAsInt(); }
				else if ( xmlSub.IsStartElement( "WH" ) ) { robjItem.Material.WH = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "FH" ) ) { robjItem.Material.FH = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "WT" ) ) { robjItem.Material.WT = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "FT" ) ) { robjItem.Material.FT = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "Size" ) ) { robjItem.Material.Size = xmlSub.ReadElementContentAsString(); }
				else if ( xmlSub.IsStartElement( "StdF" ) ) { robjItem.Material.StdF = xmlSub.ReadElementContentAsInt(); }
				else if ( xmlSub.IsStartElement( "StdW" ) ) { robjItem.Material.StdW = xmlSub.ReadElementContentAsInt(); }
				else if ( xmlSub.IsStartElement( "R1" ) ) { robjItem.Material.R1 = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "R2" ) ) { robjItem.Material.R2 = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "R3" ) ) { robjItem.Material.R3 = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "UnitMass" ) ) { robjItem.Material.UnitMass = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "UnitArea" ) ) { robjItem.Material.UnitArea = xmlSub.ReadElementContentAsDouble(); }
				else if ( xmlSub.IsStartElement( "Seam" ) ) { robjItem.Material.Seam = (byte)xmlSub.ReadElementContentAsInt(); }
				else { xmlSub.Skip(); }
			}
			xmlRd.Read();
		}

		// データクリア
		public void ClearData()
		{
			ClearAll();
		}

		// 全データクリア
		private void ClearAll()
		{
			// Clears records, materials, basic info and the cache, but not UniqueID_StairMst, so
			// records added after ClearData keep numbering above the earlier IDs.
			dicMaterial.Clear();
			colStairMst.Clear();
			BaseInfo.Clear();
			dicStairCache.Clear();
		}

		// 階段データクリア
		private void ClearStairData()
		{
			// Used before reading a file: resetting the counter lets the loaded IDs set it afresh.
			UniqueID_StairMst = 0;
			colStairMst.Clear();
			dicStairCache.Clear();
		}

		/// <summary>
		/// 材料サイズを取得する
		/// </summary>
		/// <param name="intID"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private BarModel.BarTypes.Material FileRead_SFBzMstS_AddKouteiInfo_MatData_GetMaterialData( int intID )
		{
			Models.MaterialSize objSize;
			BarModel.BarTypes.Material func = new BarModel.BarTypes.Material();

			// An ID not in dicMaterial returns a default Material. Seam is not taken from the size
			// table in either case.
			if ( dicMaterial.TryGetValue( intID, out objSize ) == true )
			{
				func.Kind = objSize.matID_Kind;
				func.Shape = (global::SteelFrame.BarModel.BarEnums.Shape)objSize.matShape;
				func.WH = objSize.matWH;
				func.FH = objSize.matFH;
				func.WT = objSize.matWT;
				func.FT = objSize.matFT;
				func.Size = objSize.matSize;
				func.StdF = objSize.matID_ZaiF;
				func.StdW = objSize.matID_ZaiW;
				func.R1 = objSize.matR1;
				func.R2 = objSize.matR2;
				func.R3 = objSize.matR3;
				func.UnitMass = objSize.matUtMost;
				func.UnitArea = objSize.matUtArea;
			}
			return func;
		}

		// 開放処理
		public void Close()
		{
			// A store that never opened successfully is left as it is.
			if ( gblnDBOpenOK == false ) { return; }

			// Data is cleared before the memory maps are disposed, and disposal errors are
			// swallowed.
			ClearData();
			try
			{
				mmf_Main.Dispose();
				mmf_Pos.Dispose();
				for ( int I = 0; I <= ( mmf_BoltInfo.Count - 1 ); I++ ) { mmf_BoltInfo[ I ].Dispose(); }
				for ( int I = 0; I <= ( mmf_DataCount.Count - 1 ); I++ ) { mmf_DataCount[ I ].Dispose(); }
			} catch
			{
			}
		}

		public static class Enums {
			public class Step {
				public enum Type : byte {
					Type1 = 1,
					Type2 = 2,
					Type3 = 3,
					Type4 = 4,
					Type5 = 5,
					Type6 = 6
				}
			}

			public class Landing {
				public enum EdgeType : byte {
					Normal = 0,
					Up = 1,
					BaseIn = 2,
					BaseOut = 3
				}
			}

			public class BridgeBoard {
				public enum PairKind : byte {
					Single = 0,
					Separeted = 1
				}
			}

			/// <summary>
			/// Only Stair is handled by the switches; Non and any other value take the paths that
			/// return false or -1.
			/// </summary>
			public enum MstKind {
				Non = 0,
				Stair = 1
			}

			/// <summary>
			/// Saved as an int in the Type element; for example, Turn is written as 1.
			/// </summary>
			public enum StairType : byte {
				Staright = 0,
				Turn = 1,
				Turn_Landing1 = 2
			}
		}

		public static class Models {
			/// <summary>
			/// Fields shared by every master kind; GetDataList copies them into standalone DataBase
			/// objects for ordering and name checks.
			/// </summary>
			public class DataBase : Geometry.IDLCopy<Models.DataBase> {

				public int ID; 	// 管理番号
				public int OrderNo; 	// 表示順
				public int ParentID; 	// 親ID（自ID=自身）
				public byte MakeFlg; 	// 作成区分
				public string Name; 	// 名称
				public string NickName; 	// 略称
				public string DMemo; 	// 備考
				public bool LockFlg; 	// ロック設定

				public DataBase() {
					ID = 0;
					OrderNo = 0;
					ParentID = 0;
					MakeFlg = 0;
					Name = "";
					NickName = "";
					DMemo = "";
					LockFlg = false;
				}

				public DataBase( ref LN.StairMasterStore.Models.DataBase vobjItem ) {
					DataBase objNew = this;
					vobjItem.Copy( ref objNew );
				}

				public DataBase( LN.StairMasterStore.Models.DataBase vobjItem )
					: this( ref vobjItem ) {
				}

				/// <summary>
				/// Copies from this object into robjItem, so this is the source. Every Copy in
				/// these models works in that direction.
				/// </summary>
				public void Copy( ref LN.StairMasterStore.Models.DataBase robjItem ) {
					robjItem.ID = this.ID;
					robjItem.OrderNo = this.OrderNo;
					robjItem.ParentID = this.ParentID;
					robjItem.MakeFlg = this.MakeFlg;
					robjItem.Name = this.Name;
					robjItem.NickName = this.NickName;
					robjItem.DMemo = this.DMemo;
				}
			}

			/// <summary>
			/// Row image of a material-size record as parsed by FileRead_SFBzMstS_MaterialSize.
			/// matUtMost maps to Material.UnitMass, matUtArea to UnitArea, and matID_ZaiF and
			/// matID_ZaiW to StdF and StdW.
			/// </summary>
			public class MaterialSize : Geometry.IDLCopy<Models.MaterialSize> {

				public int ID;
				public int matID_Kind;
				public int matShape;
				public double matWH;
				public double matFH;
				public double matWT;
				public double matFT;
				public string matNickName;
				public string matSize;
				public int matID_ZaiF;
				public int matID_ZaiW;
				public double matR1;
				public double matR2;
				public double matR3;
				public double matUtMost;
				public double matUtArea;

				public MaterialSize() {
					ID = 0;
					matID_Kind = 0;
					matShape = 0;
					matWH = 0;
					matFH = 0;
					matWT = 0;
					matFT = 0;
					matNickName = "";
					matSize = "";
					matID_ZaiF = 0;
					matID_ZaiW = 0;
					matR1 = 0;
					matR2 = 0;
					matR3 = 0;
					matUtMost = 0;
					matUtArea = 0;
				}

				public MaterialSize( ref LN.StairMasterStore.Models.MaterialSize vobjItem )
					: this() {
					MaterialSize objNew = this;
					vobjItem.Copy( ref objNew );
				}

				public MaterialSize( LN.StairMasterStore.Models.MaterialSize vobjItem )
					: this( ref vobjItem ) {
				}

				public void Copy( ref LN.StairMasterStore.Models.MaterialSize robjItem ) {
					robjItem.ID = this.ID;
					robjItem.matID_Kind = this.matID_Kind;
					robjItem.matShape = this.matShape;
					robjItem.matWH = this.matWH;
					robjItem.matFH = this.matFH;
					robjItem.matWT = this.matWT;
					robjItem.matFT = this.matFT;
					robjItem.matNickName = this.matNickName;
					robjItem.matSize = this.matSize;
					robjItem.matID_ZaiF = this.matID_ZaiF;
					robjItem.matID_ZaiW = this.matID_ZaiW;
					robjItem.matR1 = this.matR1;
					robjItem.matR2 = this.matR2;
					robjItem.matR3 = this.matR3;
					robjItem.matUtMost = this.matUtMost;
					robjItem.matUtArea = this.matUtArea; // 単位面積
				}
			}

			public class Stair : Models.DataBase, Geometry.IDLCopy<Models.Stair> {

				public StairMasterStore.Enums.StairType Type;   // 種類
				public double Width; 	// 幅
				public double StartLength;    // 始端長さ
				public double EndLength; 	// 終端長さ
				public double StepFaceLength;    // 段面長さ
				public int StepCount; 	// 段数
				public double RiserHeight; 	// 蹴上げ
				public double StairSpan; 	// 上がり巾
				public Models.BridgeBoard BridgeBoard_L;
				public Models.BridgeBoard BridgeBoard_R;
				public Models.Handrail Handrail_L;
				public Models.Handrail Handrail_R;
				public Models.Step Step;
				public Models.Landing Landing;

				public Stair() {
					Type = Enums.StairType.Staright;
					Width = 0;
					StartLength = 0;
					EndLength = 0;
					StepFaceLength = 0;
					StepCount = 0;
					RiserHeight = 0;
					StairSpan = 0;
					BridgeBoard_L = new Models.BridgeBoard();
					BridgeBoard_R = new Models.BridgeBoard();
					Handrail_L = new Models.Handrail();
					Handrail_R = new Models.Handrail();
					Step = new Models.Step();
					Landing = new Models.Landing();
				}

				/// <summary>
				/// The parameterless constructor runs first, then Copy replaces every part with new
				/// instances built from robjItem's parts, so the new stair shares no part object
				/// with the source.
				/// </summary>
				public Stair( ref LN.StairMasterStore.Models.Stair robjItem )
					: this() {
					Stair objNew = this;
					robjItem.Copy( ref objNew );
				}

				public Stair( LN.StairMasterStore.Models.Stair vobjItem )
					: this( ref vobjItem ) {
				}

				public void Copy( ref LN.StairMasterStore.Models.Stair robjItem ) {
					// Base fields are copied through the DataBase view of the same target object.
					Models.DataBase objBase = robjItem;
					base.Copy( ref objBase );
					robjItem.Type = this.Type;
					robjItem.Width = this.Width;
					robjItem.StartLength = this.StartLength;
					robjItem.EndLength = this.EndLength;
					robjItem.StepFaceLength = this.StepFaceLength;
					robjItem.StepCount = this.StepCount;
					robjItem.RiserHeight = this.RiserHeight;
					robjItem.StairSpan = this.StairSpan;
					robjItem.BridgeBoard_L = new Models.BridgeBoard( ref this.BridgeBoard_L );
					robjItem.BridgeBoard_R = new Models.BridgeBoard( ref this.BridgeBoard_R );
					robjItem.Handrail_L = new Models.Handrail( ref this.Handrail_L );
					robjItem.Handrail_R = new Models.Handrail( ref this.Handrail_R );
					robjItem.Step = new Models.Step( ref this.Step );
					robjItem.Landing = new Models.Landing( ref this.Landing );
				}
			}

			// 桁
			public class BridgeBoard : Geometry.IDLCopy<Models.BridgeBoard> {

				public int BzMatID;
				public BarModel.BarTypes.MaterialInfo BzMatInfo;
				public Enums.BridgeBoard.PairKind PairKind;
				public double StepWidth; 	// 踏み面巾
				public double LandingWidth; 	// 踊場巾
				public double TopStepSpan;    // 上階上がり巾
				public double TopLandingSpan;    // 上階踊場巾
				public bool Extend; 	// 延長
				public double BaseValue; 	// 基準値
				public double ExtendValue;   // 延長値

				public BridgeBoard() {
					BzMatID = 0;
					BzMatInfo = new BarModel.BarTypes.MaterialInfo();
					PairKind = Enums.BridgeBoard.PairKind.Single;
					StepWidth = 0;
					LandingWidth = 0;
					TopStepSpan = 0;
					TopLandingSpan = 0;
					Extend = false;
					BaseValue = 0;
					ExtendValue = 0;
				}

				public BridgeBoard( ref LN.StairMasterStore.Models.BridgeBoard vobjItem )
					: this() {
					BridgeBoard objNew = this;
					vobjItem.Copy( ref objNew );
				}

				public BridgeBoard( LN.StairMasterStore.Models.BridgeBoard vobjItem )
					: this( ref vobjItem ) {
				}

				public void Copy( ref LN.StairMasterStore.Models.BridgeBoard robjItem ) {
					robjItem.BzMatID = this.BzMatID;
					// The target gets a newly constructed MaterialInfo built from this one,
					// instead of sharing the reference.
					robjItem.BzMatInfo = new BarModel.BarTypes.MaterialInfo( ref this.BzMatInfo );
					robjItem.PairKind = this.PairKind;
					robjItem.StepWidth = this.StepWidth;
					robjItem.LandingWidth = this.LandingWidth;
					robjItem.TopStepSpan = this.TopStepSpan;
					robjItem.TopLandingSpan = this.TopLandingSpan;
					robjItem.Extend = this.Extend;
					robjItem.BaseValue = this.BaseValue;
					robjItem.ExtendValue = this.ExtendValue;
				}
			}

			// 踏み板
			public class Step : Geometry.IDLCopy<Models.Step> {

				/// <summary>
				/// BzMatID and BzMatInfo hold the tread material; Joist_BzMatID and Joist_BzMatInfo
				/// hold a second material, which is always saved in full.
				/// </summary>
				public int BzMatID;
				public BarModel.BarTypes.MaterialInfo BzMatInfo;
				public Enums.Step.Type Type;
				public double RiserTilt1;     // 蹴込み高さ1
				public double RiserTilt2;     // 蹴込み高さ2
				public double RiserWidth;     // 蹴込み巾
				public double OverEdge;      // 段鼻出
				public double BendingDown; 	// 鋼板折下げ寸法
				public double BendingUp;   // 鋼板折上げ寸法
				public double MortarThick;    // モルタル厚み
				public double RebarDiameter;     // 補強筋
				public int Joist_BzMatID;
				public BarModel.BarTypes.MaterialInfo Joist_BzMatInfo;

				public Step() {
					BzMatID = 0;
					BzMatInfo = new BarModel.BarTypes.MaterialInfo();
					Type = Enums.Step.Type.Type1;
					RiserTilt1 = 0;
					RiserTilt2 = 0;
					RiserWidth = 0;
					OverEdge = 0;
					BendingDown = 0;
					BendingUp = 0;
					MortarThick = 0;
					RebarDiameter = 0;
					Joist_BzMatID = 0;
					Joist_BzMatInfo = new BarModel.BarTypes.MaterialInfo();
				}

				public Step( ref LN.StairMasterStore.Models.Step vobjItem )
					: this() {
					Step objNew = this;
					vobjItem.Copy( ref objNew );
				}

				public Step( LN.StairMasterStore.Models.Step vobjItem )
					: this( ref vobjItem ) {
				}


				public void Copy( ref LN.StairMasterStore.Models.Step robjItem ) {
					robjItem.BzMatID = this.BzMatID;
					robjItem.BzMatInfo = new BarModel.BarTypes.MaterialInfo( ref this.BzMatInfo );
					robjItem.Type = this.Type;
					robjItem.RiserTilt1 = this.RiserTilt1;
					robjItem.RiserTilt2 = this.RiserTilt2;
					robjItem.RiserWidth = this.RiserWidth;
					robjItem.OverEdge = this.OverEdge;
					robjItem.BendingDown = this.BendingDown;
					robjItem.BendingUp = this.BendingUp;
					robjItem.MortarThick = this.MortarThick;
					robjItem.RebarDiameter = this.RebarDiameter;
					robjItem.Joist_BzMatID = this.Joist_BzMatID;
					robjItem.Joist_BzMatInfo = new BarModel.BarTypes.MaterialInfo( ref this.Joist_BzMatInfo );
				}
			}

			// 踊場
			public class Landing : Geometry.IDLCopy<Models.Landing> {

				/// <summary>
				/// Start and End are always non-null after construction and after Copy.
				/// </summary>
				public Models.LandingStEd Start;
				public Models.LandingStEd End;

				public Landing() {
					Start = new Models.LandingStEd();
					End = new Models.LandingStEd();
				}

				public Landing( ref LN.StairMasterStore.Models.Landing vobjItem )
					: this() {
					Landing objNew = this;
					vobjItem.Copy( ref objNew );
				}

				public Landing( LN.StairMasterStore.Models.Landing vobjItem )
					: this( ref vobjItem ) {
				}

				public void Copy( ref LN.StairMasterStore.Models.Landing robjItem ) {
					robjItem.Start = new Models.LandingStEd( ref this.Start );
					robjItem.End = new Models.LandingStEd( ref this.End );
				}
			}

			// 踊場端部
			public class LandingStEd : Geometry.IDLCopy<Models.LandingStEd> {

				/// <summary>
				/// BzMatID is resolved into BzMatInfo.Material only by the normal-mode reader.
				/// </summary>
				public Enums.Landing.EdgeType EdgeType;
				public double BendingValue;
				public int BzMatID;
				public BarModel.BarTypes.MaterialInfo BzMatInfo;
				public double BaseHeight;
				public double BaseTopHeight;

				public LandingStEd() {
					EdgeType = Enums.Landing.EdgeType.Normal;
					BendingValue = 0;
					BzMatID = 0;
					BzMatInfo = new BarModel.BarTypes.MaterialInfo();
					BaseHeight = 0;
					BaseTopHeight = 0;
				}

				public LandingStEd( ref LN.StairMasterStore.Models.LandingStEd vobjItem )
					: this() {
					LandingStEd objNew = this;
					vobjItem.Copy( ref objNew );
				}

				public LandingStEd( LN.StairMasterStore.Models.LandingStEd vobjItem )
					: this( ref vobjItem ) {
				}

				public void Copy( ref LN.StairMasterStore.Models.LandingStEd robjItem ) {
					robjItem.EdgeType = this.EdgeType;
					robjItem.BendingValue = this.BendingValue;
					robjItem.BzMatID = this.BzMatID;
					robjItem.BzMatInfo = new BarModel.BarTypes.MaterialInfo( ref this.BzMatInfo );
					robjItem.BaseHeight = this.BaseHeight;
					robjItem.BaseTopHeight = this.BaseTopHeight;
				}
			}

			// 手摺
			public class Handrail : Geometry.IDLCopy<Models.Handrail> {

				/// <summary>
				/// Holds only a material ID and material info.
				/// </summary>
				public int BzMatID;
				public BarModel.BarTypes.MaterialInfo BzMatInfo;

				public Handrail() {
					BzMatID = 0;
					BzMatInfo = new BarModel.BarTypes.MaterialInfo();
				}

				public Handrail( ref LN.StairMasterStore.Models.Handrail vobjItem )
					: this() {
					Handrail objNew = this;
					vobjItem.Copy( ref objNew );
				}

				public Handrail( LN.StairMasterStore.Models.Handrail vobjItem )
					: this( ref vobjItem ) {
				}

				public void Copy( ref LN.StairMasterStore.Models.Handrail robjItem ) {
					robjItem.BzMatID = this.BzMatID;
					robjItem.BzMatInfo = new BarModel.BarTypes.MaterialInfo( ref this.BzMatInfo );
				}
			}

			// 制作情報
			public class BasicInfo : Geometry.IDLCopy<Models.BasicInfo> {

				public DateTime Update;   // 更新日時
				public DateTime Convert;  // 変換作業日時

				/// <summary>
				/// Both stamps default to the current local time when an instance is constructed.
				/// </summary>
				public BasicInfo() {
					Update = DateTime.Now;
					Convert = DateTime.Now;
				}

				public BasicInfo( ref LN.StairMasterStore.Models.BasicInfo vobjItem )
					: this() {
					BasicInfo objNew = this;
					vobjItem.Copy( ref objNew );
				}

				public BasicInfo( LN.StairMasterStore.Models.BasicInfo vobjItem )
					: this( ref vobjItem ) {
				}

				public void Copy( ref LN.StairMasterStore.Models.BasicInfo robjItem ) {
					robjItem.Update = Update;
					robjItem.Convert = Convert;
				}

			}

		}

		/// <summary>
		/// One entry per looked-up ID: the found flag from GetData_Stair_Search, held in blnError,
		/// and a private copy of the stair.
		/// </summary>
		private class StairCache {

			public bool blnError;
			public StairMasterStore.Models.Stair objStair;
			public StairCache() {
				blnError = false;
				objStair = new StairMasterStore.Models.Stair();
			}
			public StairCache( bool vblnError, ref LN.StairMasterStore.Models.Stair vobjStair ) {
				blnError = vblnError;
				// Copying here keeps later edits to the caller's object out of the cache.
				objStair = new StairMasterStore.Models.Stair( ref vobjStair );
			}
		}

		public static class Constants {
			// メモリマップ名
			public static class MemoryMapNames {
				public static class Main {
					public const string MainData = "StairMain";
					public const string Pos = "StairMainPos";
					public const string BoltInfo = "StairMainBoltInfo";
					public const string DataCount = "StairMainCt";
				}
			}

			/// <summary>メインのマスターDB名（ｍｄｂ）</summary>
			public const string MstFileName = "SFBzMstS_R4.mdb";

			public static class Version {
				/// <summary>
				/// Written as the Version header; the reader does not compare it with anything.
				/// </summary>
				public const string Main = "1.00";
			}

			// 階段マスターDB名
			public const string MstFileNameStair = "SFBzMstS.mdb";

			/// <summary>追加工事情報マスターフォルダ名（ＬＮＰ）</summary>
			public const string ComMsterFolderName = "LNP-Stair";

			public const string ComMstFolderName = "SFP-Stair";
			public const string ComFolderPrefix = "SFP-Stair";

			// 作成ファイル名
			public const string File_Main = "SKP-Stair";
			/// <summary>
			/// File_Main plus FileExtension gives SKP-Stair.mst, the name that FileWrite_Main and
			/// FileRead_Main spell out literally.
			/// </summary>
			public const string FileExtension = ".mst";
			public const string Folder_Main = "SFP-Stair";
		}
	}
}
