/*
 * Edits the five in-memory master lists (purlins, pieces, windows, patterns, flgBraces) selected
 * by MstKind, and writes the purlin list out as an XML master file. Each list has a matching
 * per-kind index cache (purlinIndex and the like). Edits that change a record or its list position
 * remove that ID's cache entry, and re-sorts clear the whole cache. Order numbers are set one
 * record at a time by Change_OrderNumber and only take effect on list positions after
 * Refresh_DataOrder re-sorts the list. Delete closes the gap in OrderNo by decrementing every
 * later record.
 */
using Geometry;
using SteelFrame;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using MstKind = LN.MasterDataStore2.Enums.MstKind;

namespace LN
{
	/// <summary>部材関係変換クラス
	/// </summary>
	public partial class MasterDataStore2
	{
		#region プライベート関数
		/// <summary>部材情報リスト取得
		/// </summary>
		/// <param name="venmKind">部材情報種類</param>
		/// <param name="rlstData">(out)部材情報リスト</param>
		/// <returns>true:正常 false:異常</returns>
		private bool FindRecordIndex(MstKind venmKind, out List<LN.MasterDataStore2.Records.DataBase> rlstData)
		{
			#region 初期設定
			// The list is created before the switch, so a MstKind outside the five handled cases
			// returns an empty list, and the method still reports true.
			rlstData = new List<LN.MasterDataStore2.Records.DataBase>();
			#endregion
			#region 部材情報リスト作成
			// Each record is wrapped in a new DataBase built from it, giving callers one shape for
			// all five kinds; CheckManageNameExistance reads only Name and NickName from these
			// wrappers.
			switch (venmKind) {
				case MstKind.Purlin:
					for (int i = 0; i < this.purlins.Count; i++) {
						LN.MasterDataStore2.Records.DataBase data = new LN.MasterDataStore2.Records.DataBase(this.purlins[i]);
						rlstData.Add(data);
					}
					break;
				case MstKind.Piece:
					for (int i = 0; i < this.pieces.Count; i++) {
						LN.MasterDataStore2.Records.DataBase data = new LN.MasterDataStore2.Records.DataBase(this.pieces[i]);
						rlstData.Add(data);
					}
					break;
				case MstKind.Window:
					for (int i = 0; i < this.windows.Count; i++) {
						LN.MasterDataStore2.Records.DataBase data = new LN.MasterDataStore2.Records.DataBase(this.windows[i]);
						rlstData.Add(data);
					}
					break;
				case MstKind.Pattern:
					for (int i = 0; i < this.patterns.Count; i++) {
						LN.MasterDataStore2.Records.DataBase data = new LN.MasterDataStore2.Records.DataBase(this.patterns[i]);
						rlstData.Add(data);
					}
					break;
				case MstKind.FLGBrace:
					for (int i = 0; i < this.flgBraces.Count; i++) {
						LN.MasterDataStore2.Records.DataBase data = new LN.MasterDataStore2.Records.DataBase(this.flgBraces[i]);
						rlstData.Add(data);
					}
					break;
			}
			#endregion

			//正常終了
			return true;
		}
		#endregion
		#region パブリック関数
		#region マスタ管理
		#region 並び順管理
		/// <summary>部材の並び順変更
		/// </summary>
		/// <param name="venmMstKind">部材種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="vintOrder">並び順</param>
		/// <returns>true:正常終了 false:正常終了せず</returns>
		public bool Change_OrderNumber(MstKind venmMstKind, int vintID, int vintOrder)
		{
			#region 指定のIDの部材を検索
			// Only the OrderNo of the matching record changes; its list position does not, and no
			// other record is renumbered, so two records can end up sharing an order number until
			// the caller fixes them and calls Refresh_DataOrder.
			switch (venmMstKind) {
				case MstKind.Purlin:
					for (int i = 0; i < this.purlins.Count; i++) {
						// Only the first record with this ID is changed, and the inner break
						// leaves just the for loop, so control falls through to the case's own
						// break.
						if (this.purlins[i].ID == vintID) {
							this.purlins[i].OrderNo = vintOrder;
							break;
						}
					}
					break;
				case MstKind.Piece:
					for (int i = 0; i < this.pieces.Count; i++) {
						if (this.pieces[i].ID == vintID) {
							this.pieces[i].OrderNo = vintOrder;
							break;
						}
					}
					break;
				case MstKind.Window:
					for (int i = 0; i < this.windows.Count; i++) {
						if (this.windows[i].ID == vintID) {
							this.windows[i].OrderNo = vintOrder;
							break;
						}
					}
					break;
				case MstKind.Pattern:
					for (int i = 0; i < this.patterns.Count; i++) {
						if (this.patterns[i].ID == vintID) {
							this.patterns[i].OrderNo = vintOrder;
							break;
						}
					}
					break;
				case MstKind.FLGBrace:
					for (int i = 0; i < this.flgBraces.Count; i++) {
						if (this.flgBraces[i].ID == vintID) {
							this.flgBraces[i].OrderNo = vintOrder;
							break;
						}
					}
					break;
				default:
					// A known kind whose list has no record with this ID still returns true; only
					// an unhandled kind returns false.
					return false;	// 異常終了:該当部材種類を設定されなかった
			}
			#endregion

			//正常終了
			return true;
		}
		#endregion
		#region 管理名称変更
		/// <summary>部材の表示用管理名称を変更
		/// </summary>
		/// <param name="venmMstKind">部材種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="vstrName">名称</param>
		/// <returns>true:正常 false:異常</returns>
		public bool Change_ParentName(MstKind venmMstKind, int vintID, string vstrName)
		{
			#region SetUp
			string newDispName;
			#endregion
			// Delegates to the overload below and discards the rebuilt display name.
			return Change_ParentName(venmMstKind, vintID, vstrName, out newDispName);
		}
		/// <summary>部材の表示用名称を変更
		/// </summary>
		/// <param name="venmMstKind">部材種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="vstrName">名称</param>
		/// <param name="rstrNewDispName">(out)管理名称（表示用）（例:名称＋タイプ［＋仕様名］）</param>
		/// <returns>true:正常 false:異常</returns>
		public bool Change_ParentName(MstKind venmMstKind, int vintID, string vstrName, out string rstrNewDispName)
		{
			#region SetUp
			// Stays empty when no record in the chosen list has this ID, while the method still
			// returns true.
			rstrNewDispName = "";
			#endregion
			#region 指定のIDの部材を検索し部材名称を設定
			switch (venmMstKind) {
				case MstKind.Purlin:
					for (int i = 0; i < this.purlins.Count; i++) {
						if (this.purlins[i].ID == vintID) {
							this.purlins[i].Name = vstrName;
							// The display name is plain concatenation with no separator, e.g. Name
							// "C-100" and NickName "(A)" give "C-100(A)"; this is the same form
							// CheckManageNameExistance compares against.
							rstrNewDispName = this.purlins[i].Name + this.purlins[i].NickName;
							break;
						}
					}
					break;
				case MstKind.Piece:
					for (int i = 0; i < this.pieces.Count; i++) {
						if (this.pieces[i].ID == vintID) {
							this.pieces[i].Name = vstrName;
							rstrNewDispName = this.pieces[i].Name + this.pieces[i].NickName;
							break;
						}
					}
					break;
				case MstKind.Window:
					for (int i = 0; i < this.windows.Count; i++) {
						if (this.windows[i].ID == vintID) {
							this.windows[i].Name = vstrName;
							rstrNewDispName = this.windows[i].Name + this.windows[i].NickName;
							break;
						}
					}
					break;
				case MstKind.Pattern:
					for (int i = 0; i < this.patterns.Count; i++) {
						if (this.patterns[i].ID == vintID) {
							this.patterns[i].Name = vstrName;
							rstrNewDispName = this.patterns[i].Name + this.patterns[i].NickName;
							break;
						}
					}
					break;
				case MstKind.FLGBrace:
					for (int i = 0; i < this.flgBraces.Count; i++) {
						if (this.flgBraces[i].ID == vintID) {
							this.flgBraces[i].Name = vstrName;
							rstrNewDispName = this.flgBraces[i].Name + this.flgBraces[i].NickName;
							break;
						}
					}
					break;
				default:
					// Any kind outside the five handled cases leaves the out value empty and
					// returns false without touching any list.
					return false;	// 異常終了:該当部材情報種類を設定されなかった
			}
			#endregion

			//正常終了
			return true;
		}
		#endregion
		#region 名称存在チェック
		/// <summary>名称存在チェック
		/// </summary>
		/// <param name="venmMstKind">部材種類</param>
		/// <param name="vstrManageName">比較する管理名称</param>
		/// <returns>true:存在する false:存在しない</returns>
		public bool CheckManageNameExistance(MstKind venmMstKind, string vstrManageName)
		{
			#region SetUp
			// Starts false, so an empty list or a kind with no records reports that the name does
			// not exist.
			bool exist = false;		// true:存在する false:存在しない
			string manageName = "";     // 管理名称
			#endregion
			#region 部材情報リスト取得
			List<LN.MasterDataStore2.Records.DataBase> dataList;
			// FindRecordIndex as written always returns true, so the lookup result rests on the
			// loop below.
			if (!this.FindRecordIndex(venmMstKind, out dataList)) {
				return false;	// 異常終了
			}
			#endregion
			#region 親部材の管理名称と指定の名称が存在しているか確認
			// Each record's manage name is rebuilt as Name + NickName and compared with ==, an
			// exact ordinal match, so "C-100(A)" does not match "c-100(a)" or a value with extra
			// spaces; the loop stops at the first match.
			for (int i = 0; i < dataList.Count; i++) {
				//	管理名称作成
				manageName = dataList[i].Name + dataList[i].NickName;

				//	親部材名確認
				if (manageName == vstrManageName) {
					exist = true;   //  名称が存在した
					break;
				}
			}
			#endregion

			//正常終了
			return exist;
		}
		#endregion
		#endregion
		#region マスタ編集
		#region マスタの編集
		/// <summary>削除
		/// </summary>
		/// <param name="venmKind">部材種類</param>
		/// <param name="vintDataID">部材ID</param>
		/// <returns>true:正常 false:異常</returns>
		public bool Delete(MstKind venmKind, int vintDataID)
		{	
			#region SetUp
			bool exist = false;     //  部材が存在したか true:あり false:なし
			#endregion
			#region 削除
			// Existence is checked before anything is removed, so the return value tells whether
			// the ID was present; a missing ID still runs the removal below, which then does
			// nothing to the list.
			exist = this.FindDataIndex(venmKind, vintDataID) != -1;
			switch (venmKind) {
				case MstKind.Purlin:
					// The record is removed and later order numbers are shifted first, then the
					// cached entry for this ID is dropped so no lookup keeps pointing at the
					// removed record.
					this.RemoveRecordAndShiftOrder(MstKind.Purlin, vintDataID);
					this.purlinIndex.Remove(vintDataID);
					break;
				case MstKind.Piece:
					this.RemoveRecordAndShiftOrder(MstKind.Piece, vintDataID);
					this.pieceIndex.Remove(vintDataID);
					break;
				case MstKind.Window:
					this.RemoveRecordAndShiftOrder(MstKind.Window, vintDataID);
					this.windowIndex.Remove(vintDataID);
					break;
				case MstKind.Pattern:
					this.RemoveRecordAndShiftOrder(MstKind.Pattern, vintDataID);
					this.patternIndex.Remove(vintDataID);
					break;
				case MstKind.FLGBrace:
					this.RemoveRecordAndShiftOrder(MstKind.FLGBrace, vintDataID);
					this.flgBraceIndex.Remove(vintDataID);
					break;
			}
			#endregion

			//正常終了
			return exist;
		}
		/// <summary>削除[Private]
		/// </summary>
		/// <param name="venmKind">部材種類</param>
		/// <param name="vintDataID">部材ID</param>
		private void RemoveRecordAndShiftOrder(MstKind venmKind, int vintDataID)
		{
			// Stays -1 when the ID is not in the chosen list; the method then returns with nothing
			// changed.
			int index = -1;	// 削除部材のリストデータへの座標

			switch (venmKind) {
				case MstKind.Purlin:
					for (int i = 0; i < this.purlins.Count; i++) {
						if (this.purlins[i].ID == vintDataID) {
							index = i;
							break;
						}
					}
					// With no match there is nothing to remove and no order numbers to shift.
					if (index == -1) {
						//マスタにIDが存在しない
						return;
					}
					// Every record after the removed one in list position has its OrderNo lowered
					// by one. With OrderNo 1,2,3,4 and index 1 removed, the last two become 2 and
					// 3, giving 1,2,3 with no gap. This only keeps numbers contiguous when list
					// position already follows OrderNo, as after Refresh_DataOrder.
					for (int i = index + 1; i < this.purlins.Count; i++) {
						this.purlins[i].OrderNo--;
					}
					// Removal comes after the shift so the loop above can still start at index + 1
					// on the unchanged list.
					this.purlins.RemoveAt(index);
					return;
				case MstKind.Piece:
					for (int i = 0; i < this.pieces.Count; i++) {
						if (this.pieces[i].ID == vintDataID) {
							index = i;
							break;
						}
					}
					if (index == -1) {
						//マスタにIDが存在しない
						return;
					}
					for (int i = index + 1; i < this.pieces.Count; i++) {
						this.pieces[i].OrderNo--;
					}
					this.pieces.RemoveAt(index);
					return;
				case MstKind.Window:
					for (int i = 0; i < this.windows.Count; i++) {
						if (this.windows[i].ID == vintDataID) {
							index = i;
							break;
						}
					}
					if (index == -1) {
						//マスタにIDが存在しない
						return;
					}
					for (int i = index + 1; i < this.windows.Count; i++) {
						this.windows[i].OrderNo--;
					}
					this.windows.RemoveAt(index);
					return;
				case MstKind.Pattern:
					for (int i = 0; i < this.patterns.Count; i++) {
						if (this.patterns[i].ID == vintDataID) {
							index = i;
							break;
						}
					}
					if (index == -1) {
						//マスタにIDが存在しない
						return;
					}
					for (int i = index + 1; i < this.patterns.Count; i++) {
						this.patterns[i].OrderNo--;
					}
					this.patterns.RemoveAt(index);
					return;
				case MstKind.FLGBrace:
					for (int i = 0; i < this.flgBraces.Count; i++) {
						if (this.flgBraces[i].ID == vintDataID) {
							index = i;
							break;
						}
					}
					if (index == -1) {
						//マスタにIDが存在しない
						return;
					}
					for (int i = index + 1; i < this.flgBraces.Count; i++) {
						this.flgBraces[i].OrderNo--;
					}
					this.flgBraces.RemoveAt(index);
					return;
			}
		}
		#endregion
		#region 桁情報
		#region 編集

