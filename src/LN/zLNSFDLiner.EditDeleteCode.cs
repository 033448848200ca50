/*
 * Gives zLNSFDLiner per-type edit and delete entry points over its member collections. It also has
 * static helpers that pack shape information into a long code and turn error values into message
 * text. Each xEdit_ method uses msubReference to find the stored member with the caller's ID and,
 * when one exists, calls Copy on the caller's object with it. The delete methods remove entries by
 * ID, and removing a grid or a street also empties the two street lookup dictionaries.
 * Conv_InfoToCode and Conv_CodeToInfo pack and unpack a type, an ID, an edge and a count.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace LN
{
	public partial class zLNSFDLiner
	{
		#region メンバー一括参照
		/// <summary>
		/// Looks the member up by ID through msubReference. A missing ID returns without calling
		/// Copy, and because the method returns nothing, the caller cannot tell a miss from a hit.
		/// The other five xEdit_ methods follow the same steps on their own collections.
		/// </summary>
		public void xEdit_SecMaterial(ref Types.SecMaterial vobjSecMaterial)
		{
			Types.SecMaterial objTmp;

			/// <summary>	メンバー参照		</summary>
			msubReference(ref mcolSecMaterial, Enums.IDKind.ID, vobjSecMaterial.ID, out objTmp);
			
			if (objTmp == null)
			{
				return;
			}
			vobjSecMaterial.Copy(ref objTmp);
		}

		public void xEdit_SecDeckSubPL(ref Types.SecDeckSubPL vobjSecDeckSubPL)
		{
			Types.SecDeckSubPL objTmp;

			/// <summary>	メンバー参照		</summary>
			msubReference(ref mcolSecDeckSubPL, Enums.IDKind.ID, vobjSecDeckSubPL.ID, out objTmp);
			
			if (objTmp == null)
			{
				return;
			}
			vobjSecDeckSubPL.Copy(ref objTmp);
		}

		public void xEdit_SecTempPiece(ref Types.SecTempPiece vobjSecTempPiece)
		{
			Types.SecTempPiece objTmp;

			/// <summary>	メンバー参照		</summary>
			msubReference(ref mcolSecTempPiece, Enums.IDKind.ID, vobjSecTempPiece.ID, out objTmp);
			
			if (objTmp == null)
			{
				return;
			}
			vobjSecTempPiece.Copy(ref objTmp);
		}

		public void xEdit_SecStud(ref Types.SecStud vobjSecStud)
		{
			Types.SecStud objTmp;

			/// <summary>	メンバー参照		</summary>
			msubReference(ref mcolSecStud, Enums.IDKind.ID, vobjSecStud.ID, out objTmp);
			
			if (objTmp == null)
			{
				return;
			}
			vobjSecStud.Copy(ref objTmp);
		}

		public void xEdit_SecPartsEx(ref Types.SecPartsEx vobjSecPartsEx)
		{
			Types.SecPartsEx objTmp;

			/// <summary>	メンバー参照		</summary>
			msubReference(ref mcolSecPartsEx, Enums.IDKind.ID, vobjSecPartsEx.ID, out objTmp);
			
			if (objTmp == null)
			{
				return;
			}
			vobjSecPartsEx.Copy(ref objTmp);
		}

		public void xEdit_SecSRCBand(ref Types.SecSRCBand vobjSecSRCBand)
		{
			Types.SecSRCBand objTmp;

			/// <summary>	メンバー参照		</summary>
			msubReference(ref mcolSecSRCBand, Enums.IDKind.ID, vobjSecSRCBand.ID, out objTmp);
			
			if (objTmp == null)
			{
				return;
			}
			vobjSecSRCBand.Copy(ref objTmp);
		}

		#endregion

		#region 【リスト削除】
		/// <summary>
		/// Removing a grid also clears both street lookup dictionaries, so they no longer hold ID
		/// lists that were built before the removal. xDel_Street does the same.
		/// </summary>
		public void xDel_Grid(int vintID)
		{
			this.mcolGrid.RemoveID(vintID);
			this.mcolStreet_KeyID.Clear();
			this.mcolStreet_GridID.Clear();
		}


		public void xDel_Street(int vintID)
		{
			this.mcolStreet.RemoveID(vintID);
			this.mcolStreet_KeyID.Clear();
			this.mcolStreet_GridID.Clear();
		}


		public void xDelRange_WallAnother(ref List<int> vcolID)
		{
			// An empty list returns before RemoveRangeID is called. Every xDelRange_ method below
			// has the same guard.
			if (vcolID.Count == 0) { return; }
			this.mcolWallAnother.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecKanzashi(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecKanzashi.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecSleeve(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecSleeve.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecSleevePLCombo(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecSleevePLCombo.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecMaterial(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecMaterial.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecDeckSubPL(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecDeckSubPL.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecTempPiece(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecTempPiece.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecStud(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecStud.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecPartsEx(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecPartsEx.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecSRCBand(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecSRCBand.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecWeatherboard(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecWeatherboard.RemoveRangeID(ref vcolID);
		}


		public void xDelRange_SecHoleConnect(ref List<int> vcolID)
		{
			if (vcolID.Count == 0) { return; }
			this.mcolSecHoleConnect.RemoveRangeID(ref vcolID);
		}

		#endregion

		#region コードを変換（リスト[メイン]は不使用）
		/// <summary>
		///     情報から[コード]を求める
		/// </summary>
		/// <param name="venmType">[形状]番号</param>
		/// <param name="vintID">[ID]</param>
		/// <param name="vbytEdge">[CT面や側面]番号</param>
		/// <param name="vbytCount">[CT面や側面]内の[番号]</param>
		/// <param name="rlngCode">[コード]</param>
		public static void Conv_InfoToCode(Enums.InpType venmType, int vintID,
			byte vbytEdge, byte vbytCount, out long rlngCode)
		{
			//[コード]を求める
			rlngCode = Math.Abs(vintID) * (long)(1000000000) + (byte)venmType * (long)(1000000)
				+ vbytEdge * 1000 + vbytCount;

			// Each field takes its own decimal slot: the ID is multiplied by 10^9, the type by
			// 10^6 and the edge by 1000, then the count is added. The type, edge and count are
			// bytes of at most 255, so they never spill into the next slot. Example: ID 12, type
			// 3, edge 2 and count 5 give 12003002005. ID -12 gives -12003002005, because the code
			// is built from the absolute ID and then takes the ID's sign.
			if (vintID < 0)
			{
				rlngCode *= -1;
			}
		}


		/// <summary>
		///     [コード]から情報を求める
		/// </summary>
		/// <param name="vlngCode">[コード]</param>
		/// <param name="renmType">[形状]番号</param>
		/// <param name="rintID">[ID]</param>
		/// <param name="rbytEdge">[CT面や側面]番号</param>
		/// <param name="rbytCount">[CT面や側面]内の[番号]</param>
		public static void Conv_CodeToInfo(long vlngCode, out Enums.InpType renmType, out int rintID,
			out byte rbytEdge, out byte rbytCount)
		{
			// Decodes from the absolute value and restores the sign on the ID only. For
			// 12003002005: the ID is 12, the type is 12003 - 12000 = 3, the edge is 12003002 -
			// 12000000 - 3000 = 2, and the count is 5.
			long lngCode = Math.Abs(vlngCode);

			//[ID]
			rintID = (int)Math.Truncate(lngCode * 0.000000001);

			//[形状]
			byte bytTmp = (byte)(Math.Truncate(lngCode * 0.000001) - rintID * (long)(1000));
			renmType = (Enums.InpType)bytTmp;

			//[CT面や側面]
			rbytEdge = (byte)(Math.Truncate(lngCode * 0.001) - rintID * (long)1000000 - bytTmp * (long)1000);

			//[CT面や側面]内の[番号]
			rbytCount = (byte)(lngCode - rintID * (long)1000000000
				- bytTmp * (long)1000000 - rbytEdge * (long)1000);

			//符号調整
			rintID *= Math.Sign(vlngCode);
		}


		/// <summary>
		/// Zeroes the edge and count digits and keeps the ID and type, so 12003002005 becomes
		/// 12003000000. Truncation goes toward zero, so a negative code stays negative.
		/// </summary>
		public static void Conv_CodeToCode(long vlngCode, out long rlngCode)
		{
			//[形状別]情報削除
			rlngCode = (long)(Math.Truncate(vlngCode * 0.000001) * 1000000);
		}


		public static string Get_TextErrMessage(Enums.Err venmErr)
		{
			string strMessage = null;

			System.Resources.ResourceManager lrm
				= new System.Resources.ResourceManager(typeof(zLNSFDLinerErrMessage));

			// Uses the member's name as the resource key. ResourceManager returns null when no
			// entry matches, and in that case the name itself is returned as the message.
			strMessage = lrm.GetString(venmErr.ToString());
			if (strMessage == null)
			{
				strMessage = venmErr.ToString();
			}

			return strMessage;
		}


		#endregion

	}
}
