/*
 * Pairs a Records.RCBeam with an error flag in a private helper nested in MasterDataStore. The
 * parameterless constructor starts with no error and a fresh record. The second constructor keeps
 * the flag and a record built from the caller's.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class RCBeamEntry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> Beam</summary>
			public Records.RCBeam objRCBeam;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCBeamEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public RCBeamEntry()
			{
				this.blnError = false;
				this.objRCBeam = new Records.RCBeam();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// RCBeamEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjRCBeam">梁</param>
			//--------------------------------------------------------------------------------
			public RCBeamEntry(bool vblnError, 
					ref Records.RCBeam vobjRCBeam)
			{
				this.blnError = vblnError;
				// The new RCBeam is made through its ref-taking constructor, so this entry does
				// not hold the caller's instance.
				this.objRCBeam = new Records.RCBeam(ref vobjRCBeam);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
