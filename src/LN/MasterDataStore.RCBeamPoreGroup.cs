/*
 * Wraps a list of Records.RCBeam_Pore with an error flag in a private helper nested in
 * MasterDataStore. The parameterless constructor yields no error and an empty list. The second
 * constructor fills a new list with one new record per source element, keeping the source order.
 */
using System.Collections.Generic;

namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class RCBeamPoreGroup
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> Beam/Pore</summary>
			public List<Records.RCBeam_Pore> colRCBeam_Pore;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCBeamPoreGroup
			/// </summary>
			//--------------------------------------------------------------------------------
			public RCBeamPoreGroup()
			{
				this.blnError = false;
				this.colRCBeam_Pore = new List<Records.RCBeam_Pore>();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCBeamPoreGroup
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vcolRCBeam_Pore">Beam/Pore</param>
			//--------------------------------------------------------------------------------
			public RCBeamPoreGroup(bool vblnError, 
					ref List<Records.RCBeam_Pore> vcolRCBeam_Pore)
			{
				this.blnError = vblnError;
				// A new list is made instead of keeping the caller's, so adding or removing items
				// here never changes the caller's list. An empty source leaves this list empty,
				// and a null source throws at Count.
				this.colRCBeam_Pore = new List<Records.RCBeam_Pore>();
				for (int i1 = 0; i1 < vcolRCBeam_Pore.Count; i1++)
				{
					// Each element goes through the RCBeam_Pore constructor that takes an
					// instance, so this list holds objects of its own rather than the caller's.
					Records.RCBeam_Pore objBeam_Pore = new Records.RCBeam_Pore(vcolRCBeam_Pore[i1]);
					this.colRCBeam_Pore.Add(objBeam_Pore);
				}
				
			}

			#endregion
			
		}
		#endregion
	}
}
