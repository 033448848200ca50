/*
 * Wraps a single Records.PartsEx and an error flag in a private nested helper of MasterDataStore.
 * The parameterless constructor starts with no error and a fresh record. The second constructor
 * stores the given flag and a record constructed from the caller's.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class PartsExEntry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> パーツ</summary>
			public Records.PartsEx objPartsEx;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// PartsExEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public PartsExEntry()
			{
				this.blnError = false;
				this.objPartsEx = new Records.PartsEx();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// PartsExEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjPartsEx">パーツ</param>
			//--------------------------------------------------------------------------------
			public PartsExEntry(bool vblnError, 
					ref Records.PartsEx vobjPartsEx)
			{
				this.blnError = vblnError;
				// The field gets a new PartsEx made by its ref-taking constructor, and the
				// caller's variable is left pointing at its own record.
				this.objPartsEx = new Records.PartsEx(ref vobjPartsEx);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
