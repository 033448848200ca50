/*
 * Pairs one Records.RCGirder with an error flag in a private helper nested in MasterDataStore. The
 * parameterless constructor starts with no error and a default girder record. The second
 * constructor stores the flag and a copy of the caller's girder.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class RCGirderEntry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> ガーダー</summary>
			public Records.RCGirder objRCGirder;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCGirderEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public RCGirderEntry()
			{
				this.blnError = false;
				this.objRCGirder = new Records.RCGirder();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCGirderEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjRCGirder">ガーダー</param>
			//--------------------------------------------------------------------------------
			public RCGirderEntry(bool vblnError, 
					ref Records.RCGirder vobjRCGirder)
			{
				this.blnError = vblnError;
				// RCGirder(ref) chains to RCGirder(RCGirder), which copies all 28 fields declared
				// on RCGirder after the base copy. The entry thus holds its own girder, and a null
				// source throws.
				this.objRCGirder = new Records.RCGirder(ref vobjRCGirder);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
