/*
 * Holds a list of Records.RCGirder_Pore with an error flag in a private helper nested in
 * MasterDataStore. The parameterless constructor gives no error and an empty list. The second
 * constructor fills a new list with a field-by-field copy of each source element, in order.
 */
using System.Collections.Generic;

namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class RCGirderPoreGroup
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> ガーダー/Pore</summary>
			public List<Records.RCGirder_Pore> colRCGirder_Pore;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCGirderPoreGroup
			/// </summary>
			//--------------------------------------------------------------------------------
			public RCGirderPoreGroup()
			{
				this.blnError = false;
				this.colRCGirder_Pore = new List<Records.RCGirder_Pore>();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCGirderPoreGroup
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vcolRCGirder_Pore">ガーダー/Pore</param>
			//--------------------------------------------------------------------------------
			public RCGirderPoreGroup(bool vblnError, 
					ref List<Records.RCGirder_Pore> vcolRCGirder_Pore)
			{
				this.blnError = vblnError;
				// The caller's list is not kept, so adding or removing entries on either side
				// leaves the other untouched. Zero source items give an empty list, and a null
				// source throws at Count.
				this.colRCGirder_Pore = new List<Records.RCGirder_Pore>();
				for (int i1 = 0; i1 < vcolRCGirder_Pore.Count; i1++)
				{
					// RCGirder_Pore(RCGirder_Pore) copies RecordId, ID_RCGirder, Basis, Col and
					// Row after the base copy, so each stored item is an independent copy of its
					// source element.
					Records.RCGirder_Pore objRCGirder_Pore = new Records.RCGirder_Pore(vcolRCGirder_Pore[i1]);
					this.colRCGirder_Pore.Add(objRCGirder_Pore);
				}
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
