/*
 * Builds ID and name selection lists from the liner data in basisInfo.zLNSFDLiner, with one method
 * per kind of item, and forwards chart data requests to Get_ChartData_P2. Most list methods start
 * with a placeholder entry, ID 0 named ChartConstants.AttributeNone, then walk the items by index
 * and copy the ID and Name of each lookup that succeeds. The floor, stanza and keyplan lists have
 * no placeholder, and the floor list is built in reverse order of the liner's Z list. Each call
 * builds a new list from the liner's current contents.
 */
namespace LN
{
	public partial class zLNSFDChart : System.IDisposable
	{
		/// <summary>
		/// 節点リストを取得します.
		/// </summary>
		public void GetList_Node(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			// The out list is assigned before any lookup, so callers always get a list; with no
			// nodes it holds only the placeholder.
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			ChartTypes.Basis venmBasis;

			// The placeholder at position 0 lets a selection mean no node; with three nodes found,
			// the list has four entries and the first real node sits at position 1.
			venmBasis = new ChartTypes.Basis();
			venmBasis.ID = 0;
			venmBasis.Name = ChartConstants.AttributeNone;
			rcolList.Add(venmBasis);
			// The loop is bounded by Count_Node, and lookups pass IDKind.Index with the position
			// i, not a node ID.
			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Node; i++)
			{
				zLNSFDLiner.Types.Node typNode;
				bool blnRet = basisInfo.zLNSFDLiner.Get_Node(zLNSFDLiner.Enums.IDKind.Index, i, out typNode);
				// A failed Get_Node skips that index silently, so the list can be shorter than
				// Count_Node plus one and list positions need not match liner indexes.
				if (blnRet)
				{
					venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typNode.ID;
					venmBasis.Name = typNode.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// ビルリストを取得します.
		/// </summary>
		public void GetList_Build(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			ChartTypes.Basis venmBasis;

			venmBasis = new ChartTypes.Basis();
			venmBasis.ID = 0;
			venmBasis.Name = ChartConstants.AttributeNone;
			rcolList.Add(venmBasis);
			// Same shape as the node list: the placeholder comes first, then the Get_Build lookups
			// by index up to Count_Build.
			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Build; i++)
			{
				zLNSFDLiner.Types.Build typBuild;
				bool blnRet = basisInfo.zLNSFDLiner.Get_Build(zLNSFDLiner.Enums.IDKind.Index, i, out typBuild);
				if (blnRet)
				{
					venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typBuild.ID;
					venmBasis.Name = typBuild.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// シップリストを取得します.
		/// </summary>
		public void GetList_Ship(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			ChartTypes.Basis venmBasis;

			venmBasis = new ChartTypes.Basis();
			venmBasis.ID = 0;
			venmBasis.Name = ChartConstants.AttributeNone;
			rcolList.Add(venmBasis);
			// Ships follow the same placeholder and index-lookup pattern, bounded by Count_Ship.
			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Ship; i++)
			{
				zLNSFDLiner.Types.Ship typShip;
				bool blnRet = basisInfo.zLNSFDLiner.Get_Ship(zLNSFDLiner.Enums.IDKind.Index, i, out typShip);
				if (blnRet)
				{
					venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typShip.ID;
					venmBasis.Name = typShip.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// グループリストを取得します.
		/// </summary>
		public void GetList_Group(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			ChartTypes.Basis venmBasis;

			venmBasis = new ChartTypes.Basis();
			venmBasis.ID = 0;
			venmBasis.Name = ChartConstants.AttributeNone;
			rcolList.Add(venmBasis);
			// Groups use the same pattern, bounded by Count_Group; failed lookups are dropped.
			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Group; i++)
			{
				zLNSFDLiner.Types.Group typGroup;
				bool blnRet = basisInfo.zLNSFDLiner.Get_Group(zLNSFDLiner.Enums.IDKind.Index, i, out typGroup);
				if (blnRet)
				{
					venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typGroup.ID;
					venmBasis.Name = typGroup.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// 塗装リストを取得します.
		/// </summary>
		public void GetList_Paint(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			ChartTypes.Basis venmBasis;

			venmBasis = new ChartTypes.Basis();
			venmBasis.ID = 0;
			venmBasis.Name = ChartConstants.AttributeNone;
			rcolList.Add(venmBasis);
			// Paints use the same pattern, bounded by Count_Paint.
			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Paint; i++)
			{
				zLNSFDLiner.Types.Paint typPaint;
				bool blnRet = basisInfo.zLNSFDLiner.Get_Paint(zLNSFDLiner.Enums.IDKind.Index, i, out typPaint);
				if (blnRet)
				{
					venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typPaint.ID;
					venmBasis.Name = typPaint.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// フロアリストの取得(天場を上で返す)
		/// </summary>
		public void GetList_Floor(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			// Unlike the lists above, no AttributeNone placeholder is added, so an empty Z list
			// gives an empty result.
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();

			//天場レベル用Zリスト取得
			System.Collections.Generic.List<int> ZList;
			// Get_FloorListZ supplies int values that are used below as floor IDs.
			basisInfo.zLNSFDLiner.Get_FloorListZ(out ZList);

			// The walk runs from the last Z entry to the first, so with ZList [10, 20, 30] the
			// floors are looked up and added as 30, 20, 10.
			for (int i = ZList.Count - 1; i >= 0; i--)
			{
				zLNSFDLiner.Types.Floor typFloor;
				// Floors are looked up by IDKind.ID using the Z value, not by index; a Z value
				// with no matching floor adds nothing.
				bool blnRet = basisInfo.zLNSFDLiner.Get_Floor(zLNSFDLiner.Enums.IDKind.ID, ZList[i], out typFloor);
				if (blnRet)
				{
					ChartTypes.Basis venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typFloor.ID;
					venmBasis.Name = typFloor.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// スタンザリスト(ユニーク)を取得します.
		/// </summary>
		public void GetList_Setu(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			// There is no placeholder here; each entry comes straight from the stanza values.
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			System.Collections.Generic.List<short> StanzaList;
			// Any uniqueness in the result comes from Get_StanzaList, because duplicates are not
			// removed in this loop.
			basisInfo.zLNSFDLiner.Get_StanzaList(out StanzaList);

			for (int i = 0; i < StanzaList.Count; i++)
			{
				ChartTypes.Basis venmBasis = new ChartTypes.Basis();
				// The short stanza value becomes the ID, and its decimal text becomes the Name, so
				// stanza 5 gives ID 5 named "5".
				venmBasis.ID = StanzaList[i];
				venmBasis.Name = venmBasis.ID.ToString();

				rcolList.Add(venmBasis);
			}
		}
		/// <summary>
		/// キープランリストを取得します.
		/// </summary>
		public void GetList_Keyplan(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			// The keyplan list has no placeholder; with zero keyplans or all lookups failing, the
			// caller gets an empty list.
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();

			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Keyplan; i++)
			{
				zLNSFDLiner.Types.Keyplan typKeyplan;
				bool blnRet = basisInfo.zLNSFDLiner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.Index, i, out typKeyplan);
				if (blnRet)
				{
					ChartTypes.Basis venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typKeyplan.ID;
					venmBasis.Name = typKeyplan.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// 壁面リストを取得します.
		/// </summary>
		public void GetList_FaceDBC(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			ChartTypes.Basis venmBasis;

			venmBasis = new ChartTypes.Basis();
			venmBasis.ID = 0;
			venmBasis.Name = ChartConstants.AttributeNone;
			rcolList.Add(venmBasis);
			// Wall faces follow the placeholder pattern, bounded by Count_WallFace and read with
			// Get_WallFace.
			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_WallFace; i++)
			{
				zLNSFDLiner.Types.WallFace typWallFace;
				bool blnRet = basisInfo.zLNSFDLiner.Get_WallFace(zLNSFDLiner.Enums.IDKind.Index, i, out typWallFace);
				if (blnRet)
				{
					venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typWallFace.ID;
					venmBasis.Name = typWallFace.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// 屋面リストを取得します.
		/// </summary>
		public void GetList_FacePurlin(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			ChartTypes.Basis venmBasis;

			venmBasis = new ChartTypes.Basis();
			venmBasis.ID = 0;
			venmBasis.Name = ChartConstants.AttributeNone;
			rcolList.Add(venmBasis);
			// Roof faces follow the same pattern, bounded by Count_RoofFace and read with
			// Get_RoofFace.
			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_RoofFace; i++)
			{
				zLNSFDLiner.Types.RoofFace typRoofFace;
				bool blnRet = basisInfo.zLNSFDLiner.Get_RoofFace(zLNSFDLiner.Enums.IDKind.Index, i, out typRoofFace);
				if (blnRet)
				{
					venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typRoofFace.ID;
					venmBasis.Name = typRoofFace.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// 壁パネルリストを取得します.
		/// </summary>
		public void GetList_Panel(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			ChartTypes.Basis venmBasis;

			venmBasis = new ChartTypes.Basis();
			venmBasis.ID = 0;
			venmBasis.Name = ChartConstants.AttributeNone;
			rcolList.Add(venmBasis);
			// Wall panels use the placeholder pattern with Count_WallPanel and Get_WallPanel.
			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_WallPanel; i++)
			{
				zLNSFDLiner.Types.WallPanel typWallPanel;
				bool blnRet = basisInfo.zLNSFDLiner.Get_WallPanel(zLNSFDLiner.Enums.IDKind.Index, i, out typWallPanel);
				if (blnRet)
				{
					venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typWallPanel.ID;
					venmBasis.Name = typWallPanel.Name;

					rcolList.Add(venmBasis);
				}
			}
		}
		/// <summary>
		/// 屋根パネルリストを取得します.
		/// </summary>
		public void GetList_RoofPanel(out System.Collections.Generic.List<ChartTypes.Basis> rcolList)
		{
			rcolList = new System.Collections.Generic.List<ChartTypes.Basis>();
			ChartTypes.Basis venmBasis;

			venmBasis = new ChartTypes.Basis();
			venmBasis.ID = 0;
			venmBasis.Name = ChartConstants.AttributeNone;
			rcolList.Add(venmBasis);
			// Roof panels use the placeholder pattern with Count_RoofPanel and Get_RoofPanel;
			// failed lookups are skipped.
			for (int i = 0; i < basisInfo.zLNSFDLiner.Count_RoofPanel; i++)
			{
				zLNSFDLiner.Types.RoofPanel typRoofPanel;
				bool blnRet = basisInfo.zLNSFDLiner.Get_RoofPanel(zLNSFDLiner.Enums.IDKind.Index, i, out typRoofPanel);
				if (blnRet)
				{
					venmBasis = new ChartTypes.Basis();
					venmBasis.ID = typRoofPanel.ID;
					venmBasis.Name = typRoofPanel.Name;

					rcolList.Add(venmBasis);
				}
			}
		}

		/// <summary>
		/// 集計データを取得します.
		/// </summary>
		public void Get_ChartData(out System.Collections.Generic.List<ChartTypes.ChartData> rcolChartData, ChartEnums.Hanch venmHanch, ChartEnums.PartsEx_Expand venmPartsEx_Expand, ChartEnums.DeckAreaMode venmDeckAreaMode, bool vblnHanchSizeFlg, bool vblnTTKFlg)
		{
			// A six-argument call binds to this overload, because C# prefers a candidate that
			// needs no default argument filled in; passing false explicitly gives the same result
			// as the other overload's default.
			Get_ChartData(out rcolChartData, venmHanch, venmPartsEx_Expand, venmDeckAreaMode, vblnHanchSizeFlg, vblnTTKFlg, false);
		}

		/// <summary>
		/// 集計データを取得します.
		/// </summary>
		public void Get_ChartData(out System.Collections.Generic.List<ChartTypes.ChartData> rcolChartData, ChartEnums.Hanch venmHanch, ChartEnums.PartsEx_Expand venmPartsEx_Expand, ChartEnums.DeckAreaMode venmDeckAreaMode, bool vblnHanchSizeFlg, bool vblnTTKFlg, bool vblnApproximateEstimate = false)
		{
			// All arguments, including the approximate estimate flag, are passed unchanged to
			// Get_ChartData_P2, which builds the chart data and assigns the out list.
			Get_ChartData_P2(out rcolChartData, venmHanch, venmPartsEx_Expand, venmDeckAreaMode, vblnHanchSizeFlg, vblnTTKFlg, vblnApproximateEstimate);
		}
	}
}
