namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		/// <summary>
		/// Pairs an error flag with a private copy of a beam record.
		/// </summary>
		private class BtRecord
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
			/// BtRecord
			/// </summary>
			//--------------------------------------------------------------------------------
			public BtRecord()
			{
				// By default there is no error, and the holder has an empty beam rather than null.
				this.blnError = false;
				this.objRCBeam = new Records.RCBeam();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// BtRecord
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjRCBeam">梁</param>
			//--------------------------------------------------------------------------------
			public BtRecord(bool vblnError, 
					ref Records.RCBeam vobjRCBeam)
			{
				this.blnError = vblnError;
				// The beam is copied, so the holder owns its data independently of the object
				// passed in.
				this.objRCBeam = new Records.RCBeam(ref vobjRCBeam);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