		/// <summary>編集
		/// </summary>
		/// <param name="vobjData">部材情報</param>
		/// <returns>true:正常 false:異常</returns>
		public bool Edit_Main(ref LN.MasterDataStore2.Records.Purlin vobjData)
		{
			#region 桁ヘッダ情報更新
			// 取得データを更新する
			this.purlinIndex.Remove(vobjData.ID);
			#endregion
			#region 部材情報更新
			// 桁(小口等製作部材)情報取得
			int inum = this.FindDataIndex(MstKind.Purlin, vobjData.ID);
			// The cache entry for this ID was already removed above, so it stays removed even when
			// this returns false.
			if (inum == -1) {
				return false; // 指定部材IDがマスタに登録されていない
			}
			// 指定したデータを格納した部材情報を作成
			Records.Purlin purlin = new Records.Purlin(vobjData);
			// The new purlin is passed by ref to RegisterMaterial before it is stored, so whatever
			// that call sets on it is what goes into the list.
			this.RegisterMaterial(ref purlin);
			// マスタに指定した部材情報を設定
			this.purlins[inum] = purlin;
			#endregion

			//正常終了
			return true;
		}

		#endregion
		#endregion
		#region ピース情報
		#region 編集

		/// <summary>編集
		/// </summary>
		/// <param name="vobjData">部材情報</param>
		/// <returns>true:正常 false:異常</returns>
		public bool Edit_Piece(ref LN.MasterDataStore2.Records.Piece vobjData)
		{
			#region ピースヘッダ情報更新
			// 取得データを更新する
			this.pieceIndex.Remove(vobjData.ID);
			#endregion
			#region 部材情報更新
			// ピース(小口等製作部材)情報取得
			int inum = this.FindDataIndex(MstKind.Piece, vobjData.ID);
			// Same rule as the purlin edit: the pieceIndex entry is gone even if the ID is not
			// found.
			if (inum == -1) {
				return false; // 指定部材IDがマスタに登録されていない
			}
			// 指定したデータを格納した部材情報を作成
			Records.Piece piece = new Records.Piece(vobjData);
			// As with purlins, the copied piece goes through RegisterMaterial before it replaces
			// the old record at the same list position.
			this.RegisterMaterial(ref piece);
			// マスタに指定した部材情報を設定
			this.pieces[inum] = piece;
			#endregion

			//正常終了
			return true;
		}

