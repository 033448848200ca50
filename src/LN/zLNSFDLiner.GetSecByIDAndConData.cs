/*
 * Read-only queries over the liner's in-memory collections. Typed getters turn a generic
 * msubReference lookup into a bool result, and one dispatcher resolves a DataInfo to its
 * JointBase-derived record. Floor and street queries order and filter floors, keyplans, grids and
 * crossings. Accessors read connection indexes keyed by DataInfo or by an ID. Most results go out
 * through out parameters, and list results are new List instances, so a caller can change them
 * without touching stored data. Floor order and the per-street keyplan and grid order are built on
 * first request under lock(this) and kept in mcolFloorZ, mcolStreet_KeyID and mcolStreet_GridID.
 * Later calls return copies of those cached lists. The mcolEnd_* dictionaries are only read here,
 * so their getters return empty lists until those dictionaries hold entries.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;

using Ionic.Zip;

using Geometry;



namespace LN
{
	public partial class zLNSFDLiner
	{
		#region Get_SecSRCBand
		/// <summary>
		/// zLNSFDLiner.Get_SecSRCBand	SRCバンドセクション データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.SecSRCBand	SRCバンドセクション データID
		/// [vrobjSecSRCBand](出力)SRCバンドセクション データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjSecSRCBand=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjSecSRCBand">SRCバンドセクション データ項目</param>
		public bool Get_SecSRCBand(Enums.IDKind venmIDKind, int vintID, out Types.SecSRCBand robjSecSRCBand)
		{
			// msubReference fills robjSecSRCBand from mcolSecSRCBand using the given IDKind.
			// Callers in this file pass either IDKind.ID with a record ID or IDKind.Index with a
			// position 0..Count-1. The method returns false exactly when the out value is left
			// null, so a caller may test either one.
			msubReference<Types.SecSRCBand>(ref mcolSecSRCBand, venmIDKind, vintID, out robjSecSRCBand);
			if (robjSecSRCBand == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_SecWeatherboard
		/// <summary>
		/// zLNSFDLiner.Get_SecWeatherboard	ウェザーボード セクション データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.SecWeatherboard	ウェザーボード セクション データID
		/// [vrobjSecWeatherboard](出力)ウェザーボード セクション データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjSecWeatherboard=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjSecWeatherboard">ウェザーボード セクション データ項目</param>
		public bool Get_SecWeatherboard(Enums.IDKind venmIDKind, int vintID, out Types.SecWeatherboard robjSecWeatherboard)
		{
			// Same pattern as Get_SecSRCBand, against mcolSecWeatherboard; a false return always
			// comes with a null out value.
			msubReference<Types.SecWeatherboard>(ref mcolSecWeatherboard, venmIDKind, vintID, out robjSecWeatherboard);
			if (robjSecWeatherboard == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_SecHole
		/// <summary>
		/// zLNSFDLiner.Get_SecHole	SecHole(セクション孔 基準点単位) データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.SecHole	SecHole(セクション孔 基準点単位) データID
		/// [vrobjSecHole](出力)SecHole(セクション孔 基準点単位) データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjSecHole=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjSecHole">SecHole(セクション孔 基準点単位) データ項目</param>
		public bool Get_SecHole(Enums.IDKind venmIDKind, int vintID, out Types.SecHole robjSecHole)
		{
			// Looks up mcolSecHole; false is returned only when no record was placed in
			// robjSecHole.
			msubReference<Types.SecHole>(ref mcolSecHole, venmIDKind, vintID, out robjSecHole);
			if (robjSecHole == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_SecHoleConnect
		/// <summary>
		/// zLNSFDLiner.Get_SecHoleConnect	SecHoleConnect(セクション孔 継手単位) データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.SecHoleConnect	SecHoleConnect(セクション孔 継手単位) データID
		/// [vrobjSecHoleConnect](出力)SecHoleConnect(セクション孔 継手単位) データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjSecHoleConnect=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjSecHoleConnect">SecHoleConnect(セクション孔 継手単位) データ項目</param>
		public bool Get_SecHoleConnect(Enums.IDKind venmIDKind, int vintID, out Types.SecHoleConnect robjSecHoleConnect)
		{
			// Same lookup on mcolSecHoleConnect; with IDKind.Index a caller can walk positions
			// 0..Count-1, as other methods in this file do for their collections.
			msubReference<Types.SecHoleConnect>(ref mcolSecHoleConnect, venmIDKind, vintID, out robjSecHoleConnect);
			if (robjSecHoleConnect == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_Bolt
		/// <summary>
		/// zLNSFDLiner.Get_Bolt	ボルト データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.Bolt	ボルト データID
		/// [vrobjBolt](出力)ボルト データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjBolt=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjBolt">ボルト データ項目</param>
		public bool Get_Bolt(Enums.IDKind venmIDKind, int vintID, out Types.Bolt robjBolt)
		{
			// Looks up mcolBolt; a true return guarantees robjBolt is non-null, so callers need no
			// second null check.
			msubReference<Types.Bolt>(ref mcolBolt, venmIDKind, vintID, out robjBolt);
			if (robjBolt == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_BoltConnect
		/// <summary>
		/// zLNSFDLiner.Get_BoltConnect	ボルト接合 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.BoltConnect	ボルト接合 データID
		/// [vrobjBoltConnect](出力)ボルト接合 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjBoltConnect=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjBoltConnect">ボルト接合 データ項目</param>
		public bool Get_BoltConnect(Enums.IDKind venmIDKind, int vintID, out Types.BoltConnect robjBoltConnect)
		{
			// Looks up mcolBoltConnect with the same null-means-false rule.
			msubReference<Types.BoltConnect>(ref mcolBoltConnect, venmIDKind, vintID, out robjBoltConnect);
			if (robjBoltConnect == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_JointName
		/// <summary>
		/// zLNSFDLiner.Get_JointName	ブレース名 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.JointName	ブレース名 データID
		/// [vrobjJointName](出力)ブレース名 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjJointName=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjJointName">ブレース名 データ項目</param>
		public bool Get_JointName(Enums.IDKind venmIDKind, int vintID, out Types.JointName robjJointName)
		{
			// Looks up mcolJointName; false and a null out value always come together.
			msubReference<Types.JointName>(ref mcolJointName, venmIDKind, vintID, out robjJointName);
			if (robjJointName == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_Product
		/// <summary>
		/// zLNSFDLiner.Get_Product	製品 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.Product	製品 データID
		/// [vrobjProduct](出力)製品 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjProduct=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjProduct">製品 データ項目</param>
		public bool Get_Product(Enums.IDKind venmIDKind, int vintID, out Types.Product robjProduct)
		{
			// Looks up mcolProduct; the bool result only mirrors whether robjProduct was filled.
			msubReference<Types.Product>(ref mcolProduct, venmIDKind, vintID, out robjProduct);
			if (robjProduct == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_ColGroup
		/// <summary>
		/// zLNSFDLiner.Get_ColGroup	柱Group データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.ColGroup	柱Group データID
		/// [vrobjColGroup](出力)柱Group データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjColGroup=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjColGroup">柱Group データ項目</param>
		public bool Get_ColGroup(Enums.IDKind venmIDKind, int vintID, out Types.ColGroup robjColGroup)
		{
			// Looks up mcolColGroup; the meaning of vintID depends on venmIDKind, record ID or
			// position.
			msubReference<Types.ColGroup>(ref mcolColGroup, venmIDKind, vintID, out robjColGroup);
			if (robjColGroup == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_MatCompile
		/// <summary>
		/// zLNSFDLiner.Get_MatCompile	部材集計単位 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.MatCompile	部材集計単位 データID
		/// [vrobjMatCompile](出力)部材集計単位 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjMatCompile=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjMatCompile">部材集計単位 データ項目</param>
		public bool Get_MatCompile(Enums.IDKind venmIDKind, int vintID, out Types.MatCompile robjMatCompile)
		{
			// Looks up mcolMatCompile; false when msubReference leaves the out value null.
			msubReference<Types.MatCompile>(ref mcolMatCompile, venmIDKind, vintID, out robjMatCompile);
			if (robjMatCompile == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_ProductName
		/// <summary>
		/// zLNSFDLiner.Get_ProductName	製品名 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.ProductName	製品名 データID
		/// [vrobjProductName](出力)製品名 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjProductName=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjProductName">製品名 データ項目</param>
		public bool Get_ProductName(Enums.IDKind venmIDKind, int vintID, out Types.ProductName robjProductName)
		{
			// Looks up mcolProductName with the same null-to-false rule as the getters above.
			msubReference<Types.ProductName>(ref mcolProductName, venmIDKind, vintID, out robjProductName);
			if (robjProductName == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_CoreName
		/// <summary>
		/// zLNSFDLiner.Get_CoreName	芯材名・形状 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.CoreName	芯材名・形状 データID
		/// [vrobjCoreName](出力)芯材名・形状 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjCoreName=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjCoreName">芯材名・形状 データ項目</param>
		public bool Get_CoreName(Enums.IDKind venmIDKind, int vintID, out Types.CoreName robjCoreName)
		{
			// Looks up mcolCoreName; true guarantees a non-null robjCoreName.
			msubReference<Types.CoreName>(ref mcolCoreName, venmIDKind, vintID, out robjCoreName);
			if (robjCoreName == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_PatShape
		/// <summary>
		/// zLNSFDLiner.Get_PatShape	PC抜き番号・形状 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.PatShape	PC抜き番号・形状 データID
		/// [vrobjPatShape](出力)PC抜き番号・形状 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjPatShape=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjPatShape">PC抜き番号・形状 データ項目</param>
		public bool Get_PatShape(Enums.IDKind venmIDKind, int vintID, out Types.PatShape robjPatShape)
		{
			// Looks up mcolPatShape; false and a null out value always come together.
			msubReference<Types.PatShape>(ref mcolPatShape, venmIDKind, vintID, out robjPatShape);
			if (robjPatShape == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_PartsShape
		/// <summary>
		/// zLNSFDLiner.Get_PartsShape	パーツ形状 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.PartsShape	パーツ形状 データID
		/// [vrobjPartsShape](出力)パーツ形状 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjPartsShape=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjPartsShape">パーツ形状 データ項目</param>
		public bool Get_PartsShape(Enums.IDKind venmIDKind, int vintID, out Types.PartsShape robjPartsShape)
		{
			// Looks up mcolPartsShape; the bool result mirrors whether robjPartsShape was filled.
			msubReference<Types.PartsShape>(ref mcolPartsShape, venmIDKind, vintID, out robjPartsShape);
			if (robjPartsShape == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_PlanBraceCore
		/// <summary>
		/// zLNSFDLiner.Get_PlanBraceCore	平ブレース芯線形状 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]DataType.PlanBraceCore	平ブレース芯線形状 データID
		/// [vrobjPlanBraceCore](出力)平ブレース芯線形状 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjPlanBraceCore=nullの場合は、False
		/// </summary>
		/// <param name="venmIDKind">ID種類</param>
		/// <param name="vintID">ID</param>
		/// <param name="robjPlanBraceCore">平ブレース芯線形状 データ項目</param>
		public bool Get_PlanBraceCore(Enums.IDKind venmIDKind, int vintID, out Types.PlanBraceCore robjPlanBraceCore)
		{
			// Looks up mcolPlanBraceCore, the last typed getter; the same null-means-false rule
			// applies.
			msubReference<Types.PlanBraceCore>(ref mcolPlanBraceCore, venmIDKind, vintID, out robjPlanBraceCore);
			if (robjPlanBraceCore == null) {
				return false;
			}

			return true;
		}
		#endregion
		#region Get_JointBase
		/// <summary>
		/// zLNSFDLiner.Get_JointBase	継手基本構造体 複数種別 データ項目取得
		/// 
		/// [vobjDataInfo(取込データ基本構造体)]継手 データID	※種類(Type)は、継手データ
		/// [vrobjJointBase](出力)継手基本構造体 複数種別 データ項目
		/// 
		/// True:正常終了 False:異常終了	※rrobjJointBase=nullの場合は、False
		/// </summary>
		/// <param name="vobjDataInfo">取込データ基本構造体</param>
		/// <param name="robjJointBase">継手基本構造体 複数種別 データ項目</param>
		public bool Get_JointBase(Types.DataInfo vobjDataInfo, out Types.JointBase robjJointBase)
		{
			// Cleared before the switch so that every early false return, including the default
			// branch, leaves the out value null rather than holding an earlier result.
			robjJointBase = null;

			// Type selects which collection is searched, and ID is always treated as a record ID
			// (IDKind.ID), never as a position. A found record is returned as JointBase, so a
			// caller that needs type-specific fields has to cast it, for example choosing the
			// target type from vobjDataInfo.Type.
			switch (vobjDataInfo.Type) {
			case Enums.DataType.MaterialEdge:		//端部材 データ項目
				Types.MaterialEdge objMaterialEdge;
				msubReference<Types.MaterialEdge>(ref mcolMaterialEdge, Enums.IDKind.ID, vobjDataInfo.ID, out objMaterialEdge);
				if (objMaterialEdge == null) {
					return false;
				}
				// Assigning the derived record to robjJointBase is an implicit upcast, which lets
				// every branch share the one out parameter.
				robjJointBase = objMaterialEdge;
				break;

			case Enums.DataType.PairFiller:		//端部ジプロックフィラー データ項目
				Types.PairFiller objPairFiller;
				msubReference<Types.PairFiller>(ref mcolPairFiller, Enums.IDKind.ID, vobjDataInfo.ID, out objPairFiller);
				if (objPairFiller == null) {
					return false;
				}
				robjJointBase = objPairFiller;
				break;

			case Enums.DataType.RipSupport:		//リブ データ項目
				Types.RipSupport objRipSupport;
				msubReference<Types.RipSupport>(ref mcolRipSupport, Enums.IDKind.ID, vobjDataInfo.ID, out objRipSupport);
				if (objRipSupport == null) {
					return false;
				}
				robjJointBase = objRipSupport;
				break;

			case Enums.DataType.Core:				//芯材 データ項目
				Types.Core objCore;
				msubReference<Types.Core>(ref mcolCore, Enums.IDKind.ID, vobjDataInfo.ID, out objCore);
				if (objCore == null) {
					return false;
				}
				robjJointBase = objCore;
				break;

			case Enums.DataType.RibStiffener:		//芯材 リブ・スチフナー データ項目
				Types.RibStiffener objRibStiffener;
				msubReference<Types.RibStiffener>(ref mcolRibStiffener, Enums.IDKind.ID, vobjDataInfo.ID, out objRibStiffener);
				if (objRibStiffener == null) {
					return false;
				}
				robjJointBase = objRibStiffener;
				break;

			case Enums.DataType.AnchorBase:		//アンカー・ベース基礎取合 データ項目
				Types.AnchorBase objAnchorBase;
				msubReference<Types.AnchorBase>(ref mcolAnchorBase, Enums.IDKind.ID, vobjDataInfo.ID, out objAnchorBase);
				if (objAnchorBase == null) {
					return false;
				}
				robjJointBase = objAnchorBase;
				break;

			case Enums.DataType.JointI:			//I形接合 データ項目
				Types.JointI objJointI;
				msubReference<Types.JointI>(ref mcolJointI, Enums.IDKind.ID, vobjDataInfo.ID, out objJointI);
				if (objJointI == null) {
					return false;
				}
				robjJointBase = objJointI;
				break;

			case Enums.DataType.JointT:			//T形接合 データ項目
				Types.JointT objJointT;
				msubReference<Types.JointT>(ref mcolJointT, Enums.IDKind.ID, vobjDataInfo.ID, out objJointT);
				if (objJointT == null) {
					return false;
				}
				robjJointBase = objJointT;
				break;

			case Enums.DataType.JointSup:			//間柱等 データ項目
				Types.JointSup objJointSup;
				msubReference<Types.JointSup>(ref mcolJointSup, Enums.IDKind.ID, vobjDataInfo.ID, out objJointSup);
				if (objJointSup == null) {
					return false;
				}
				robjJointBase = objJointSup;
				break;

			case Enums.DataType.JointLink:		//リンク部 データ項目
				Types.JointLink objJointLink;
				msubReference<Types.JointLink>(ref mcolJointLink, Enums.IDKind.ID, vobjDataInfo.ID, out objJointLink);
				if (objJointLink == null) {
					return false;
				}
				robjJointBase = objJointLink;
				break;

			case Enums.DataType.JointCombo:		//現場混用用接合 データ項目
				Types.JointCombo objJointCombo;
				msubReference<Types.JointCombo>(ref mcolJointCombo, Enums.IDKind.ID, vobjDataInfo.ID, out objJointCombo);
				if (objJointCombo == null) {
					return false;
				}
				robjJointBase = objJointCombo;
				break;

			case Enums.DataType.SecKanzashi:		//簪 データ項目
				Types.SecKanzashi objSecKanzashi;
				msubReference<Types.SecKanzashi>(ref mcolSecKanzashi, Enums.IDKind.ID, vobjDataInfo.ID, out objSecKanzashi);
				if (objSecKanzashi == null) {
					return false;
				}
				robjJointBase = objSecKanzashi;
				break;

			case Enums.DataType.SecSleeve:		//SSスリーブ データ項目
				Types.SecSleeve objSecSleeve;
				msubReference<Types.SecSleeve>(ref mcolSecSleeve, Enums.IDKind.ID, vobjDataInfo.ID, out objSecSleeve);
				if (objSecSleeve == null) {
					return false;
				}
				robjJointBase = objSecSleeve;
				break;

			case Enums.DataType.SecSleevePLCombo:	//SSスリーブ側面PL face取合せ データ項目
				Types.SecSleevePLCombo objSecSleevePLCombo;
				msubReference<Types.SecSleevePLCombo>(ref mcolSecSleevePLCombo, Enums.IDKind.ID, vobjDataInfo.ID, out objSecSleevePLCombo);
				if (objSecSleevePLCombo == null) {
					return false;
				}
				robjJointBase = objSecSleevePLCombo;
				break;

			case Enums.DataType.SecDeckPlate:		//合成床板 データ項目
				//現在、参照先無
				return false;

			case Enums.DataType.SecDeckSubPL:		//合成床板の下鋼板 データ項目
				Types.SecDeckSubPL objSecDeckSubPL;
				msubReference<Types.SecDeckSubPL>(ref mcolSecDeckSubPL, Enums.IDKind.ID, vobjDataInfo.ID, out objSecDeckSubPL);
				if (objSecDeckSubPL == null) {
					return false;
				}
				robjJointBase = objSecDeckSubPL;
				break;

			case Enums.DataType.SecMaterial:		//座屈拘束材・合成柱用小口板 データ項目
				//現在、参照先無
				return false;

			case Enums.DataType.SecSRCBand:		//SRCバンドセクション データ項目
				Types.SecSRCBand objSecSRCBand;
				msubReference<Types.SecSRCBand>(ref mcolSecSRCBand, Enums.IDKind.ID, vobjDataInfo.ID, out objSecSRCBand);
				if (objSecSRCBand == null) {
					return false;
				}
				robjJointBase = objSecSRCBand;
				break;

			case Enums.DataType.SecWeatherboard:	//ウェザーボード セクション データ項目
				Types.SecWeatherboard objSecWeatherboard;
				msubReference<Types.SecWeatherboard>(ref mcolSecWeatherboard, Enums.IDKind.ID, vobjDataInfo.ID, out objSecWeatherboard);
				if (objSecWeatherboard == null) {
					return false;
				}
				robjJointBase = objSecWeatherboard;
				break;

			// Any DataType value not listed above returns false with robjJointBase still null.
			default:
				return false;
			}

			return true;
		}
		#endregion
		#region Get_FloorList
		/// <summary>
		/// zLNSFDLiner.Get_FloorList	階linklist取得
		/// 
		/// [vintUpID(入力)]上階ID (0の場合は、最上階)	※vintUpID,vintDownIDに、指定外の階IDが含まれると、正しく取得出来ない場合がある
		/// [vintDownID(入力)]下階ID (0の場合は、最下階)	※vintUpID,vintDownIDに、指定外の階IDが含まれると、正しく取得出来ない場合がある
		/// [rcolFloorID(出力)]指定階の階linklist
		/// </summary>
		/// <param name="vintUpID">上階ID (0の場合は、最上階)</param>
		/// <param name="vintDownID">下階ID (0の場合は、最下階)</param>
		/// <param name="rcolFloorID">指定階の階linklist</param>
		public void Get_FloorList(int vintUpID, int vintDownID, out List<int> rcolFloorID)
		{
			// Both IDs zero means the whole ordered floor list, returned as the copy that
			// Get_FloorListZ produces.
			if (vintUpID == 0 && vintDownID == 0) {
				Get_FloorListZ(out rcolFloorID);
				return;
			}

			List<int> colZ;
			// colZ is a fresh copy of the cached order, so it is walked here without holding the
			// lock.
			Get_FloorListZ(out colZ);

			//指定の階以外がUpID,DownIDに含まれていると正しくはとれない場合がある
			bool blnDown = (vintDownID == 0);
			// blnDown starts true when no lower bound is given, so collecting begins at the first
			// entry of colZ. Otherwise entries are skipped until DownID is met.
			rcolFloorID = new List<int>();
			// Example: with colZ [10, 20, 30, 40], DownID 20 and UpID 30 give [20, 30], and DownID
			// 0 with UpID 20 gives [10, 20]. If DownID is not in colZ, the result is empty. If
			// UpID is absent or comes before DownID, everything from DownID to the end is
			// returned.
			for (int i = 0; i < colZ.Count; i++) {
				if (blnDown == false) {
					if (colZ[i] == vintDownID) {
						blnDown = true;
					} else {
						continue;
					}
				}

				rcolFloorID.Add(colZ[i]);
				// The upper bound is inclusive, because the UpID floor is added before the return.
				if (vintUpID == colZ[i]) {
					return;
				}
			}
		}
		#endregion
		#region Get_FloorListZ
		/// <summary>
		/// zLNSFDLiner.Get_FloorListZ	階linklist全てを取得
		/// 
		/// [rcolFloorZ(出力)]階linklist全て
		/// </summary>
		/// <param name="rcolFloorZ">階linklist全て</param>
		public void Get_FloorListZ(out List<int> rcolFloorZ)
		{
			// lock(this) makes the check-then-build of mcolFloorZ a single step, so two threads
			// using this method cannot both build the cache or read it while it is being filled.
			lock (this) {
				//初回作成済み
				if (mcolFloorZ != null) {
					// A copy is returned so that a caller editing its list cannot alter the cached
					// order. The cache is built only while mcolFloorZ is null, so it reflects
					// mcolFloor as it was at the first call until mcolFloorZ is set back to null.
					rcolFloorZ = new List<int>(mcolFloorZ);
					return;
				}

				//標高値順に並び変える
				List<Geometry.zDLSort<int, double>> colData = new List<Geometry.zDLSort<int, double>>();
				// Walks positions 0..Count-1 with IDKind.Index and skips positions that give no
				// record. Each floor contributes its ID paired with its elevation Z as the sort
				// key.
				for (int i = 0; i < mcolFloor.Count; i++) {
					Types.Floor objFloor;
					msubReference<Types.Floor>(ref mcolFloor, Enums.IDKind.Index, i, out objFloor);
					if (objFloor != null) {
						colData.Add(new Geometry.zDLSort<int, double>(objFloor.ID, objFloor.Z));
					}
				}
				// List.Sort relies on zDLSort's default comparison keyed on Z. It is not a stable
				// sort, so floors with equal Z have no fixed relative order.
				colData.Sort();

				//Listに格納して返す
				mcolFloorZ = new List<int>();
				for (int i = 0; i < colData.Count; i++) {
					// Data holds the floor ID passed as the first constructor argument, so the
					// cache keeps IDs only, not elevations.
					mcolFloorZ.Add(colData[i].Data);
				}

				rcolFloorZ = new List<int>(mcolFloorZ);
			}
		}
		#endregion

		#region IDから値の取得
		#region Get_StreetBaseID_Keyplan
		/// <summary>
		/// zLNSFDLiner.Get_StreetBaseID_Keyplan	キープランIDから、ストリートの通りIDを取得する
		/// 
		/// [vintKeyplanID(入力)]キープランID
		/// [Return(出力)]ストリート通りID
		/// </summary>
		/// <param name="vintKeyplanID">キープランID</param>
		/// <returns>ストリートの通りID</returns>
		public int Get_StreetBaseID_Keyplan(int vintKeyplanID)
		{
			Types.Keyplan objKeyplan;
			// An unknown keyplan ID yields 0, the same value returned below when there is no
			// street base.
			bool ret = Get_Keyplan(Enums.IDKind.ID, vintKeyplanID, out objKeyplan);
			if (ret == false) {
				return 0;
			}

			Types.Street[] objStreet = new Types.Street[2];
			// StreetID1 is always looked up, but StreetID2 only when it is non-zero. A zero
			// StreetID2 therefore leaves objStreet[1] null and takes the single-street branch
			// below.
			Get_Street(Enums.IDKind.ID, objKeyplan.StreetID1, out objStreet[0]);

			if (objKeyplan.StreetID2 != 0) {
				Get_Street(Enums.IDKind.ID, objKeyplan.StreetID2, out objStreet[1]);
			}

			int intRtn = 0;
			// The first street's Group wins, and the second street's Group is used only when the
			// first is 0. Example: groups 0 and 7 give 7, while groups 4 and 7 give 4.
			if (objStreet[1] == null) {
				intRtn = objStreet[0].Group;
			} else {
				intRtn = objStreet[0].Group;
				if (intRtn == 0) {
					intRtn = objStreet[1].Group;
				}
			}

			//ストリート通りが存在しない場合は0を返す
			if (intRtn != 0 && mcolStreetBase.GetID(intRtn) == null) {
				// A non-zero group that mcolStreetBase.GetID cannot resolve is reported as 0, so
				// callers can treat 0 uniformly as no street base.
				intRtn = 0;
			}

			return intRtn;
		}
		#endregion
		#region Get_StreetOnKeyGrid
		/// <summary>
		/// zLNSFDLiner.Get_StreetOnKeyGrid	指定ストリート上のキープラン・グリッドリストを取得
		/// 
		/// [vintStreetID(入力)]ストリートID
		/// [rcolKeyplanID(出力)]紐付いているキープランIDを取得
		/// [rcolGridID(出力)]紐付いているグリッドIDを取得	※キープラン省略時は、通り芯全て
		/// </summary>
		/// <param name="vintStreetID">ストリートID</param>
		/// <param name="rcolKeyplanID">紐付いているキープランIDを取得</param>
		/// <param name="rcolGridID">紐付いているグリッドIDを取得</param>
		public void Get_StreetOnKeyGrid(int vintStreetID, out List<int> rcolKeyplanID, out List<int> rcolGridID)
		{
			// Guards the two result caches, which are checked and filled as a pair under this
			// lock.
			lock (this) {
				//作成済み
				List<int> value;
				// mcolStreet_KeyID and mcolStreet_GridID are always added to together at the end
				// of this method, so a hit in one means the indexer on the other finds the same
				// key. Copies are handed out so the cached lists stay unchanged.
				if (mcolStreet_KeyID.TryGetValue(vintStreetID, out value)) {
					rcolKeyplanID = new List<int>(value);
					rcolGridID = new List<int>(mcolStreet_GridID[vintStreetID]);
					return;
				}

				//ストリート取得
				Types.Street objStreet;
				// The street found here supplies the reference line or arc that every keyplan
				// distance below is measured along.
				msubReference(ref mcolStreet, Enums.IDKind.ID, vintStreetID, out objStreet);

				//円弧ストリートの始点角度・円周の長さ
				double dblAngle = 0, dblLen = 0;
				// For arc streets, dblAngle is the direction from the centre Pc to the start point
				// Ps. dblLen is the circumference from radius R, which is later used to flip
				// distances on right-turning arcs.
				if (objStreet.LineStyle == Enums.StreetLineStyle.Arc) {
					dblAngle = zDLCAD.Angle.Line(ref objStreet.Lines.Pc, ref objStreet.Lines.Ps);
					dblLen = zDLCAD.Distance.Circ(objStreet.Lines.R);
				}

				//キープランリストを通りに振り分け
				List<MaterialTypes.SortKeyplan> colValue = new List<MaterialTypes.SortKeyplan>();
				// Every keyplan whose StreetID1 or StreetID2 equals the street takes part; each
				// gets a distance along the street from its start, so the list can be ordered.
				for (int i = 0; i < mcolKeyplan.Count; i++) {
					Types.Keyplan objKeyplan;
					msubReference<Types.Keyplan>(ref mcolKeyplan, Enums.IDKind.Index, i, out objKeyplan);
					if (objKeyplan != null) {
						if (objKeyplan.StreetID1 == vintStreetID || objKeyplan.StreetID2 == vintStreetID) {
							//直線・円弧で始点からキープラン座標までの距離
							double len;
							if (objStreet.LineStyle == Enums.StreetLineStyle.Line) {
								// For straight streets the distance comes from LineEx, with the
								// keyplan position measured against Ps and Pe.
								len = zDLCAD.Distance.LineEx(ref objKeyplan.Pos, ref objStreet.Lines.Ps, ref objStreet.Lines.Pe);
							} else {
								// This is the angle of the keyplan seen from the arc centre. If
								// Comp.DEG finds it equal to the start angle, the keyplan sits at
								// the start and its distance is 0.
								double dblDatanAngle = zDLCAD.Angle.Line(ref objStreet.Lines.Pc, ref objKeyplan.Pos);
								if (zDLCAD.Comp.DEG(dblAngle, dblDatanAngle)) {
									len = 0;
								} else {
									// Adding 360 keeps the sweep from start to keyplan positive.
									// For example, start 350 and keyplan 10 become 350 and 370, a
									// 20 degree sweep.
									if (dblDatanAngle < dblAngle) {
										dblDatanAngle = dblDatanAngle + 360;
									}
									len = zDLCAD.Distance.Arc(objStreet.Lines.R, dblAngle, dblDatanAngle);
									// Distance.Arc measures the sweep from dblAngle upward. For
									// Right-direction arcs the distance is taken the other way
									// round by subtracting it from the circumference, so
									// circumference 100 and measured 30 give 70.
									if (objStreet.Lines.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Right) {
										len = dblLen - len;
									}
								}
							}
							colValue.Add(new MaterialTypes.SortKeyplan(objKeyplan.ID, len));
						}
					}
				}
				//リストソート
				colValue.Sort();

				// Keyplan IDs are read in the order left by sorting the SortKeyplan entries, each
				// of which carries its distance as computed above.
				rcolKeyplanID = new List<int>();
				for (int i = 0; i < colValue.Count; i++) {
					rcolKeyplanID.Add(colValue[i].ID);
				}

				//通りの指定キープラン上にあるgridを取得し、ソートする
				List<Geometry.zDLSort<int, int>> colGridID = new List<Geometry.zDLSort<int, int>>();

				//キープランListを作成
				Dictionary<int, int> colKeyIndex = new Dictionary<int, int>();
				// Maps each keyplan ID to its position in the sorted list. Dictionary.Add throws
				// ArgumentException if the same ID appears twice in rcolKeyplanID.
				for (int i = 0; i < rcolKeyplanID.Count; i++) {
					colKeyIndex.Add(rcolKeyplanID[i], i);
				}

				for (int i = 0; i < mcolGrid.Count; i++) {
					Types.Grid objGrid;
					msubReference(ref mcolGrid, Enums.IDKind.Index, i, out objGrid);
					if (objGrid != null) {
						if (objGrid.StreetID == vintStreetID) {
							int intIndex;
							// Grids on the street are ordered by the position of their KeyID1
							// keyplan. A KeyID1 that is not in this street's list gets position 0,
							// so such grids sort alongside those of the first keyplan.
							if (!colKeyIndex.TryGetValue(objGrid.KeyID1, out intIndex)) {
								intIndex = 0;
							}
							colGridID.Add(new Geometry.zDLSort<int, int>(objGrid.ID, intIndex));
						}
					}
				}

				// Not a stable sort, so grids that share a keyplan position have no fixed relative
				// order.
				colGridID.Sort();

				// rcolKeyplanID and rcolGridID are stored as separate copies in the caches just
				// below, so later edits to the returned lists do not reach the caches.
				rcolGridID = new List<int>();
				for (int i = 0; i < colGridID.Count; i++) {
					rcolGridID.Add(colGridID[i].Data);
				}

				//listに保持しておく
				mcolStreet_KeyID.Add(vintStreetID, new List<int>(rcolKeyplanID));
				mcolStreet_GridID.Add(vintStreetID, new List<int>(rcolGridID));
			}
		}
		#endregion
		#region Get_LineCrossStreet
		/// <summary>
		/// zLNSFDLiner.Get_LineCrossStreet	指定線分と交差するストリート取得
		/// 
		/// [vobjLine(入力)]線分
		/// [vblnArc(入力)]円弧ストリートを交差リストに含める
		/// [rcolStreetID(出力)]指定線分と交差するストリート
		/// </summary>
		/// <param name="vobjLine">線分</param>
		/// <param name="vblnArc">円弧ストリートを交差リストに含める</param>
		/// <param name="rcolStreetID">指定線分と交差するストリート</param>
		public void Get_LineCrossStreet(ref Geometry.zDL_Line vobjLine, bool vblnArc, out List<Types.LineCrossStreet> rcolStreetID)
		{
			// Delegates with an extension of 0, so straight streets are tested at their stored
			// length.
			Get_LineCrossStreet(ref vobjLine, vblnArc, 0, out rcolStreetID);
		}
		/// <summary>
		/// zLNSFDLiner.Get_LineCrossStreet	指定線分と交差するストリート取得 (Extend:直線ストリートの長さを伸ばして調べる)
		/// 
		/// [vobjLine(入力)]線分
		/// [vblnArc(入力)]円弧ストリートを交差リストに含める
		/// [vdblExtend(入力)]線を伸ばす長さ	※指定引数がマイナスの場合は、線を縮めて判定される為、その旨を考慮の上、指定すること
		/// [rcolStreetID(出力)]指定線分と交差するストリート
		/// </summary>
		/// <param name="vobjLine">線分</param>
		/// <param name="vblnArc">円弧ストリートを交差リストに含める</param>
		/// <param name="vdblExtend">線を伸ばす長さ (※指定引数がマイナスの場合は、線を縮めて判定される為、その旨を考慮の上、指定すること)</param>
		/// <param name="rcolStreetID">指定線分と交差するストリート</param>
		public void Get_LineCrossStreet(ref Geometry.zDL_Line vobjLine, bool vblnArc, double vdblExtend, out List<Types.LineCrossStreet> rcolStreetID)
		{
			//ストリートとの交差一覧を線の始点から交点までの距離でソートする用のList
			List<Geometry.zDLSort<int, double>> colStreetIDLen = new List<Geometry.zDLSort<int, double>>();
			// Every street is tested, and positions that return no record are skipped.
			for (int i = 0; i < mcolStreet.Count; i++) {
				Types.Street objStreet;
				msubReference<Types.Street>(ref mcolStreet, Enums.IDKind.Index, i, out objStreet);
				if (objStreet == null) {
					continue;
				}

				//円弧時、取得しない時は、skip
				if (vblnArc == false && objStreet.LineStyle == Enums.StreetLineStyle.Arc) {
					continue;
				}

				//直線時、平行な時は、Skip
				if (objStreet.LineStyle == Enums.StreetLineStyle.Line) {
					// Parallel straight streets are skipped before intersecting, since two
					// parallel lines have no single crossing point for LineToLine to report.
					if (zDLCAD.Check.Parallel(ref vobjLine.Ps, ref vobjLine.Pe, ref objStreet.Lines.Ps, ref objStreet.Lines.Pe)) {
						continue;
					}
				}

				//伸ばす長さの指定があれば、計算用に複製して作成
				if (vdblExtend != 0) {
					// The new Street built from objStreet receives the shifted end points, and
					// objStreet refers to it for the rest of this iteration.
					objStreet = new Types.Street(ref objStreet);
					switch (objStreet.LineStyle) {
					case Enums.StreetLineStyle.Line:
						Geometry.zDL_Point p1 = new Geometry.zDL_Point();
						// p1 becomes the unit direction from Ps to Pe. Ps moves back and Pe moves
						// forward by vdblExtend along it, so the segment grows by twice that
						// value. Example: (0,0)-(10,0) with 2 becomes (-2,0)-(12,0), and with -2
						// it becomes (2,0)-(8,0). Arc streets are left unchanged.
						zDLCAD.Vector.LineUnit(ref objStreet.Lines.Ps, ref objStreet.Lines.Pe, ref p1);

						//線を伸ばしたり、縮めたり
						objStreet.Lines.Ps.X -= vdblExtend * p1.X;
						objStreet.Lines.Ps.Y -= vdblExtend * p1.Y;
						objStreet.Lines.Pe.X += vdblExtend * p1.X;
						objStreet.Lines.Pe.Y += vdblExtend * p1.Y;
						break;
					case Enums.StreetLineStyle.Arc:
						break;
					}
				}

				//線分とストリートの交点を取得・ストリート上にあるか判定
				List<Geometry.zDL_Point> colPoint = new List<Geometry.zDL_Point>();

				switch (objStreet.LineStyle) {
				case Enums.StreetLineStyle.Line:
					Geometry.zDL_Point p1 = new Geometry.zDL_Point();
					// LineToLine gives the crossing of the two lines taken as unbounded.
					// PointOnLine2 then keeps that point only when it lies on the street segment,
					// extended or shortened if requested.
					zDLCAD.Cross.LineToLine(ref vobjLine.Ps, ref vobjLine.Pe, ref objStreet.Lines.Ps, ref objStreet.Lines.Pe, ref p1);
					if (zDLCAD.Check.PointOnLine2(ref p1, ref objStreet.Lines.Ps, ref objStreet.Lines.Pe)) {
						colPoint.Add(p1);
					}
					break;
				case Enums.StreetLineStyle.Arc:
					List<Geometry.zDL_Point> colCrossPoint = null;
					// A line can meet a circle twice, so one arc street can add more than one
					// point here. Each point is kept only if PointOnArc places it on the arc's
					// span.
					zDLCAD.Cross.LineToArc(ref vobjLine, ref objStreet.Lines, ref colCrossPoint);
					for (int j = 0; j < colCrossPoint.Count; j++) {
						Geometry.zDL_Point p2 = colCrossPoint[j];
						if (zDLCAD.Check.PointOnArc(ref p2, ref objStreet.Lines)) {
							colPoint.Add(p2);
						}
					}
					break;
				}

				//交点が線分上にあるか判定し、線の始点からの距離を取得
				for (int j = 0; j < colPoint.Count; j++) {
					Geometry.zDL_Point p1 = colPoint[j];
					// Each point must also lie on the input segment, and its distance from
					// vobjLine.Ps becomes the sort key. A street crossed twice therefore appears
					// twice in the result.
					if (zDLCAD.Check.PointOnLine2(ref p1, ref vobjLine)) {
						double dblLength = zDLCAD.Distance.LineEx(ref p1, ref vobjLine.Ps, ref vobjLine.Pe);
						colStreetIDLen.Add(new Geometry.zDLSort<int, double>(objStreet.ID, dblLength));
					}
				}
			}

			//交点を線の始点から近い順にソート
			colStreetIDLen.Sort();

			// Results follow the sorted distances, and each LineCrossStreet holds the street ID
			// and its distance. Extending a street changes only whether a crossing counts; the
			// distance is always measured along the input line.
			rcolStreetID = new List<Types.LineCrossStreet>();
			for (int i = 0; i < colStreetIDLen.Count; i++) {
				rcolStreetID.Add(new Types.LineCrossStreet(colStreetIDLen[i].Data, colStreetIDLen[i].SortKey));
			}
		}
		#endregion
		#endregion

		#region 特別系
		#region Get_StanzaList
		/// <summary>
		/// zLNSFDLiner.Get_StanzaList	スタンザList取得
		/// 
		/// [rcolStanza(出力)]スタンザList
		/// </summary>
		/// <param name="rcolStanza">スタンザList</param>
		public void Get_StanzaList(out List<short> rcolStanza)
		{
			// The minimum starts at the largest short value and the maximum at the smallest, so
			// the first record read sets both.
			short sngMin = Int16.MaxValue;
			short sngMax = Int16.MinValue;

			// The stanza range covers Material, Core and SecDeckPlate records, read by position;
			// positions whose getter returns false are skipped.
			for (int i = 0; i < Count_Material; i++) {
				Types.Material objMaterial;
				bool ret = Get_Material(Enums.IDKind.Index, i, out objMaterial);
				if (ret) {
					if (sngMin > objMaterial.Attribute.Stanza) {
						sngMin = objMaterial.Attribute.Stanza;
					}
					if (sngMax < objMaterial.Attribute.Stanza) {
						sngMax = objMaterial.Attribute.Stanza;
					}
				}
			}
			for (int i = 0; i < Count_Core; i++) {
				Types.Core objCore;
				bool ret = Get_Core(Enums.IDKind.Index, i, out objCore);
				if (ret) {
					if (sngMin > objCore.Attribute.Stanza) {
						sngMin = objCore.Attribute.Stanza;
					}
					if (sngMax < objCore.Attribute.Stanza) {
						sngMax = objCore.Attribute.Stanza;
					}
				}
			}
			for (int i = 0; i < Count_SecDeckPlate; i++) {
				Types.SecDeckPlate objSecDeckPlate;
				bool ret = Get_SecDeckPlate(Enums.IDKind.Index, i, out objSecDeckPlate);
				if (ret) {
					if (sngMin > objSecDeckPlate.Attribute.Stanza) {
						sngMin = objSecDeckPlate.Attribute.Stanza;
					}
					if (sngMax < objSecDeckPlate.Attribute.Stanza) {
						sngMax = objSecDeckPlate.Attribute.Stanza;
					}
				}
			}

			//最小～最大のスタンザをListに格納
			rcolStanza = new List<short>();
			// Every value between the extremes is listed, whether or not any record uses it, so
			// stanzas 2 and 5 give 2, 3, 4, 5. With no records, sngMin stays above sngMax and the
			// list is empty.
			for (short i = sngMin; i <= sngMax; i++) {
				rcolStanza.Add(i);
			}
		}
		#endregion

		#region 部材の端部仕口D取得
		/// <summary>
		/// zLNSFDLiner.Get_Material_ConData	部材端部の接合D Joint D 取得
		/// 
		/// [vobjConData(入力)]接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)
		/// [rcolJointConnect(出力)]指定が存在する実仕口List
		/// </summary>
		/// <param name="vobjConData">接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)</param>
		/// <param name="rcolJointConnect">指定が存在する実仕口List</param>
		public void Get_Material_ConData(Types.DataInfo vobjConData, out List<Types.JointConnect> rcolJointConnect)
		{
			// Always a new list, empty when vobjConData has no entry, so callers never receive
			// null.
			rcolJointConnect = new List<Types.JointConnect>();

			List<Types.JointConnect> value;
			// Each stored JointConnect is passed to the JointConnect constructor and the new
			// instance is added, so the returned list is a different object from the one held in
			// mcolEnd_Material_ConData.
			if (mcolEnd_Material_ConData.TryGetValue(vobjConData, out value)) {
				for (int i = 0; i < value.Count; i++) {
					rcolJointConnect.Add(new Types.JointConnect(value[i]));
				}
			}
		}
		#endregion
		#region T形接合　母材の端部仕口D取得
		/// <summary>
		/// zLNSFDLiner.Get_JointT_ConData	T形接合　母材の接合D Joint D 取得
		/// 
		/// [vobjConData(入力)]接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)
		/// [rcolJointTID(出力)]指定が存在する実仕口T形List
		/// </summary>
		/// <param name="vobjConData">接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)</param>
		/// <param name="rcolJointTID">指定が存在する実仕口T形List</param>
		public void Get_JointT_ConData(Types.DataInfo vobjConData, out List<int> rcolJointTID)
		{
			// Returns a copy of the stored T-joint ID list, or an empty list when vobjConData has
			// no entry; the result is never null.
			List<int> value;
			if (mcolEnd_JointT_ConData.TryGetValue(vobjConData, out value)) {
				rcolJointTID = new List<int>(value);
			} else {
				rcolJointTID = new List<int>();
			}
		}
		#endregion
		#region リンク部仕口D取得
		/// <summary>
		/// zLNSFDLiner.Get_JointLink_ConData	リンク部仕口D取得
		/// 
		/// [vobjConData(入力)]接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)
		/// [rcolJointLinkID(出力)]指定が存在するのリンク発ID
		/// </summary>
		/// <param name="vobjConData">接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)</param>
		/// <param name="rcolJointLinkID">指定が存在するのリンク発ID</param>
		public void Get_JointLink_ConData(Types.DataInfo vobjConData, out List<int> rcolJointLinkID)
		{
			// Same rule for link connections: a copy of the stored IDs, or an empty list when the
			// key is absent.
			List<int> value;
			if (mcolEnd_JointLink_ConData.TryGetValue(vobjConData, out value)) {
				rcolJointLinkID = new List<int>(value);
			} else {
				rcolJointLinkID = new List<int>();
			}
		}
		#endregion
		#region 現場混用用接合仕口D取得
		/// <summary>
		/// zLNSFDLiner.Get_JointCombo_ConData	現場混用用接合仕口D取得
		/// 
		/// [vobjConData(入力)]接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)
		/// [rcolJointComboID(出力)]指定が存在する現場混用用継手ID
		/// </summary>
		/// <param name="vobjConData">接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)</param>
		/// <param name="rcolJointComboID">指定が存在する現場混用用継手ID</param>
		public void Get_JointCombo_ConData(Types.DataInfo vobjConData, out List<int> rcolJointComboID)
		{
			// Combo connections follow the same pattern, returning a new list in both branches so
			// the stored list cannot be edited through the result.
			List<int> value;
			if (mcolEnd_JointCombo_ConData.TryGetValue(vobjConData, out value)) {
				rcolJointComboID = new List<int>(value);
			} else {
				rcolJointComboID = new List<int>();
			}
		}
		#endregion
		#region RibStiffener 材ID
		/// <summary>
		/// zLNSFDLiner.Get_RibStiffener_MaterialID	ガセットPL等ID (指定の材に接続するガセットPL等のリストを取得する)
		/// 
		/// [vintMaterialID(入力)]材ID
		/// [rcolRibStiffenerID(出力)]指定する材が属するリストID
		/// </summary>
		/// <param name="vintMaterialID">材ID</param>
		/// <param name="rcolRibStiffenerID">指定する材が属するリストID</param>
		public void Get_RibStiffener_MaterialID(int vintMaterialID, out List<int> rcolRibStiffenerID)
		{
			// Keyed by the plain material ID rather than by DataInfo; an unknown ID yields an
			// empty list.
			List<int> value;
			if (mcolEnd_RibStiffener_MaterialID.TryGetValue(vintMaterialID, out value)) {
				rcolRibStiffenerID = new List<int>(value);
			} else {
				rcolRibStiffenerID = new List<int>();
			}
		}
		#endregion
		#region JointSup 材ID
		/// <summary>
		/// zLNSFDLiner.Get_JointSup_MaterialID	間柱等ID (指定の材に接続する間柱等のリストを取得する)
		/// 
		/// [vintMaterialID(入力)]材ID
		/// [rcolJointSupID(出力)]指定する材が属するリストID
		/// </summary>
		/// <param name="vintMaterialID">材ID</param>
		/// <param name="rcolJointSupID">指定する材が属するリストID</param>
		public void Get_JointSup_MaterialID(int vintMaterialID, out List<int> rcolJointSupID)
		{
			// Also keyed by material ID, returning a copy of the stored list or an empty one.
			List<int> value;
			if (mcolEnd_JointSup_MaterialID.TryGetValue(vintMaterialID, out value)) {
				rcolJointSupID = new List<int>(value);
			} else {
				rcolJointSupID = new List<int>();
			}
		}
		#endregion
		#region Bolt
		/// <summary>
		/// zLNSFDLiner.Get_BoltConnect_BoltID	指定ボルトを使用するボルト接合リストを取得する
		/// [vintBoltID(入力)]ボルトID
		/// [rcolBoltConnectID(出力)]ボルトが属するボルト接合リスト
		/// </summary>
		/// <param name="vintBoltID">ボルトID</param>
		/// <param name="rcolBoltConnectID">ボルトが属するボルト接合リスト</param>
		public void Get_BoltConnect_BoltID(int vintBoltID, out List<int> rcolBoltConnectID)
		{
			// Keyed by bolt ID; the bolt connect IDs returned are a copy, and an empty list means
			// no entry exists for that bolt.
			List<int> value;
			if (mcolEnd_BoltConnect_BoltID.TryGetValue(vintBoltID, out value)) {
				rcolBoltConnectID = new List<int>(value);
			} else {
				rcolBoltConnectID = new List<int>();
			}
		}
		/// <summary>
		/// zLNSFDLiner.Get_BoltConnect_ConData	指定データIDのボルト接合の接合リストを取得する
		/// [vobjConData(入力)]接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)
		/// [rcolBoltConnectID(出力)]指定する接合が属するボルト接合リスト
		/// </summary>
		/// <param name="vobjConData">接合の対象確認を実施するデータ情報(材ID_端部(I,J)_種類)</param>
		/// <param name="rcolBoltConnectID">指定する接合が属するボルト接合リスト</param>
		public void Get_BoltConnect_ConData(Types.DataInfo vobjConData, out List<int> rcolBoltConnectID)
		{
			// Keyed by DataInfo like the other ConData getters, returning a copy of the stored
			// list or an empty list, never null.
			List<int> value;
			if (mcolEnd_BoltConnect_ConData.TryGetValue(vobjConData, out value)) {
				rcolBoltConnectID = new List<int>(value);
			} else {
				rcolBoltConnectID = new List<int>();
			}
		}
		#endregion
		#endregion
	}
}
