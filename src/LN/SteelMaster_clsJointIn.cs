/*
 * Two storage classes for joint and parts masters derive from Models.DataBase. Each holds typed
 * header fields plus fixed-size int, byte and double arrays that carry the kind-specific values.
 * Each copy constructor first copies the DataBase part through base(vobjItem), then gives the new
 * object its own MaterialInfo objects, arrays and lists, so replacing or editing one of these on a
 * copy does not touch the source's. Strings and enum fields are copied by assignment.
 */
using System.Collections.Generic;
using MaterialInfo = SteelFrame.BarModel.BarTypes.MaterialInfo;

namespace LN
{
	public partial class SteelMaster
	{
		//================================================================================
		/// <summary>
		/// clsJointIn(SteelMaster): 継手マスターの格納形式
		/// 種類別の値は IntFields / FldByte / DoubleFields の汎用領域に詰める
		/// (基本テーブル 10/23/38 個、以降は拡張テーブル)
		/// </summary>
		//================================================================================
		public class clsJointIn : Models.DataBase
		{
			#region 宣言

			public Enums.Joint.Kind Kind;
			public Enums.Joint.ConType ConType;
			/// <summary>ﾃﾞｰﾀﾊﾞｰｼﾞｮﾝ</summary>
			public int DataVersion;
			public string Mark = "";
			public Enums.Joint.DrawJointConnect DrawJointConnect;

			/// <summary>部材</summary>
			public int BzMatID;
			/// <summary>
			/// Each material ID has a MaterialInfo companion created up front, so a new object
			/// never holds null material info.
			/// </summary>
			public MaterialInfo BzMatInfo = new MaterialInfo();
			/// <summary>部材(相手側)</summary>
			public int BzMatID_P;
			public MaterialInfo BzMatInfo_P = new MaterialInfo();
			/// <summary>添板等</summary>
			public int SpBzMatID;
			public MaterialInfo SpBzMatInfo = new MaterialInfo();
			public int SpBzMatID2;
			public MaterialInfo SpBzMatInfo2 = new MaterialInfo();

			/// <summary>汎用領域 (FldInt0..14)</summary>
			public int[] IntFields = new int[15];
			/// <summary>汎用領域 (FldByte0..35)</summary>
			public byte[] FldByte = new byte[36];
			/// <summary>汎用領域 (FldDbl0..55)</summary>
			public double[] DoubleFields = new double[56];

			/// <summary>ﾎﾞﾙﾄ選択部材_ﾘｽﾄ</summary>
			public List<int> colBoltDelWEB_M1 = new List<int>();
			public List<int> colBoltDelWEB_C1 = new List<int>();
			public List<int> colBoltDelWEB_M2 = new List<int>();
			public List<int> colBoltDelWEB_C2 = new List<int>();
			public List<int> colBoltDelFLG_M1 = new List<int>();
			public List<int> colBoltDelFLG_C1 = new List<int>();

			/// <summary>ベース ボルト座標 / リブ詳細</summary>
			public List<Geometry.zDL_Point> colBaseBoltCoord = new List<Geometry.zDL_Point>();
			public List<Models.BaseRibDetailOne> colBaseRibDetail = new List<Models.BaseRibDetailOne>();

			public string Name_CT_Up = "";
			public string Name_CT_Dn = "";
			public string ConnectBolt_Detail_H = "";
			public string ConnectBolt_Detail_V = "";
			public string SupportRib_Pitch_V = "";

			#endregion

			#region コンストラクタ

			public clsJointIn() : base() { }