		#endregion
		#endregion
		#region 窓枠情報
		#region 編集

		/// <summary>編集
		/// </summary>
		/// <param name="vobjData">部材情報</param>
		/// <returns>true:正常 false:異常</returns>
		public bool Edit_Window(ref LN.MasterDataStore2.Records.Window vobjData)
		{
			#region 窓枠ヘッダ情報更新
			// 取得データを更新する
			this.windowIndex.Remove(vobjData.ID);
			#endregion
			#region 部材情報更新
			// 窓枠(小口等製作部材)情報取得
			int inum = this.FindDataIndex(MstKind.Window, vobjData.ID);
			// The window is stored at the position of the old record with the same ID; its OrderNo
			// comes from the passed data, not from the record it replaces.
			if (inum == -1) { 
				return false;	// 指定部材IDがマスタに登録されていない
			}
			// 指定したデータを格納した部材情報を作成
			Records.Window window = new Records.Window(vobjData);
			// マスタに指定した部材情報を設定
			this.windows[inum] = window;
			#endregion

			//正常終了
			return true;
		}

		#endregion
		#endregion
		#region パターン情報
		#region 編集

		/// <summary>編集
		/// </summary>
		/// <param name="vobjData">部材情報</param>
		/// <returns>true:正常 false:異常</returns>
		public bool Edit_Pattern(ref LN.MasterDataStore2.Records.Pattern vobjData)
		{
			#region パターンヘッダ情報更新
			// 取得データを更新する
			this.patternIndex.Remove(vobjData.ID);
			#endregion
			#region 部材情報更新
			// パターン情報取得
			int inum = this.FindDataIndex(MstKind.Pattern, vobjData.ID);
			// A pattern ID not in the list leaves the list unchanged, but the patternIndex entry
			// removed above is not restored.
			if (inum == -1) {
				return false;	// 指定部材IDがマスタに登録されていない
			}
			// 指定したデータを格納した部材情報を作成
			Records.Pattern pattern = new Records.Pattern(vobjData);
			// マスタに指定した部材情報を設定
			this.patterns[inum] = pattern;
			#endregion

			//正常終了
			return true;
		}

