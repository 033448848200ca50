/*
 * Converts a raw temp-piece part record into a typed TempPieceParts record, looks up records by ID
 * or by parent ID in the master lists this partial class holds, and turns enum values into display
 * text. The converter reads positional slots of the source's FldByte, FldDbl and FldInt arrays,
 * and which slot means what depends on the piece kind and sub-kind. So the kind is set first and
 * each sub-kind is parsed before the switch that reads its shape fields. The lookups scan the
 * shared lists (rcGirderPores, sleeves and so on) linearly. The name getters return an empty
 * string for values they do not list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using zR4Language;
using Geometry;
using SteelFrame;

namespace LN
{
	//2012/8/9 ルール都合でクラスを分けた
	public partial class MasterDataStore
	{
		// Methods
		private void ConvertTempPiecePart(ref clsPartsIn src, out Records.TempPieceParts dst)
		{
			// dst starts as a new record, and only the fields for the matching Kind are filled.
			// Every other field keeps the value the TempPieceParts constructor gives it.
			dst = new Records.TempPieceParts();
			dst.RecordId = src.RecordId;
			dst.ParentID = src.ParentID;
			dst.OrderNo = src.OrderNo;
			dst.MakeFlg = src.MakeFlg;

			dst.Name = src.Name;
			dst.NickName = src.NickName;
			dst.DMemo = src.DMemo;
			dst.Kind = src.Kind;
			// The material object is built from src.BzMat, while BzMatID is copied on its own
			// line, so both must be kept in step when either source changes.
			dst.BaseMaterial = new BarModel.BarTypes.Material(src.BzMat);
			dst.BzMatID = src.BzMatID;
			// Slot layout per kind: FldByte[0] holds the sub-kind for most kinds, and
			// FldDbl[18..20] hold area, mass and weld length for NetHook, HangPiece, BuiltPiece,
			// LifelinePiece and FallStop. A Kind not listed here gets only the common fields
			// above.
			switch (dst.Kind)
			{
				case Enums.TempPiece.Kind.NetHook:
					// Enum.Parse on the byte's decimal text gives the same value as a direct cast
					// (byte 2 becomes "2", which parses to the member with value 2). A value with
					// no case below skips the shape fields.
					dst.NetHook.Kind = (Enums.TempPiece.NetHookKind)Enum.Parse(typeof(Enums.TempPiece.NetHookKind), src.FldByte[0].ToString());

					#region  case

					switch (dst.NetHook.Kind)
					{
						case Enums.TempPiece.NetHookKind.Vertical2:
							dst.NetHook.VShape.Len1 = src.FldDbl[0];
							dst.NetHook.VShape.Len2 = src.FldDbl[1];
							dst.NetHook.VShape.Radius = src.FldDbl[2]; //R
							dst.NetHook.VShape.Angle = src.FldDbl[3]; //角度
							dst.NetHook.VShape.Gap = src.FldDbl[4]; //GAP
							break;

						case Enums.TempPiece.NetHookKind.Bolt:
							// The bolt kind comes from the int array and the direction from
							// FldByte[1], so this sub-kind uses all three arrays.
							dst.NetHook.Bolt.Kind = src.FldInt[0];
							dst.NetHook.Bolt.Len = src.FldDbl[0];
							dst.NetHook.Bolt.Pos = src.FldDbl[1];
							dst.NetHook.Bolt.Diameter = src.FldDbl[2];
							dst.NetHook.Bolt.HeadDia = src.FldDbl[3];
							dst.NetHook.Bolt.HeadThick = src.FldDbl[4];
							dst.NetHook.Bolt.Direction = (Enums.TempPiece.NetHookBoltDirection)src.FldByte[1];
							break;

						case Enums.TempPiece.NetHookKind.UShape:
							dst.NetHook.UShape.Len1 = src.FldDbl[0];
							dst.NetHook.UShape.Len2 = src.FldDbl[1];
							dst.NetHook.UShape.Rad = src.FldDbl[2]; //R
							dst.NetHook.UShape.Gap = src.FldDbl[3]; //GAP
							break;
					}
				#endregion  case
					// These three slots are read for every NetHook sub-kind, after the shape
					// block, even when the sub-kind matched no case.
					dst.NetHook.Area = src.FldDbl[18]; //断面積
					dst.NetHook.Mass = src.FldDbl[19]; //重量
					dst.NetHook.WeldLen = src.FldDbl[20];
					break;

				case Enums.TempPiece.Kind.HangPiece:
					// HangPiece splits its byte slots: [0] is the sub-kind, [1] the Ready slit,
					// [2] the arrangement and [3] the output mode.
					dst.HangPiece.Kind = (Enums.TempPiece.HangBuiltKind)Enum.Parse(typeof(Enums.TempPiece.HangBuiltKind), src.FldByte[0].ToString());
					dst.HangPiece.Arrange = (Enums.TempPiece.HangBuiltArrange)Enum.Parse(typeof(Enums.TempPiece.HangBuiltArrange), src.FldByte[2].ToString());

					// The span values sit in FldDbl[10..16], clear of the shape slots 0..3 that
					// the sub-kinds reuse.
					dst.HangPiece.CLen1 = src.FldDbl[10];
					dst.HangPiece.CLen2 = src.FldDbl[11];
					dst.HangPiece.CSpan1 = src.FldDbl[12];
					dst.HangPiece.CSpan2 = src.FldDbl[13];
					dst.HangPiece.CSpan3 = src.FldDbl[14];
					dst.HangPiece.ESpan = src.FldDbl[15];
					dst.HangPiece.BESpan = src.FldDbl[16];
					#region  case

					switch (dst.HangPiece.Kind)
					{
						case Enums.TempPiece.HangBuiltKind.Ready:
							dst.HangPiece.Ready.Width = src.FldDbl[0];
							dst.HangPiece.Ready.Height = src.FldDbl[1];
							dst.HangPiece.Ready.Rad = src.FldDbl[2]; //Ｒ
							dst.HangPiece.Ready.Diameter = src.FldDbl[3]; //Φ( インサートの穴径)
							dst.HangPiece.Ready.Slit = (Enums.TempPiece.HangBuiltSlit)src.FldByte[1];
							break;

						case Enums.TempPiece.HangBuiltKind.PL1:
							dst.HangPiece.PL1.PLWidth = src.FldDbl[0];
							dst.HangPiece.PL1.PLHeight = src.FldDbl[1];
							dst.HangPiece.PL1.Diameter = src.FldDbl[2]; //Φ( インサートの穴径)
							break;
					}
				#endregion  case
					dst.HangPiece.Area = src.FldDbl[18]; //断面積
					dst.HangPiece.Mass = src.FldDbl[19]; //重量
					dst.HangPiece.WeldLen = src.FldDbl[20];

					// The extra lengths and spans in slots 21..24 are taken only when positive.
					// With FldDbl[21] = 0, CLen3 keeps its constructed value instead of becoming
					// 0.
					if (0d < src.FldDbl[21])
					{
						dst.HangPiece.CLen3 = src.FldDbl[21];
					}
					if (0d < src.FldDbl[22])
					{
						dst.HangPiece.CLen4 = src.FldDbl[22];
					}
					if (0d < src.FldDbl[23])
					{
						dst.HangPiece.CSpan4 = src.FldDbl[23];
					}
					if (0d < src.FldDbl[24])
					{
						dst.HangPiece.CSpan5 = src.FldDbl[24];
					}
					// A zero byte leaves OutputMode at its default. Only a nonzero byte is cast to
					// the enum.
					if (0 < src.FldByte[3])
					{
						dst.HangPiece.OutputMode = (Enums.TempPiece.OutputMode)src.FldByte[3];
					}

					break;

				case Enums.TempPiece.Kind.HangHole:
					dst.HangHole.Kind = (Enums.TempPiece.HangHoleKind)Enum.Parse(typeof(Enums.TempPiece.HangHoleKind), src.FldByte[0].ToString());
					// Girder and Post read their bolt position from different byte slots (2 and
					// 1), and each fills only its own hole list.
					switch (dst.HangHole.Kind)
					{
						case Enums.TempPiece.HangHoleKind.Girder:
							// The bolt position is parsed only for a nonzero byte, so 0 keeps the
							// default GirBoltPos.
							if (0 < src.FldByte[2])
							{
								dst.HangHole.GirBoltPos = (Enums.TempPiece.HangHoleGBoltPos)Enum.Parse(typeof(Enums.TempPiece.HangHoleGBoltPos), src.FldByte[2].ToString());
							}
							for (int i = 0; i < src.HangHoleG.Count; i++)
							{
								MasterDataStore.Records.TempPiecePartsData.HangHoleData Data = src.HangHoleG[i];
								// The list element is first held in a local because a List indexer
								// result cannot be passed by ref. The new HangHoleData built from
								// it is what goes into dst's list.
								MasterDataStore.Records.TempPiecePartsData.HangHoleData D2 = new MasterDataStore.Records.TempPiecePartsData.HangHoleData(ref Data); //2015/08/17								
								dst.HangHole.HangHoleG.Add(D2);
							}
							break;

						case Enums.TempPiece.HangHoleKind.Post:
							if (0 < src.FldByte[1])
							{
								dst.HangHole.PostBoltPos = (Enums.TempPiece.HangHolePBoltPos)Enum.Parse(typeof(Enums.TempPiece.HangHolePBoltPos), src.FldByte[1].ToString());
							}
							// Same steps as the girder loop, but over HangHoleP. An empty source
							// list leaves dst.HangHole.HangHoleP as constructed.
							for (int i = 0; i < src.HangHoleP.Count; i++)
							{
								MasterDataStore.Records.TempPiecePartsData.HangHoleData Data = src.HangHoleP[i];
								MasterDataStore.Records.TempPiecePartsData.HangHoleData D2 = new MasterDataStore.Records.TempPiecePartsData.HangHoleData(ref Data); //2015/08/17								
								dst.HangHole.HangHoleP.Add(D2);
							}
							break;
					}
					// HangHolePoint comes from FldByte[3] for either sub-kind, and also when the
					// sub-kind matched neither case.
					if (0 < src.FldByte[3])
					{
						dst.HangHole.HangHolePoint = (Enums.TempPiece.HangHolePoint)Enum.Parse(typeof(Enums.TempPiece.HangHolePoint), src.FldByte[3].ToString());
					}
					break;

				case Enums.TempPiece.Kind.BuiltPiece:
					// BuiltPiece reads its shape slots the same way HangPiece does, but it has no
					// span fields, and its output mode is at FldByte[2], not [3].
					dst.BuiltPiece.Kind = (Enums.TempPiece.HangBuiltKind)Enum.Parse(typeof(Enums.TempPiece.HangBuiltKind), src.FldByte[0].ToString());
					#region  case

					switch (dst.BuiltPiece.Kind)
					{
						case Enums.TempPiece.HangBuiltKind.Ready:
							dst.BuiltPiece.Ready.Width = src.FldDbl[0];
							dst.BuiltPiece.Ready.Height = src.FldDbl[1];
							dst.BuiltPiece.Ready.Rad = src.FldDbl[2]; //Ｒ
							dst.BuiltPiece.Ready.Diameter = src.FldDbl[3]; //Φ( インサートの穴径)
							dst.BuiltPiece.Ready.Slit = (Enums.TempPiece.HangBuiltSlit)src.FldByte[1];
							break;

						case Enums.TempPiece.HangBuiltKind.PL1:
							dst.BuiltPiece.PL1.PLWidth = src.FldDbl[0];
							dst.BuiltPiece.PL1.PLHeight = src.FldDbl[1];
							dst.BuiltPiece.PL1.Diameter = src.FldDbl[2]; //Φ( インサートの穴径)
							break;
					}
				#endregion  case
					dst.BuiltPiece.Area = src.FldDbl[18]; //断面積
					dst.BuiltPiece.Mass = src.FldDbl[19]; //重量
					dst.BuiltPiece.WeldLen = src.FldDbl[20];
					if (0 < src.FldByte[2])
					{
						dst.BuiltPiece.OutputMode = (Enums.TempPiece.OutputMode)src.FldByte[2];
					}
					break;

				case Enums.TempPiece.Kind.LifelinePiece:
					// LifelinePiece uses only the first three double slots for shape, then the
					// common 18..20 slots.
					dst.LifelinePiece.Kind = (Enums.TempPiece.LifelineKind)Enum.Parse(typeof(Enums.TempPiece.LifelineKind), src.FldByte[0].ToString());
					#region  case

					switch (dst.LifelinePiece.Kind)
					{
						case Enums.TempPiece.LifelineKind.Hook:
							dst.LifelinePiece.Hook.Len = src.FldDbl[0];
							dst.LifelinePiece.Hook.Height = src.FldDbl[1];
							dst.LifelinePiece.Hook.Rad = src.FldDbl[2]; //Ｒ
							break;

						case Enums.TempPiece.LifelineKind.U:
							dst.LifelinePiece.U.Len1 = src.FldDbl[0];
							dst.LifelinePiece.U.Len2 = src.FldDbl[1];
							dst.LifelinePiece.U.Rad = src.FldDbl[2]; //Ｒ
							break;
					}
				#endregion  case
					dst.LifelinePiece.Area = src.FldDbl[18]; //断面積
					dst.LifelinePiece.Mass = src.FldDbl[19]; //重量
					dst.LifelinePiece.WeldLen = src.FldDbl[20];
					break;

				case Enums.TempPiece.Kind.FallStop:
					// FallStop has no sub-kind switch. FldDbl[0..9] are read the same way for
					// every FallStop kind.
					dst.FallStop.Kind = (Enums.TempPiece.FallStopKind)Enum.Parse(typeof(Enums.TempPiece.FallStopKind), src.FldByte[0].ToString());
					dst.FallStop.Gap = src.FldDbl[0];
					dst.FallStop.Height = src.FldDbl[1];
					dst.FallStop.Width = src.FldDbl[2];
					dst.FallStop.CutWidth = src.FldDbl[3];
					dst.FallStop.HolePosX = src.FldDbl[4];
					dst.FallStop.HolePosY = src.FldDbl[5];
					dst.FallStop.Rad = src.FldDbl[6]; //R
					dst.FallStop.Dia = src.FldDbl[7]; //Φ
					dst.FallStop.Pos = src.FldDbl[8];
					dst.FallStop.RideWidth = src.FldDbl[9];

					dst.FallStop.Area = src.FldDbl[18]; //断面積
					dst.FallStop.Mass = src.FldDbl[19]; //重量
					dst.FallStop.WeldLen = src.FldDbl[20];
					// For FallStop the output mode is in FldByte[1], and a zero keeps the default.
					if (0 < src.FldByte[1])
					{
						dst.FallStop.OutputMode = (Enums.TempPiece.OutputMode)src.FldByte[1];
					}
					break;

				case Enums.TempPiece.Kind.HoleSet:
					// HoleSet does not use the 18..20 area slots. It spreads its values over
					// FldInt[0..6], FldDbl[0..19] and FldByte[0..4].
					dst.HoleSet.BoltKind = src.FldInt[0];
					dst.HoleSet.Diameter = src.FldDbl[0];
					dst.HoleSet.BoltLength = src.FldDbl[1];
					dst.HoleSet.H_Count = src.FldInt[1];
					dst.HoleSet.V_Count = src.FldInt[2];
					dst.HoleSet.H_Dist_BtoB = src.FldDbl[2];
					dst.HoleSet.V_Dist_BtoB = src.FldDbl[3];
					dst.HoleSet.Pos_X = src.FldDbl[4];
					dst.HoleSet.Pos_Y = src.FldDbl[5];
					dst.HoleSet.GroupID = src.FldInt[3];
					// When FldByte[0] is zero, the kind is inferred from the bolt kind. For
					// example, FldByte[0] = 0 with FldInt[0] = 3 gives Bolt, and FldInt[0] = 0
					// gives Hole.
					if (0 < src.FldByte[0])
					{
						dst.HoleSet.Kind = (Enums.TempPiece.HoleSetKind)Enum.Parse(typeof(Enums.TempPiece.HoleSetKind), src.FldByte[0].ToString());
					}
					else
					{
						if (dst.HoleSet.BoltKind == 0)
						{
							dst.HoleSet.Kind = Enums.TempPiece.HoleSetKind.Hole;
						}
						else
						{
							dst.HoleSet.Kind = Enums.TempPiece.HoleSetKind.Bolt;
						}
					}

					dst.HoleSet.DrillDia = src.FldDbl[6];
					// HoleShape, BoltShape, BoltLInput and TeiPlateKind each keep their defaults
					// when their byte slot is zero.
					if (0 < src.FldByte[1])
					{
						dst.HoleSet.HoleShape = (Enums.TempPiece.HoleShape)Enum.Parse(typeof(Enums.TempPiece.HoleShape), src.FldByte[1].ToString());
					}
					dst.HoleSet.HoleWidth = src.FldDbl[7];
					dst.HoleSet.HoleAngle = src.FldDbl[8];
					dst.HoleSet.HoleRectR = src.FldDbl[9];
					dst.HoleSet.AnchorBolt.BoltKind = src.FldInt[4];
					dst.HoleSet.AnchorBolt.BoltStd = src.FldInt[5];
					dst.HoleSet.AnchorBolt.BoltDia = src.FldDbl[10];
					dst.HoleSet.AnchorBolt.DrillDia = src.FldDbl[11];
					if (0 < src.FldByte[2])
					{
						dst.HoleSet.AnchorBolt.BoltShape = (Enums.TempPiece.BoltShape)Enum.Parse(typeof(Enums.TempPiece.BoltShape), src.FldByte[2].ToString());
					}
					dst.HoleSet.AnchorBolt.BoltL1 = src.FldDbl[12];
					dst.HoleSet.AnchorBolt.BoltL2 = src.FldDbl[13];
					dst.HoleSet.AnchorBolt.BoltL3 = src.FldDbl[14];
					dst.HoleSet.AnchorBolt.BoltD = src.FldDbl[15];
					dst.HoleSet.AnchorBolt.BoltLength = src.FldDbl[16];
					if (0 < src.FldByte[3])
					{
						dst.HoleSet.AnchorBolt.BoltLInput = (Enums.TempPiece.BoltLInput)Enum.Parse(typeof(Enums.TempPiece.BoltLInput), src.FldByte[3].ToString());
					}
					// Slots 17..19 here hold the anchor bolt's length inputs, the same positions
					// other kinds use for area and mass.
					dst.HoleSet.AnchorBolt.BoltLInput_L1 = src.FldDbl[17];
					dst.HoleSet.AnchorBolt.BoltLInput_L2 = src.FldDbl[18];
					dst.HoleSet.AnchorBolt.BoltLInput_L3 = src.FldDbl[19];
					if (0 < src.FldByte[4])
					{
						dst.HoleSet.AnchorBolt.TeiPlateKind = (Enums.TempPiece.TeiPlateKind)Enum.Parse(typeof(Enums.TempPiece.TeiPlateKind), src.FldByte[4].ToString());
					}
					dst.HoleSet.AnchorBolt.BzMatID_TeiPlate = src.FldInt[6];
					break;

				case Enums.TempPiece.Kind.HighStage:
					// HighStage reads fixed slots with no sub-kind and no enum fields, so no byte
					// slot is read.
					dst.HighStage.Width = src.FldDbl[0];
					dst.HighStage.PLHeight = src.FldDbl[1];
					dst.HighStage.BoltKind = src.FldInt[0];
					dst.HighStage.BoltDiameter = src.FldDbl[2];
					dst.HighStage.BoltLength = src.FldDbl[3];
					dst.HighStage.BoltBottomSpan = src.FldDbl[4];
					dst.HighStage.BoltSpan = src.FldDbl[5];
					break;
			}
		}
		/// <summary>
		/// Builds a new list with a new RCGirder_Pore made from each entry of rcGirderPores,
		/// keeping those whose ID_RCGirder equals parentId. If nothing matches, the result is an
		/// empty list, never null.
		/// </summary>
		private void GetRcGirderPores(Enums.MstKind kind, int parentId, out List<Records.RCGirder_Pore> Items)
		{
			Items = new List<Records.RCGirder_Pore>();
			for (int i = 0; i < rcGirderPores.Count; i++)
			{
				//親IDが同じ物だけ 使う
				Records.RCGirder_Pore item = new Records.RCGirder_Pore(rcGirderPores[i]);
				if (item.ID_RCGirder == parentId)
				{
					Items.Add(item);
				}
			}
		}
		/// <summary>
		/// Same filter as GetRcGirderPores, over rcBeamPores, matching on ID_RCBeam.
		/// </summary>
		private void GetRcBeamPores(Enums.MstKind kind, int parentId, out List<Records.RCBeam_Pore> Items)
		{
			Items = new List<Records.RCBeam_Pore>();
			for (int i = 0; i < rcBeamPores.Count; i++)
			{
				//親IDが同じ物だけ 使う
				Records.RCBeam_Pore item = new Records.RCBeam_Pore(rcBeamPores[i]);
				if (item.ID_RCBeam == parentId)
				{
					Items.Add(item);
				}
			}
		}
		/// <summary>
		/// Same filter over rcColumnSeps, matching ID_RCColumn against parentId.
		/// </summary>
		private void GetRcColumnSeps(Enums.MstKind kind, int parentId, out List<Records.RCColumn_Sep> Items)
		{
			Items = new List<Records.RCColumn_Sep>();
			for (int i = 0; i < rcColumnSeps.Count; i++)
			{
				//親IDが同じ物だけ 使う
				Records.RCColumn_Sep item = new Records.RCColumn_Sep(rcColumnSeps[i]);
				if (item.ID_RCColumn == parentId)
				{
					Items.Add(item);
				}
			}
		}
		/// <summary>
		/// Same filter over rcColumnLRs. It shares the ID_RCColumn key with the Sep lookup, so one
		/// column ID can collect both kinds.
		/// </summary>
		private void GetRcColumnLRs(Enums.MstKind kind, int parentId, out List<Records.RCColumn_LR> Items)
		{
			Items = new List<Records.RCColumn_LR>();
			for (int i = 0; i < rcColumnLRs.Count; i++)
			{
				//親IDが同じ物だけ 使う
				Records.RCColumn_LR item = new Records.RCColumn_LR(rcColumnLRs[i]);
				if (item.ID_RCColumn == parentId)
				{
					Items.Add(item);
				}
			}
		}
		///================================================
		///<summary>
		///配列内の検索を行う
		///</summary>
		///<param name="kind">マスタ種別</param>
		///<param name="id">ID</param>
		///<returns>インデックス (-1:見つからない)</returns>
		///================================================
		private int FindIndexById(Enums.MstKind kind, int id)
		{
			int RetVal = -1;	//戻り値

			// Each case scans the list for that master kind from index 0 and stops at the first
			// match, so duplicate IDs yield the lowest index. For example, IDs [5, 7, 7] with id 7
			// give 1. A kind with no case falls to default and returns -1, the same as not found.
			switch (kind)
			{
				case Enums.MstKind.Sleeve:
					for (int i = 0; i < sleeves.Count; i++)
					{
						if (sleeves[i].RecordId == id)
						{
							RetVal = i;	//見つかる
							break;
						}
					}
					break;
				case Enums.MstKind.RaiseBz:
					for (int i = 0; i < raiseBzs.Count; i++)
					{
						if (raiseBzs[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.DeckSubPL:
					for (int i = 0; i < deckSubPLs.Count; i++)
					{
						if (deckSubPLs[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.TempPiece:
					for (int i = 0; i < tempPieces.Count; i++)
					{
						if (tempPieces[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.SecStud:
					for (int i = 0; i < studs.Count; i++)
					{
						if (studs[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.PartsEx:
					for (int i = 0; i < partsExList.Count; i++)
					{
						if (partsExList[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.PartsEx_Parts:
					for (int i = 0; i < partsExParts.Count; i++)
					{
						if (partsExParts[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.PartsEx_Material:
					for (int i = 0; i < partsExMaterials.Count; i++)
					{
						if (partsExMaterials[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.Kanzashi:
					for (int i = 0; i < kanzashiList.Count; i++)
					{
						if (kanzashiList[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.RCBeam:
					for (int i = 0; i < rcBeams.Count; i++)
					{
						if (rcBeams[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.RCBeam_Pore:
					for (int i = 0; i < rcBeamPores.Count; i++)
					{
						if (rcBeamPores[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;

				case Enums.MstKind.RCColumn:
					for (int i = 0; i < rcColumns.Count; i++)
					{
						if (rcColumns[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.RCColumn_Sep:
					for (int i = 0; i < rcColumnSeps.Count; i++)
					{
						if (rcColumnSeps[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.RCColumn_LR:
					for (int i = 0; i < rcColumnLRs.Count; i++)
					{
						if (rcColumnLRs[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.RCGirder:
					for (int i = 0; i < rcGirders.Count; i++)
					{
						if (rcGirders[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				case Enums.MstKind.RCGirder_Pore:
					for (int i = 0; i < rcGirderPores.Count; i++)
					{
						if (rcGirderPores[i].RecordId == id)
						{
							RetVal = i;
							break;
						}
					}
					break;
				default:
					break;
			}
			return RetVal;
		}

		/// <summary>
		/// Maps the sleeve use flag to resource text. Any other value returns an empty string.
		/// </summary>
		public string Get_UseName(Enums.Sleeve.Use venmUse)
		{
			string Val = "";
			switch (venmUse)
			{
				case Enums.Sleeve.Use.OFF:
					Val = Res.なし_ID509;
					break;

				case Enums.Sleeve.Use.ON:
					Val = Res.あり_ID508;
					break;
			}
			return Val;
		}

		/// <summary>
		/// This overload maps the pattern setting. Values with no case return an empty string.
		/// </summary>
		public static string GetPartsEx_KindName(Enums.PartsEx.PartsExPattern venmPat)
		{
			string RetVal = "";
			switch (venmPat)
			{
				case Enums.PartsEx.PartsExPattern.Pat:
					RetVal = Res.型紙にする_ID2709;
					break;

				case Enums.PartsEx.PartsExPattern.PatNot:
					RetVal = Res.型紙にしない_ID2708;
					break;
			}
			return RetVal;
		}

		/// <summary>
		/// This overload takes the kind enum instead. Unlisted kinds return an empty string.
		/// </summary>
		public static string GetPartsEx_KindName(Enums.PartsEx.Kind venmKind)
		{
			string RetVal = "";
			switch (venmKind)
			{
				case Enums.PartsEx.Kind.Normal:
					RetVal = Res.通常_ID310;
					break;

				case Enums.PartsEx.Kind.Dummy:
					RetVal = Res.ダミー_ID1126;
					break;
			}
			return RetVal;
		}
		/// <summary>
		/// Maps the plate origin basis to its resource text. Center, Bottom and Top are the only
		/// values with text.
		/// </summary>
		public static string GetPartsEx_OriginBasis(zLNSFDLiner.Enums.PlateBasis venmOriginBasis)
		{
			string RetVal = "";
			switch (venmOriginBasis)
			{
				case zLNSFDLiner.Enums.PlateBasis.Center:
					RetVal = Res.中心基準_ID1451;
					break;

				case zLNSFDLiner.Enums.PlateBasis.Bottom:
					RetVal = Res.下基準_ID1844;
					break;

				case zLNSFDLiner.Enums.PlateBasis.Top:
					RetVal = Res.上基準_ID1843;
					break;
			}
			return RetVal;
		}


		/// <summary>
		/// Same mapping as the sleeve overload but for the RizeBz use flag. It returns the same two
		/// resource texts.
		/// </summary>
		public string Get_UseName(Enums.RizeBz.Use venmUse)
		{
			string Val = "";
			switch (venmUse)
			{
				case Enums.RizeBz.Use.OFF:	//無し
					Val = Res.なし_ID509;
					break;

				case Enums.RizeBz.Use.ON:		//有り
					Val = Res.あり_ID508;
					break;
			}
			return Val;
		}

		/// <summary>
		/// Most kinds use resource text, but EGRing and DiaRing return literal strings, so those
		/// two are not read from Res.
		/// </summary>
		public string Get_KindNameSleeve(Enums.Sleeve.Kind venmKind)
		{
			string Val = "";
			switch (venmKind)
			{
				case Enums.Sleeve.Kind.Sleeve:		//スリーブ
					Val = Res.スリーブ_ID247;
					break;

				case Enums.Sleeve.Kind.HiRing:		//ハイリング
					Val = Res.ハイリング_ID2574;
					break;

				case Enums.Sleeve.Kind.FD:			//フリードーナツ
					Val = Res.フリードーナツ_ID2575;
					break;
				case Enums.Sleeve.Kind.OSRing:			//ＯＳリング
					Val = Res.ＯＳリング_ID15474;
					break;

				case Enums.Sleeve.Kind.EGRing:			//ＥＧリング
					Val = "ＥＧリング";
					break;

				case Enums.Sleeve.Kind.DiaRing:
					Val = "ダイアリング";
					break;
			}
			return Val;
		}

		/// <summary>
		/// Returns text only for Circle and Angle. Otherwise the result is empty.
		/// </summary>
		public string Get_SleeveShapeName(Enums.Sleeve.Shape venmShape)
		{
			string val = "";

			switch (venmShape)
			{
				case Enums.Sleeve.Shape.Circle:	//円形
					val = Res.円形_ID2566;
					break;

				case Enums.Sleeve.Shape.Angle:	//角形
					val = Res.角形_ID2567;
					break;
			}
			return val;
		}

		/// <summary>
		/// None, Single and Double each have resource text. None shares its resource with the
		/// use-flag getters.
		/// </summary>
		public string Get_SleeveSideName(Enums.Sleeve.Side venmSide)
		{
			string val = "";

			switch (venmSide)
			{
				case Enums.Sleeve.Side.None:		//なし
					val = Res.なし_ID509;
					break;

				case Enums.Sleeve.Side.Single:	//片面
					val = Res.片面_ID2226;
					break;

				case Enums.Sleeve.Side.Double:	//両面
					val = Res.両面_ID2227;
					break;
			}

			return val;
		}

		/// <summary>
		/// Auto, Set and None are mapped. Auto uses a different resource from the one
		/// Get_SleevePLSizeText returns for the same case.
		/// </summary>
		public string Get_SleeveTypeName(Enums.Sleeve.Type venmType)
		{
			string val = "";

			switch (venmType)
			{
				case Enums.Sleeve.Type.Auto:		//断面表参照
					val = Res.断面欠損表参照_ID2581;
					break;

				case Enums.Sleeve.Type.Set:		//個別指定
					val = Res.個別指定_ID2582;
					break;

				case Enums.Sleeve.Type.None:		//なし
					val = Res.なし_ID509;
					break;
			}
			return val;
		}

		/// <summary>
		/// Builds the plate size text only for the Sleeve kind. Every other sleeve kind yields an
		/// empty string. Only the Set case builds a size from the plate's material.
		/// </summary>
		public static string Get_SleevePLSizeText(Records.Sleeve vobjSleeve, ref zSFComMaterialStyle robj_zSFComMaterialStyle)
		{
			string RetVal;
			if (vobjSleeve.SleeveKind == Enums.Sleeve.Kind.Sleeve)
			{
				zSFComMaterialStyle.typ.StyleKind t;


				switch (vobjSleeve.PL.Type)
				{
					case Enums.Sleeve.Type.None:		//	なし

						RetVal = string.Empty;
						break;

					case Enums.Sleeve.Type.Auto:			//	断面欠損表を参照

						RetVal = Res.断面欠損表を参照_ID6689;
						break;

					case Enums.Sleeve.Type.Set:			//	個別指定
						// This break leaves the switch with an empty result, so no material style
						// is looked up when there is no side.
						if (vobjSleeve.PL.Side == Enums.Sleeve.Side.None)
						{
							RetVal = string.Empty;
							break;
						}

						// Get_StyleKind fills t from the material kind. Its Mark is passed to
						// zDLCtrl.Prefix below.
						robj_zSFComMaterialStyle.Get_StyleKind(vobjSleeve.PL.BzMat.Kind, out t);

						string buf;
						// A zero WH is shown as "WT" instead of a number. For example, WH 6, Width
						// 100 and Height 50 give "6x100x50", while WH 0 gives "WTx100x50".
						if (vobjSleeve.PL.BzMat.WH == 0)
							buf = "WT";
						else
							buf = vobjSleeve.PL.BzMat.WH.ToString();

						RetVal = zDLCtrl.Prefix(t.Mark, buf + "x" + vobjSleeve.PL.Width + "x" + vobjSleeve.PL.Height);
						break;

					default:
						RetVal = string.Empty;
						break;
				}
			}
			else
			{
				RetVal = string.Empty;
			}

			return RetVal;
		}

		/// <summary>
		/// For the Sleeve kind this gives the marked material size, or empty when the material is
		/// off. Other kinds return SleeveKey instead of an empty string.
		/// </summary>
		public static string Get_SleeveSVmatSizeText(Records.Sleeve vobjSleeve, ref zSFComMaterialStyle robj_zSFComMaterialStyle)
		{
			string RetVal;
			if (vobjSleeve.SleeveKind == Enums.Sleeve.Kind.Sleeve)
			{
				if (vobjSleeve.SVmat.UseFlg == Enums.Sleeve.Use.OFF)
				{
					RetVal = string.Empty;
				}
				else
				{
					string buf;
					zSFComMaterialStyle.typ.StyleKind t;

					robj_zSFComMaterialStyle.Get_StyleKind(vobjSleeve.SVmat.BzMat.Kind, out t);

					// A size of "0" is treated as blank, so only the style mark goes into the
					// prefix call.
					if (vobjSleeve.SVmat.BzMat.Size == "0")
						buf = string.Empty;
					else
						buf = vobjSleeve.SVmat.BzMat.Size;

					RetVal = zDLCtrl.Prefix(t.Mark, buf);
				}
			}
			else
			{
				RetVal = vobjSleeve.SleeveKey;
			}

			return RetVal;
		}
		#region 詳細情報設定___________________________________
		/// <summary>
		/// The default case returns the same text as RizeBz, so an unlisted kind still shows a
		/// name.
		/// </summary>
		public string Get_RaiseBzKind(Enums.RizeBz.Kind venmKind)
		{
			string Val = "";
			switch (venmKind)
			{
				case Enums.RizeBz.Kind.RizeBz:		//かさ上げ材
					Val = Res.かさ上げ材_ID207;
					break;
				case Enums.RizeBz.Kind.CovPL:		//カバープレート
					Val = "カバープレート";
					break;
				default:
					Val = Res.かさ上げ材_ID207;
					break;
			}
			return Val;
		}
		#endregion 詳細情報設定___________________________________

		/// <summary>
		/// Maps the deck sub-plate type to its resource text. Unlisted types return an empty
		/// string.
		/// </summary>
		public string Get_DeckSubPL_CoreType(Enums.DeckSubPL.Type venmType)
		{
			string Val = "";
			switch (venmType)
			{
				case Enums.DeckSubPL.Type.Single:
					Val = Res.片側_ID472;
					break;

				case Enums.DeckSubPL.Type.MultiType1:
					Val = Res.両側_ID473;
					break;

				case Enums.DeckSubPL.Type.MultiType2:
					Val = Res.両側_片側通し_ID15475;
					break;
			}
			return Val;
		}

		/// <summary>
		/// Only X and Y have text. Any other direction value returns an empty string.
		/// </summary>
		public string Get_DeckSubPL_CoreDirect(Enums.DeckSubPL.Direct venmDirect)
		{
			string Val = "";
			switch (venmDirect)
			{
				case Enums.DeckSubPL.Direct.X:
					Val = Res.X方向_ID2814;
					break;

				case Enums.DeckSubPL.Direct.Y:
					Val = Res.Y方向_ID2815;
					break;
			}
			return Val;
		}

	}
}
