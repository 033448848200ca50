/*
 * Builds the processing chart entries for one T-joint and returns them together with the lookup
 * tables that other code uses to find them. It first fixes three parent slots: the sub-side
 * material, the main-side material and the parent of the joint as a whole. It also fixes the face,
 * panel, key plan and pattern context that every entry shares. It then adds one ChartData per
 * joint material, followed by one per plate whose Flag is zero, each plate followed by any coupled
 * entries that FillChartData returns. Entry IDs come from the position in charts at the moment of
 * adding, so this order decides every ID. The sub and main material IDs must be present in
 * productIndexById and chartsById.
 */
using System.Collections.Generic;

namespace LN
{

	// ----

	/// <summary>
	/// 加工データクラスです。
	/// </summary>
	public partial class zLNSFDChart : System.IDisposable
	{
		/// <summary>
		/// 接合部資材に紐付く現場構造材加工データを生成する
		/// </summary>
		private
		void
		BuildJointTCharts(int jointIndex, ChartLookups.ChartSource source, Dictionary<int, int> productIndexById, Dictionary<int, List<ChartTypes.ChartData>> chartsById, bool approximateEstimate, out List<ChartTypes.ChartData> charts, out ChartLookups.ChartLookup jointLookup, out Dictionary<ChartLookups.BoltConKey, int> boltKeyToChartId, out Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> plateCharts)
		{
			// All four outputs are created before the joint lookup, so an early return still hands
			// back empty, non-null collections and a lookup that holds only its defaults.
			charts = new List<ChartTypes.ChartData>();
			jointLookup = new ChartLookups.ChartLookup();
			boltKeyToChartId = new Dictionary<ChartLookups.BoltConKey, int>();
			plateCharts = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>();

			// 接合部情報取得
			var resGetJ = basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.Index, jointIndex, out var jo);
			if (!resGetJ) return;

			// For the four brace kinds the joint is rebuilt from a copy and its main connection is
			// converted for brace sheets; every later step reads this converted jo, including the
			// main-side parent resolution below.
			if (jo.Kind == zLNSFDLiner.Enums.JointTKind.BrcSheet ||
				jo.Kind == zLNSFDLiner.Enums.JointTKind.BrcReady ||
				jo.Kind == zLNSFDLiner.Enums.JointTKind.BrcSplSheet ||
				jo.Kind == zLNSFDLiner.Enums.JointTKind.BrcCrossPLT
			)
			{// ブレース接合部の場合
				jo = new zLNSFDLiner.Types.JointT(ref jo);
				zLNSFDLiner.Conv_JointTConMain_BraceSheet(basisInfo.zLNSFDLiner, ref jo);
			}

