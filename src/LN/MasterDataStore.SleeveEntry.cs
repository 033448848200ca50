/*
 * Keeps a Records.Sleeve and an error flag in a private helper nested in MasterDataStore. The
 * parameterless constructor starts with no error and a new record. The second constructor stores
 * the given flag and a record built from the caller's.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class SleeveEntry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> 掃き出し口</summary>
			public Records.Sleeve objSleeve;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// SleeveEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public SleeveEntry()
			{
				this.blnError = false;
				this.objSleeve = new Records.Sleeve();
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// SleeveEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjSleeve">掃き出し口</param>
			//--------------------------------------------------------------------------------
			public SleeveEntry(bool vblnError, ref Records.Sleeve vobjSleeve)
			{
				this.blnError = vblnError;
				// A new Sleeve is built through the ref-taking constructor, so the entry does not
				// share the caller's instance.
				this.objSleeve = new Records.Sleeve(ref vobjSleeve);
			}

			#endregion
			
		}

		#endregion
		
	}
}
