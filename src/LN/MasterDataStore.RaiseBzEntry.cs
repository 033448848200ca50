/*
 * Pairs one Records.RaiseBz with an error flag in a private helper nested in MasterDataStore. The
 * parameterless constructor starts with no error and a newly constructed record. The second
 * constructor stores the flag and a record built from the caller's one.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class RaiseBzEntry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> 立ち上がり壁</summary>
			public Records.RaiseBz objRaiseBz;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RaiseBzEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public RaiseBzEntry()
			{
				this.blnError = false;
				this.objRaiseBz = new Records.RaiseBz();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RaiseBzEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjRaiseBz">立ち上がり壁</param>
			//--------------------------------------------------------------------------------
			public RaiseBzEntry(bool vblnError, 
					ref Records.RaiseBz vobjRaiseBz)
			{
				this.blnError = vblnError;
				// The ref parameter is only read. The field receives a new RaiseBz made by its
				// ref-taking constructor, not the caller's object.
				this.objRaiseBz = new Records.RaiseBz(ref vobjRaiseBz);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
