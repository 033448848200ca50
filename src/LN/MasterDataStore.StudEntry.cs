/*
 * Holds one Records.Stud with an error flag in a private helper nested in MasterDataStore. The
 * parameterless constructor gives no error and a fresh record. The second constructor stores the
 * flag and a record built from the one passed in.
 */
namespace LN
{
	
	public partial class MasterDataStore
	{
		
		#region クラス構造体共用変数

		private class StudEntry
		{
			
			#region 宣言

			/// <summary> エラー</summary>
			public bool blnError;

			/// <summary> スタッド</summary>
			public Records.Stud objStud;

			#endregion
			
			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// StudEntry
			/// </summary>
			//--------------------------------------------------------------------------------
			public StudEntry()
			{
				this.blnError = false;
				this.objStud = new Records.Stud();
				
			}
			
			//--------------------------------------------------------------------------------
			/// <summary>
			/// StudEntry
			/// </summary>
			/// <param name="vblnError">エラー</param>
			/// <param name="vobjStud">スタッド</param>
			//--------------------------------------------------------------------------------
			public StudEntry(bool vblnError, ref Records.Stud vobjStud)
			{
				this.blnError = vblnError;
				// The field gets a new Stud from its ref-taking constructor, and the caller's
				// variable is left unchanged.
				this.objStud = new Records.Stud(ref vobjStud);
				
			}

			#endregion
			
		}

		#endregion
		
	}
}