			/// <summary>
			/// clsJointIn(コピー): 配列・リスト・材料情報は複製する
			/// </summary>
			public clsJointIn(clsJointIn vobjItem)
				: base(vobjItem)
			{
				Kind = vobjItem.Kind;
				ConType = vobjItem.ConType;
				DataVersion = vobjItem.DataVersion;
				Mark = vobjItem.Mark;
				DrawJointConnect = vobjItem.DrawJointConnect;

				BzMatID = vobjItem.BzMatID;
				BzMatInfo = new MaterialInfo(vobjItem.BzMatInfo);
				BzMatID_P = vobjItem.BzMatID_P;
				BzMatInfo_P = new MaterialInfo(vobjItem.BzMatInfo_P);
				SpBzMatID = vobjItem.SpBzMatID;
				SpBzMatInfo = new MaterialInfo(vobjItem.SpBzMatInfo);
				SpBzMatID2 = vobjItem.SpBzMatID2;
				SpBzMatInfo2 = new MaterialInfo(vobjItem.SpBzMatInfo2);

				// CopyTo writes into the arrays that the field initializers already allocated with
				// 15, 36 and 56 slots. A source array longer than that throws ArgumentException; a
				// shorter one leaves the remaining slots at zero.
				vobjItem.IntFields.CopyTo(IntFields, 0);
				vobjItem.FldByte.CopyTo(FldByte, 0);
				vobjItem.DoubleFields.CopyTo(DoubleFields, 0);

				colBoltDelWEB_M1 = new List<int>(vobjItem.colBoltDelWEB_M1);
				colBoltDelWEB_C1 = new List<int>(vobjItem.colBoltDelWEB_C1);
				colBoltDelWEB_M2 = new List<int>(vobjItem.colBoltDelWEB_M2);
				colBoltDelWEB_C2 = new List<int>(vobjItem.colBoltDelWEB_C2);
				colBoltDelFLG_M1 = new List<int>(vobjItem.colBoltDelFLG_M1);
				colBoltDelFLG_C1 = new List<int>(vobjItem.colBoltDelFLG_C1);

				// colBaseBoltCoord gets a new list holding the same point elements, while each
				// BaseRibDetailOne below is rebuilt through its own copy constructor.
				colBaseBoltCoord = new List<Geometry.zDL_Point>(vobjItem.colBaseBoltCoord);
				colBaseRibDetail = new List<Models.BaseRibDetailOne>();
				for (int i = 0; i < vobjItem.colBaseRibDetail.Count; i++)
				{
					colBaseRibDetail.Add(new Models.BaseRibDetailOne(vobjItem.colBaseRibDetail[i]));
				}

				Name_CT_Up = vobjItem.Name_CT_Up;
				Name_CT_Dn = vobjItem.Name_CT_Dn;
				ConnectBolt_Detail_H = vobjItem.ConnectBolt_Detail_H;
				ConnectBolt_Detail_V = vobjItem.ConnectBolt_Detail_V;
				SupportRib_Pitch_V = vobjItem.SupportRib_Pitch_V;
			}

			#endregion
		}

		//================================================================================
		/// <summary>
		/// clsPartsIn(SteelMaster): 部品マスターの格納形式
		/// 種類別の値は FldInt / FldByte / FldDbl の汎用領域に詰める
		/// </summary>
		//================================================================================
		public class clsPartsIn : Models.DataBase
		{
			public Enums.Parts.Kind Kind;
			public int MaterialId;
			public int BzMatID;
			public MaterialInfo BzMatInfo = new MaterialInfo();
			public double PLHeight;
			public Enums.Parts.PatOut PatOut = Enums.Parts.PatOut.OFF;

			public int[] FldInt = new int[7];
			public byte[] FldByte = new byte[5];
			public double[] FldDbl = new double[25];

			public clsPartsIn() : base() { }

			public clsPartsIn(clsPartsIn vobjItem)
				: base(vobjItem)
			{
				Kind = vobjItem.Kind;
				MaterialId = vobjItem.MaterialId;
				BzMatID = vobjItem.BzMatID;
				BzMatInfo = new MaterialInfo(vobjItem.BzMatInfo);
				PLHeight = vobjItem.PLHeight;
				PatOut = vobjItem.PatOut;
				// Same array rule as clsJointIn: the source arrays must be no longer than 7, 5 and
				// 25 elements, the sizes allocated for this object.
				vobjItem.FldInt.CopyTo(FldInt, 0);
				vobjItem.FldByte.CopyTo(FldByte, 0);
				vobjItem.FldDbl.CopyTo(FldDbl, 0);
			}
		}
	}
}
