/*
 * Keeps one Records.Kanzashi together with an error flag, as a private helper of MasterDataStore.
 * The parameterless constructor gives no error and a new record. The second constructor takes the
 * flag and a record, and stores a record newly built from it.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class KanzashiEntry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> 筋かい</summary>
			public Records.Kanzashi objKanzashi;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// KanzashiEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public KanzashiEntry()
			{
				this.blnError = false;
				this.objKanzashi = new Records.Kanzashi();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// KanzashiEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjKanzashi">筋かい</param>
			//--------------------------------------------------------------------------------
			public KanzashiEntry(bool vblnError, 
					ref Records.Kanzashi vobjKanzashi)
			{
				this.blnError = vblnError;
				// A new object is built through the ref-taking Kanzashi constructor, so this entry
				// never holds the caller's instance itself.
				this.objKanzashi =new Records.Kanzashi(ref vobjKanzashi);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
