/*
 * Builds chart entries (ChartData) for a column core and for a rib stiffener, and links girder and
 * beam entries to the column or core they are welded to. BuildColumnChartData looks up a core by
 * index and gathers header values shared by all its entries: product, parent ID, faces, panels and
 * key plans. It then emits one main entry per core material, each followed by its sub entries, and
 * then one entry per real core plate, with bracket entries taken from spread BP panel parts.
 * BuildRibStiffenerChartData follows the same pattern, taking its parent entry from a dictionary
 * the caller fills beforehand. LinkConnectedCores writes the IDs of the connected column's and
 * core's print entries into every entry of a given list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN {
	public partial class zLNSFDChart  : IDisposable{
		#region キーデータ生成
		/// <summary>
		/// 柱のキーデータLogicを作成
		/// </summary>
		private void BuildColumnChartData(int CoreIndex, ChartLookups.ChartSource SF_Chart_Data, Dictionary<int, int> SF_LN_ID, Dictionary<int, List<ChartTypes.ChartData>> CF_ChartData_Dictionary, bool Zan_Kei, bool Zan_Dai, out List<ChartTypes.ChartData> ColumnLog_Keys, out Dictionary<int, List<ChartTypes.ChartData>> ColumnLogD_List) {
			//初期化
			ColumnLog_Keys = new List<ChartTypes.ChartData>();
			// On return, this dictionary holds one key, the core's ID. Its list gets only the main
			// material entries and the real plate entries, while ColumnLog_Keys gets those plus
			// all sub entries in output order.
			ColumnLogD_List = new Dictionary<int, List<ChartTypes.ChartData>>();
			//柱情報取得確認
			LN.zLNSFDLiner.Types.Core LNCSLog_Core;
			// The core is looked up by index, not ID. If the lookup fails, both outputs stay
			// empty.
			bool Core_Check = this.basisInfo.zLNSFDLiner.Get_Core(LN.zLNSFDLiner.Enums.IDKind.Index, CoreIndex, out LNCSLog_Core);
			if(Core_Check == false) {
				return;
			}
			//VS細柱取得
			LN.zLNSFDLiner.Types.Material VS_Mat;
			//上下ID記録
			if(LNCSLog_Core.ColumnUpID != 0) {
				// With an upper column present, the lower column's kind is read first. The lower
				// ID is swapped only when the lower column is H and the upper is not. For example,
				// lower H and upper box gives a swap, while lower H and upper H gives none.
				this.basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, LNCSLog_Core.ColumnDnID, out VS_Mat);
				if(VS_Mat.Kind == zLNSFDLiner.Enums.MaterialKind.H) {
					this.basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, LNCSLog_Core.ColumnUpID, out VS_Mat);
					if(VS_Mat.Kind != zLNSFDLiner.Enums.MaterialKind.H) {
						// The local core is replaced by one built from it, and its ColumnDnID is
						// set to the upper ID. Every later lookup keyed on ColumnDnID then uses
						// the upper column: product, parent, key plans and CoreColumn.
						LNCSLog_Core = new zLNSFDLiner.Types.Core(ref LNCSLog_Core);
						LNCSLog_Core.ColumnDnID = LNCSLog_Core.ColumnUpID;
					}
				}
			}
			//情報取得取得
			LN.zLNSFDLiner.Types.Material CoreColumn;
			// CoreColumn reflects any swap above. It supplies the fallback material name and the
			// kind passed to BuildWeldCharts.
			this.basisInfo.zLNSFDLiner.Get_Material(LN.zLNSFDLiner.Enums.IDKind.ID, LNCSLog_Core.ColumnDnID, out CoreColumn);
			//ボルト接合情報取得
			List<int> Bolt;
			this.basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new LN.zLNSFDLiner.Types.DataInfo(LN.zLNSFDLiner.Enums.DataType.Core, LNCSLog_Core.ID), out Bolt);
			#region パネル展開状況用
			// Maps each core plate number to the shape of the spread panel part covering it, or
			// null when none does. The value is handed to FillChartData for that plate.
			Dictionary<int, SteelFrame.BarModel.BarEnums.Shape?> PlateList = new Dictionary<int, SteelFrame.BarModel.BarEnums.Shape?>();
			//プレートNO作成
			for(int PlateD = 0; PlateD < LNCSLog_Core.Plate.Count; PlateD++) {
				PlateList.Add(PlateD, null);
			}
			//プレートの上から下
			for(int PaneD = 0; PaneD < LNCSLog_Core.PanelInfo.Count; PaneD++) {
				//パネル
				LN.zLNSFDLiner.Types.CorePanelInfo CorePanelInfoD = LNCSLog_Core.PanelInfo[PaneD];
				//分割
				for(int PartsD = 0; PartsD < CorePanelInfoD.PartsInfo.Count; PartsD++) {
					//パーツ
					LN.zLNSFDLiner.Types.CorePanelPartsInfo RibPartsInfoD = CorePanelInfoD.PartsInfo[PartsD];
					//場合による
					if(RibPartsInfoD.Spread == true) {
						//プレートに書き込み
						for(int Parts_PlateD = 0; Parts_PlateD < RibPartsInfoD.PLInfo.PlateInfo.Count; Parts_PlateD++) {
							// When several spread parts list the same plate, the last one in panel
							// and part order sets its shape.
							PlateList[RibPartsInfoD.PLInfo.PlateInfo[Parts_PlateD].PlateNo] = RibPartsInfoD.PLInfo.BzShape;
						}
					}
				}
			}
			#endregion
			#region ブラケット用隅欠き取得
			// Keyed by main plate number. Two BP parts reporting the same main plate make the Add
			// below throw.
			Dictionary<int, zLNSFDChart.ChartLookups.PlateGroup> PL_BP_ChartData = new Dictionary<int, ChartLookups.PlateGroup>();
			for(int Pane2 = 0; Pane2 < LNCSLog_Core.PanelInfo.Count; Pane2++) {
				zLNSFDLiner.Types.CorePanelInfo oPn = LNCSLog_Core.PanelInfo[Pane2];
				for(int Parts2 = 0; Parts2 < oPn.PartsInfo.Count; Parts2++) {
					zLNSFDLiner.Types.CorePanelPartsInfo PLBP = LNCSLog_Core.PanelInfo[Pane2].PartsInfo[Parts2];
					// Only spread parts whose shape is BP produce a bracket group.
					if(PLBP.Spread == true && PLBP.PLInfo.BzShape == SteelFrame.BarModel.BarEnums.Shape.BP) {
						//追加用
						ChartLookups.PlateGroup PlD = new ChartLookups.PlateGroup();
						//出力
						this.BuildCorePanelWelds(LNCSLog_Core, PLBP.PLInfo, Zan_Kei, out PlD.WeldData, out PlD.BP_ChartData, out PlD.Main_PlateNo);
						//確認用
						if(PlD.Main_PlateNo != -1) {
							// A main plate number of -1 means no group is recorded. Otherwise
							// every other plate in the part is listed as a sub plate.
							for(int Plate = 0; Plate < PLBP.PLInfo.PlateInfo.Count; Plate++) {
								//メインは含まない
								if(PlD.Main_PlateNo != PLBP.PLInfo.PlateInfo[Plate].PlateNo) {
									PlD.Sub_PlateNo.Add(PLBP.PLInfo.PlateInfo[Plate].PlateNo);
								}
							}
							//ブラケット情報書き込み
							PL_BP_ChartData.Add(PlD.Main_PlateNo, PlD);
						}
					}
				}
			}
			#endregion
			//完成度合
			LN.zLNSFDLiner.Enums.BuildStatus BuildStatus = this.GetBuildStatus(LNCSLog_Core);
			//基礎情報
			LN.zLNSFDChart.ChartTypes.Product LN1_Product;
			LN.zLNSFDLiner.Types.DataInfo LN2_DataInfo;
			int LN3_ParentID = 0;
			//捻出部
			LN.zLNSFDChart.ChartTypes.Basis LN5_FaceDBC, LN6_FacePurlin, LN7_Panel, LN8_RoofPanel;
			//キープラン
			LN.zLNSFDChart.ChartTypes.KeyPlan LN9_KeyPlan, LN10_KeyPlan;
			//材料名
			string MatName;
			//処理
			int oPNo = SF_LN_ID[LNCSLog_Core.ColumnDnID];
			// SF_LN_ID must contain the (possibly swapped) lower column ID, or the indexer throws.
			LN1_Product = SF_Chart_Data.Product[oPNo];
			LN2_DataInfo = new LN.zLNSFDLiner.Types.DataInfo(LN.zLNSFDLiner.Enums.DataType.Core, LNCSLog_Core.ID);
			// Every entry of this core gets the ID of the print entry found among the lower
			// column's chart entries as its ParentID.
			LN3_ParentID = this.FindPrintChartEntry(CF_ChartData_Dictionary[LNCSLog_Core.ColumnDnID]).ID;
			//基図面数補正
			LN5_FaceDBC = SF_Chart_Data.FaceDBC[0];
			LN6_FacePurlin = SF_Chart_Data.FacePurlin[0];
			LN7_Panel = SF_Chart_Data.Panel[0];
			LN8_RoofPanel = SF_Chart_Data.RoofPanel[0];
			//キープラン
			int[] Key = new int[2];
			// The column's two key plan IDs select KeyPlan1 and KeyPlan2.
			basisInfo.zLNSFDLiner.Get_MaterialKeyID(LNCSLog_Core.ColumnDnID, out Key[0], out Key[1]);
			LN9_KeyPlan = SF_Chart_Data.Keyplan[Key[0]];
			LN10_KeyPlan = SF_Chart_Data.Keyplan[Key[1]];
			//材料名
			if(LNCSLog_Core.ColUD == zLNSFDLiner.Enums.CoreColUD.ColumnUp) {
				zLNSFDLiner.Types.Material zMat;
				basisInfo.zLNSFDLiner.Get_Material(LN.zLNSFDLiner.Enums.IDKind.ID, LNCSLog_Core.ColumnUpID, out zMat);
				MatName = zMat.MatName;
			} else {
				MatName = CoreColumn.MatName;
			}
			ColumnLogD_List.Add(LNCSLog_Core.ID, new List<ChartTypes.ChartData>());
			//芯の始点を作成
			for(int Mat = 0; Mat < LNCSLog_Core.Material.Count; Mat++) {
				//材料情報
				zLNSFDLiner.Types.MaterialParts2 Mat_Parts = LNCSLog_Core.Material[Mat];

				//材料用個々の仕様情報
				SteelFrame.BarModel.BarTypes.Material SRci;
				basisInfo.zLNSFDLiner.Get_BzMaterial(Mat_Parts.BzMatID, out SRci);
				//追加用メイン
				List<ChartTypes.ChartData> ColumnLogD_Lists = new List<ChartTypes.ChartData>();
				//追加用サブ
				List<ChartTypes.ChartData> ColumnLogD_SubLists = new List<ChartTypes.ChartData>();
				//パーツ数だけ追加
				ChartTypes.ChartData STPL = new ChartTypes.ChartData();
				// These header fields are identical for every entry of this core. ID is -1 here,
				// and this method numbers only sub entries.
				STPL.Product = LN1_Product;
				STPL.DataInfo = LN2_DataInfo;
				STPL.ID = -1;
				STPL.ParentID = LN3_ParentID;
				STPL.Face_DBC = LN5_FaceDBC;
				STPL.Face_Purlin = LN6_FacePurlin;
				STPL.Panel = LN7_Panel;
				STPL.PanelPurlin = LN8_RoofPanel;
				STPL.KeyPlan1 = LN9_KeyPlan;
				STPL.KeyPlan2 = LN10_KeyPlan;
				STPL.MaterialID = LNCSLog_Core.ID;
				// Material entries sort as Mat, while plate entries below sort as Plate2.
				STPL.SortType = LN.zLNSFDChart.ChartEnums.SortType.Mat;
				//穴情報取得
				this.CheckBoltHoles(LN.zLNSFDLiner.Enums.DataType.Core, LNCSLog_Core.ID, Mat, out STPL.HoleFlg, out STPL.InsideDiameterFlg);
				//基礎情報
				this.FillChartData(SF_Chart_Data, LNCSLog_Core.Material[Mat], ref STPL);
				//柱の有無
				int PanelColIDW = -1;
				//パーツの走査
				for(int Panel = 0; Panel < LNCSLog_Core.PanelInfo.Count; Panel++) {
					// This finds the first panel holding a non-spread part whose MaterialNo equals
					// this material index. The inner break leaves the parts loop and the check
					// after it leaves the panel loop. The result is -1 when no panel matches.
					for(int Parts = 0; Parts < LNCSLog_Core.PanelInfo[Panel].PartsInfo.Count; Parts++) {
						//展開以外
						if(LNCSLog_Core.PanelInfo[Panel].PartsInfo[Parts].Spread == false) {
							if(LNCSLog_Core.PanelInfo[Panel].PartsInfo[Parts].MaterialNo == Mat) {
								PanelColIDW = Panel;
								break;
							}
						}
					}
					// Without this check, the panel loop would keep running and a later panel
					// could replace the first match.
					if(PanelColIDW != -1) {
						break;
					}
				}
				//寸決め
				double WH, SH, Wf, hs;
				string CF_CrushSize;
				//寸決め計算
				if(PanelColIDW != -1) {
					// An empty size string leaves the sizes that FillChartData already set.
					// Otherwise the out values are split across two places: WH and Wf go to
					// BzMatInfo, while SH and hs go to the entry's own WH and FH.
					CF_CrushSize = this.basisInfo.zLNSFDLiner.Get_CoreCrushSizeString(ref LNCSLog_Core, PanelColIDW, out WH, out SH, out Wf, out hs);
					//寸決めが検出されているか確認
					if(CF_CrushSize.Length > 0) {
						STPL.BzMatInfo.Size = CF_CrushSize;
						STPL.BzMatInfo.WH = WH;
						STPL.BzMatInfo.FH = Wf;
						STPL.WH = SH;
						STPL.FH = hs;
					}
				}
				//材料名
				STPL.MatName = MatName;
				//材料名
				int PanelColIDg = -1;
				//パーツの走査
				for(int Panel = 0; Panel < LNCSLog_Core.PanelInfo.Count; Panel++) {
					// The same search is repeated to choose the name. When a panel matches, its
					// ColUD picks either the upper column's name or CoreColumn's name. When none
					// matches, the core-level name stays.
					for(int Parts = 0; Parts < LNCSLog_Core.PanelInfo[Panel].PartsInfo.Count; Parts++) {
						//展開以外
						if(LNCSLog_Core.PanelInfo[Panel].PartsInfo[Parts].Spread == false) {
							if(LNCSLog_Core.PanelInfo[Panel].PartsInfo[Parts].MaterialNo == Mat) {
								PanelColIDg = Panel;
								break;
							}
						}
					}
					if(PanelColIDg != -1) {
						break;
					}
				}
				//寸決め計算
				if(PanelColIDg != -1) {
					//上下側が異なれば材料名変更
					if(LNCSLog_Core.PanelInfo[PanelColIDg].ColUD == zLNSFDLiner.Enums.CoreColUD.ColumnUp) {
						zLNSFDLiner.Types.Material zMat;
						basisInfo.zLNSFDLiner.Get_Material(LN.zLNSFDLiner.Enums.IDKind.ID, LNCSLog_Core.ColumnUpID, out zMat);
						STPL.MatName = zMat.MatName;
					} else {
						STPL.MatName = CoreColumn.MatName;
					}
				}
				//製作要領書の出力系
				STPL.PatInfo_Weld = LN.zLNSFDLiner.Enums.PatInfo_Weld.OneSide;
				// Defaults are a OneSide weld and an empty cut list. The branches below replace or
				// extend them.
				STPL.PatInfo_PLCut = new List<LN.zLNSFDLiner.Enums.PatInfo_PLCut>();

				//プレートがある場合
				if(Mat_Parts.Plate.Count > 0) {
					// For each plate, GetPatInfo supplies pattern data. Any plate whose weld is
					// not None overwrites the weld, so the last such plate wins. Cut kinds are
					// merged without duplicates, so plates giving [A,B] and then [B,C] leave
					// [A,B,C].
					for(int Plate = 0; Plate < Mat_Parts.Plate.Count; Plate++) {
						//プレート名
						zLNSFDLiner.Types.Plate zPlate_C = Mat_Parts.Plate[Plate];
						//プレート情報
						zLNSFDLiner.Types.ReflectPlateExtraInfoArgs zPlate_Data = new LN.zLNSFDLiner.Types.ReflectPlateExtraInfoArgs();
						zPlate_Data.BzMst = this.basisInfo.BzMst;
						zPlate_Data.Main_Type = LN.zLNSFDLiner.Enums.DataType.Core;
						zPlate_Data.Main_ID = LNCSLog_Core.ID;
						zPlate_Data.PartsNo = Mat;
						zPlate_Data.PlateNo = Plate;
						//デフォルトの情報
						LN.zLNSFDLiner.Enums.PatInfo_Pattern PatInfo_Pattern;
						//製作要領書出力
						LN.zLNSFDLiner.Enums.PatInfo_CutOff PatInfo_CutOff;
						LN.zLNSFDLiner.Enums.PatInfo_Weld PatInfo_Weld;
						List<LN.zLNSFDLiner.Enums.PatInfo_PLCut> PatInfo_PLCut;
						//プレート情報更新
						this.GetPatInfo(zPlate_C, zPlate_Data, out PatInfo_Pattern, out PatInfo_CutOff, out PatInfo_Weld, out PatInfo_PLCut);
						//情報
						//溶接
						if(PatInfo_Weld != LN.zLNSFDLiner.Enums.PatInfo_Weld.None) {
							STPL.PatInfo_Weld = PatInfo_Weld;
						}
						//切り板
						for(int i = 0; i < PatInfo_PLCut.Count; i++) {
							if(!STPL.PatInfo_PLCut.Contains(PatInfo_PLCut[i])) {
								STPL.PatInfo_PLCut.Add(PatInfo_PLCut[i]);
							}
						}
						//溶接情報
						List<LN.zLNSFDChart.ChartTypes.WeldData> Weld;
						List<LN.zLNSFDChart.ChartTypes.ChartData> PlD;
						List<LN.zLNSFDChart.ChartTypes.ChartData> BPD;
						// The material's shape is passed through. Welds go onto the main entry,
						// PlD entries go to the first sub list and BPD entries go to the second.
						this.BuildPlateWeldCharts(zPlate_C, zPlate_Data, SRci.Shape, LN.zLNSFDChart.ChartEnums.MKind.PlateKind2, LN.zLNSFDChart.ChartEnums.MKind.PlateKind2, Zan_Dai, ref STPL, out Weld, out PlD, out BPD);
						//書き込み
						for(int i = 0; i < Weld.Count; i++) {
							STPL.WeldData.Add(Weld[i]);
						}
						for(int i = 0; i < PlD.Count; i++) {
							ColumnLogD_Lists.Add(PlD[i]);
						}
						for(int i = 0; i < BPD.Count; i++) {
							ColumnLogD_SubLists.Add(BPD[i]);
						}
					}
				} else {

					//材料板チャート情報
					List<LN.zLNSFDChart.ChartTypes.WeldData> Weld;
					List<LN.zLNSFDChart.ChartTypes.ChartData> PlD;
					List<LN.zLNSFDChart.ChartTypes.ChartData> BPD;
					LN.zLNSFDLiner.Enums.PatInfo_Weld StPL_Weld;
					List<LN.zLNSFDLiner.Enums.PatInfo_PLCut> StPL_PLOut;
					// When the material has no plates, weld charts are built from the material
					// itself using CoreColumn.Kind. Its weld and cut results replace the defaults
					// outright instead of merging.
					this.BuildWeldCharts(0, Mat_Parts, CoreColumn.Kind, null, null, LN.zLNSFDChart.ChartEnums.MKind.PlateKind2, LN.zLNSFDChart.ChartEnums.MKind.PlateKind2, true, Zan_Kei, Zan_Dai, ref STPL, out Weld, out PlD, out BPD, out StPL_Weld, out StPL_PLOut);
					//書き込み
					for(int i = 0; i < Weld.Count; i++) {
						STPL.WeldData.Add(Weld[i]);
					}
					for(int i = 0; i < PlD.Count; i++) {
						ColumnLogD_Lists.Add(PlD[i]);
					}
					for(int i = 0; i < BPD.Count; i++) {
						ColumnLogD_SubLists.Add(BPD[i]);
					}
					STPL.PatInfo_Weld = StPL_Weld;
					STPL.PatInfo_PLCut = StPL_PLOut;
				}
				//TTK情報
				STPL.TTK_Key = new LN.zLNTTK_IDManager.KeyModel.Key(LN.zLNSFDLiner.Enums.DataType.Core, LNCSLog_Core.ID, 0, LN.zLNTTK_IDManager.IdEnums.PartsKind.Main, Mat);
				//形造状況
				STPL.BuildStatus = BuildStatus;
				//問題が存在する個所を非印刷
				if(STPL.PrintFlg == true) {
					// An entry stays printable only if it already was and the core's Err passes
					// Check_NoProblemErr. A false flag is never set back to true here.
					STPL.PrintFlg = zLNSFDLiner.Check_NoProblemErr(LNCSLog_Core.Err);
				}
				//加入
				ColumnLog_Keys.Add(STPL);
				// Only the main entry enters the per-core list. Sub entries go to ColumnLog_Keys
				// alone.
				ColumnLogD_List[LNCSLog_Core.ID].Add(STPL);
				//Subの加入
				for(int v = 0; v < ColumnLogD_Lists.Count; v++) {
					LN.zLNSFDChart.ChartTypes.ChartData zVS = ColumnLogD_Lists[v];
					// Each sub entry's ID is the list count plus one, taken before the Add, so it
					// equals the entry's one-based position. For example, with 4 entries already
					// present the next sub gets ID 5.
					zVS.ID = ColumnLog_Keys.Count + 1;
					// PlD entries are appended before BPD entries, so they receive lower IDs.
					ColumnLog_Keys.Add(zVS);
				}
				//Subの加入
				for(int v = 0; v < ColumnLogD_SubLists.Count; v++) {
					LN.zLNSFDChart.ChartTypes.ChartData zVS = ColumnLogD_SubLists[v];
					zVS.ID = ColumnLog_Keys.Count + 1;
					ColumnLog_Keys.Add(zVS);
				}
			}
			//プレートをチャートに落とし込み
			for(int Plate = 0; Plate < LNCSLog_Core.Plate.Count; Plate++) {
				zLNSFDLiner.Types.Plate oPl = LNCSLog_Core.Plate[Plate];
				// Only Real plates produce entries. PlateNo and the TTK key still use the plate's
				// position in Core.Plate, so numbering can skip non-real plates.
				if(oPl.Flag == zLNSFDLiner.Enums.MaterialFlag.Real) {
					//プレートも含める
					LN.zLNSFDChart.ChartTypes.ChartData STPL = new LN.zLNSFDChart.ChartTypes.ChartData();
					STPL.Product = LN1_Product;
					STPL.DataInfo = LN2_DataInfo;
					STPL.PlateNo = Plate;
					STPL.ID = -1;
					STPL.ParentID = LN3_ParentID;
					STPL.Face_DBC = LN5_FaceDBC;
					STPL.Face_Purlin = LN6_FacePurlin;
					STPL.Panel = LN7_Panel;
					STPL.PanelPurlin = LN8_RoofPanel;
					STPL.KeyPlan1 = LN9_KeyPlan;
					STPL.KeyPlan2 = LN10_KeyPlan;
					STPL.MaterialID = LNCSLog_Core.ID;
					STPL.SortType = LN.zLNSFDChart.ChartEnums.SortType.Plate2;
					//穴情報取得
					this.CheckPlateHoles(LN.zLNSFDLiner.Enums.DataType.Core, LNCSLog_Core.ID, Plate, out STPL.HoleFlg, out STPL.InsideDiameterFlg);
					//プレートが有る場合
					List<LN.zLNSFDChart.ChartTypes.ChartData> PlD;
					List<LN.zLNSFDChart.ChartTypes.ChartData> BPD;
					// This plate overload receives the spread shape from PlateList and returns
					// this plate's sub entries.
					this.FillChartData(SF_Chart_Data, oPl, LN.zLNSFDLiner.Enums.DataType.Core, LNCSLog_Core.ID, -1, Plate, PlateList[Plate], Zan_Dai, ref STPL, out PlD, out BPD);
					LN.zLNSFDChart.ChartLookups.PlateGroup BP;
					// When this plate is the main plate of a BP group, the group's welds attach to
					// the plate entry. Each bracket entry is also appended to PlD after taking
					// this plate's header and classification fields.
					if(PL_BP_ChartData.TryGetValue(Plate, out BP) == true) {
						for(int w = 0; w < BP.WeldData.Count; w++) {
							STPL.WeldData.Add(BP.WeldData[w]);
						}
						for(int i = 0; i < BP.BP_ChartData.Count; i++) {
							LN.zLNSFDChart.ChartTypes.ChartData STBK = new LN.zLNSFDChart.ChartTypes.ChartData();
							//一旦コピー
							BP.BP_ChartData[i].Copy(ref STBK);
							//名称
							STBK.Product = STPL.Product;
							//親は存在しない
							STBK.ParentID = -1;
							// ParentID is cleared to -1, while the plate-level parents ParentIDPL
							// and ParentID2 are taken from the plate entry.
							STBK.ParentIDPL = STPL.ParentIDPL;
							STBK.ParentID2 = STPL.ParentID2;
							//捻じれ情報
							STBK.AreaData = STPL.AreaData;
							//行先情報
							STBK.Node = STPL.Node;
							STBK.NodeLn = STPL.NodeLn;
							STBK.Group = STPL.Group;
							STBK.Face_DBC = STPL.Face_DBC;
							STBK.Face_DBCLn = STPL.Face_DBCLn;
							STBK.Face_Purlin = STPL.Face_Purlin;
							STBK.Panel = STPL.Panel;
							STBK.PanelPurlin = STPL.PanelPurlin;
							STBK.PanelLn = STPL.PanelLn;
							STBK.Floor = STPL.Floor;
							STBK.Setu = STPL.Setu;
							STBK.Build = STPL.Build;
							STBK.Ship = STPL.Ship;
							STBK.KeyPlan1 = STPL.KeyPlan1;
							STBK.KeyPlan2 = STPL.KeyPlan2;
							//親の存在する部材
							STBK.MaterialID = STPL.MaterialID;
							STBK.Seq = STPL.Seq;
							//材料名情報
							STBK.MatName = STPL.MatName;
							//符号情報
							STBK.Fugou = STPL.Fugou;
							//符号情報
							STBK.Parts = STPL.Parts;
							STBK.PParts = STPL.PParts;
							STBK.ParentParts = STPL.ParentParts;
							STBK.Paint = STPL.Paint;
							STBK.PatJoint = STPL.PatJoint;
							STBK.Setudan = STPL.Setudan;
							STBK.Kakou = STPL.Kakou;
							STBK.Bunrui = STPL.Bunrui;
							//ボルト情報
							STBK.BoltInfo = STPL.BoltInfo;
							//部材種類
							STBK.Parts_Type = STPL.Parts_Type;
							STBK.Parts_TypeName = STPL.Parts_TypeName;
							STBK.Sec_Type = STPL.Sec_Type;
							STBK.Sec_TypeName = STPL.Sec_TypeName;
							//容易判別
							STBK.PrintFlg = STPL.PrintFlg;
							//芯continuに使用
							STBK.CoreConnect = STPL.CoreConnect;
							STBK.ConnectCoreID = STPL.ConnectCoreID;
							STBK.ConnectColumID = STPL.ConnectColumID;
							STBK.DBCFlg = STPL.DBCFlg;
							//切板領域
							STBK.Expand = STPL.Expand;
							STBK.HanchFlg = STPL.HanchFlg;
							STBK.PlateInfo = STPL.PlateInfo;
							//穴
							STBK.PatHole = STPL.PatHole;
							STBK.Arch = STPL.Arch;
							STBK.InpType = STPL.InpType;
							STBK.WeldFace = STPL.WeldFace;
							//接合グループ
							STBK.ConnectGroup = STPL.ConnectGroup;
							//形造状況
							STBK.BuildStatus = STPL.BuildStatus;
							//狭域判定
							STBK.TanFlg = STPL.TanFlg;
							//穴とサイト
							STBK.SecHole = STPL.SecHole;
							//穴数入力
							STBK.HoleCt = STPL.HoleCt;
							//書き込み
							PlD.Add(STBK);
						}
					}
					//TTK情報
					STPL.TTK_Key = new LN.zLNTTK_IDManager.KeyModel.Key(LN.zLNSFDLiner.Enums.DataType.Core, LNCSLog_Core.ID, 0, LN.zLNTTK_IDManager.IdEnums.PartsKind.Sub, Plate);
					//形造状況
					STPL.BuildStatus = BuildStatus;
					if(STPL.PrintFlg == true) {
						//問題が存在する個所を非印刷
						STPL.PrintFlg = zLNSFDLiner.Check_NoProblemErr(LNCSLog_Core.Err);
					}
					//チャートに書き込み
					ColumnLog_Keys.Add(STPL);
					ColumnLogD_List[LNCSLog_Core.ID].Add(STPL);
					//Subの加入
					for(int v = 0; v < PlD.Count; v++) {
						LN.zLNSFDChart.ChartTypes.ChartData zVS = PlD[v];
						// Bracket entries were added to PlD, so they are numbered with the other
						// sub entries right after their plate entry.
						zVS.ID = ColumnLog_Keys.Count + 1;
						ColumnLog_Keys.Add(zVS);
					}
					//Subの加入
					for(int v = 0; v < BPD.Count; v++) {
						LN.zLNSFDChart.ChartTypes.ChartData zVS = BPD[v];
						zVS.ID = ColumnLog_Keys.Count + 1;
						ColumnLog_Keys.Add(zVS);
					}
				}
			}
		}
		/// <summary>
		/// 付加情報を追加(梁,柱も含む)
		/// </summary>
		/// <param name="MatID"></param>
		/// <param name="ColumnLog_Keys"></param>
		private void LinkConnectedCores(int MatID, List<LN.zLNSFDChart.ChartTypes.ChartData> ColumnLog_Keys,
			Dictionary<int, List<ChartTypes.ChartData>> ColumnLogD_List,
			Dictionary<int, List<ChartTypes.ChartData>> ColumnL_List
			) {
			// Only Girder and Beam materials continue. Every other input type returns without
			// touching the list.
			LN.zLNSFDLiner.Types.Material zMat;
			this.basisInfo.zLNSFDLiner.Get_Material(LN.zLNSFDLiner.Enums.IDKind.ID, MatID, out zMat);
			//梁ならば
			switch(zMat.InpType) {
				case LN.zLNSFDLiner.Enums.InpType.Girder:
				case LN.zLNSFDLiner.Enums.InpType.Beam:
					break;
				default:
					return;
			}
			//続いているかどうかが必要なのでまずはそれを判断
			int ConPartsID = 0;
			int ConColumID = 0;
			//両端
			for(int v = 0; v < 2; v++) {
				LN.zLNSFDLiner.Types.MaterialConnect oCN;
				if(v == 0) {
					oCN = zMat.LF;
				} else {
					oCN = zMat.RG;
				}
				//ジョイントT
				if(oCN.Joint.Type == LN.zLNSFDLiner.Enums.DataType.JointT) {
					LN.zLNSFDLiner.Types.JointT oJT;
					this.basisInfo.zLNSFDLiner.Get_JointT(LN.zLNSFDLiner.Enums.IDKind.ID, oCN.Joint.ID, out oJT);
					//溶接か溶接自動なら
					if(oJT.Kind == LN.zLNSFDLiner.Enums.JointTKind.Weld || oJT.Kind == LN.zLNSFDLiner.Enums.JointTKind.WeldAuto) {
						// A PartsT connection counts only when the connected material is a Column
						// or Post. Anything else continues to the other end. A weld joint of any
						// other connection kind also falls through to the other end.
						if(oCN.Kind == LN.zLNSFDLiner.Enums.MaterialConnectKind.PartsT) {
							LN.zLNSFDLiner.Types.Material oSRci;
							this.basisInfo.zLNSFDLiner.Get_Material(LN.zLNSFDLiner.Enums.IDKind.ID, oCN.ID, out oSRci);
							switch(oSRci.InpType) {
								case zLNSFDLiner.Enums.InpType.Column:
								case zLNSFDLiner.Enums.InpType.Post:
									break;
								default:
									continue;
							}
							ConColumID = oSRci.ID;
							break;
						} else if(oCN.Kind == LN.zLNSFDLiner.Enums.MaterialConnectKind.CoreT) {
							LN.zLNSFDLiner.Types.Core oCore;
							// A CoreT connection yields both the core's ID and the core's lower
							// column ID.
							this.basisInfo.zLNSFDLiner.Get_Core(LN.zLNSFDLiner.Enums.IDKind.ID, oCN.ID, out oCore);
							ConPartsID = oCore.ID;
							ConColumID = oCore.ColumnDnID;
							break;
						}
					}
				}
			}
			//ID照合
			if(ConColumID == 0) {
				// When neither end found a welded column or core, the entries keep their current
				// connect IDs.
				return;
			}
			//continuに対して出力を行う
			//種類へ記入
			int PartsD = 0;
			// The core's print entry comes from ColumnL_List, keyed by core ID. It is set only for
			// CoreT connections, and a null print entry leaves the value at 0.
			if(ConPartsID != 0) {
				//親のID取得
				LN.zLNSFDChart.ChartTypes.ChartData oPrt = this.FindPrintChartEntry(ColumnL_List[ConPartsID]);
				if(oPrt != null) {
					PartsD = oPrt.ID;
				}
			}
			int ColD = 0;
			// The column's print entry comes from ColumnLogD_List, keyed by the column ID. Either
			// dictionary indexer throws if its key is absent.
			if(ConColumID != 0) {
				//親のID取得
				LN.zLNSFDChart.ChartTypes.ChartData oPrt = this.FindPrintChartEntry(ColumnLogD_List[ConColumID]);
				if(oPrt != null) {
					ColD = this.FindPrintChartEntry(ColumnLogD_List[ConColumID]).ID;
				}
			}
			//追加
			for(int i = 0; i < ColumnLog_Keys.Count; i++) {
				// Every entry in the list receives the same pair of IDs. A value of 0 means no
				// print entry was found.
				ColumnLog_Keys[i].ConnectCoreID = PartsD;
				ColumnLog_Keys[i].ConnectColumID = ColD;
			}
		}

		/// <summary>
		/// リブスチフナーのキーデータLogicを作成
		/// </summary>
		/// <param name="RibStiffenerIndex">リブスチフナーのインデックス</param>
		/// <param name="SF_LN_ID">SFLNのチャートへ変換する図面数用リスト</param>
		/// <param name="ColumnLogD_List"></param>
		private void BuildRibStiffenerChartData(int RibStiffenerIndex, ChartLookups.ChartSource SF_Chart_Data, Dictionary<int, int> SF_LN_ID, Dictionary<int, List<ChartTypes.ChartData>> ColumnLogD_List, bool Zan_Dai, out List<ChartTypes.ChartData> Column_Log_Keys) {
			//初期化
			Column_Log_Keys = new List<ChartTypes.ChartData>();
			LN.zLNSFDLiner.Types.RibStiffener oRS;
			//情報取得確認
			bool RS_Check = this.basisInfo.zLNSFDLiner.Get_RibStiffener(LN.zLNSFDLiner.Enums.IDKind.Index, RibStiffenerIndex, out oRS);
			if(RS_Check == false) {
				return;
			}
			//柱取得
			LN.zLNSFDLiner.Types.Material oMat;
			// oMat is the material the stiffener connects to. Its ID keys the product lookup, the
			// parent lookup and the key plans.
			this.basisInfo.zLNSFDLiner.Get_Material(LN.zLNSFDLiner.Enums.IDKind.ID, oRS.ConID, out oMat);
			//ボルト接合情報取得
			List<int> Bolt;
			this.basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new LN.zLNSFDLiner.Types.DataInfo(LN.zLNSFDLiner.Enums.DataType.RibStiffener, oRS.ID), out Bolt);
			//完成度合
			LN.zLNSFDLiner.Enums.BuildStatus BuildStatus = this.GetBuildStatus(oRS);
			//情報書き込み
			//基礎情報
			LN.zLNSFDChart.ChartTypes.Product LN1_Product;
			LN.zLNSFDLiner.Types.DataInfo LN2_DataInfo;
			int LN3_ParentID;
			//捻出部
			LN.zLNSFDChart.ChartTypes.Basis LN5_FaceDBC, LN6_FacePurlin, LN7_Panel, LN8_RoofPanel;
			//キープラン
			LN.zLNSFDChart.ChartTypes.KeyPlan LN9_KeyPlan, LN10_KeyPlan;
			//処理
			int oPNo = SF_LN_ID[oRS.ConID];
			LN1_Product = SF_Chart_Data.Product[oPNo];
			LN2_DataInfo = new LN.zLNSFDLiner.Types.DataInfo(LN.zLNSFDLiner.Enums.DataType.RibStiffener, oRS.ID);
			// The parent is the print entry in ColumnLogD_List under the connected material's ID.
			LN3_ParentID = this.FindPrintChartEntry(ColumnLogD_List[oMat.ID]).ID;
			//基礎情報
			if(oMat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace) {
				LN5_FaceDBC = SF_Chart_Data.FaceDBC[oMat.InpFaceID];
			} else {
				LN5_FaceDBC = SF_Chart_Data.FaceDBC[0];
			}
			if(oMat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace) {
				LN6_FacePurlin = SF_Chart_Data.FacePurlin[oMat.InpFaceID];
			} else {
				LN6_FacePurlin = SF_Chart_Data.FacePurlin[0];
			}
			LN7_Panel = SF_Chart_Data.Panel[0];
			// InpData is cast by InpType, so a WallMaterial picks its wall panel and a RoofPurlin
			// picks its roof panel.
			if(oMat.InpType == LN.zLNSFDLiner.Enums.InpType.WallMaterial) {
				LN.zLNSFDLiner.Types.MaterialInpWallMaterial oInp = (LN.zLNSFDLiner.Types.MaterialInpWallMaterial)oMat.InpData;
				LN7_Panel = SF_Chart_Data.Panel[oInp.WallPanelID];
			}
			LN8_RoofPanel = SF_Chart_Data.RoofPanel[0];
			if(oMat.InpType == LN.zLNSFDLiner.Enums.InpType.RoofPurlin) {
				LN.zLNSFDLiner.Types.MaterialInpRoofPurlin oInp = (LN.zLNSFDLiner.Types.MaterialInpRoofPurlin)oMat.InpData;
				LN8_RoofPanel = SF_Chart_Data.RoofPanel[oInp.RoofPanelID];
			}
			//キープラン
			int[] Key = new int[2];
			basisInfo.zLNSFDLiner.Get_MaterialKeyID(oRS.ConID, out Key[0], out Key[1]);
			LN9_KeyPlan = SF_Chart_Data.Keyplan[Key[0]];
			LN10_KeyPlan = SF_Chart_Data.Keyplan[Key[1]];
			//芯の始点を作成
			for(int Mat = 0; Mat < oRS.Material.Count; Mat++) {
				//追加用
				LN.zLNSFDChart.ChartTypes.ChartData STPL = new ChartTypes.ChartData();
				STPL.Product = LN1_Product;
				STPL.DataInfo = LN2_DataInfo;
				// Material entries start with ID 0, while plate entries start with -1. The
				// material loop adds no sub entries.
				STPL.ID = 0;
				STPL.ParentID = LN3_ParentID;
				STPL.Face_DBC = LN5_FaceDBC;
				STPL.Face_Purlin = LN6_FacePurlin;
				STPL.Panel = LN7_Panel;
				STPL.PanelPurlin = LN8_RoofPanel;
				STPL.KeyPlan1 = LN9_KeyPlan;
				STPL.KeyPlan2 = LN10_KeyPlan;
				// Unlike core materials, stiffener materials sort as Plate2.
				STPL.SortType = LN.zLNSFDChart.ChartEnums.SortType.Plate2;
				//穴情報取得
				this.CheckBoltHoles(LN.zLNSFDLiner.Enums.DataType.RibStiffener, oRS.ID, Mat, out STPL.HoleFlg, out STPL.InsideDiameterFlg);
				//基礎情報
				this.FillChartData(SF_Chart_Data, oRS.Material[Mat], ref STPL);
				//TTK情報
				STPL.TTK_Key = new LN.zLNTTK_IDManager.KeyModel.Key(LN.zLNSFDLiner.Enums.DataType.RibStiffener, oRS.ID, 0, LN.zLNTTK_IDManager.IdEnums.PartsKind.Main, Mat);
				//形造状況
				STPL.BuildStatus = BuildStatus;
				//問題が存在する個所を非印刷
				if(STPL.PrintFlg == true) {
					// As for the core, an entry that is already non-printable stays that way, and
					// a printable one is re-checked against the stiffener's Err.
					STPL.PrintFlg = zLNSFDLiner.Check_NoProblemErr(oRS.Err);
				}
				//加入
				Column_Log_Keys.Add(STPL);
			}
			//プレートをチャートに落とし込み
			for(int Plate = 0; Plate < oRS.Plate.Count; Plate++) {
				zLNSFDLiner.Types.Plate oPl = oRS.Plate[Plate];
				// Only Real plates produce entries, and the index stays the plate's position in
				// the stiffener's Plate list.
				if(oPl.Flag == zLNSFDLiner.Enums.MaterialFlag.Real) {
					//プレートも含める
					LN.zLNSFDChart.ChartTypes.ChartData STPL = new LN.zLNSFDChart.ChartTypes.ChartData();
					STPL.Product = LN1_Product;
					STPL.DataInfo = LN2_DataInfo;
					STPL.PlateNo = Plate;
					STPL.ID = -1;
					STPL.ParentID = LN3_ParentID;
					STPL.Face_DBC = LN5_FaceDBC;
					STPL.Face_Purlin = LN6_FacePurlin;
					STPL.Panel = LN7_Panel;
					STPL.PanelPurlin = LN8_RoofPanel;
					STPL.KeyPlan1 = LN9_KeyPlan;
					STPL.KeyPlan2 = LN10_KeyPlan;
					STPL.SortType = LN.zLNSFDChart.ChartEnums.SortType.Plate2;
					//穴情報取得
					this.CheckPlateHoles(LN.zLNSFDLiner.Enums.DataType.RibStiffener, oRS.ID, Plate, out STPL.HoleFlg, out STPL.InsideDiameterFlg);
					//プレートが有る場合
					List<LN.zLNSFDChart.ChartTypes.ChartData> PlD;
					List<LN.zLNSFDChart.ChartTypes.ChartData> BPD;
					// No spread shape is passed for stiffener plates, and no bracket groups are
					// attached.
					this.FillChartData(SF_Chart_Data, oPl, LN.zLNSFDLiner.Enums.DataType.RibStiffener, oRS.ID, -1, Plate, null, Zan_Dai, ref STPL, out PlD, out BPD);
					//TTK情報
					STPL.TTK_Key = new LN.zLNTTK_IDManager.KeyModel.Key(LN.zLNSFDLiner.Enums.DataType.RibStiffener, oRS.ID, 0, LN.zLNTTK_IDManager.IdEnums.PartsKind.Sub, Plate);
					//形造状況
					STPL.BuildStatus = BuildStatus;
					//問題が存在する個所を非印刷
					if(STPL.PrintFlg == true) {
						STPL.PrintFlg = zLNSFDLiner.Check_NoProblemErr(oRS.Err);
					}
					//加入
					Column_Log_Keys.Add(STPL);
					//Subの加入
					for(int v = 0; v < PlD.Count; v++) {
						LN.zLNSFDChart.ChartTypes.ChartData zVS = PlD[v];
						// Sub entries are numbered as in the column builder: count plus one before
						// the Add, so each ID equals the entry's one-based position.
						zVS.ID = Column_Log_Keys.Count + 1;
						Column_Log_Keys.Add(zVS);
					}
					//Subの加入
					for(int v = 0; v < BPD.Count; v++) {
						LN.zLNSFDChart.ChartTypes.ChartData zVS = BPD[v];
						zVS.ID = Column_Log_Keys.Count + 1;
						Column_Log_Keys.Add(zVS);
					}
				}
			}
		}
		#endregion
	}
}
