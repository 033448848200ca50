/*
 * Pairs a Records.TempPieceParts with an error flag in a private helper nested in MasterDataStore.
 * The parameterless constructor starts with no error and a newly constructed parts record. The
 * second constructor stores the flag and a record built from the caller's.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class TempPieceEntry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> パーツ</summary>
			public Records.TempPieceParts objParts;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// TempPieceEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public TempPieceEntry()
			{
				this.blnError = false;
				this.objParts = new Records.TempPieceParts();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// TempPieceEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjParts">パーツ</param>
			//--------------------------------------------------------------------------------
			public TempPieceEntry(bool vblnError, ref Records.TempPieceParts vobjParts)
			{
				this.blnError = vblnError;
				// The ref parameter is only read. objParts refers to a new TempPieceParts made by
				// its ref-taking constructor, never to the caller's instance.
				this.objParts =new Records.TempPieceParts(ref vobjParts);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
