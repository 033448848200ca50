/*
 * Holds a list of Records.RCColumn_LR and an error flag in a private helper nested in
 * MasterDataStore. The parameterless constructor gives no error and an empty list. The second
 * constructor builds a new list with one new record per source element, in the same order.
 */
using System.Collections.Generic;

namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class RCColumnLRGroup
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> Column/LR</summary>
			public List<Records.RCColumn_LR> colRCColumn_LR;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCColumnLRGroup
			/// </summary>
			//--------------------------------------------------------------------------------
			public RCColumnLRGroup()
			{
				this.blnError = false;
				this.colRCColumn_LR = new List<Records.RCColumn_LR>();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCColumnLRGroup
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vcolRCColumn_LR">Column/LR</param>
			//--------------------------------------------------------------------------------
			public RCColumnLRGroup(bool vblnError, 
					ref List<Records.RCColumn_LR> vcolRCColumn_LR)
			{
				this.blnError = vblnError;
				// The caller's list is not kept, so later adds or removals on either list do not
				// affect the other. A source of zero items gives an empty list, and a null source
				// throws at Count.
				this.colRCColumn_LR = new List<Records.RCColumn_LR>();
				for (int i1 = 0; i1 < vcolRCColumn_LR.Count; i1++)
				{
					// The by-value RCColumn_LR constructor builds a separate object from each
					// element, so this list never holds the caller's instances.
					Records.RCColumn_LR objColumn_LR = new Records.RCColumn_LR(vcolRCColumn_LR[i1]);
					this.colRCColumn_LR.Add(objColumn_LR);
				}
				
			}

			#endregion
			
		}
		#endregion
	}
}
