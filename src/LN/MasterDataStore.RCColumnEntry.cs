/*
 * Keeps one Records.RCColumn and an error flag in a private helper nested in MasterDataStore. The
 * parameterless constructor starts with no error and a newly constructed record. The second
 * constructor stores the flag and a record built from the one passed in.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class RCColumnEntry
		{
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> Column</summary>
			public Records.RCColumn objRCColumn;

			#endregion
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCColumnEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public RCColumnEntry()
			{
				this.blnError = false;
				this.objRCColumn = new Records.RCColumn();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCColumnEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjRCColumn">柱</param>
			//--------------------------------------------------------------------------------
			public RCColumnEntry(bool vblnError, ref Records.RCColumn vobjRCColumn)
			{
				this.blnError = vblnError;
				// The ref parameter is only read, and the field ends up with a new RCColumn made
				// by its ref-taking constructor.
				this.objRCColumn = new Records.RCColumn(ref vobjRCColumn);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
