/*
 * Wraps a list of Records.RCColumn_Sep together with an error flag, as a private helper nested in
 * MasterDataStore. The parameterless constructor starts with no error and an empty list. The
 * second constructor fills a new list with a newly built record per source element, preserving
 * order.
 */
using System.Collections.Generic;

namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class RCColumnSepGroup
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> Column/Sep</summary>
			public List<Records.RCColumn_Sep> colRCColumn_Sep;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCColumnSepGroup
			/// </summary>
			//--------------------------------------------------------------------------------
			public RCColumnSepGroup()
			{
				this.blnError = false;
				this.colRCColumn_Sep = new List<Records.RCColumn_Sep>();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCColumnSepGroup
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vcolRCColumn_Sep">Column/Sep</param>
			//--------------------------------------------------------------------------------
			public RCColumnSepGroup(bool vblnError, 
					ref List<Records.RCColumn_Sep> vcolRCColumn_Sep)
			{
				this.blnError = vblnError;
				// A fresh list is created so that this group and the caller's list can change
				// independently. An empty source leaves the list empty, and a null source throws
				// when Count is read.
				this.colRCColumn_Sep = new List<Records.RCColumn_Sep>();
				for (int i1 = 0; i1 < vcolRCColumn_Sep.Count; i1++)
				{
					// Each source element is passed to the RCColumn_Sep constructor that takes an
					// instance, so the stored object is a new one and not the caller's.
					Records.RCColumn_Sep objColumn_Sep = new Records.RCColumn_Sep(vcolRCColumn_Sep[i1]);
					this.colRCColumn_Sep.Add(objColumn_Sep);
				}
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