		#endregion
		#endregion
		#region フランブレース情報
		#region 編集

		/// <summary>編集
		/// </summary>
		/// <param name="vobjData">部材情報</param>
		/// <returns>true:正常 false:異常</returns>
		public bool Edit_FLGBrace(ref LN.MasterDataStore2.Records.FLGBrace vobjData)
		{
			#region フランブレースヘッダ情報更新
			// 取得データを更新する
			this.flgBraceIndex.Remove(vobjData.ID);
			#endregion
			#region 部材情報更新
			// フランブレース関連情報取得
			int inum = this.FindDataIndex(MstKind.FLGBrace, vobjData.ID);
			// Same lookup as the other edits; -1 means the ID is not in flgBraces.
			if (inum == -1) {
				return false;	// 指定部材IDがマスタに登録されていない
			}
			// 指定したデータを格納した部材情報を作成
			Records.FLGBrace flgBrace = new Records.FLGBrace(vobjData);
			// The copied brace goes through RegisterMaterial before it replaces the old record.
			this.RegisterMaterial(ref flgBrace);
			// マスタに指定した部材情報を設定
			this.flgBraces[inum] = flgBrace;
			#endregion

			//正常終了
			return true;
		}

		#endregion
		#endregion
		#endregion
		#region 順番書き換え
		/// <summary>各マスタデータの並び替えをしデータを作り直します
		/// </summary>
		/// <returns>true:正常</returns>
		public bool Refresh_DataOrder(MstKind venmMstKind)
		{
			#region ソートして格納
			// An unhandled kind does nothing and the method still returns true.
			switch (venmMstKind) {
				case MstKind.Purlin:
					this.ResetPurlinOrder();
					break;
				case MstKind.Piece:
					this.ResetPieceOrder();
					break;
				case MstKind.Window:
					this.ResetWindowOrder();
					break;
				case MstKind.Pattern:
					this.ResetPatternOrder();
					break;
				case MstKind.FLGBrace:
					this.ResetFlgBraceOrder();
					break;
			}
			#endregion

			//正常終了
			return true;
		}

