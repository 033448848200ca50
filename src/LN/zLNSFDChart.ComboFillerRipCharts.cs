/*
 * Turns one liner record, found by its index, into chart rows. The three record kinds are a joint
 * combo, a pair filler and a rip support. Each builder first works out the attachment context:
 * product, parent row IDs, face and panel bases and key plans. For joint combos this comes from a
 * chosen main piece in the combo; for the other two it comes from the connected main material.
 * That context is copied into the ExpJointListData lookup and into every row. Material rows get
 * positive IDs and real plates get negative IDs, each followed by the nut and end-plate rows that
 * FillChartData returns. The bolt-connection dictionaries map material and plate numbers to row
 * IDs or to the rows themselves, and rip supports also get one weld record per material.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using SteelFrame;
using SteelFrame.zSFHub;
using SteelFrame.zSFEditBz;
using static SteelFrame.BarModel.typ;
using static SteelFrame.BarModel.BarEnums;
using static SteelFrame.BarModel;
using static SteelFrame.BarModel.zSFBzDB;
using static SteelFrame.BarModel.zSFBzBzVer1;
using SteelFrame.zSFBaseCenter;
using SteelFrame.zSFSnow;
using SteelFrame.zSFSnow.cp;
using SteelFrame.zSFSnow.typ;
using SteelFrame.zSFSnow.enm;
using SteelFrame.zSFSnow.com;
using SteelFrame.zSFLoadCondition;
using SteelFrame.zSFLoadCondition.typ;
using SteelFrame.zSFLoadCondition.enm;
using SteelFrame.zSFComonBz;
using SteelFrame.zSFComRCBz;
using SteelFrame.zSFLoadMember;
using SteelFrame.zSFJoint;
using SteelFrame.zSFJoint.typ;
using static SteelFrame.WeldCommon.WeldModel;
using static SteelFrame.WeldCommon.WeldEnums;

using SteelFrame.zNumber;
using SteelFrame.zBelong;
using SteelFrame.zIO;
using SteelFrame.zIO.Dafult;
using SteelFrame.zIO.typ;
using SteelFrame.zOption;

using Microsoft.VisualBasic;


namespace LN {
	public partial class zLNSFDChart : IDisposable  {

		/// <summary>
		/// The per-type dictionaries (_Product through _Keyplan) are keyed first by DataType and
		/// then by record ID, and supply the context of whichever piece is chosen as main.
		/// BasisBelong supplies the slot-0 fallbacks. SteelIndex and AncSteelInfo map a material ID
		/// to its product slot and to its chart rows.
		/// </summary>
		private void BuildJointComboChart(
			int idx 											//入力
			, zLNSFDChart.ChartLookups.ChartSource BasisBelong			//入力
			, Dictionary<int, int> SteelIndex					//入力
			, Dictionary<int, List<zLNSFDChart.ChartTypes.ChartData>> AncSteelInfo	//入力
			, bool pApproximateEstimateFlg										//入力
			, Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, zLNSFDChart.ChartTypes.Product>> _Product
			, Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>> _RootIdx
			, Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>> _RootIdx2
			, Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, zLNSFDChart.ChartTypes.Basis>> _FaceDBC
			, Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, zLNSFDChart.ChartTypes.Basis>> _FacePurlin
			, Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, zLNSFDChart.ChartTypes.Basis>> _Panel
			, Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, zLNSFDChart.ChartTypes.Basis>> _RoofPanel
			, Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, zLNSFDChart.ChartTypes.KeyPlan>> _Keyplan
			, out List<zLNSFDChart.ChartTypes.ChartData> ListData
			, out zLNSFDChart.ChartLookups.ChartLookup ExpJointListData
			, out Dictionary<zLNSFDChart.ChartLookups.BoltConKey, int> DicConToDataID
			, out Dictionary<zLNSFDChart.ChartLookups.ConnectionKey, zLNSFDChart.ChartTypes.ChartData> DicConToData
		) {

			// All outputs are created before any early return, so callers receive empty, non-null
			// collections when the combo cannot be read or carries an error.
			ListData = new List<zLNSFDChart.ChartTypes.ChartData>();
			ExpJointListData = new zLNSFDChart.ChartLookups.ChartLookup();
			DicConToDataID = new Dictionary<zLNSFDChart.ChartLookups.BoltConKey, int>();
			DicConToData = new Dictionary<zLNSFDChart.ChartLookups.ConnectionKey, zLNSFDChart.ChartTypes.ChartData>();


			//結合情報の取得
			zLNSFDLiner.Types.JointCombo ets_JointCombo;
			// The lookup is by position (IDKind.Index), not by record ID; false means there is
			// nothing to build.
			bool rtn = this.basisInfo.zLNSFDLiner.Get_JointCombo(zLNSFDLiner.Enums.IDKind.Index, idx, out ets_JointCombo);
			if (rtn == false) {
				return;
			}

			//エラーチェック
			if (ets_JointCombo.Err != zLNSFDLiner.Enums.Err.None) {
				return;
			}

			List<int> boltlist;
			this.basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointCombo, ets_JointCombo.ID), out boltlist);

			zLNSFDLiner.Enums.BuildStatus BuildStatus;
			zLNSFDChart.ChartTypes.Product Product = new zLNSFDChart.ChartTypes.Product();
			// Parent IDs stay 0 unless a main piece or a brace/plate override supplies one.
			int ParentID = 0;
			int ParentID2 = 0;

			zLNSFDLiner.Types.DataInfo DataInfo;

			// Each basis starts at slot 0 of its BasisBelong table and is replaced only when the
			// chosen main piece has its own entry.
			zLNSFDChart.ChartTypes.Basis Face_DBC = BasisBelong.FaceDBC[0];
			zLNSFDChart.ChartTypes.Basis Face_Purlin = BasisBelong.FacePurlin[0];
			zLNSFDChart.ChartTypes.Basis Panel = BasisBelong.Panel[0];
			zLNSFDChart.ChartTypes.Basis PanelPurlin = BasisBelong.RoofPanel[0];

			// KeyPlan2 is never read from _Keyplan, so it stays an empty instance in this method.
			zLNSFDChart.ChartTypes.KeyPlan KeyPlan1 = new zLNSFDChart.ChartTypes.KeyPlan();
			zLNSFDChart.ChartTypes.KeyPlan KeyPlan2 = new zLNSFDChart.ChartTypes.KeyPlan();

			//品名情報取得
			BuildStatus = this.GetBuildStatus(ets_JointCombo);

			//親主材にガセット取付の場合　取付先を親主材とする
			zLNSFDLiner.Types.JointT tmpJointT;
			// Picks the piece of the combo whose context the rows inherit. It stays null for kinds
			// the switch does not list, which leaves every slot-0 default in place.
			zLNSFDLiner.Types.DataInfo ConMainSteel = null;
			switch (ets_JointCombo.Kind) {
				// For a gusset on a joint plate, the first entry of type JointI is the main piece.
				case zLNSFDLiner.Enums.JointComboKind.JointPL_Gst:
					for (int no = 0; no < ets_JointCombo.DataInfo.Count; no++) {
						if (ets_JointCombo.DataInfo[no].Type == zLNSFDLiner.Enums.DataType.JointI) {
							ConMainSteel = ets_JointCombo.DataInfo[no];
							break;
						}
					}
					break;
				// Brace kinds take the first entry whatever its type; an empty DataInfo list
				// leaves the main piece null.
				case zLNSFDLiner.Enums.JointComboKind.BraceKm:
					if (ets_JointCombo.DataInfo.Count > 0) {
						ConMainSteel = ets_JointCombo.DataInfo[0];
					}
					break;
				case zLNSFDLiner.Enums.JointComboKind.BraceSheet:
					if (ets_JointCombo.DataInfo.Count > 0) {
						ConMainSteel = ets_JointCombo.DataInfo[0];
					}
					break;
				// Each JointT is fetched by ID to read its Kind. The first one that is not one of
				// the four brace sheet/plate kinds becomes the main piece.
				case zLNSFDLiner.Enums.JointComboKind.Gst_BraceSheet:
					for (int no = 0; no < ets_JointCombo.DataInfo.Count; no++) {
						if (ets_JointCombo.DataInfo[no].Type == zLNSFDLiner.Enums.DataType.JointT) {
							this.basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, ets_JointCombo.DataInfo[no].ID, out tmpJointT);
							if (tmpJointT.Kind != zLNSFDLiner.Enums.JointTKind.BrcSheet &&
								tmpJointT.Kind != zLNSFDLiner.Enums.JointTKind.BrcReady &&
								tmpJointT.Kind != zLNSFDLiner.Enums.JointTKind.BrcSplSheet &&
								tmpJointT.Kind != zLNSFDLiner.Enums.JointTKind.BrcCrossPLT) {
								ConMainSteel = ets_JointCombo.DataInfo[no];
								// This break leaves only the for loop; the break after the loop
								// ends the switch case.
								break;
							}
						}
					}
					break;
				// For strut and steady gussets, the first JointT of kind Gst, Gs2 or Stiffner
				// becomes the main piece.
				case zLNSFDLiner.Enums.JointComboKind.StrutGusset:
				case zLNSFDLiner.Enums.JointComboKind.SteadyGusset:
					for (int no = 0; no < ets_JointCombo.DataInfo.Count; no++) {
						if (ets_JointCombo.DataInfo[no].Type == zLNSFDLiner.Enums.DataType.JointT) {
							this.basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, ets_JointCombo.DataInfo[no].ID, out tmpJointT);
							if (tmpJointT.Kind == zLNSFDLiner.Enums.JointTKind.Gst ||
								tmpJointT.Kind == zLNSFDLiner.Enums.JointTKind.Gs2 ||
								tmpJointT.Kind == zLNSFDLiner.Enums.JointTKind.Stiffner) {
								ConMainSteel = ets_JointCombo.DataInfo[no];
								break;
							}
						}
					}
					break;

			}

			// Each table is consulted only if it has the main piece's type. If the type is present
			// but the ID is missing, TryGetValue has already overwritten the variable with its
			// default, so the fallback is put back. If the type is absent, the earlier default is
			// kept untouched. Example: _Product holds JointI but not ID 7, so Product is reset to
			// a new Product instead of being left as the default value.
			if (ConMainSteel != null) {
				if (
					_Product.ContainsKey(ConMainSteel.Type) &&
					!_Product[ConMainSteel.Type].TryGetValue(ConMainSteel.ID, out Product)
				) {
					Product = new zLNSFDChart.ChartTypes.Product();
				}
				if (
					_RootIdx.ContainsKey(ConMainSteel.Type) &&
					!_RootIdx[ConMainSteel.Type].TryGetValue(ConMainSteel.ID, out ParentID)
				) {
					ParentID = 0;
				}
				if (
					_RootIdx2.ContainsKey(ConMainSteel.Type) &&
					!_RootIdx2[ConMainSteel.Type].TryGetValue(ConMainSteel.ID, out ParentID2)
				) {
					ParentID2 = 0;
				}
				if (
					_FaceDBC.ContainsKey(ConMainSteel.Type) &&
					!_FaceDBC[ConMainSteel.Type].TryGetValue(ConMainSteel.ID, out Face_DBC)
				) {
					Face_DBC = BasisBelong.FaceDBC[0];
				}
				if (
					_FacePurlin.ContainsKey(ConMainSteel.Type) &&
					!_FacePurlin[ConMainSteel.Type].TryGetValue(ConMainSteel.ID, out Face_Purlin)
				) {
					Face_Purlin = BasisBelong.FacePurlin[0];
				}
				if (
					_Panel.ContainsKey(ConMainSteel.Type) &&
					!_Panel[ConMainSteel.Type].TryGetValue(ConMainSteel.ID, out Panel)
				) {
					Panel = BasisBelong.Panel[0];
				}
				if (
					_RoofPanel.ContainsKey(ConMainSteel.Type) &&
					!_RoofPanel[ConMainSteel.Type].TryGetValue(ConMainSteel.ID, out PanelPurlin)
				) {
					PanelPurlin = BasisBelong.RoofPanel[0];
				}
				// On a miss both key plans are reset, so KeyPlan2 is also reset here even though
				// it is never looked up.
				if (
					_Keyplan.ContainsKey(ConMainSteel.Type) &&
					!_Keyplan[ConMainSteel.Type].TryGetValue(ConMainSteel.ID, out KeyPlan1)
				) {
					KeyPlan1 = new zLNSFDChart.ChartTypes.KeyPlan();
					KeyPlan2 = new zLNSFDChart.ChartTypes.KeyPlan();
				}
			}
			//VRブレースの場合はブレースの材料を親材とする
			int root;
			// A brace with a nonzero MaterialID takes Product and ParentID from that brace
			// material. Only these two are overridden; ParentID2 and the bases keep their values.
			// A MaterialID missing from SteelIndex or AncSteelInfo throws KeyNotFoundException.
			if (ets_JointCombo.Kind == zLNSFDLiner.Enums.JointComboKind.BraceKm && ets_JointCombo.MaterialID != 0) {
				root = SteelIndex[ets_JointCombo.MaterialID];
				Product = BasisBelong.Product[root];
				ParentID = this.FindPrintChartEntry(AncSteelInfo[ets_JointCombo.MaterialID]).ID;
			}
			//結合プレート類の場合はブレースの材料を親材とする
			int conmaintype = zLNSFDLiner.Get_ConMain_Plate(this.basisInfo.zLNSFDLiner, ets_JointCombo.Plate[0]);
			if (conmaintype != 0) {
				root = SteelIndex[conmaintype];
				Product = BasisBelong.Product[root];
				ParentID = this.FindPrintChartEntry(AncSteelInfo[conmaintype]).ID;
			}

			//チャートデータ用情報
			DataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointCombo, ets_JointCombo.ID);

			// DI has the same type and ID as DataInfo and is used as the key into
			// BasisBelong.Joint.
			zLNSFDLiner.Types.DataInfo DI = new zLNSFDLiner.Types.DataInfo();
			DI.Type = zLNSFDLiner.Enums.DataType.JointCombo;
			DI.ID = ets_JointCombo.ID;

			zLNSFDChart.ChartTypes.Joint Pat = new zLNSFDChart.ChartTypes.Joint();
			// On a miss TryGetValue leaves Pat as the type's default, so a fresh Joint is put
			// back.
			if (BasisBelong.Joint.TryGetValue(DI, out Pat) == false) {
				//見つからないことはないはず
				Pat = new zLNSFDChart.ChartTypes.Joint();
			}

			//結合材
			ExpJointListData.ID = ets_JointCombo.ID;
			// The combo-level lookup carries ParentID2 but not PanelPurlin or KeyPlan2, which only
			// the rows receive.
			ExpJointListData.Joint_Product = Product;
			ExpJointListData.Joint_ParentID = ParentID;
			ExpJointListData.Joint_ParentID2 = ParentID2;
			ExpJointListData.Joint_FaceDBC = Face_DBC;
			ExpJointListData.Joint_FacePurlin = Face_Purlin;
			ExpJointListData.Joint_Panel = Panel;
			ExpJointListData.Joint_Keyplan = KeyPlan1;

			// Material rows come first. Their ID is ListData.Count + 1, the 1-based position the
			// row takes once appended; for example, the third material gets ID 3.
			for (int no = 0; no < ets_JointCombo.Material.Count; no++) {
				zLNSFDChart.ChartTypes.ChartData tmpChart = new zLNSFDChart.ChartTypes.ChartData();
				tmpChart.Product = Product;
				tmpChart.DataInfo = DataInfo;
				tmpChart.ID = ListData.Count + 1;
				tmpChart.ParentID = ParentID;
				tmpChart.ParentID2 = ParentID2;
				tmpChart.Face_DBC = Face_DBC;
				tmpChart.Face_Purlin = Face_Purlin;
				tmpChart.Panel = Panel;
				tmpChart.PanelPurlin = PanelPurlin;
				tmpChart.KeyPlan1 = KeyPlan1;
				tmpChart.KeyPlan2 = KeyPlan2;
				tmpChart.PatJoint = Pat;
				tmpChart.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;

				// Hole flags are written straight into the row's fields before FillChartData fills
				// the rest of the row by ref.
				this.CheckBoltHoles(zLNSFDLiner.Enums.DataType.JointCombo, ets_JointCombo.ID, no,
					out tmpChart.HoleFlg, out tmpChart.InsideDiameterFlg);
				this.FillChartData(BasisBelong,
					ets_JointCombo.Material[no],
					ref tmpChart);

				// The TTK key identifies the part by combo type, combo ID, PartsKind.Parts and its
				// material index.
				tmpChart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
					zLNSFDLiner.Enums.DataType.JointCombo, ets_JointCombo.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Parts, no);
				tmpChart.BuildStatus = BuildStatus;

				// PrintFlg can only be narrowed. A row FillChartData marked unprintable stays so,
				// and a printable row becomes the result of Check_NoProblemErr on the combo's
				// error.
				if (tmpChart.PrintFlg == true) {
					tmpChart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(ets_JointCombo.Err);
				}


				ListData.Add(tmpChart);

				// The material index is cast to byte, so keys keep indexes apart only within
				// 0–255. Dictionary.Add throws on a duplicate key.
				zLNSFDChart.ChartLookups.BoltConKey tmpCon = new zLNSFDChart.ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointCombo, ets_JointCombo.ID,
						zLNSFDLiner.Enums.BoltConKind.Material, (byte)no);
				DicConToDataID.Add(tmpCon, tmpChart.ID);

			}

			// Only plates flagged Real produce rows. PlateNo keeps the original index, so keys and
			// TTK keys still match positions in the combo's plate list.
			for (int no = 0; no < ets_JointCombo.Plate.Count; no++) {

				zLNSFDLiner.Types.Plate z_Plate = ets_JointCombo.Plate[no];
				if (z_Plate.Flag == zLNSFDLiner.Enums.MaterialFlag.Real) {
					zLNSFDChart.ChartTypes.ChartData tmpChart = new zLNSFDChart.ChartTypes.ChartData();
					tmpChart.Product = Product;
					tmpChart.DataInfo = DataInfo;
					tmpChart.PlateNo = no;
					// Plate rows take the negated position. Example: with two material rows
					// already added, this plate gets -3 and its first nut row gets 4.
					tmpChart.ID = -1 * (ListData.Count + 1);
					tmpChart.ParentID = ParentID;
					tmpChart.ParentID2 = ParentID2;
					tmpChart.Face_DBC = Face_DBC;
					tmpChart.Face_Purlin = Face_Purlin;
					tmpChart.Panel = Panel;
					tmpChart.PanelPurlin = PanelPurlin;
					tmpChart.KeyPlan1 = KeyPlan1;
					tmpChart.KeyPlan2 = KeyPlan2;
					tmpChart.PatJoint = Pat;
					tmpChart.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;

					this.CheckPlateHoles(zLNSFDLiner.Enums.DataType.JointCombo, ets_JointCombo.ID, no,
						out tmpChart.HoleFlg,
						out tmpChart.InsideDiameterFlg);
					List<zLNSFDChart.ChartTypes.ChartData> NutChartData;	//出力ナット用
					List<zLNSFDChart.ChartTypes.ChartData> TerminalPlateChartData;	//出力端部プレート用
					// This overload also returns nut and end-plate rows that belong to this plate.
					// They are appended right after it so their positional IDs follow the plate's.
					this.FillChartData(
						BasisBelong,
						z_Plate,
						zLNSFDLiner.Enums.DataType.JointCombo, ets_JointCombo.ID, -1, no, null,
						pApproximateEstimateFlg,
						ref tmpChart,
						out NutChartData,
						out TerminalPlateChartData
						);

					tmpChart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
						zLNSFDLiner.Enums.DataType.JointCombo, ets_JointCombo.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, no);

					tmpChart.BuildStatus = BuildStatus;

					if (tmpChart.PrintFlg == true) {
						tmpChart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(ets_JointCombo.Err);
					}


					ListData.Add(tmpChart);

					//ナット用チャートデータの格納先
					zLNSFDChart.ChartLookups.BoltConKey Con = new zLNSFDChart.ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointCombo, ets_JointCombo.ID,
						zLNSFDLiner.Enums.BoltConKind.Plate, (byte)no);
					DicConToDataID.Add(Con, tmpChart.ID);

					// This map holds the row object itself, keyed by combo type, combo ID and
					// plate number.
					zLNSFDChart.ChartLookups.ConnectionKey DicCon = new zLNSFDChart.ChartLookups.ConnectionKey();
					DicCon.ConData.Type = zLNSFDLiner.Enums.DataType.JointCombo;
					DicCon.ConData.ID = ets_JointCombo.ID;
					DicCon.PlateNo = no;
					DicConToData.Add(DicCon, tmpChart);

					//ナットチャートデータ格納
					for (int j = 0; j < NutChartData.Count; j++) {
						zLNSFDChart.ChartTypes.ChartData Nut = NutChartData[j];

						Nut.ID = ListData.Count + 1;
						ListData.Add(Nut);
					}
					for (int j = 0; j < TerminalPlateChartData.Count; j++) {
						zLNSFDChart.ChartTypes.ChartData TP = TerminalPlateChartData[j];

						TP.ID = ListData.Count + 1;
						ListData.Add(TP);
					}
				}
			}
		}
		/// <summary>
		/// Follows the same row layout as the joint combo builder, with three differences. The
		/// context comes directly from the pair filler's ConMainID material rather than from
		/// per-type tables, there is no ParentID2, and there is no early return on error.
		/// </summary>
		private void BuildPairFillerChart(
			int idx 															//入力
			, zLNSFDChart.ChartLookups.ChartSource BasisBelong			//入力
			, Dictionary<int, int> SteelIndex							//入力
			, Dictionary<int, List<zLNSFDChart.ChartTypes.ChartData>> AncSteelInfo		//入力
			, bool pApproximateEstimateFlg											//入力
			, out List<zLNSFDChart.ChartTypes.ChartData> ListData
			, out zLNSFDChart.ChartLookups.ChartLookup ExpJointListData
			, out Dictionary<zLNSFDChart.ChartLookups.BoltConKey, int> DicConToDataID
			, out Dictionary<zLNSFDChart.ChartLookups.ConnectionKey, zLNSFDChart.ChartTypes.ChartData> DicConToData
		) {

			ListData = new List<zLNSFDChart.ChartTypes.ChartData>();
			ExpJointListData = new zLNSFDChart.ChartLookups.ChartLookup();
			DicConToDataID = new Dictionary<zLNSFDChart.ChartLookups.BoltConKey, int>();
			DicConToData = new Dictionary<zLNSFDChart.ChartLookups.ConnectionKey, zLNSFDChart.ChartTypes.ChartData>();


			zLNSFDLiner.Types.PairFiller z_PairFiller;
			// Lookup by position; on false the empty outputs are returned.
			bool rtn = this.basisInfo.zLNSFDLiner.Get_PairFiller(zLNSFDLiner.Enums.IDKind.Index, idx, out z_PairFiller);
			if (rtn == false) {
				return;
			}

			List<int> boltlist;
			this.basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.PairFiller, z_PairFiller.ID), out boltlist);

			zLNSFDLiner.Enums.BuildStatus BuildStatus;
			zLNSFDChart.ChartTypes.Product Product = new zLNSFDChart.ChartTypes.Product();
			int ParentID = 0;

			zLNSFDLiner.Types.DataInfo DataInfo;

			zLNSFDChart.ChartTypes.Basis Face_DBC;
			zLNSFDChart.ChartTypes.Basis Face_Purlin;
			zLNSFDChart.ChartTypes.Basis Panel;
			zLNSFDChart.ChartTypes.Basis PanelPurlin;

			zLNSFDChart.ChartTypes.KeyPlan KeyPlan1 = new zLNSFDChart.ChartTypes.KeyPlan();
			zLNSFDChart.ChartTypes.KeyPlan KeyPlan2 = new zLNSFDChart.ChartTypes.KeyPlan();

			//品名情報取得
			BuildStatus = this.GetBuildStatus(z_PairFiller);

			zLNSFDLiner.Types.Material root_material;
			// The root material is read by ID to find its face, input type and input data. Its
			// return value is not checked.
			this.basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, z_PairFiller.ConMainID, out root_material);
			//メイン主材
			int root = SteelIndex[z_PairFiller.ConMainID];
			Product = BasisBelong.Product[root];
			ParentID = this.FindPrintChartEntry(AncSteelInfo[z_PairFiller.ConMainID]).ID;
			// InpFaceID selects a face basis only in the table matching the face kind, and the
			// other table stays at slot 0. Example: a roof face with InpFaceID 3 gives
			// FacePurlin[3] and FaceDBC[0].
			if (root_material.InpFace == zLNSFDLiner.Enums.InpFace.WallFace) {
				Face_DBC = BasisBelong.FaceDBC[root_material.InpFaceID];
			} else {
				Face_DBC = BasisBelong.FaceDBC[0];
			}
			if (root_material.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace) {
				Face_Purlin = BasisBelong.FacePurlin[root_material.InpFaceID];
			} else {
				Face_Purlin = BasisBelong.FacePurlin[0];
			}
			Panel = BasisBelong.Panel[0];
			// InpData is cast to the type InpType names, so a mismatched payload would throw
			// InvalidCastException.
			if (root_material.InpType == zLNSFDLiner.Enums.InpType.WallMaterial) {
				zLNSFDLiner.Types.MaterialInpWallMaterial WallMat = (zLNSFDLiner.Types.MaterialInpWallMaterial)root_material.InpData;
				Panel = BasisBelong.Panel[WallMat.WallPanelID];
			}
			PanelPurlin = BasisBelong.RoofPanel[0];
			if (root_material.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin) {
				zLNSFDLiner.Types.MaterialInpRoofPurlin RooffPurlin = (zLNSFDLiner.Types.MaterialInpRoofPurlin)root_material.InpData;
				PanelPurlin = BasisBelong.RoofPanel[RooffPurlin.RoofPanelID];
			}
			int[] keyplan_ID = new int[2];
			// The two key plan IDs of the main material pick both key plans, unlike the joint
			// combo builder, where KeyPlan2 stays empty.
			this.basisInfo.zLNSFDLiner.Get_MaterialKeyID(z_PairFiller.ConMainID, out keyplan_ID[0], out keyplan_ID[1]);
			KeyPlan1 = BasisBelong.Keyplan[keyplan_ID[0]];
			KeyPlan2 = BasisBelong.Keyplan[keyplan_ID[1]];

			//チャートデータ用情報
			DataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.PairFiller, z_PairFiller.ID);

			zLNSFDLiner.Types.DataInfo DI = new zLNSFDLiner.Types.DataInfo();
			DI.Type = zLNSFDLiner.Enums.DataType.PairFiller;
			DI.ID = z_PairFiller.ID;

			zLNSFDChart.ChartTypes.Joint Pat = new zLNSFDChart.ChartTypes.Joint();
			if (BasisBelong.Joint.TryGetValue(DI, out Pat) == false) {
				//見つからないことはないはず
				Pat = new zLNSFDChart.ChartTypes.Joint();
			}
			//結合材
			ExpJointListData.ID = z_PairFiller.ID;
			// Mirrors the joint combo lookup without ParentID2.
			ExpJointListData.Joint_Product = Product;
			ExpJointListData.Joint_ParentID = ParentID;
			ExpJointListData.Joint_FaceDBC = Face_DBC;
			ExpJointListData.Joint_FacePurlin = Face_Purlin;
			ExpJointListData.Joint_Panel = Panel;
			ExpJointListData.Joint_Keyplan = KeyPlan1;

			// Material rows: positive positional IDs, bolt key Material by byte index, and
			// PrintFlg narrowed by the pair filler's error.
			for (int no = 0; no < z_PairFiller.Material.Count; no++) {
				zLNSFDChart.ChartTypes.ChartData tmpChart = new zLNSFDChart.ChartTypes.ChartData();
				tmpChart.Product = Product;
				tmpChart.DataInfo = DataInfo;
				tmpChart.ID = ListData.Count + 1;
				tmpChart.ParentID = ParentID;
				tmpChart.Face_DBC = Face_DBC;
				tmpChart.Face_Purlin = Face_Purlin;
				tmpChart.Panel = Panel;
				tmpChart.PanelPurlin = PanelPurlin;
				tmpChart.KeyPlan1 = KeyPlan1;
				tmpChart.KeyPlan2 = KeyPlan2;
				tmpChart.PatJoint = Pat;
				tmpChart.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;

				this.CheckBoltHoles(zLNSFDLiner.Enums.DataType.PairFiller, z_PairFiller.ID, no,
					out tmpChart.HoleFlg, out tmpChart.InsideDiameterFlg);
				this.FillChartData(BasisBelong,
					z_PairFiller.Material[no],
					ref tmpChart);

				tmpChart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
					zLNSFDLiner.Enums.DataType.PairFiller, z_PairFiller.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Parts, no);
				tmpChart.BuildStatus = BuildStatus;

				if (tmpChart.PrintFlg == true) {
					tmpChart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(z_PairFiller.Err);
				}


				ListData.Add(tmpChart);

				zLNSFDChart.ChartLookups.BoltConKey tmpCon = new zLNSFDChart.ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.PairFiller, z_PairFiller.ID,
						zLNSFDLiner.Enums.BoltConKind.Material, (byte)no);
				DicConToDataID.Add(tmpCon, tmpChart.ID);

			}

			// Plate rows: only Real plates appear. Each gets a negative positional ID, is
			// registered in both lookup maps and is followed by its nut and end-plate rows.
			for (int no = 0; no < z_PairFiller.Plate.Count; no++) {

				zLNSFDLiner.Types.Plate z_Plate = z_PairFiller.Plate[no];
				if (z_Plate.Flag == zLNSFDLiner.Enums.MaterialFlag.Real) {
					zLNSFDChart.ChartTypes.ChartData tmpChart = new zLNSFDChart.ChartTypes.ChartData();
					tmpChart.Product = Product;
					tmpChart.DataInfo = DataInfo;
					tmpChart.PlateNo = no;
					tmpChart.ParentID = ParentID;
					tmpChart.ID = -1 * (ListData.Count + 1);
					tmpChart.Face_DBC = Face_DBC;
					tmpChart.Face_Purlin = Face_Purlin;
					tmpChart.Panel = Panel;
					tmpChart.PanelPurlin = PanelPurlin;
					tmpChart.KeyPlan1 = KeyPlan1;
					tmpChart.KeyPlan2 = KeyPlan2;
					tmpChart.PatJoint = Pat;
					tmpChart.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;

					this.CheckPlateHoles(zLNSFDLiner.Enums.DataType.PairFiller, z_PairFiller.ID, no,
						out tmpChart.HoleFlg,
						out tmpChart.InsideDiameterFlg);
					List<zLNSFDChart.ChartTypes.ChartData> NutChartData;	//出力ナット用
					List<zLNSFDChart.ChartTypes.ChartData> TerminalPlateChartData;	//出力端部プレート用
					this.FillChartData(
						BasisBelong,
						z_Plate,
						zLNSFDLiner.Enums.DataType.PairFiller, z_PairFiller.ID, -1, no, null,
						pApproximateEstimateFlg,
						ref tmpChart,
						out NutChartData,
						out TerminalPlateChartData
						);
					tmpChart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
						zLNSFDLiner.Enums.DataType.PairFiller, z_PairFiller.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, no);
					tmpChart.BuildStatus = BuildStatus;

					if (tmpChart.PrintFlg == true) {
						tmpChart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(z_PairFiller.Err);
					}


					ListData.Add(tmpChart);

					zLNSFDChart.ChartLookups.BoltConKey tmpCon = new zLNSFDChart.ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.PairFiller, z_PairFiller.ID,
					zLNSFDLiner.Enums.BoltConKind.Plate, (byte)no);
					DicConToDataID.Add(tmpCon, tmpChart.ID);

					zLNSFDChart.ChartLookups.ConnectionKey DicCon = new zLNSFDChart.ChartLookups.ConnectionKey();
					DicCon.ConData.Type = zLNSFDLiner.Enums.DataType.PairFiller;
					DicCon.ConData.ID = z_PairFiller.ID;
					DicCon.PlateNo = no;
					DicConToData.Add(DicCon, tmpChart);

					//ナットチャートデータ格納
					for (int j = 0; j < NutChartData.Count; j++) {
						zLNSFDChart.ChartTypes.ChartData Nut = NutChartData[j];

						Nut.ID = ListData.Count + 1;
						ListData.Add(Nut);
					}
					for (int j = 0; j < TerminalPlateChartData.Count; j++) {
						zLNSFDChart.ChartTypes.ChartData TP = TerminalPlateChartData[j];

						TP.ID = ListData.Count + 1;
						ListData.Add(TP);
					}
				}
			}
		}

		/// <summary>
		/// Builds material rows only. There is no plate loop, so DicConToData always comes back
		/// empty. Each material row gets at most one weld record, based on the master part's
		/// support weld length.
		/// </summary>
		private void BuildRipSupportChart(
			int idx 															//入力
			, zLNSFDChart.ChartLookups.ChartSource BasisBelong			//入力
			, Dictionary<int, int> SteelIndex							//入力
			, Dictionary<int, List<zLNSFDChart.ChartTypes.ChartData>> AncSteelInfo		//入力
			, out List<zLNSFDChart.ChartTypes.ChartData> ListData
			, out zLNSFDChart.ChartLookups.ChartLookup ExpJointListData
			, out Dictionary<zLNSFDChart.ChartLookups.BoltConKey, int> DicConToDataID
			, out Dictionary<zLNSFDChart.ChartLookups.ConnectionKey, zLNSFDChart.ChartTypes.ChartData> DicConToData
		) {

			ListData = new List<zLNSFDChart.ChartTypes.ChartData>();
			ExpJointListData = new zLNSFDChart.ChartLookups.ChartLookup();
			DicConToDataID = new Dictionary<zLNSFDChart.ChartLookups.BoltConKey, int>();
			DicConToData = new Dictionary<zLNSFDChart.ChartLookups.ConnectionKey, zLNSFDChart.ChartTypes.ChartData>();


			zLNSFDLiner.Types.RipSupport z_RipSupport;
			bool rtn = this.basisInfo.zLNSFDLiner.Get_RipSupport(zLNSFDLiner.Enums.IDKind.Index, idx, out z_RipSupport);
			if (rtn == false) {
				return;
			}
			SteelMaster.Models.Parts sm;
			// The master part gives the weld length used for every material of this rip support.
			// The GetData result is not checked.
			this.basisInfo.BzMst.GetData(z_RipSupport.MstID, out sm);

			zLNSFDLiner.Enums.BuildStatus BuildStatus;
			zLNSFDChart.ChartTypes.Product Product = new zLNSFDChart.ChartTypes.Product();
			int ParentID = 0;

			zLNSFDLiner.Types.DataInfo DataInfo;

			zLNSFDChart.ChartTypes.Basis Face_DBC;
			zLNSFDChart.ChartTypes.Basis Face_Purlin;
			zLNSFDChart.ChartTypes.Basis Panel;
			zLNSFDChart.ChartTypes.Basis PanelPurlin;

			zLNSFDChart.ChartTypes.KeyPlan KeyPlan1 = new zLNSFDChart.ChartTypes.KeyPlan();
			zLNSFDChart.ChartTypes.KeyPlan KeyPlan2 = new zLNSFDChart.ChartTypes.KeyPlan();

			//品名情報取得
			BuildStatus = this.GetBuildStatus(z_RipSupport);

			// Context resolution matches the pair filler builder: the main material drives
			// product, parent, faces, panels and key plans.
			zLNSFDLiner.Types.Material root_material;
			this.basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, z_RipSupport.ConMainID, out root_material);
			//メイン主材
			int root = SteelIndex[z_RipSupport.ConMainID];
			Product = BasisBelong.Product[root];
			ParentID = this.FindPrintChartEntry(AncSteelInfo[z_RipSupport.ConMainID]).ID;
			if (root_material.InpFace == zLNSFDLiner.Enums.InpFace.WallFace) {
				Face_DBC = BasisBelong.FaceDBC[root_material.InpFaceID];
			} else {
				Face_DBC = BasisBelong.FaceDBC[0];
			}
			if (root_material.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace) {
				Face_Purlin = BasisBelong.FacePurlin[root_material.InpFaceID];
			} else {
				Face_Purlin = BasisBelong.FacePurlin[0];
			}
			Panel = BasisBelong.Panel[0];
			zLNSFDLiner.Types.MaterialInpWallMaterial WallMat;
			if (root_material.InpType == zLNSFDLiner.Enums.InpType.WallMaterial) {
				WallMat = (zLNSFDLiner.Types.MaterialInpWallMaterial)root_material.InpData;
				Panel = BasisBelong.Panel[WallMat.WallPanelID];
			}
			PanelPurlin = BasisBelong.RoofPanel[0];
			zLNSFDLiner.Types.MaterialInpRoofPurlin RooffPurlin;
			if (root_material.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin) {
				RooffPurlin = (zLNSFDLiner.Types.MaterialInpRoofPurlin)root_material.InpData;
				PanelPurlin = BasisBelong.RoofPanel[RooffPurlin.RoofPanelID];
			}
			int[] keyplan_ID = new int[2];
			this.basisInfo.zLNSFDLiner.Get_MaterialKeyID(z_RipSupport.ConMainID, out keyplan_ID[0], out keyplan_ID[1]);
			KeyPlan1 = BasisBelong.Keyplan[keyplan_ID[0]];
			KeyPlan2 = BasisBelong.Keyplan[keyplan_ID[1]];

			// The weld position kind comes from the main material's kind and feeds the weld method
			// and weld info lookups below.
			SteelFrame.WeldCommon.WeldEnums.WeldBui weldbui = zLNSFDLiner.Conv_MaterialKindToWeldBui(root_material.Kind);
			DataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.RipSupport, z_RipSupport.ID);

			zLNSFDLiner.Types.DataInfo DI = new zLNSFDLiner.Types.DataInfo();
			DI.Type = zLNSFDLiner.Enums.DataType.RipSupport;
			DI.ID = z_RipSupport.ID;

			zLNSFDChart.ChartTypes.Joint Pat = new zLNSFDChart.ChartTypes.Joint();
			if (BasisBelong.Joint.TryGetValue(DI, out Pat) == false) {
				//見つからないことはないはず
				Pat = new zLNSFDChart.ChartTypes.Joint();
			}
			//結合材
			ExpJointListData.ID = z_RipSupport.ID;
			ExpJointListData.Joint_Product = Product;
			ExpJointListData.Joint_ParentID = ParentID;
			ExpJointListData.Joint_FaceDBC = Face_DBC;
			ExpJointListData.Joint_FacePurlin = Face_Purlin;
			ExpJointListData.Joint_Panel = Panel;
			ExpJointListData.Joint_Keyplan = KeyPlan1;

			for (int no = 0; no < z_RipSupport.Material.Count; no++) {
				zLNSFDChart.ChartTypes.ChartData tmpChart = new zLNSFDChart.ChartTypes.ChartData();
				tmpChart.Product = Product;
				tmpChart.DataInfo = DataInfo;
				tmpChart.ID = ListData.Count + 1;
				tmpChart.ParentID = ParentID;
				tmpChart.Face_DBC = Face_DBC;
				tmpChart.Face_Purlin = Face_Purlin;
				tmpChart.Panel = Panel;
				tmpChart.PanelPurlin = PanelPurlin;
				tmpChart.KeyPlan1 = KeyPlan1;
				tmpChart.KeyPlan2 = KeyPlan2;
				tmpChart.PatJoint = Pat;
				tmpChart.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;

				this.CheckBoltHoles(zLNSFDLiner.Enums.DataType.RipSupport, z_RipSupport.ID, no,
					out tmpChart.HoleFlg, out tmpChart.InsideDiameterFlg);
				this.FillChartData(BasisBelong,
					z_RipSupport.Material[no],
					ref tmpChart);

				zLNSFDChart.ChartTypes.WeldData WeldData = new zLNSFDChart.ChartTypes.WeldData();
				// Thickness is set only for angle shapes (LCm, LYm) and Pm/PP1m. For those Thick
				// is WH and CheckThick is StdW; any other shape leaves both at 0.
				double Thick = 0;
				int CheckThick = 0;
				if (tmpChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.LCm || tmpChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.LYm) {
					Thick = tmpChart.BzMatInfo.WH;
					CheckThick = tmpChart.BzMatInfo.StdW;
				} else {
					if (tmpChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.Pm || tmpChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.PP1m) {
						Thick = tmpChart.BzMatInfo.WH;
						CheckThick = tmpChart.BzMatInfo.StdW;
					}
				}

				// The weld position index is fixed to RipSupportBase, with 0 as the second
				// argument, for every material.
				WeldBuiIndex index2 = WeldBuiIndex.RipSupportBase;
				double Len2 = sm.Info_SupportMat.WeldLength;
				WeldMethod wmSuport = SteelFrame.WeldCommon.Get.WeldMethod(index2, 0, weldbui);
				WeldData.WeldBuiIndex = index2;
				WeldData.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(index2, 0, Thick, weldbui, false, CheckThick);
				WeldData.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(WeldData.WeldItem);
				WeldData.Thick = Thick;
				WeldData.Len = Len2;
				// A two-line weld on both faces doubles the length. When the weld method's FKind
				// is None it also adds twice the thickness plus WeldR. Example: length 100 and
				// Thick 6 give 200 + 12 + WeldR(6, None).
				if (WeldData.WeldItem.JointCode == JointKind.Two_line && WeldData.WeldItem.FaceFlg == Face.Both) {
					WeldData.Len *= 2;
					// 法線Ｒ考慮
					if (wmSuport.FKind == FKind.None) {
						WeldData.Len += Thick * 2;
						WeldData.Len += SteelFrame.WeldCommon.Get.WeldR(Thick, wmSuport.FKind);
					}
				}
				// Weld length, tip length, UT, weld metal mass and gouging length are all derived
				// from the final Len, with a count of 1.
				WeldData.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(WeldData.Len, WeldData.WeldItem.Rate, 1);
				WeldData.TipLen = SteelFrame.WeldCommon.Get.TipLen(WeldData.WeldItem.TipCode, WeldData.Len, 1);
				WeldData.UT = SteelFrame.WeldCommon.Get.UT(tmpChart.BzMatInfo.Shape, WeldData.Len, 1, WeldData.WeldItem.UTAuto);
				WeldData.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(WeldData.WeldItem.HandAuto, WeldData.WeldLen);
				WeldData.GouLen = SteelFrame.WeldCommon.Get.GouLen(WeldData.WeldItem.JointCode, WeldData.WeldItem.BackPlate, WeldData.Len, 1);
				WeldData.MKind = zLNSFDChart.ChartEnums.MKind.Mat;
				WeldData.TabCt = 0;
				WeldData.Place = wmSuport.Place;
				// The record is kept only for a positive length, so a master weld length of 0
				// leaves the row without weld data.
				if (WeldData.Len > 0) {
					tmpChart.WeldData.Add(WeldData);
				}

				tmpChart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
					zLNSFDLiner.Enums.DataType.RipSupport, z_RipSupport.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Parts, no);
				tmpChart.BuildStatus = BuildStatus;

				// As in the other builders, a printable row stays printable only if the rip
				// support's error passes Check_NoProblemErr.
				if (tmpChart.PrintFlg == true) {
					tmpChart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(z_RipSupport.Err);
				}


				ListData.Add(tmpChart);

				zLNSFDChart.ChartLookups.BoltConKey tmpCon = new zLNSFDChart.ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.RipSupport, z_RipSupport.ID,
						zLNSFDLiner.Enums.BoltConKind.Material, (byte)no);
				// The material bolt key maps to the row's positive ID; rip supports register no
				// plate keys.
				DicConToDataID.Add(tmpCon, tmpChart.ID);

			}

		}
	}
}
