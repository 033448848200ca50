/*
 * Defines the data records behind the brace and sheet-input settings (Brace with its left/right,
 * top/bottom and combination parts), the floor-to-ledger-ID table, display-order links, several
 * steel master records, a command-line option holder, filler settings and weld-scallop settings.
 * Almost every class follows one pattern: a parameterless constructor gives every field a default
 * and creates every nested object; Copy(ref target) writes this object's values into the target
 * and rebuilds nested objects; and the copy constructors run the defaults first, then call the
 * source's Copy on themselves. SheetInput adds the one real algorithm. It turns a list of floor
 * IDs into a per-floor ledger ID list, filling the floors that have no entry from their
 * neighbours. CommandLineArgs writes and parses a single /Circular= switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN {
	public partial class SteelMaster {
		public partial class Models {
			#region "ブレース"
			/// <summary>
			/// 方杖設定データレコード
			/// </summary>
			public class Brace : DataBase, Geometry.IDLCopy<Brace> {
				/// <summary>ブレース種別</summary>
				public Enums.Brace.Kind Kind;
				/// <summary>材料ID</summary>
				public int MaterialId;
				/// <summary>材料Info</summary>
				/// <remarks>自由入力で選択の時に更新</remarks>
				public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo;
				/// <summary>ブレース耳板のパーツID</summary>
				public int PartsID_Edge;
				/// <summary> ブレース全体のジョイントID</summary>
				public int ID_Joint;
				/// <summary> ブレース全体のジョイントM</summary>
				public int ID_JointM;
				/// <summary>ブレース全体のジョイントKM</summary>
				public int ID_JointKM;
				/// <summary>ブレース全体の左側</summary>
				public BraceLR LeftSide;
				/// <summary>ブレース全体の右側</summary>
				public BraceLR RightSide;
				/// <summary>ブレース全体の上下のスチフナー</summary>
				public BraceTB TopBottom;
				/// <summary>合成詳細設定</summary>
				public BraceCombi Combi;
				/// <summary>補剛材の余長のインフォ</summary>
				public Enums.CommonEnums.Hanch Hanch;
				/// <summary>データバージョン</summary>
				public int DataVersion;

				/// <summary>
				/// コンストラクタ
				/// </summary>
				public Brace() {
					// Every nested object is created here, so Copy and callers can dereference
					// LeftSide, RightSide, TopBottom, Combi and BzMatInfo without null checks.
					// Nested defaults come from each class's own constructor.
					Kind = Enums.Brace.Kind.Normal;
					MaterialId = 0;
					BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
					PartsID_Edge = 0;
					ID_Joint = 0;
					ID_JointM = 0;
					ID_JointKM = 0;
					LeftSide = new BraceLR();
					RightSide = new BraceLR();
					TopBottom = new BraceTB();
					Combi = new BraceCombi();
					Hanch = Enums.CommonEnums.Hanch.Parameter;
					DataVersion = 0;
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public Brace(Brace vobjItem) : this() {
					// A class's own this cannot be passed by ref, so it goes into a local before
					// the source's Copy fills it. this() runs first, so any field that Copy did
					// not assign would keep its default.
					Brace objThis = this;
					vobjItem.Copy(ref objThis);
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public Brace(ref Brace vobjItem) : this(vobjItem) {
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref Brace robjItem) {
					// A ref argument must match the parameter type exactly, so the target is
					// placed in a DataBase local before calling base.Copy. The DataBase part is
					// handled there and the Brace fields follow.
					DataBase temp_robjItem = robjItem;
					base.Copy(ref temp_robjItem);
					robjItem.Kind = Kind;
					robjItem.MaterialId = MaterialId;
					// Nested objects are rebuilt through constructors instead of being assigned.
					// BraceLR, BraceTB and BraceCombi copy field by field, so the target gets its
					// own side, stiffener and combination objects, and editing them leaves this
					// Brace unchanged.
					robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref BzMatInfo);
					robjItem.PartsID_Edge = PartsID_Edge;
					robjItem.ID_Joint = ID_Joint;
					robjItem.ID_JointM = ID_JointM;
					robjItem.ID_JointKM = ID_JointKM;
					robjItem.LeftSide = new BraceLR(ref LeftSide);
					robjItem.RightSide = new BraceLR(ref RightSide);
					robjItem.TopBottom = new BraceTB(ref TopBottom);
					robjItem.Combi = new BraceCombi(ref Combi);
					robjItem.Hanch = Hanch;
					robjItem.DataVersion = DataVersion;
				}
			}
			#endregion
			#region "ブレース上下のスチフナー"
			/// <summary>
			/// 上下のスチフナーの設定データ
			/// </summary>
			public class BraceTB : Geometry.IDLCopy<BraceTB> {
				/// <summary>材料ID</summary>
				public int MaterialId;
				/// <summary>材料Info</summary>
				/// <remarks>自由入力で選択の時に更新</remarks>
				public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo;

				/// <summary>
				/// コンストラクタ
				/// </summary>
				public BraceTB() {
					// Only the material ID and info are held. BzMatInfo is created so Copy can
					// pass it by ref to the MaterialInfo constructor.
					MaterialId = 0;
					BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public BraceTB(ref BraceTB vobjItem) : this() {
					// Same copy pattern as Brace: the defaults are set first, then the source
					// writes into this instance through a local, because this cannot be passed by
					// ref.
					BraceTB objThis = this;
					vobjItem.Copy(ref objThis);
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref BraceTB robjItem) {
					// BzMatInfo is replaced with a newly constructed MaterialInfo built from this
					// one rather than sharing the reference.
					robjItem.MaterialId = MaterialId;
					robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref BzMatInfo);
				}
			}
			#endregion
			#region "ブレース合成/フィラー"
			/// <summary>
			/// 合成詳細設定データ
			/// </summary>
			public class BraceCombi : Geometry.IDLCopy<BraceCombi> {
				/// <summary>左側の補強板のタイプ</summary>
				public Enums.Brace.L2Type L2Type;

				/// <summary>フィラーの所長材の位置</summary>
				public Enums.Brace.FilFitPos FilFitPos;

				/// <summary>フィラーの接合種別</summary>
				public Enums.Parts.FilKind FilFitKind;

				/// <summary>フィラー使用鋼材ID</summary>
				public int FillerId;

				/// <summary>中心までのギャップ</summary>
				public double Center;

				/// <summary>フィラーの寸法設定</summary>
				public FillerSetting Filler;

				/// <summary>
				/// コンストラクタ
				/// </summary>
				public BraceCombi() {
					// Filler is created here and so gets FillerSetting's own defaults: span 2000
					// and minimum pitch 500.
					L2Type = Enums.Brace.L2Type.Put;
					FilFitPos = Enums.Brace.FilFitPos.WEB;
					FilFitKind = Enums.Parts.FilKind.FilWeld;
					FillerId = 0;
					Center = 0;
					Filler = new FillerSetting();
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public BraceCombi(ref BraceCombi vobjItem) : this() {
					// Same copy pattern as the other records: the defaults are set, then
					// overwritten by the source's Copy through a local.
					BraceCombi objThis = this;
					vobjItem.Copy(ref objThis);
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref BraceCombi robjItem) {
					robjItem.L2Type = L2Type;
					robjItem.FilFitPos = FilFitPos;
					robjItem.FilFitKind = FilFitKind;
					robjItem.FillerId = FillerId;
					robjItem.Center = Center;
					// The filler settings are rebuilt through FillerSetting's copy constructor, so
					// the target owns a separate FillerSetting.
					robjItem.Filler = new FillerSetting(ref Filler);
				}
			}
			#endregion
			#region "ブレースの左右のスチフナー"
			/// <summary>
			/// 左右のスチフナーの設定データ
			/// </summary>
			public class BraceLR : Geometry.IDLCopy<BraceLR> {
				//ボルト/下草刈り
				/// <summary>材料ID</summary>
				public int MaterialId;
				/// <summary>材料Info</summary>
				/// <remarks>自由入力で選択の時に更新</remarks>
				public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo;

				/// <summary>条鋼を使用する場合の鋼材ID</summary>
				public int ID_Stiffner;

				//耳板の切欠き
				/// <summary>耳板の部分切欠きの有無</summary>
				/// <remarks>なし/L型/V型を選択する。耳板長さで自動的に初期化する//</remarks>
				public Enums.Brace.HchType HchType;

				/// <summary>L型/V型の切欠きの形状</summary>
				public Enums.Brace.HchCutKind Hch_CutKind;

				/// <summary>L型時の切欠き角度(ﾟ) </summary>
				public double Hch_Angle;

				/// <summary>V型時の設定タイプ </summary>
				public Enums.Brace.HchVDistKind Hch_VDistKind;

				/// <summary>V型時の切欠き間隔(mm)</summary>
				public double Hch_Dist;

				/// <summary>V型時の柱芯からの切欠き位置(mm)</summary>
				public double Hch_Pos;

				/// <summary>V型時の切欠き半径(mm)</summary>
				public double HaunchRadius;

				//リブプレート
				/// <summary>リブの有無および板厚をデータ種別から取得して汎用リブの鋼材材質に設定する </summary>
				public int RibStandard;

				/// <summary>リブプレートの厚さ</summary>
				public double Rib_Thick;

				/// <summary>柱面からのリブプレート溶接面の寸法</summary>
				public double Rib_Pos;

				/// <summary>下端角の切欠き設定 </summary>
				/// <remarks>1.H型鋼等の場合は切欠くHチの/2.Tバンド部のプレート形状にする。模式図は同じに/3.使用していない</remarks>
				public Enums.Brace.HchCutKind Rib_AngleKind;

				/// <summary>下端角の切欠き角度</summary>
				public double Rib_Angle;

				/// <summary>定着角部の切欠き寸法V型時の切欠き間隔(mm)</summary>
				public double Rib_Dist;

				/// <summary>柱面からのリブプレートの新幅</summary>
				public double Rib_Edge;

				/// <summary>下部の余長の厚さ</summary>
				public double Rib_Tati;

				/// <summary>溝のスカラップの有無 </summary>
				/// <remarks>溝のスカラップを有効/無効にする 0/1=有効/1=無効</remarks>
				public Enums.CommonEnums.Scallop Rib_ScallopKind;

				/// <summary>溝のスカラップの有無の時の半径 </summary>
				public double Rib_ScallopRad;

				/// <summary>
				/// 補剛材の余長のインフォ : V2.0.0.6 [09δ]
				/// </summary>
				public Enums.CommonEnums.Hanch Hanch;

				/// <summary>
				/// コンストラクタ
				/// </summary>
				public BraceLR() {
					// Every notch, rib and scallop value starts at zero or its enum's first or
					// Parameter member, and BzMatInfo is created, so a new side record is complete
					// before any input is applied.
					ID_Stiffner = 0;
					HchType = Enums.Brace.HchType.Tp1;
					Hch_CutKind = Enums.Brace.HchCutKind.Tp1;
					Hch_Angle = 0;
					Hch_VDistKind = Enums.Brace.HchVDistKind.Tp1;
					Hch_Dist = 0;
					Hch_Pos = 0;
					HaunchRadius = 0;

					MaterialId = 0;
					BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();

					RibStandard = 0;
					Rib_Thick = 0;
					Rib_Pos = 0;
					Rib_AngleKind = Enums.Brace.HchCutKind.Tp1;
					Rib_Angle = 0;
					Rib_Dist = 0;
					Rib_Edge = 0;
					Rib_Tati = 0;
					Rib_ScallopKind = Enums.CommonEnums.Scallop.Parameter;
					Rib_ScallopRad = 0;

					Hanch = Enums.CommonEnums.Hanch.Parameter;
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public BraceLR(ref BraceLR vobjItem) : this() {
					// Same copy pattern: this() sets the defaults, then the source's Copy
					// overwrites them through a local.
					BraceLR objThis = this;
					vobjItem.Copy(ref objThis);
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref BraceLR robjItem) {
					// All twenty fields are assigned. BzMatInfo is the only reference field, and
					// it is rebuilt below rather than shared.
					robjItem.ID_Stiffner = ID_Stiffner;
					robjItem.HchType = HchType;
					robjItem.Hch_CutKind = Hch_CutKind;
					robjItem.Hch_Angle = Hch_Angle;
					robjItem.Hch_VDistKind = Hch_VDistKind;
					robjItem.Hch_Dist = Hch_Dist;
					robjItem.Hch_Pos = Hch_Pos;
					robjItem.HaunchRadius = HaunchRadius;
					robjItem.MaterialId = MaterialId;
					robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(BzMatInfo);
					robjItem.RibStandard = RibStandard;
					robjItem.Rib_Thick = Rib_Thick;
					robjItem.Rib_Pos = Rib_Pos;
					robjItem.Rib_AngleKind = Rib_AngleKind;
					robjItem.Rib_Angle = Rib_Angle;
					robjItem.Rib_Dist = Rib_Dist;
					robjItem.Rib_Edge = Rib_Edge;
					robjItem.Rib_Tati = Rib_Tati;
					robjItem.Rib_ScallopKind = Rib_ScallopKind;
					robjItem.Rib_ScallopRad = Rib_ScallopRad;
					robjItem.Hanch = Hanch;
				}
			}
			#endregion
			#region "材簿入力シート"
			/// <summary>
			/// 材簿⇔ブレースの連結部がサブ材の場合は材簿入力用シート
			/// </summary>
			public class SheetInput : DataBase, Geometry.IDLCopy<SheetInput> {
				/// <summary>材簿グループへの階毎の鋼材番号対応のリスト</summary>
				public List<SheetInput_FloorMstTbl> FloorMasterTable;

				/// <summary>
				/// コンストラクタ
				/// </summary>
				public SheetInput() {
					// The table starts empty. With an empty table, Get_AllInfo returns -1 for
					// every floor in the raw list and 0 for every floor in the ordered list.
					FloorMasterTable = new List<SheetInput_FloorMstTbl>();
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public SheetInput(SheetInput vobjItem) : this() {
					// Same copy pattern: the defaults come first, then the source's Copy fills
					// this instance through a local.
					SheetInput objThis = this;
					vobjItem.Copy(ref objThis);
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public SheetInput(ref SheetInput vobjItem) : this(vobjItem) {
				}

				/// <summary>
				/// 対応する鋼材番号を取得する
				/// </summary>
				/// <param name="vcolInfo_Floor">階情報のコレクション</param>
				/// <param name="rcolValue_Input">材簿入力値のコレクション</param>
				/// <param name="rcolID_Mst">材簿鋼材IDのコレクション</param>
				/// <remarks>階情報の左側から進む</remarks>
				public void Get_AllInfo(List<int> vcolInfo_Floor, out List<int> rcolValue_Input, out List<int> rcolID_Mst) {
					// The results come back as two parallel lists, one entry per floor in
					// vcolInfo_Floor order. rcolValue_Input holds the raw table lookup. rcolID_Mst
					// holds the gap-filled IDs from Make_OrderData.
					rcolValue_Input = new List<int>();

					// Make_OrderData runs first. When vcolInfo_Floor is not empty, a table with a
					// repeated ID_Floor therefore throws there before this loop runs.
					Make_OrderData(vcolInfo_Floor, out rcolID_Mst);

					for (int i = 0; i <= vcolInfo_Floor.Count - 1; i++) {
						int iFloorID = vcolInfo_Floor[i];

						// -1 marks a floor with no table entry. An entry whose MasterId is already
						// -1 gives the same result, so the two cases cannot be told apart in the
						// output.
						int iMstID = - 1;
						// The scan stops at the first matching entry, so a floor found twice in
						// the table would report the earlier MasterId.
						for (int j = 0; j <= FloorMasterTable.Count - 1; j++) {
							if (FloorMasterTable[j].ID_Floor == iFloorID) {
								iMstID = FloorMasterTable[j].MasterId;
								break;
							}
						}
						rcolValue_Input.Add(iMstID);
					}
				}

				/// <summary>
				/// 入力に関係なく対応する材簿IDを順序通りに並び替える
				/// </summary>
				/// <param name="vcolInfo_Floor">階情報のコレクション</param>
				/// <param name="rcolListID">整列した材簿鋼材IDのコレクション ブレースと同じ順序</param>
				public void Make_OrderData(List<int> vcolInfo_Floor, out List<int> rcolListID) {
					// The output list is created before the empty check, so callers always get a
					// list. An empty input returns it empty, and the early return is needed
					// because the steps below index rcolListID.Count - 1.
					rcolListID = new List<int>();
					if (vcolInfo_Floor.Count == 0) {
						return;
					}

					// Dictionary.Add throws ArgumentException on a repeated key, so each ID_Floor
					// in FloorMasterTable must be unique.
					Dictionary<int, int> FloorMst = new Dictionary<int, int>();
					for (int i = 0; i <= FloorMasterTable.Count - 1; i++) {
						FloorMst.Add(FloorMasterTable[i].ID_Floor, FloorMasterTable[i].MasterId);
					}

					int iMstID = 0;
					//全階
					for (int i = 0; i <= vcolInfo_Floor.Count - 1; i++) {
						// A floor missing from the table, or one mapped to -1, is recorded as -1
						// and filled in by the passes below.
						if (!FloorMst.TryGetValue(vcolInfo_Floor[i], out iMstID)) {
							iMstID = - 1;
						}
						rcolListID.Add(iMstID);
					}
					//最下階の有効IDを求める
					if (rcolListID[rcolListID.Count - 1] == - 1) {
						// A last entry with no ID becomes 0, so the backward pass always starts
						// from a value other than -1.
						rcolListID[rcolListID.Count - 1] = 0;
					}
					// The backward pass walks from the second-to-last entry to the first and gives
					// each -1 the value of the entry after it. For floors [A,B,C,D] with a table
					// of A→5 and C→7, the list starts as [5,-1,7,-1]. The last entry becomes 0, B
					// takes C's 7, and the result is [5,7,7,0].
					iMstID = rcolListID[rcolListID.Count - 1];
					//最後の一つを除いて
					for (int i = rcolListID.Count - 2; i >= 0; --i) {
						//IDが無ければ一つ下の階のIDを代入
						if (rcolListID[i] == - 1) {
							rcolListID[i] = iMstID;
						}
						//IDを更新
						iMstID = rcolListID[i];
					}
					//最上階の有効IDを求める
					if (rcolListID[0] == - 2) {
						// A -2 can only come from a table MasterId of -2, or from a -1 filled from
						// such an entry in the backward pass. The first entry then becomes 0, and
						// the forward pass gives each later -2 the value of the entry before it.
						rcolListID[0] = 0;
					}
					// For [-2,-2,4] after the backward pass, the first entry becomes 0, the second
					// then takes 0, and 4 is kept, giving [0,0,4].
					iMstID = rcolListID[0];
					//全階をチェックして
					for (int i = 0; i <= rcolListID.Count - 1; i++) {
						//IDが無ければ一つ上の階のIDを代入
						if (rcolListID[i] == - 2) {
							rcolListID[i] = iMstID;
						}
						//IDを更新
						iMstID = rcolListID[i];
					}
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref SheetInput robjItem) {
					// The target's list is replaced with a new list of new entries built by
					// SheetInput_FloorMstTbl's copy constructor, so adding, removing or editing
					// rows on either side leaves the other unchanged. The DataBase part goes
					// through a local because ref needs the exact type.
					DataBase temp_robjItem = robjItem;
					base.Copy(ref temp_robjItem);
					robjItem.FloorMasterTable = new List<SheetInput_FloorMstTbl>();
					for (int i = 0; i <= FloorMasterTable.Count - 1; i++) {
						robjItem.FloorMasterTable.Add(new SheetInput_FloorMstTbl(FloorMasterTable[i]));
					}
				}
			}

			/// <summary>
			/// 材簿グループへの階毎の鋼材番号対応の構造体
			/// </summary>
			public class SheetInput_FloorMstTbl : Geometry.IDLCopy<SheetInput_FloorMstTbl> {
				/// <summary>基準階ID</summary>
				public int ID_Floor;
				/// <summary>材簿データID</summary>
				/// <remarks>-1:設定無し/subtype:0の場合のサブ材簿は予約番号0</remarks>
				public int MasterId;

				/// <summary>
				/// コンストラクタ
				/// </summary>
				public SheetInput_FloorMstTbl() {
					// MasterId starts at -1, the value Get_AllInfo and Make_OrderData treat as no
					// setting.
					ID_Floor = 0;
					MasterId = - 1;
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public SheetInput_FloorMstTbl(ref SheetInput_FloorMstTbl vobjItem) : this() {
					// Same copy pattern: this() sets the defaults, then the source's Copy
					// overwrites them through a local. The non-ref overload forwards here.
					SheetInput_FloorMstTbl objThis = this;
					vobjItem.Copy(ref objThis);
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public SheetInput_FloorMstTbl(SheetInput_FloorMstTbl vobjItem) : this(ref vobjItem) {
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref SheetInput_FloorMstTbl robjItem) {
					// Both fields are plain ints, so this is a complete copy.
					robjItem.ID_Floor = ID_Floor;
					robjItem.MasterId = MasterId;
				}
			}
			#endregion
			#region "鋼材表"
			/// <summary>
			/// 選択の鋼材ID⇔表示用ソートの対応付け
			/// </summary>
			/// <remarks>自由入力の場合は無視する</remarks>
			public class ConnectList : Geometry.IDLCopy<ConnectList> {
				/// <summary>利用材簿種別</summary>
				public Enums.MstKind UseMstKind;
				/// <summary>利用鋼材のID</summary>
				public int UseID;
				/// <summary>表示用鋼材リスト登録順番</summary>
				public int SheetNo;

				/// <summary>
				/// コンストラクタ
				/// </summary>
				public ConnectList() {
					// UseMstKind starts at None, and both numbers start at 0.
					UseMstKind = Enums.MstKind.None;
					UseID = 0;
					SheetNo = 0;
				}
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public ConnectList(ConnectList vobjItem) : this() {
					// Same copy pattern as the other records, through a local because this cannot
					// be passed by ref.
					ConnectList objThis = this;
					vobjItem.Copy(ref objThis);
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref ConnectList robjItem) {
					robjItem.UseMstKind = UseMstKind;
					robjItem.UseID = UseID;
					robjItem.SheetNo = SheetNo;
				}
			}
			#endregion
			#region "鋼材マスター ファブルックス"
			/// <summary>
			/// ファブルックスデータ構造体
			/// </summary>
			public class Fabluxe : Geometry.IDLCopy<Fabluxe> {
				/// <summary>ID 連番</summary>
				public int ID;
				/// <summary>柱記号</summary>
				public string Mark;
				/// <summary>外径 鉛直フランジ幅</summary>
				public double Diameter2;
				/// <summary>内径 水平ﾌﾗﾝｼﾞ幅</summary>
				public double Height2;
				/// <summary>共通板 板厚</summary>
				public double Thickness;
				/// <summary>鋼材の単位面積質量</summary>
				public double Mass;
				/// <summary>鋼材標準ID ここで管理する 0:該当鋼材無し</summary>
				public int StdID;
				/// <summary>偏心 W18/W150の偏心もこれを利用</summary>
				public double Eccentricity;
				/// <summary>共通板情報</summary>
				public Fabluxe_Plate Plate;
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public Fabluxe() {
					// Plate is created so that Copy and the copy constructor can rebuild it
					// without a null check.
					ID = 0;
					Mark = "";
					Diameter2 = 0;
					Height2 = 0;
					Thickness = 0;
					Mass = 0;
					StdID = 0;
					Eccentricity = 0;
					Plate = new Fabluxe_Plate();
				}

				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public Fabluxe(Fabluxe vobjData) {
					// This copy constructor does not chain to this() but assigns every field
					// itself. Mark is a string and is shared, which leaves the two objects
					// independent because strings cannot be changed in place. Plate is rebuilt
					// below.
					this.ID = vobjData.ID;
					this.Mark = vobjData.Mark;
					this.Diameter2 = vobjData.Diameter2;
					this.Height2 = vobjData.Height2;
					this.Thickness = vobjData.Thickness;
					this.Mass = vobjData.Mass;
					this.StdID = vobjData.StdID;
					this.Eccentricity = vobjData.Eccentricity;
					this.Plate = new Fabluxe_Plate(vobjData.Plate);
				}

				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref Fabluxe robjItem) {
					// This Copy assigns every field, StdID included, as the copy constructor does.
					robjItem.ID = ID;
					robjItem.Mark = Mark;
					robjItem.Diameter2 = Diameter2;
					robjItem.Height2 = Height2;
					robjItem.Thickness = Thickness;
					robjItem.Mass = Mass;
					robjItem.StdID = StdID;
					robjItem.Eccentricity = Eccentricity;
					// The plate is rebuilt through Fabluxe_Plate's copy constructor, so the target
					// gets its own Fabluxe_Plate.
					robjItem.Plate = new Fabluxe_Plate(Plate);
				}
			}

			/// <summary>
			/// ファブルックスの共通板情報
			/// </summary>
			public class Fabluxe_Plate : Geometry.IDLCopy<Fabluxe_Plate> {
				/// <summary>共通板 H</summary>
				public double Height; //高さ
				/// <summary>共通板 B</summary>
				public double Width; //幅
				/// <summary>共通板 t</summary>
				public double Thick; //厚さ
				/// <summary>共通板 鋼材取り用の共通板の端距離</summary>
				public double Edge;
				/// <summary>共通板 鋼材標準ID ここで管理する 0:該当鋼材無し</summary>
				public int StdID;
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public Fabluxe_Plate() {
					// All five plate values start at zero. A StdID of 0 matches the no-steel value
					// given in the field's own comment.
					Height = 0;
					Width = 0;
					Thick = 0;
					Edge = 0;
					StdID = 0;
				}

				/// <summary>
				/// Copies all five plate fields, and Fabluxe and its Copy rely on it to give each
				/// owner a separate plate.
				/// </summary>
				public Fabluxe_Plate(Fabluxe_Plate vobjData) {
					this.Height = vobjData.Height;
					this.Width = vobjData.Width;
					this.Thick = vobjData.Thick;
					this.Edge = vobjData.Edge;
					this.StdID = vobjData.StdID;
				}

				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref Fabluxe_Plate robjItem) {
					// Copy writes the same five fields as the copy constructor, so both copy
					// routes give equal results.
					robjItem.Height = Height;
					robjItem.Width = Width;
					robjItem.Thick = Thick;
					robjItem.Edge = Edge;
					robjItem.StdID = StdID;
				}
			}
			#endregion
			#region "鋼材マスター FabluxeDS"
			/// <summary>
			/// ファブルックスデータ構造体
			/// </summary>
			public class FabluxeDS : Geometry.IDLCopy<FabluxeDS> {
				/// <summary>ID 連番</summary>
				public int ID;
				/// <summary>柱記号</summary>
				public string Mark;
				/// <summary>外径 鉛直フランジ幅</summary>
				public double D;
				/// <summary>内径 水平ﾌﾗﾝｼﾞ幅</summary>
				public double H;
				/// <summary>左側の共通板 高さ</summary>
				public double Length1;
				/// <summary>右側の共通板 幅</summary>
				public double Length2;
				//2010.03.26  ここから  ファブルックスdS対応
				/// <summary>鋼材標準ID ここで管理する 0:該当鋼材無し</summary>
				public int StdID;
				//2010.03.26       ここまで
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public FabluxeDS() {
					// Every field starts at zero or an empty Mark. This record has no nested plate
					// object.
					ID = 0;
					Mark = "";
					D = 0;
					H = 0;
					Length1 = 0;
					Length2 = 0;
					//2010.03.26  ここから  ファブルックスdS対応
					StdID = 0;
					//2010.03.26  ここまで
				}

				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public FabluxeDS(FabluxeDS vobjData) {
					// Copies all seven fields directly, Mark sharing the same immutable string.
					this.ID = vobjData.ID;
					this.Mark = vobjData.Mark;
					this.D = vobjData.D;
					this.H = vobjData.H;
					this.Length1 = vobjData.Length1;
					this.Length2 = vobjData.Length2;
					this.StdID = vobjData.StdID;
				}

				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref FabluxeDS robjItem) {
					// Assigns the same seven fields as the copy constructor.
					robjItem.ID = ID;
					robjItem.Mark = Mark;
					robjItem.D = D;
					robjItem.H = H;
					robjItem.Length1 = Length1;
					robjItem.Length2 = Length2;
					//2010.03.26  ここから  ファブルックスdS対応
					robjItem.StdID = StdID;
					//2010.03.26  ここまで
				}
			}
			#endregion
			#region "鋼材マスター ND Core"
			/// <summary>
			/// NDCoreデータ構造体
			/// </summary>
			public class NDCore : Geometry.IDLCopy<NDCore> {
				/// <summary>ID 連番</summary>
				public int ID;
				/// <summary>柱記号</summary>
				public string Mark;
				/// <summary>形式 1→I型、2→T型</summary>
				public int Type;
				/// <summary> ND Core 幅</summary>
				public double Breadth;
				/// <summary> ND Core 強軸方向長さ</summary>
				public double Length4;
				/// <summary> ND Core 厚み</summary>
				public double Thickness;
				/// <summary>鋼材標準ID ここで管理する 0:該当鋼材無し</summary>
				public int StdID;
				/// <summary> ND Core 偏心</summary>
				public double Eccentricity;
				/// <summary> ND Core 共通板資料</summary>
				public NDCore_Plate Plate;
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public NDCore() {
					// Plate is created so the copy routines can always rebuild it.
					ID = 0;
					Mark = "";
					Type = 0;
					Breadth = 0;
					Length4 = 0;
					Thickness = 0;
					StdID = 0;
					Eccentricity = 0;
					Plate = new NDCore_Plate();
				}
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public NDCore(NDCore vobjData) {
					// Like Fabluxe, this assigns every field without chaining to this(), and
					// rebuilds Plate so the copy owns its own NDCore_Plate.
					this.ID = vobjData.ID;
					this.Mark = vobjData.Mark;
					this.Type = vobjData.Type;
					this.Breadth = vobjData.Breadth;
					this.Length4 = vobjData.Length4;
					this.Thickness = vobjData.Thickness;
					this.StdID = vobjData.StdID;
					this.Eccentricity = vobjData.Eccentricity;
					this.Plate = new NDCore_Plate(vobjData.Plate);
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref NDCore robjItem) {
					// This Copy assigns every field, StdID included, as the copy constructor does.
					robjItem.ID = ID;
					robjItem.Mark = Mark;
					robjItem.Type = Type;
					robjItem.Breadth = Breadth;
					robjItem.Length4 = Length4;
					robjItem.Thickness = Thickness;
					robjItem.StdID = StdID;
					robjItem.Eccentricity = Eccentricity;
					// The plate is rebuilt rather than shared, matching the copy constructor.
					robjItem.Plate = new NDCore_Plate(Plate);
				}
			}

			/// <summary>
			/// ND Core の共通板情報
			/// </summary>
			public class NDCore_Plate : Geometry.IDLCopy<NDCore_Plate> {
				/// <summary>共通板 H</summary>
				public double Height; //高さ
				/// <summary>共通板 B</summary>
				public double Width; //幅
				/// <summary>共通板 t</summary>
				public double Thick; //厚さ
				/// <summary>共通板 鋼材取り用の共通板の端距離</summary>
				public double Edge;
				/// <summary>共通板 鋼材標準ID ここで管理する 0:該当鋼材無し</summary>
				public int StdID;
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public NDCore_Plate() {
					// All five plate values start at zero.
					Height = 0;
					Width = 0;
					Thick = 0;
					Edge = 0;
					StdID = 0;
				}
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public NDCore_Plate(NDCore_Plate vobjData) {
					// Copies all five plate fields. NDCore uses it to give each copy its own
					// plate.
					this.Height = vobjData.Height;
					this.Width = vobjData.Width;
					this.Thick = vobjData.Thick;
					this.Edge = vobjData.Edge;
					this.StdID = vobjData.StdID;
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref NDCore_Plate robjItem) {
					// Copy writes the same five fields as the copy constructor.
					robjItem.Height = Height;
					robjItem.Width = Width;
					robjItem.Thick = Thick;
					robjItem.Edge = Edge;
					robjItem.StdID = StdID;
				}
			}
			#endregion
			/// <summary>
			/// 鋼材マスター サイズ構造体
			/// </summary>
			public class SmartDia2 : Geometry.IDLCopy<SmartDia2> {
				/// <summary>ID 連番</summary>
				public int ID;
				/// <summary>柱記号</summary>
				public string Mark;
				/// <summary>選択制御</summary>
				public int Crush;
				/// <summary>偏心量</summary>
				public int Eccentricity;
				//3.3.0.3 内輪差の対応のため追加
				/// <summary>角度</summary>
				public int DimensionA;
				/// <summary>幅</summary>
				public int DimensionW;
				/// <summary>高さ</summary>
				public int DimensionH;
				/// <summary>板厚</summary>
				public int DimensionT;
				/// <summary>質量</summary>
				public double Mass;
				/// <summary>鋼材標準ID ここで管理する 0:該当鋼材無し</summary>
				public int StdID;
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public SmartDia2() {
					// Unlike the other steel records here, Crush, Eccentricity and the four
					// Dimension fields are ints, so any fractional value is lost before it reaches
					// this record. There is no nested object.
					ID = 0;
					Mark = "";
					Crush = 0;
					Eccentricity = 0;
					DimensionA = 0;
					DimensionW = 0;
					DimensionH = 0;
					DimensionT = 0;
					Mass = 0;
					StdID = 0;
				}

				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref SmartDia2 robjItem) {
					// Copy assigns all ten fields, the same set as the copy constructor below.
					robjItem.ID = ID;
					robjItem.Mark = Mark;
					robjItem.Crush = Crush;
					robjItem.Eccentricity = Eccentricity;
					robjItem.DimensionA = DimensionA;
					robjItem.DimensionW = DimensionW;
					robjItem.DimensionH = DimensionH;
					robjItem.DimensionT = DimensionT;
					robjItem.Mass = Mass;
					robjItem.StdID = StdID;


				}

				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public SmartDia2(SmartDia2 vobjData) {
					// All ten fields are assigned directly, without chaining to this().
					this.ID = vobjData.ID;
					this.Mark = vobjData.Mark;
					this.Crush = vobjData.Crush;
					this.Eccentricity = vobjData.Eccentricity;
					this.DimensionA = vobjData.DimensionA;
					this.DimensionW = vobjData.DimensionW;
					this.DimensionH = vobjData.DimensionH;
					this.DimensionT = vobjData.DimensionT;
					this.Mass = vobjData.Mass;
					this.StdID = vobjData.StdID;


				}
			}
			#region "鋼材マスター KHColumn"
			/// <summary>
			/// KHColumnデータ構造体
			/// </summary>
			public class KHColumn : Geometry.IDLCopy<KHColumn> {
				/// <summary>ID 連番</summary>
				public int ID;
				/// <summary>柱記号</summary>
				public string Mark;
				/// <summary>形状 Body 抜き外径</summary>
				public double Breadth;
				/// <summary>形状 Length 抜き外径</summary>
				public double Length3;
				/// <summary>形状 Thick 抜き外径</summary>
				public double Thickness;
				/// <summary>鋼材標準ID ここで管理する 0:該当鋼材無し</summary>
				public int StdID;
				/// <summary> ND Core 偏心</summary>
				public double Eccentricity; // V2.0.0.0 
				/// <summary>ND Core 偏心</summary>
				public double e_Col; // V2.0.0.0 
				/// <summary> ND Core 共通板資料</summary>
				public KHColumn_Plate Plate;
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public KHColumn() {
					// Eccentricity and e_Col are separate fields, both starting at 0. Plate is
					// created so the copy routines can rebuild it.
					ID = 0;
					Mark = "";
					Breadth = 0;
					Length3 = 0;
					Thickness = 0;
					StdID = 0;
					Eccentricity = 0; // V2.0.0.0 
					e_Col = 0;
					Plate = new KHColumn_Plate();
				}
				/// <summary>
				/// コンストラクタ  V2.0.0.0 
				/// </summary>
				public KHColumn(KHColumn vobjData) {
					// Plate is rebuilt so the copy owns a separate KHColumn_Plate. As in Fabluxe
					// and NDCore, both the copy constructor and Copy include StdID.
					this.ID = vobjData.ID;
					this.Mark = vobjData.Mark;
					this.Breadth = vobjData.Breadth;
					this.Length3 = vobjData.Length3;
					this.Thickness = vobjData.Thickness;
					this.StdID = vobjData.StdID;
					this.Eccentricity = vobjData.Eccentricity; // V2.0.0.0 
					this.e_Col = vobjData.e_Col;
					this.Plate = new KHColumn_Plate(vobjData.Plate);
				}
				/// <summary>
				/// Writes the same nine fields as the copy constructor and rebuilds Plate, so the
				/// two copy routes give equal, independent results.
				/// </summary>
				public void Copy(ref KHColumn robjItem) {
					robjItem.ID = ID;
					robjItem.Mark = Mark;
					robjItem.Breadth = Breadth;
					robjItem.Length3 = Length3;
					robjItem.Thickness = Thickness;
					robjItem.StdID = StdID;
					robjItem.Eccentricity = Eccentricity; // V2.0.0.0 
					robjItem.e_Col = e_Col;
					robjItem.Plate = new KHColumn_Plate(Plate);
				}
			}

			/// <summary>
			/// ND Core の共通板情報
			/// </summary>
			public class KHColumn_Plate : Geometry.IDLCopy<KHColumn_Plate> {
				/// <summary>共通板 H</summary>
				public double Height; //高さ
				/// <summary>共通板 B</summary>
				public double Width; //幅
				/// <summary>共通板 t</summary>
				public double Thick; //厚さ
				/// <summary>共通板 鋼材取り用の共通板の端距離</summary>
				public double Edge;
				/// <summary>共通板 鋼材標準ID ここで管理する 0:該当鋼材無し</summary>
				public int StdID;
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public KHColumn_Plate() {
					// All five plate values start at zero.
					Height = 0;
					Width = 0;
					Thick = 0;
					Edge = 0;
					StdID = 0;
				}
				/// <summary>
				/// コンストラクタ  V2.0.0.0 
				/// </summary>
				public KHColumn_Plate(KHColumn_Plate vobjData) {
					// Copies all five plate fields, so KHColumn can give each copy its own plate.
					this.Height = vobjData.Height;
					this.Width = vobjData.Width;
					this.Thick = vobjData.Thick;
					this.Edge = vobjData.Edge;
					this.StdID = vobjData.StdID;
				}

				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref KHColumn_Plate robjItem) {
					// Copy writes the same five fields as the copy constructor.
					robjItem.Height = Height;
					robjItem.Width = Width;
					robjItem.Thick = Thick;
					robjItem.Edge = Edge;
					robjItem.StdID = StdID;
				}
			} 
			#endregion
			/// <summary>
			/// 共通に使用するコマンドライン変数の構造体
			/// </summary>
			public class CommandLineArgs {
				/// <summary>相互参照をさせるのフラグ</summary>
				/// <remarks>Circular=1で実行する場合はTrue</remarks>
				public bool blnCircularReference;
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public CommandLineArgs() {
					// Defaults to true, so Analyze_CommandStr returns true when no /Circular=
					// argument is present.
					blnCircularReference = true;
				}
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public CommandLineArgs(CommandLineArgs vobjItem) : this() {
					// Only the one flag exists, so copying it copies the whole object.
					blnCircularReference = vobjItem.blnCircularReference;
				}
				/// <summary>
				/// コマンドラインを取得する
				/// </summary>
				public string Get_CommandLine() {
					// The result is " /Circular=1" or " /Circular=0". The leading space lets it be
					// appended to other arguments. Split by a shell, it yields the argument
					// "/Circular=1" (or 0), which Analyze_CommandStr reads back to the same flag.
					string strBuf="";
					strBuf += " /Circular=";
					if (blnCircularReference) {
						strBuf += "1";
					} else {
						strBuf += "0";
					}
					return strBuf;
				}
				/// <summary>
				/// 取得したコマンドラインを解析する
				/// </summary>
				/// <param name="vobjCommandArgs">コマンドラインに指定されている引数</param>
				/// <param name="robjCommandLineArgs">解析結果</param>
				public static void Analyze_CommandStr(string[] vobjCommandArgs, out CommandLineArgs robjCommandLineArgs) {
					// A new object with the default flag is built, then every argument is checked
					// in order, so a later /Circular= overrides an earlier one.
					robjCommandLineArgs = new CommandLineArgs();
					for (int i = 0; i <= vobjCommandArgs.Length - 1; i++) {
						string strTmp = vobjCommandArgs[i];
						// Contains matches the switch anywhere in an argument, and Replace then
						// removes every occurrence of it. "/Circular=0" leaves "0" and gives
						// false, while "/Circular=5" leaves "5" and gives true, since any nonzero
						// value counts.
						if (strTmp.Contains("/Circular=")) {
							//相互参照させるか？
							string strBuf = strTmp.Replace("/Circular=", "");
							// int.Parse throws FormatException when the remainder is not an
							// integer, for example "/Circular=" alone or "/Circular=yes". The
							// exception is not caught here.
							int iBuf = int.Parse(strBuf.ToString());
							if (iBuf == 0) {
								robjCommandLineArgs.blnCircularReference = false;
							} else {
								robjCommandLineArgs.blnCircularReference = true;
							}
						}
					}
				}
			}
			/// <summary>
			/// フィラー の寸法設定データ。補チ・L型鋼のとき使用する。
			/// V1.9.4.4 で追加
			/// </summary>
			public class FillerSetting : Geometry.IDLCopy<FillerSetting> {
				/// <summary>フィラー鋼材配置方法</summary>
				public Enums.FilArrange FilArrange;
				/// <summary>分割数</summary>
				public int FilDivNum; // 1=1分割、2=2分割、3=3分割
				/// <summary>フィラー寸法-標準間隔</summary>
				public double FilSpan; // ピッチ
				/// <summary>-最小ピッチ</summary>
				public double FilMinPitch; // 最小ピッチ

				/// <summary>
				/// コンストラクタ
				/// </summary>
				public FillerSetting() {
					// FilDivNum starts at 0, outside the 1 to 3 listed in its comment. FilSpan
					// starts at 2000 and FilMinPitch at 500.
					FilArrange = Enums.FilArrange.Parameter;
					FilDivNum = 0;
					FilSpan = 2000;
					FilMinPitch = 500;
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public FillerSetting(ref FillerSetting vobjItem) : this() {
					// Same copy pattern: the defaults are set, then the source's Copy overwrites
					// them through a local.
					FillerSetting objThis = this;
					vobjItem.Copy(ref objThis);
				}

				/// <summary>
				/// Copy
				/// </summary>
				public void Copy(ref FillerSetting robjItem) {
					// All four fields are value types, so this is a complete copy.
					robjItem.FilArrange = FilArrange;
					robjItem.FilDivNum = FilDivNum;
					robjItem.FilSpan = FilSpan;
					robjItem.FilMinPitch = FilMinPitch;

				}

			}

			/// <summary>
			/// 共通の溶接スカラップ設定の構造体
			/// </summary>
			/// <remarks>
			/// V2.0.0.8 [12η]
			/// </remarks>
			public class ComWeldScallop : Geometry.IDLCopy<ComWeldScallop> {
				/// <summary>反映先にパラメータを反映するも</summary>
				public Enums.Joint.WeldScallop Kind;

				/// <summary> スカラップ半径</summary>
				public double Radius1;
				/// <summary>スカラップ位置 本数が0の時は無効</summary>
				public double Radius2;
				/// <summary>角度</summary>
				public double Angle;

				/// <summary>
				/// コンストラクタ
				/// </summary>
				public ComWeldScallop() {
					// The defaults are Radius1 10, Radius2 35 and Angle 35, and a new object
					// compares equal under Comp to any other default-constructed one.
					Kind = Enums.Joint.WeldScallop.Parameter;
					Radius1 = 10;
					Radius2 = 35;
					Angle = 35;
				}

				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public ComWeldScallop(ref ComWeldScallop vobjItem) : this() {
					// Same copy pattern, and the non-ref overload below forwards here.
					ComWeldScallop objThis = this;
					vobjItem.Copy(ref objThis);
				}

				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public ComWeldScallop(ComWeldScallop vobjItem) : this(ref vobjItem) {
				}

				/// <summary>
				/// 構造体の内容を比較する
				/// </summary>
				/// <param name="vobjItem1">比較対象</param>
				/// <param name="vobjItem2">比較元</param>
				/// <returns>True/False 設定値が同じ場合はTrue</returns>
				public static bool Comp(ComWeldScallop vobjItem1, ComWeldScallop vobjItem2) {
					// Kind must match exactly. The three doubles are compared with
					// Geometry.zDLCAD.Comp.Dbl instead of ==, and the method returns false at the
					// first field that differs.
					if (vobjItem1.Kind != vobjItem2.Kind) {
						return false;
					}

					if (!Geometry.zDLCAD.Comp.Dbl(vobjItem1.Radius1, vobjItem2.Radius1)) {
						return false;
					}
					if (!Geometry.zDLCAD.Comp.Dbl(vobjItem1.Radius2, vobjItem2.Radius2)) {
						return false;
					}
					if (!Geometry.zDLCAD.Comp.Dbl(vobjItem1.Angle, vobjItem2.Angle)) {
						return false;
					}

					// Reached only when Kind and all three doubles pass, so the two settings count
					// as the same.
					return true;
				}

				/// <summary>
				/// Copy
				/// </summary>
				public void Copy(ref ComWeldScallop robjItem) {
					// All four fields are value types, so the target ends up equal to this object
					// under Comp.
					robjItem.Kind = Kind;

					robjItem.Radius1 = Radius1;
					robjItem.Radius2 = Radius2;
					robjItem.Angle = Angle;
				}
			}
		}
	}
}
