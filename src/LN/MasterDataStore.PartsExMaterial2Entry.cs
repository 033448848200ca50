/*
 * Holds a Records.PartsEx_Material2 alongside an error flag, as a private helper inside
 * MasterDataStore. The parameterless constructor gives no error and a new record. The second
 * constructor records the given flag and a record built from the one passed in.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class PartsExMaterial2Entry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> パーツ</summary>
			public Records.PartsEx_Material2 objPartsEx_Material2;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// PartsExMaterial2Entry
			/// </summary>
			//--------------------------------------------------------------------------------
			public PartsExMaterial2Entry()
			{
				this.blnError = false;
				this.objPartsEx_Material2 = new Records.PartsEx_Material2();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// PartsExMaterial2Entry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjPartsEx_Material2">パーツ</param>
			//--------------------------------------------------------------------------------
			public PartsExMaterial2Entry(bool vblnError, 
					ref Records.PartsEx_Material2 vobjPartsEx_Material2)
			{
				this.blnError = vblnError;
				// The parameter is declared ref but is only read. The record constructor receives
				// it by value, and this entry ends up with its own new PartsEx_Material2 object
				// rather than the caller's instance.
				this.objPartsEx_Material2 = new Records.PartsEx_Material2(vobjPartsEx_Material2);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
