/*
 * Carries one Records.PartsEx_Parts and an error flag in a private helper nested in
 * MasterDataStore. The parameterless constructor starts with no error and a newly constructed
 * record. The second constructor stores the flag and a record built from the caller's.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class PartsExPartsEntry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> パーツ</summary>
			public Records.PartsEx_Parts objPartsEx_Parts;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// PartsExPartsEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public PartsExPartsEntry()
			{
				this.blnError = false;
				this.objPartsEx_Parts = new Records.PartsEx_Parts();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// PartsExPartsEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjPartsEx_Parts">パーツ</param>
			//--------------------------------------------------------------------------------
			public PartsExPartsEntry(bool vblnError, 
					ref Records.PartsEx_Parts vobjPartsEx_Parts)
			{
				this.blnError = vblnError;
				// The ref parameter is read, not reassigned, and is handed by value to the
				// PartsEx_Parts constructor. The field therefore refers to a new object, never the
				// caller's.
				this.objPartsEx_Parts = new Records.PartsEx_Parts(vobjPartsEx_Parts);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