		#region プライベート
		/// <summary>桁マスタからソート済みリストへ
		/// </summary>
		private void ResetPurlinOrder()
		{
			#region リストコピー作成
			// リストのコピーを作成
			List<Geometry.zDLSort<LN.MasterDataStore2.Records.Purlin, int>> sortList
				= new List<Geometry.zDLSort<LN.MasterDataStore2.Records.Purlin, int>>();
			// Each entry holds a copy of the record made with the copy constructor, paired with
			// its OrderNo as the second zDLSort argument.
			for (int i = 0; i < this.purlins.Count; i++) {
				sortList.Add(new Geometry.zDLSort<LN.MasterDataStore2.Records.Purlin, int>
					(new LN.MasterDataStore2.Records.Purlin(this.purlins[i]), this.purlins[i].OrderNo));
			}
			// The order comes from zDLSort's own comparison; the list is then written back by
			// position.
			sortList.Sort();
			#endregion
			#region 正しい並び順で再格納
			for (int i = 0; i < sortList.Count; i++) {
				// The sorted list has the same count as purlins, so every index is overwritten and
				// no record is added or lost; the list now holds the copies, not the original
				// objects.
				this.purlins[i] = sortList[i].Data;
			}
			#endregion
			#region キャッシュデータ削除
			// Positions may have moved, so the whole cache is cleared rather than updated entry by
			// entry.
			this.purlinIndex.Clear();
			#endregion
		}

		#endregion
		#region ピースマスタからソート済みリストへ
		/// <summary>ピースマスタからソート済みリストへ
		/// </summary>
		private void ResetPieceOrder()
		{
			#region リストコピー作成
			// リストのコピーを作成
			List<Geometry.zDLSort<LN.MasterDataStore2.Records.Piece, int>> sortList
				= new List<Geometry.zDLSort<LN.MasterDataStore2.Records.Piece, int>>();
			// Same copy-pair-sort steps as ResetPurlinOrder, applied to pieces.
			for (int i = 0; i < this.pieces.Count; i++) {
				sortList.Add(new Geometry.zDLSort<LN.MasterDataStore2.Records.Piece, int>
					(new LN.MasterDataStore2.Records.Piece(this.pieces[i]), this.pieces[i].OrderNo));
			}
			sortList.Sort();
			#endregion
			#region 正しい並び順で再格納
			for (int i = 0; i < sortList.Count; i++) {
				this.pieces[i] = sortList[i].Data;
			}
			#endregion
			#region キャッシュデータ削除
			// Cleared because list positions may have changed during the write-back.
			this.pieceIndex.Clear();
			#endregion
		}
		#endregion
		#region 窓枠マスタからソート済みリストへ
		/// <summary>窓枠マスタからソート済みリストへ
		/// </summary>
		private void ResetWindowOrder()
		{
			#region リストコピー作成
			// リストのコピーを作成
			List<Geometry.zDLSort<LN.MasterDataStore2.Records.Window, int>> sortList
				= new List<Geometry.zDLSort<LN.MasterDataStore2.Records.Window, int>>();
			// Same copy-pair-sort steps as ResetPurlinOrder, applied to windows.
			for (int i = 0; i < this.windows.Count; i++) {
				sortList.Add(new Geometry.zDLSort<LN.MasterDataStore2.Records.Window, int>
					(new LN.MasterDataStore2.Records.Window(this.windows[i]), this.windows[i].OrderNo));
			}
			sortList.Sort();
			#endregion
			#region 正しい並び順で再格納
			for (int i = 0; i < sortList.Count; i++) {
				this.windows[i] = sortList[i].Data;
			}
			#endregion
			#region キャッシュデータ削除
			this.windowIndex.Clear();
			#endregion
		}

		#endregion
		#region 窓枠マスタからソート済みリストへ
		/// <summary>窓枠マスタからソート済みリストへ
		/// </summary>
		private void ResetWindowOrderAlt(string vstrKey)
		{
			#region リストコピー作成
			// リストのコピーを作成
			List<Geometry.zDLSort<LN.MasterDataStore2.Records.Window, int>> sortList
				= new List<Geometry.zDLSort<LN.MasterDataStore2.Records.Window, int>>();
			// Same steps as ResetWindowOrder; vstrKey is not read.
			for (int i = 0; i < this.windows.Count; i++) {
				sortList.Add(new Geometry.zDLSort<LN.MasterDataStore2.Records.Window, int>
					(new LN.MasterDataStore2.Records.Window(this.windows[i]), this.windows[i].OrderNo));
			}
			sortList.Sort();
			#endregion
			#region 正しい並び順で再格納
			for (int i = 0; i < sortList.Count; i++) {
				this.windows[i] = sortList[i].Data;
			}
			#endregion
			#region キャッシュデータ削除
			this.windowIndex.Clear();
			#endregion
		}

