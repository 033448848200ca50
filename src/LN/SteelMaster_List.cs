/*
 * Lists the shared DataBase part of one master kind and finds records by ID in it. GetDataBaseList
 * maps the kind to one of thirteen collections, copies each record through the DataBase copy
 * constructor and can reorder the copies by OrderNo. FindDataIndex scans the unsorted copies, so
 * its index follows the collection's own enumeration order. The longer GetDataBaseList overload,
 * which takes mode and floor arguments, returns the same list as the short one.
 */
using System.Collections.Generic;

namespace LN
{
	public partial class SteelMaster
	{
		/// <summary>
		/// 種別ごとの登録リストから、指定IDのデータの位置を取得する（見つからない場合は-1）
		/// </summary>
		/// <param name="venmMstKind">部材種別</param>
		/// <param name="vintID">データID</param>
		/// <returns>リスト上の位置</returns>
		private int FindDataIndex(Enums.MstKind venmMstKind, int vintID)
		{
			List<Models.DataBase> colList;
			if (!GetDataBaseList(venmMstKind, false, out colList)) return -1;

			for (int i = 0; i < colList.Count; i++)
			{
				// The first match wins; an unsupported kind and an ID that is not present both
				// give -1.
				if (colList[i].ID == vintID) return i;
			}
			return -1;
		}

		/// <summary>
		/// 種別ごとの登録リストを、共通項目(DataBase)のコピーのリストとして取得する
		/// </summary>
		/// <param name="venmMstKind">部材種別</param>
		/// <param name="vblnSort">True：配置順(OrderNo)に並べる／False：登録リストの順</param>
		/// <param name="rcolList">[ /O]共通項目リスト</param>
		/// <returns>この種別のリストを持たない場合はFalse</returns>
		private bool GetDataBaseList(Enums.MstKind venmMstKind, bool vblnSort, out List<Models.DataBase> rcolList)
		{
			// Created before the switch, so an unsupported kind still hands back an empty list
			// along with false.
			rcolList = new List<Models.DataBase>();
			IEnumerable<Models.DataBase> colSrc;
			switch (venmMstKind)
			{
				case Enums.MstKind.Column: colSrc = this.columns; break;
				case Enums.MstKind.Post: colSrc = this.posts; break;
				case Enums.MstKind.SRCColumn: colSrc = this.srcColumns; break;
				case Enums.MstKind.Girder: colSrc = this.girders; break;
				case Enums.MstKind.Beam: colSrc = this.beams; break;
				case Enums.MstKind.Base: colSrc = this.bases; break;
				case Enums.MstKind.Joint: colSrc = this.joints; break;
				case Enums.MstKind.Parts: colSrc = this.parts; break;
				case Enums.MstKind.Brace: colSrc = this.braces; break;
				case Enums.MstKind.SheetInput_Col: colSrc = this.sheetColumns; break;
				case Enums.MstKind.SheetInput_Grd: colSrc = this.sheetGirders; break;
				case Enums.MstKind.SheetInput_Post: colSrc = this.sheetPosts; break;
				case Enums.MstKind.SheetInput_Beam: colSrc = this.sheetBeams; break;
				default: return false;
			}
			foreach (Models.DataBase objItem in colSrc)
			{
				rcolList.Add(new Models.DataBase(objItem));
			}
			if (vblnSort)
			{
				// Each copy is wrapped with its OrderNo as the key, the wrappers are sorted by
				// zDLSort's own comparison, and the copies are written back in place; for example,
				// OrderNo 3, 1, 2 come back as 1, 2, 3.
				List<Geometry.zDLSort<Models.DataBase, int>> colSort = new List<Geometry.zDLSort<Models.DataBase, int>>();
				for (int i = 0; i < rcolList.Count; i++)
				{
					colSort.Add(new Geometry.zDLSort<Models.DataBase, int>(rcolList[i], rcolList[i].OrderNo));
				}
				colSort.Sort();
				for (int i = 0; i < colSort.Count; i++)
				{
					rcolList[i] = colSort[i].Data;
				}
			}
			return true;
		}

		/// <summary>
		/// 種別ごとの登録リストを取得する（接続モード・フロア指定付き）
		/// フロア名の付加は呼び出し側(ApplyFloorNames)で行う
		/// </summary>
		/// <param name="vintMode">0:全部／1柱同志接続／2梁同志接続／3柱梁接続</param>
		private bool GetDataBaseList(Enums.MstKind venmMstKind, bool vblnSort, int vintMode, int vintSelectFloorID, List<int> vcolFloorZ, List<string> vcolFloorCode, out List<Models.DataBase> rcolList)
		{
			return GetDataBaseList(venmMstKind, vblnSort, out rcolList);
		}
	}
}