			// 接合部に紐付く資材ID取得
			basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointT, jo.ID), out var _);

			// 製品単位で生成
			zLNSFDLiner.Enums.BuildStatus bSta = GetBuildStatus(jo);
			// Slot 0 is the sub (beam) side, slot 1 the main side and slot 2 the parent chosen for
			// the joint itself; ids_2d holds the chart ID that belongs to the same slot.
			var product2DP = new ChartTypes.Product[3];
			var ids_2d = new int[3];
			zLNSFDLiner.Types.DataInfo dataInfo;
			ChartTypes.Basis faceDBC_2d, facePurlin_2d, panel_2d, panelPurlin_2d;
			ChartTypes.KeyPlan keyplan1_2d, keyplan2_2d;
			ChartTypes.Joint patJoint_2d;

			SteelFrame.WeldCommon.WeldEnums.WeldBui[] weldBui = new SteelFrame.WeldCommon.WeldEnums.WeldBui[2];

			// 梁材
			basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, jo.ConSub.ID, out var mat);
			// Both indexers throw KeyNotFoundException when the sub material is absent from
			// productIndexById or chartsById.
			int matindex = productIndexById[jo.ConSub.ID];
			product2DP[0] = source.Product[matindex];
			// The parent ID is the ID of the entry that FindPrintChartEntry picks from the
			// material's chart list, not the material ID.
			ids_2d[0] = FindPrintChartEntry(chartsById[jo.ConSub.ID]).ID;
			weldBui[0] = zLNSFDLiner.Conv_MaterialKindToWeldBui(mat.Kind);

			if (jo.ConMain.Type == zLNSFDLiner.Enums.DataType.Material)
			{// 柱材
				basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, jo.ConMain.ID, out var mat2);
				int matindex2 = productIndexById[jo.ConMain.ID];
				product2DP[1] = source.Product[matindex2];
				ids_2d[1] = FindPrintChartEntry(chartsById[jo.ConMain.ID]).ID;
				weldBui[1] = zLNSFDLiner.Conv_MaterialKindToWeldBui(mat2.Kind);
			}
			else if (jo.ConMain.Type == zLNSFDLiner.Enums.DataType.Core)
			{// 心材の場合
				// For a core, the main side is the core's lower column material (ColumnDnID), not
				// the core itself.
				basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, jo.ConMain.ID, out var core);
				basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, core.ColumnDnID, out var mat2);
				int matindex2 = productIndexById[core.ColumnDnID];
				product2DP[1] = source.Product[matindex2];
				ids_2d[1] = FindPrintChartEntry(chartsById[core.ColumnDnID]).ID;
				weldBui[1] = zLNSFDLiner.Conv_MaterialKindToWeldBui(mat2.Kind);
			}
			else
			{
				// With neither a material nor a core on the main side, slot 1 repeats slot 0, so
				// every main-side assignment below falls back to the sub material.
				product2DP[1] = product2DP[0];
				ids_2d[1] = ids_2d[0];
				weldBui[1] = weldBui[0];
			}

			// Slot 2 choice: Base uses the sub side; PieceCorner uses the main side only when
			// connected bolts exist; every other kind uses the main side unless a filler-type edge
			// plate moves it back to the sub side.
			if (jo.Kind == zLNSFDLiner.Enums.JointTKind.Base)
			{ // 柱脚のとき
				product2DP[2] = product2DP[0];
				ids_2d[2] = ids_2d[0];
			}
			else if (jo.Kind == zLNSFDLiner.Enums.JointTKind.PieceCorner)
			{
				// コーナーピースのとき
				bool exist_fil = false;
				// Only the list for the edge the sub material connects at is extended and tested:
				// Start uses flgL, any other edge uses flgR, and flgM is never read.
				basisInfo.zLNSFDLiner.Get_BoltConnect_MaterialID(jo.ConSub.ID, out var flgL, out var flgR, out var flgM);
				if (jo.ConSub.Edge == zLNSFDLiner.Enums.MaterialEdge.Start) CollectConnectedBoltIds(basisInfo.zLNSFDLiner, jo, ref flgL);
				else CollectConnectedBoltIds(basisInfo.zLNSFDLiner, jo, ref flgR);

				if (jo.ConSub.Edge == zLNSFDLiner.Enums.MaterialEdge.Start && flgL.Count > 0) exist_fil = true;
				else if (jo.ConSub.Edge != zLNSFDLiner.Enums.MaterialEdge.Start && flgR.Count > 0) exist_fil = true;

				if (exist_fil)
				{
					product2DP[2] = product2DP[1];
					ids_2d[2] = ids_2d[1];
				}
				else
				{
					product2DP[2] = product2DP[0];
					ids_2d[2] = ids_2d[0];
				}
			}
			else
			{
				product2DP[2] = product2DP[1];
				ids_2d[2] = ids_2d[1];

				// 柱端、梁端継手のとき
				bool isMstEdge = false;
				// The search stops at the first Gusset_Base plate.
				for (int platecnt = 0; platecnt < jo.Plate.Count; platecnt++)
				{
					if (jo.Plate[platecnt].Kind == zLNSFDLiner.Enums.PlateKind.Gusset_Base) { isMstEdge = true; break; }
				}

				// A Gusset_Base plate and a Joint-kind master are both required, and a failed
				// master lookup leaves slot 2 on the main side.
				if (isMstEdge && jo.MstKind == SteelMaster.Enums.MstKind.Joint)
				{
					var resGetJBz = basisInfo.BzMst.GetData_Joint(jo.MasterId, out var joBzmst);
					if (resGetJBz)
					{
						if (joBzmst.Info_Gst.W.EdgePlate.Bolt.Connect != SteelMaster.Enums.Joint.GstEnums.EdgePlateConnect.Type1)
						{ // フィラー付きの場合
							product2DP[2] = product2DP[0];
							ids_2d[2] = ids_2d[0];
						}
					}
				}
			}

			// 接合部のデータ情報
			dataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointT, jo.ID);

			// 接合部の親情報を取得する
			basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, jo.ConSub.ID, out var matsub);

			// Faces, panels and roof panels fall back to index 0 of their source table unless the
			// sub material's InpFace or InpType matches; the InpData casts below depend on that
			// InpType match.
			if (matsub.InpFace == zLNSFDLiner.Enums.InpFace.WallFace) faceDBC_2d = source.FaceDBC[matsub.InpFaceID];
			else faceDBC_2d = source.FaceDBC[0];

			if (matsub.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace) facePurlin_2d = source.FacePurlin[matsub.InpFaceID];
			else facePurlin_2d = source.FacePurlin[0];

			panel_2d = source.Panel[0];
			if (matsub.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
			{
				var inpwallmat = (zLNSFDLiner.Types.MaterialInpWallMaterial)matsub.InpData;
				panel_2d = source.Panel[inpwallmat.WallPanelID];
			}

			panelPurlin_2d = source.RoofPanel[0];
			if (matsub.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
			{
				var roofpurlin = (zLNSFDLiner.Types.MaterialInpRoofPurlin)matsub.InpData;
				panelPurlin_2d = source.RoofPanel[roofpurlin.RoofPanelID];
			}

			// キープランを取得する
			int[] key4data = new int[2];
			// The sub material has one key plan ID per end, and the end the joint sits on picks
			// which one is used; KeyPlan1 and KeyPlan2 both receive that same plan.
			basisInfo.zLNSFDLiner.Get_MaterialKeyID(jo.ConSub.ID, out key4data[0], out key4data[1]);

			if (jo.ConSub.Edge == zLNSFDLiner.Enums.MaterialEdge.Start)
			{
				keyplan1_2d = source.Keyplan[key4data[0]];
				keyplan2_2d = source.Keyplan[key4data[0]];
			}
			else
			{
				keyplan1_2d = source.Keyplan[key4data[1]];
				keyplan2_2d = source.Keyplan[key4data[1]];
			}

			// A joint with no pattern data gets a new default Joint, so the later assignment, Copy
			// and Pos writes always have a value to work on.
			if (!source.Joint.TryGetValue(new zLNSFDLiner.Types.DataInfo() { Type = zLNSFDLiner.Enums.DataType.JointT, ID = jo.ID }, out patJoint_2d))
			{ // 継手情報が無い場合！
				patJoint_2d = new ChartTypes.Joint();
			}

			// The lookup records the joint-level parent (slot 2) with the sub side (slot 0) as its
			// second parent.
			jointLookup.ID = jo.ID;
			jointLookup.Joint_Product = product2DP[2];
			jointLookup.Joint_ParentID = ids_2d[2];
			jointLookup.Joint_ParentID2 = ids_2d[0];
			jointLookup.Joint_FaceDBC = faceDBC_2d;
			jointLookup.Joint_FacePurlin = facePurlin_2d;
			jointLookup.Joint_Panel = panel_2d;
			jointLookup.Joint_Keyplan = keyplan1_2d;

			// 接続キー情報
			ChartLookups.ConnectionKey keyCr;

			// 資材単位で生成
			for (int i = 0; i < jo.Material.Count; i++)
			{
				ChartTypes.ChartData cd = new ChartTypes.ChartData();
				// product_p chooses which side's weld part the pipe-filler weld uses; for every
				// other material kind it stays 0.
				int product_p = 0; // 0:サブ側親,1:メイン側親

				switch (jo.Material[i].Kind)
				{
					case zLNSFDLiner.Enums.MaterialKind2.Parts_PipeFiller:
						// 鋼管フィラーのとき

						// サブが含まれているとき
						bool nonSubData = false;
						// A pipe filler is checked against the sub-side face list first and the
						// main-side list second; if neither names material i, Product, ParentID
						// and ParentID2 keep the defaults of a new ChartData and product_p stays
						// 0.
						for (int pc = 0; pc < jo.ConFace_PipeFillerSub.Count; pc++)
						{
							if (jo.ConFace_PipeFillerSub[pc].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Material &&
								jo.ConFace_PipeFillerSub[pc].DataNo == i)
							{
								cd.Product = product2DP[0];
								cd.ParentID = ids_2d[0];
								cd.ParentID2 = ids_2d[0];
								product_p = 0;
								nonSubData = true;
								break;
							}
						}

						// サブが含まれていないとき、メインに含まれているか確認
						if (!nonSubData)
						{
							bool nonMainData = false;
							for (int pc = 0; pc < jo.ConFace_PipeFillerMain.Count; pc++)
							{
								if (jo.ConFace_PipeFillerMain[pc].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Material &&
								jo.ConFace_PipeFillerMain[pc].DataNo == i)
								{
									cd.Product = product2DP[1];
									cd.ParentID = ids_2d[1];
									cd.ParentID2 = ids_2d[1];
									product_p = 1;
									nonMainData = true;
									break;
								}
							}
						}
						break;
					default:
						// Materials other than pipe fillers take the joint-level parent in slot 2,
						// with the sub side as second parent.
						cd.Product = product2DP[2];
						cd.ParentID = ids_2d[2];
						cd.ParentID2 = ids_2d[0];
						break;
				}
				cd.DataInfo = dataInfo;
				// Member entry IDs are 1-based positions in charts at the moment each entry is
				// added.
				cd.ID = charts.Count + 1;
				cd.Face_DBC = faceDBC_2d;
				cd.Face_Purlin = facePurlin_2d;
				cd.Panel = panel_2d;
				cd.PanelPurlin = panelPurlin_2d;
				cd.KeyPlan1 = keyplan1_2d;
				cd.KeyPlan2 = keyplan2_2d;
				cd.PatJoint = patJoint_2d;

				cd.SortType = ChartEnums.SortType.Plate2;

				// 取合孔リスト追加
				CheckBoltHoles(zLNSFDLiner.Enums.DataType.JointT, jo.ID, i, out cd.HoleFlg, out cd.InsideDiameterFlg);

				// 加工データ情報を設定する
				FillChartData(source, jo.Material[i], ref cd);

				// For Sp_PLT joints the master flange weight replaces the mass that FillChartData
				// set, but only when the first upper (checked first) or lower list entry names
				// this material; reusing resGetJ discards its earlier value.
				if (jo.Kind == zLNSFDLiner.Enums.JointTKind.Sp_PLT)
				{
					var Sp_EJ = jo.Extra as zLNSFDLiner.Types.JointT_ExtraSp_PLT;
					if (Sp_EJ != null)
					{
						resGetJ = basisInfo.BzMst.GetData_Joint(jo.MasterId, out var IMST);
						if (resGetJ)
						{
							if (Sp_EJ.UpperList.Count > 0 &&
								Sp_EJ.UpperList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Material &&
								Sp_EJ.UpperList[0].No == i)
							{
								cd.Mass = IMST.Info_Sp_PLT.FlangeUp.Weight;
								cd.MassReal = cd.Mass;
							}
							else if (Sp_EJ.LowerList.Count > 0 &&
								Sp_EJ.LowerList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Material &&
								Sp_EJ.LowerList[0].No == i)
							{
								cd.Mass = IMST.Info_Sp_PLT.FlangeDown.Weight;
								cd.MassReal = cd.Mass;
							}
						}
					}
				}

				ChartTypes.WeldData wd = new ChartTypes.WeldData();
				// 溶接数量取得
				if (jo.Material[i].Kind == zLNSFDLiner.Enums.MaterialKind2.Parts_PipeFiller)
				{
					// 鋼管フィラー
					basisInfo.BzMst.GetData(jo.Material[i].MstID, out SteelMaster.Models.Parts bzmst);
					// The weld thickness is the largest value in the thickness list; an empty list
					// leaves it at 0.
					double maxThick = 0;
					int bui = 0;
					zLNSFDLiner.Get_BzMstThickList(ref cd.BzMatInfo, out var thicklist);
					for (int thick = 0; thick < thicklist.Count; thick++)
					{
						if (maxThick < thicklist[thick]) maxThick = thicklist[thick];
					}

					bui = cd.BzMatInfo.StdW;
					var wKind = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.ConcaveT;
					var wLen = bzmst.Info_PipeFiller.WeldLength;
					var wMethod = SteelFrame.WeldCommon.Get.WeldMethod(wKind, 0, weldBui[product_p]);
					wd.WeldBuiIndex = wKind;
					wd.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(wKind, 0, maxThick, weldBui[product_p], false, bui);
					wd.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(wd.WeldItem);
					wd.Thick = maxThick;
					wd.Len = wLen;

					// Example: WeldLength 100, maxThick 12, double-sided T joint: the length
					// doubles to 200, and with F8 it becomes 224 plus WeldR(12, F8).
					if (wd.WeldItem.JointCode == SteelFrame.WeldCommon.WeldEnums.JointKind.T &&
						wd.WeldItem.FaceFlg == SteelFrame.WeldCommon.WeldEnums.Face.BothSides)
					{ // 両面溶接の場合
						wd.Len *= 2;
						if (wMethod.FKind == SteelFrame.WeldCommon.WeldEnums.FKind.F8)
						{
							wd.Len += maxThick * 2;
							wd.Len += SteelFrame.WeldCommon.Get.WeldR(maxThick, wMethod.FKind);
						}
					}

					// Every derived weld quantity is computed for a count of 1.
					wd.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(wd.Len, wd.WeldItem.Rate, 1);
					wd.TipLen = SteelFrame.WeldCommon.Get.TipLen(wd.WeldItem.TipCode, wd.Len, 1);
					wd.UT = SteelFrame.WeldCommon.Get.UT(cd.BzMatInfo.Shape, wd.Len, 1, wd.WeldItem.UTAuto);
					wd.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(wd.WeldItem.HandAuto, wd.WeldLen);
					wd.GouLen = SteelFrame.WeldCommon.Get.GouLen(wd.WeldItem.JointCode, wd.WeldItem.BackPlate, wd.Len, 1);
					wd.MKind = ChartEnums.MKind.Mat;
					wd.TabCt = 0;
					wd.Place = wMethod.Place;
				}

				// Only welds with a positive length are attached; the weld data of materials that
				// are not pipe fillers is never filled in above.
				if (wd.Len > 0) cd.WeldData.Add(wd);

				cd.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.JointT, jo.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Material, i);
				cd.BuildStatus = bSta;
				// PrintFlg can only be lowered here: false stays false, and true becomes the
				// result of the joint's error check.
				if (cd.PrintFlg) cd.PrintFlg = zLNSFDLiner.Check_NoProblemErr(jo.Err);
				charts.Add(cd);

				// Dictionary.Add throws on a repeated key, and the index is cast to byte, so
				// indices 0 and 256 would produce the same key.
				var key = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointT, jo.ID, zLNSFDLiner.Enums.BoltConKind.Material, (byte)i);
				boltKeyToChartId.Add(key, cd.ID);
			}

			// 部品単位で生成
			for (int i = 0; i < jo.Plate.Count; i++)
			{
				var Plate = jo.Plate[i];
				// A plate with a nonzero Flag gets no chart entry, no bolt key and no connection
				// key.
				if (Plate.Flag != 0) continue;

				ChartTypes.ChartData cd = new ChartTypes.ChartData();
				switch (Plate.Kind)
				{
					case zLNSFDLiner.Enums.PlateKind.Base:
					case zLNSFDLiner.Enums.PlateKind.Base_SupPL:
					case zLNSFDLiner.Enums.PlateKind.Base_Rib:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Up:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Up:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Down:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Down:
					case zLNSFDLiner.Enums.PlateKind.Splice_Web_Front:
					case zLNSFDLiner.Enums.PlateKind.Splice_Web_Back:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerRight_L_Up:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerBack_L_Up:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerRight_R_Up:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerBack_R_Up:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerRight_L_Down:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerBack_L_Down:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerRight_R_Down:
					case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerBack_R_Down:
					case zLNSFDLiner.Enums.PlateKind.Splice_WebFiller_L_Front:
					case zLNSFDLiner.Enums.PlateKind.Splice_WebFiller_L_Back:
					case zLNSFDLiner.Enums.PlateKind.Splice_WebFiller_R_Front:
					case zLNSFDLiner.Enums.PlateKind.Splice_WebFiller_R_Back:
					case zLNSFDLiner.Enums.PlateKind.SidePL:
					case zLNSFDLiner.Enums.PlateKind.ReadyBase:
						// These kinds belong to the sub side; unlike the default branch, this
						// branch leaves ParentID2 unset.
						cd.Product = product2DP[0];
						cd.ParentID = ids_2d[0];
						break;
					case zLNSFDLiner.Enums.PlateKind.zElvodor_Joint_Filler:
						// 継手フィラーの場合、上側に含まれるときはサブ側
						cd.Product = product2DP[1];
						cd.ParentID = ids_2d[1];
						var Sp_EJF = jo.Extra as zLNSFDLiner.Types.JointT_ExtraSp_PLT;
						if (Sp_EJF != null)
						{
							for (int up = 0; up < Sp_EJF.UpperList.Count; up++)
							{
								if (Sp_EJF.UpperList[up].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate &&
									Sp_EJF.UpperList[up].No == i)
								{
									cd.Product = product2DP[0];
									cd.ParentID = ids_2d[0];
									break;
								}
							}
						}
						break;
					case zLNSFDLiner.Enums.PlateKind.RipFiller:
						// リブフィラーの場合
						bool nonSubORMain = false;
						// サブが含まれているとき
						for (int pc = 0; pc < jo.ConFace_RipFillerSub.Count; pc++)
						{
							// Rib fillers follow the pipe-filler rule: sub list first, then main
							// list, and if neither names plate i the parent fields keep their
							// defaults.
							if (jo.ConFace_RipFillerSub[pc].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate &&
								jo.ConFace_RipFillerSub[pc].DataNo == i)
							{
								cd.Product = product2DP[0];
								cd.ParentID = ids_2d[0];
								nonSubORMain = true;
								break;
							}
						}

						// サブが含まれていないとき、メインに含まれているか確認
						if (!nonSubORMain)
						{
							bool exist = false;
							for (int pc = 0; pc < jo.ConFace_RipFillerMain.Count; pc++)
							{
								if (jo.ConFace_RipFillerMain[pc].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate &&
								jo.ConFace_RipFillerMain[pc].DataNo == i)
								{
									cd.Product = product2DP[1];
									cd.ParentID = ids_2d[1];
									exist = true;
									break;
								}
							}
						}
						break;
					case zLNSFDLiner.Enums.PlateKind.StiffenerAuto:
						// Automatic stiffeners take the main side as parent and the sub side as
						// second parent.
						cd.Product = product2DP[1];
						cd.ParentID = ids_2d[1];
						cd.ParentID2 = ids_2d[0];
						break;
					default:
						// その他のもの。
						cd.Product = product2DP[2];
						cd.ParentID = ids_2d[2];
						cd.ParentID2 = ids_2d[0];
						break;
				}

				cd.DataInfo = dataInfo;
				cd.PlateNo = i;
				// Plate IDs are the negated 1-based position. Example: after three materials, the
				// first plate gets -4, and a single coupled entry returned for it then gets 5.
				cd.ID = -1 * (charts.Count + 1);
				cd.Face_DBC = faceDBC_2d;
				cd.Face_Purlin = facePurlin_2d;
				cd.Panel = panel_2d;
				cd.PanelPurlin = panelPurlin_2d;
				cd.KeyPlan1 = keyplan1_2d;
				cd.KeyPlan2 = keyplan2_2d;
				// Plate entries get the joint pattern through Copy rather than by assignment, and
				// for brace splice sheets each flange splice plate then gets its own Pos.
				patJoint_2d.Copy(ref cd.PatJoint);

				// ブレーススプライスシートの場合
				if (jo.Kind == zLNSFDLiner.Enums.JointTKind.BrcSplSheet)
				{
					switch (Plate.Kind)
					{
						case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Up:
							cd.PatJoint.Pos = ChartEnums.PatPos.FlgRight_Up;
							break;
						case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Up:
							cd.PatJoint.Pos = ChartEnums.PatPos.FlgBack_Up;
							break;
						case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Down:
							cd.PatJoint.Pos = ChartEnums.PatPos.FlgRight_Down;
							break;
						case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Down:
							cd.PatJoint.Pos = ChartEnums.PatPos.FlgBack_Down;
							break;
					}
				}

				cd.SortType = ChartEnums.SortType.Plate2;

				// 取合孔リスト追加
				CheckPlateHoles(zLNSFDLiner.Enums.DataType.JointT, jo.ID, i, out cd.HoleFlg, out cd.InsideDiameterFlg);

				// 加工データ情報を設定する(連成データも含め)
				FillChartData(source, Plate, zLNSFDLiner.Enums.DataType.JointT, jo.ID, -1, i, null, approximateEstimate, ref cd, out var addcd, out var addcd2);

				cd.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.JointT, jo.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, i);
				cd.BuildStatus = bSta;

				if (cd.PrintFlg) cd.PrintFlg = zLNSFDLiner.Check_NoProblemErr(jo.Err);

				charts.Add(cd);
				var key = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointT, jo.ID, zLNSFDLiner.Enums.BoltConKind.Plate, (byte)i);
				boltKeyToChartId.Add(key, cd.ID);

				// The connection key is made from the joint and the plate index only, so each
				// plate index maps to exactly one entry per call.
				keyCr = new ChartLookups.ConnectionKey();
				keyCr.ConData.Type = zLNSFDLiner.Enums.DataType.JointT;
				keyCr.ConData.ID = jo.ID;
				keyCr.PlateNo = i;
				// The connection key maps this plate to the same ChartData instance stored in
				// charts, not to a copy.
				plateCharts.Add(keyCr, cd);

				// 連成した加工データをIDを入れて出力
				for (int ac = 0; ac < addcd.Count; ac++)
				{
					var data = addcd[ac];
					data.ID = charts.Count + 1;
					charts.Add(data);
				}

				for (int ac = 0; ac < addcd2.Count; ac++)
				{
					var data = addcd2[ac];
					data.ID = charts.Count + 1;
					charts.Add(data);
				}
			}
		}
	}
}
