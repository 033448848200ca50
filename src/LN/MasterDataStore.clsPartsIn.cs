/*
 * Defines clsPartsIn, a DataBase record holding a TempPiece Kind, a height, a material ID with a
 * Material object, three fixed-size number arrays and two lists of HangHoleData. The default
 * constructor fills in zeros, NetHook, a fresh Material and empty lists. The copy constructor
 * builds new arrays, a new Material, new lists and a new HangHoleData per item, so the copy shares
 * none of those containers with its source. The ref overload simply forwards to the copy
 * constructor.
 */
using Material = SteelFrame.BarModel.BarTypes.Material;

namespace LN
{
	
	public partial class MasterDataStore
	{
		
		//================================================================================
		/// <summary>
		/// clsPartsIn(MasterDataStore)
		/// </summary>
		//================================================================================
		public class clsPartsIn : Records.DataBase
		{
			#region 宣言

			#region .パーツ


			public Enums.TempPiece.Kind Kind;

			public double PLHeight;
			public int BzMatID;
			public Material BzMat;

			/// <summary>
			/// The arrays hold 7, 5 and 25 slots, and both constructors reallocate arrays of these
			/// same lengths.
			/// </summary>
			public int[] FldInt = new int[7];

			public byte[] FldByte = new byte[5];

			public double[] FldDbl = new double[25];

			public global::System.Collections.Generic.List<Records.TempPiecePartsData.HangHoleData> HangHoleG;
			public global::System.Collections.Generic.List<Records.TempPiecePartsData.HangHoleData> HangHoleP;

			#endregion

			#endregion

			#region コンストラクタ
			//--------------------------------------------------------------------------------
			/// <summary>
			/// clsPartsIn(New)
			/// </summary>
			//--------------------------------------------------------------------------------
			public clsPartsIn()
			{
				// A new instance starts as NetHook with zero height and material ID, a fresh
				// Material, zero-filled arrays and two empty hang-hole lists.
				Kind = Enums.TempPiece.Kind.NetHook;

				PLHeight = 0;
				BzMatID = 0;
				BzMat = new Material();
				FldInt = new int[7];
				FldByte = new byte[5];
				FldDbl = new double[25];
				HangHoleG = new global::System.Collections.Generic.List<Records.TempPiecePartsData.HangHoleData>();
				HangHoleP = new global::System.Collections.Generic.List<Records.TempPiecePartsData.HangHoleData>();
			}
			//--------------------------------------------------------------------------------
			/// <summary>
			/// clsPartsIn(コピー)
			/// </summary>
			/// <param name="vobjItem">コピー元</param>
			//--------------------------------------------------------------------------------
			public clsPartsIn(clsPartsIn vobjItem)
				: base(vobjItem)
			{
				// The destination arrays are allocated before the copies below, because
				// Array.CopyTo writes into an existing array starting at index 0.
				FldInt = new int[7];
				FldByte = new byte[5];
				FldDbl = new double[25];

				Kind = vobjItem.Kind;

				PLHeight = vobjItem.PLHeight;
				BzMatID = vobjItem.BzMatID;
				// BzMat is passed by ref straight from the source's field, which C# allows for
				// fields, and the copy holds a newly constructed Material.
				BzMat = new Material(ref vobjItem.BzMat);
				// CopyTo throws if a source array is longer than 7, 5 or 25 elements. A shorter
				// source leaves the trailing slots at 0, and a null source array throws.
				vobjItem.FldInt.CopyTo(FldInt, 0);
				vobjItem.FldByte.CopyTo(FldByte, 0);
				vobjItem.FldDbl.CopyTo(FldDbl, 0);
				HangHoleG = new global::System.Collections.Generic.List<Records.TempPiecePartsData.HangHoleData>();
				for (int i1 = 0; i1 < vobjItem.HangHoleG.Count; i1++)
				{
					// Each element is first placed in a local because a list indexer cannot be
					// passed by ref. The new HangHoleData built from that local is what goes into
					// this instance's list.
					Records.TempPiecePartsData.HangHoleData objHangHoleData = vobjItem.HangHoleG[i1];
					Records.TempPiecePartsData.HangHoleData objHangHoleData2 = new Records.TempPiecePartsData.HangHoleData(ref objHangHoleData);
					HangHoleG.Add(objHangHoleData2);
				}
				HangHoleP = new global::System.Collections.Generic.List<Records.TempPiecePartsData.HangHoleData>();
				// HangHoleP is rebuilt the same way as HangHoleG. An empty source list gives an
				// empty list, and a null one throws at Count.
				for (int i2 = 0; i2 < vobjItem.HangHoleP.Count; i2++)
				{
					Records.TempPiecePartsData.HangHoleData objHangHoleData = vobjItem.HangHoleP[i2];
					Records.TempPiecePartsData.HangHoleData objHangHoleData2 = new Records.TempPiecePartsData.HangHoleData(ref objHangHoleData);
					HangHoleP.Add(objHangHoleData2);
				}
			}
			//--------------------------------------------------------------------------------
			/// <summary>
			/// clsPartsIn(コピー/参照渡し)
			/// </summary>
			/// <param name="vobjItem">コピー元</param>
			//--------------------------------------------------------------------------------
			public clsPartsIn(ref clsPartsIn vobjItem)
				: this(vobjItem)
			{
			}

			#endregion

		}

	}
}
