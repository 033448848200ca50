namespace LN
{
	
	public partial class MasterDataStore
	{

		//================================================================================
		/// <summary>
		/// clsPartsInTerms(MasterDataStore)
		/// </summary>
		//================================================================================
		public class clsPartsInTerms
		{
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// clsPartsInTerms(New)
			/// </summary>
			//--------------------------------------------------------------------------------
			public clsPartsInTerms()
			{
			}

			#endregion
		}

	}
}