		#endregion
		#region パターンマスタからソート済みリストへ
		/// <summary>パターンマスタからソート済みリストへ
		/// </summary>
		private void ResetPatternOrder()
		{
			#region リストコピー作成
			// リストのコピーを作成
			List<Geometry.zDLSort<LN.MasterDataStore2.Records.Pattern, int>> sortList
				= new List<Geometry.zDLSort<LN.MasterDataStore2.Records.Pattern, int>>();
			// Same copy-pair-sort steps as ResetPurlinOrder, applied to patterns.
			for (int i = 0; i < this.patterns.Count; i++) {
				sortList.Add(new Geometry.zDLSort<LN.MasterDataStore2.Records.Pattern, int>
					(new LN.MasterDataStore2.Records.Pattern(this.patterns[i]), this.patterns[i].OrderNo));
			}
			sortList.Sort();
			#endregion
			#region 正しい並び順で再格納
			for (int i = 0; i < sortList.Count; i++) {
				this.patterns[i] = sortList[i].Data;
			}
			#endregion
			#region キャッシュデータ削除
			this.patternIndex.Clear();
			#endregion
		}

		#endregion
		#region フランジブレースマスタからソート済みリストへ
		/// <summary>フランジブレースマスタからソート済みリストへ
		/// </summary>
		private void ResetFlgBraceOrder()
		{
			#region リストコピー作成
			// リストのコピーを作成
			List<Geometry.zDLSort<LN.MasterDataStore2.Records.FLGBrace, int>> sortList
				= new List<Geometry.zDLSort<LN.MasterDataStore2.Records.FLGBrace, int>>();
			// Same copy-pair-sort steps as ResetPurlinOrder, applied to flgBraces.
			for (int i = 0; i < this.flgBraces.Count; i++) {
				sortList.Add(new Geometry.zDLSort<LN.MasterDataStore2.Records.FLGBrace, int>
					(new LN.MasterDataStore2.Records.FLGBrace(this.flgBraces[i]), this.flgBraces[i].OrderNo));
			}
			sortList.Sort();
			#endregion
			#region 正しい並び順で再格納
			for (int i = 0; i < sortList.Count; i++) {
				this.flgBraces[i] = sortList[i].Data;
			}
			#endregion
			#region キャッシュデータ削除
			this.flgBraceIndex.Clear();
			#endregion
		}
		#endregion
		#region フランジブレースマスタからソート済みリストへ
		/// <summary>フランジブレースマスタからソート済みリストへ
		/// </summary>
		private void ResetFlgBraceOrderAlt(string vstrKey)
		{
			#region リストコピー作成
			// リストのコピーを作成
			List<Geometry.zDLSort<LN.MasterDataStore2.Records.FLGBrace, int>> sortList
				= new List<Geometry.zDLSort<LN.MasterDataStore2.Records.FLGBrace, int>>();
			// Same steps as ResetFlgBraceOrder; vstrKey is not read.
			for (int i = 0; i < this.flgBraces.Count; i++) {
				sortList.Add(new Geometry.zDLSort<LN.MasterDataStore2.Records.FLGBrace, int>
					(new LN.MasterDataStore2.Records.FLGBrace(this.flgBraces[i]), this.flgBraces[i].OrderNo));
			}
			sortList.Sort();
			#endregion
			#region 正しい並び順で再格納
			for (int i = 0; i < sortList.Count; i++) {
				this.flgBraces[i] = sortList[i].Data;
			}
			#endregion
			#region キャッシュデータ削除
			this.flgBraceIndex.Clear();
			#endregion
		}
		#endregion
		#endregion
		#endregion
		#region ファイル書込
		#region [Public] 桁マスタ
		/// <summary>桁マスタファイル書込
		/// </summary>
		/// <param name="vstrPath">書き込みディレクトリ</param>
		/// <param name="vblnComMst">true:共通マスタフォルダへ出力 false:プロジェクトマスタフォルダへ出力</param>
		/// <returns>true:正常 false:異常</returns>
		public bool FileWrite_Main(string vstrPath, bool vblnComMst)
		{
			#region 初期設定
			// Stays true unless an exception inside the try block sets it to false.
			bool blnRet = true;
			#endregion
			#region 出力ファイル作成
			string strWritePath;
			// The output file name depends on vblnComMst. The project name is used when it is
			// false and the common name when it is true. The directory is created only in the
			// common case, so in the project case vstrPath must already exist.
			if (!vblnComMst) {
				strWritePath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-FP_Main.mst";
			} else {
				strWritePath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-FP_Main.mst";
				// フォルダ作成
				Directory.CreateDirectory(vstrPath);
			}
			#endregion
			#region 出力データ作成
			// The XML is first written to a fixed file name under the system temp folder; the
			// target file is touched only after this file has been written and closed.
			string strFileNameTemp = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-FP_MainTemp.Xml";

			// Any exception from writing, closing or copying is caught and turned into a false
			// return, leaving the target file as it was unless the copy itself had started.
			try {
				// XML書込用インスタンス化
				XmlWriter Info = XmlWriter.Create(strFileNameTemp);

				//文書宣言
				Info.WriteStartDocument();
				// ルート要素開始タグ
				Info.WriteStartElement("Root");
				//バージョン情報
				Info.WriteStartElement("Version");
				// A fixed version string is written ahead of the records.
				Info.WriteValue("1.00");
				Info.WriteEndElement();

				//info 各設定値を順番に書き出し
				for (int i = 0; i < this.purlins.Count; i++) {
					// One FPMst element per purlin, in current list order, so the file order
					// follows the list rather than OrderNo unless Refresh_DataOrder ran first.
					Info.WriteStartElement("FPMst");
					LN.MasterDataStore2.Records.Purlin purlin = this.purlins[i];
					//要素:ID
					Info.WriteStartElement("ID");
					Info.WriteValue(purlin.ID);
					Info.WriteEndElement();
					//要素:ParentID
					Info.WriteStartElement("ParentID");
					Info.WriteValue(purlin.ParentID);
					Info.WriteEndElement();
					//要素:MakeFlg
					Info.WriteStartElement("MakeFlg");
					// MakeFlg is written as its integer value, not its name, so the file depends
					// on that enum's numbering.
					Info.WriteValue((int)purlin.MakeFlg);
					Info.WriteEndElement();
					//要素:LockFlg
					Info.WriteStartElement("LockFlg");
					Info.WriteValue(purlin.LockFlg);
					Info.WriteEndElement();
					//要素:Name
					Info.WriteStartElement("Name");
					Info.WriteValue(purlin.Name);
					Info.WriteEndElement();
					//要素:NickName
					Info.WriteStartElement("NickName");
					Info.WriteValue(purlin.NickName);
					Info.WriteEndElement();
					//要素:DMemo
					Info.WriteStartElement("DMemo");
					Info.WriteValue(purlin.DMemo);
					Info.WriteEndElement();
					// The two comMode blocks exclude each other: project mode writes only the
					// BzMatID reference, and common mode writes the material's own fields in its
					// place.
					if (!this.comMode) {
						//要素:BzMatID
						Info.WriteStartElement("BzMatID");
						Info.WriteValue(purlin.BzMatID);
						Info.WriteEndElement();
					}
					// In common mode the shape and seam enums are written as integers alongside
					// the numeric dimensions and unit values of the material.
					if (this.comMode) {
						//要素:Kind
						Info.WriteStartElement("Kind");
						Info.WriteValue(purlin.BzMatInfo.Material.Kind);
						Info.WriteEndElement();
						//要素:Shape
						Info.WriteStartElement("Shape");
						Info.WriteValue((int)purlin.BzMatInfo.Material.Shape);
						Info.WriteEndElement();
						//要素:WH
						Info.WriteStartElement("WH");
						Info.WriteValue(purlin.BzMatInfo.Material.WH);
						Info.WriteEndElement();
						//要素:FH
						Info.WriteStartElement("FH");
						Info.WriteValue(purlin.BzMatInfo.Material.FH);
						Info.WriteEndElement();
						//要素:WT
						Info.WriteStartElement("WT");
						Info.WriteValue(purlin.BzMatInfo.Material.WT);
						Info.WriteEndElement();
						//要素:FT
						Info.WriteStartElement("FT");
						Info.WriteValue(purlin.BzMatInfo.Material.FT);
						Info.WriteEndElement();
						//要素:Size
						Info.WriteStartElement("Size");
						Info.WriteValue(purlin.BzMatInfo.Material.Size);
						Info.WriteEndElement();
						//要素:StdF
						Info.WriteStartElement("StdF");
						Info.WriteValue(purlin.BzMatInfo.Material.StdF);
						Info.WriteEndElement();
						//要素:StdW
						Info.WriteStartElement("StdW");
						Info.WriteValue(purlin.BzMatInfo.Material.StdW);
						Info.WriteEndElement();
						//要素:R1
						Info.WriteStartElement("R1");
						Info.WriteValue(purlin.BzMatInfo.Material.R1);
						Info.WriteEndElement();
						//要素:R2
						Info.WriteStartElement("R2");
						Info.WriteValue(purlin.BzMatInfo.Material.R2);
						Info.WriteEndElement();
						//要素:R3
						Info.WriteStartElement("R3");
						Info.WriteValue(purlin.BzMatInfo.Material.R3);
						Info.WriteEndElement();
						//要素:UnitMass
						Info.WriteStartElement("UnitMass");
						Info.WriteValue(purlin.BzMatInfo.Material.UnitMass);
						Info.WriteEndElement();
						//要素:UnitArea
						Info.WriteStartElement("UnitArea");
						Info.WriteValue(purlin.BzMatInfo.Material.UnitArea);
						Info.WriteEndElement();
						//要素:Seam
						Info.WriteStartElement("Seam");
						Info.WriteValue((int)purlin.BzMatInfo.Material.Seam);
						Info.WriteEndElement();
					}
					//要素:MatCenter
					Info.WriteStartElement("MatCenter");
					// These BzMatInfo fields are written in both modes, after whichever material
					// block was chosen above.
					Info.WriteValue(purlin.BzMatInfo.Center);
					Info.WriteEndElement();
					//要素:MatBzSpan
					Info.WriteStartElement("MatBzSpan");
					Info.WriteValue(purlin.BzMatInfo.BzSpan);
					Info.WriteEndElement();
					//要素:MatFillerID
					Info.WriteStartElement("MatFillerID");
					Info.WriteValue(purlin.BzMatInfo.FillerID);
					Info.WriteEndElement();
					//要素:MatPair
					Info.WriteStartElement("MatPair");
					// Pair is cast to byte and then int, so the file holds its numeric value.
					Info.WriteValue((int)(byte)purlin.BzMatInfo.Pair);
					Info.WriteEndElement();
					//要素:MaxLength
					Info.WriteStartElement("MaxLength");
					Info.WriteValue(purlin.MaxLength);
					Info.WriteEndElement();
					//要素:PLPosition
					Info.WriteStartElement("PLPosition");
					Info.WriteValue((int)purlin.PLPosition);
					Info.WriteEndElement();
					//要素:IDpt_Joint
					Info.WriteStartElement("IDpt_Joint");
					Info.WriteValue(purlin.IDpt_Joint);
					Info.WriteEndElement();
					//要素:IDpt_Reinforce
					Info.WriteStartElement("IDpt_Reinforce");
					Info.WriteValue(purlin.IDpt_Reinforce);
					Info.WriteEndElement();
					// ボルト情報
					//要素:BoltInfo
					Info.WriteStartElement("BoltInfo");
					// Each bolt becomes one Data child under BoltInfo; a purlin with no bolts
					// still gets an empty BoltInfo element.
					for (int k = 0; k < purlin.colBoltInfo.Count; k++) {
						LN.MasterDataStore2.Records.BoltInfo bolt = purlin.colBoltInfo[k];
						//要素:Data
						Info.WriteStartElement("Data");
						//要素:Info
						Info.WriteStartElement("Info");
						Info.WriteValue((int)bolt.Info);
						Info.WriteEndElement();
						//要素:FitPos
						Info.WriteStartElement("FitPos");
						Info.WriteValue(bolt.FitPos);
						Info.WriteEndElement();
						//要素:Kind
						Info.WriteStartElement("Kind");
						Info.WriteValue(bolt.Kind);
						Info.WriteEndElement();
						//要素:Dia
						Info.WriteStartElement("Dia");
						Info.WriteValue(bolt.Dia);
						Info.WriteEndElement();
						//要素:NumberY
						Info.WriteStartElement("NumberY");
						Info.WriteValue(bolt.NumberY);
						Info.WriteEndElement();
						//要素:NumberXL
						Info.WriteStartElement("NumberXL");
						Info.WriteValue(bolt.NumberXL);
						Info.WriteEndElement();
						//要素:NumberXR
						Info.WriteStartElement("NumberXR");
						Info.WriteValue(bolt.NumberXR);
						Info.WriteEndElement();
						//要素:Span
						Info.WriteStartElement("Span");
						Info.WriteValue(bolt.Span);
						Info.WriteEndElement();
						//要素:DistY
						Info.WriteStartElement("DistY");
						Info.WriteValue(bolt.DistY);
						Info.WriteEndElement();
						//要素:DistX
						Info.WriteStartElement("DistX");
						Info.WriteValue(bolt.DistX);
						Info.WriteEndElement();
						//要素:DistX2
						Info.WriteStartElement("DistX2");
						Info.WriteValue(bolt.DistX2);
						Info.WriteEndElement();
						//要素:EdgeY
						Info.WriteStartElement("EdgeY");
						Info.WriteValue(bolt.EdgeY);
						Info.WriteEndElement();
						//要素:EdgeX
						Info.WriteStartElement("EdgeX");
						Info.WriteValue(bolt.EdgeX);
						Info.WriteEndElement();
						//要素:Edge
						Info.WriteStartElement("Edge");
						Info.WriteValue(bolt.Edge);
						Info.WriteEndElement();

						// 要素:Data終了
						Info.WriteEndElement();
					}
					// 要素:BoltInfo終了
					Info.WriteEndElement();
					// 支点位置情報
					//要素:IDpi_Support
					Info.WriteStartElement("IDpi_Support");
					Info.WriteValue(purlin.IDpi_Support);
					Info.WriteEndElement();
					//要素:IDpi_Connect
					Info.WriteStartElement("IDpi_Connect");
					Info.WriteValue(purlin.IDpi_Connect);
					Info.WriteEndElement();
					//要素:IDpi_Edge
					Info.WriteStartElement("IDpi_Edge");
					Info.WriteValue(purlin.IDpi_Edge);
					Info.WriteEndElement();
					// CAD色情報
					//要素:ColorFlg
					Info.WriteStartElement("ColorFlg");
					Info.WriteValue(purlin.ColorFlg);
					Info.WriteEndElement();
					//要素:Color
					Info.WriteStartElement("Color");
					// The color is stored as the integer from ToArgb.
					Info.WriteValue(purlin.Color.ToArgb());
					Info.WriteEndElement();

					// 要素:FPMst終了
					Info.WriteEndElement();
				}

				//info ルート要素終了タグ
				Info.WriteEndElement();
				//ドキュメント終了
				Info.WriteEndDocument();

				//ファイルを閉じる
				Info.Close();

				//ファイルを指定パスにコピーする処理
				File.Copy(strFileNameTemp, strWritePath, true);

				// Reached only after the temp file is closed and copied over the target with
				// overwrite enabled.
				return blnRet;
			} catch {
				// Any failure in the block above, including a missing temp folder or an unwritable
				// target, ends here as false.
				blnRet = false;
				return blnRet;
			}
			#endregion
		}
		#endregion
		#endregion
	}
}
