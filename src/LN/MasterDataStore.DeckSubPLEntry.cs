/*
 * Pairs one Records.DeckSubPL with an error flag in a private helper nested in MasterDataStore.
 * The parameterless constructor starts with no error and a newly constructed record. The second
 * constructor stores the given flag and a record built from the caller's record, rather than the
 * caller's instance itself.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		#region クラス構造体共用変数

		private class DeckSubPLEntry
		{
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> デッキサブPL</summary>
			public Records.DeckSubPL objDeckSubPL;

			#endregion
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// DeckSubPLEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public DeckSubPLEntry()
			{
				this.blnError = false;
				this.objDeckSubPL = new Records.DeckSubPL();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// DeckSubPLEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjDeckSubPL">サブPL</param>
			//--------------------------------------------------------------------------------
			public DeckSubPLEntry(bool vblnError, ref Records.DeckSubPL vobjDeckSubPL)
			{
				this.blnError = vblnError;
				// The ref parameter is only read, never reassigned, so the caller's variable still
				// refers to its own record after the call.
				this.objDeckSubPL = new Records.DeckSubPL(ref vobjDeckSubPL);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
