/*
 * Builds chart rows (ChartData) for three kinds of secondary members: a deck plate, secondary
 * materials, and deck sub-plates with their plates. Each method reads its record by index through
 * basisInfo.zLNSFDLiner and finds the parent product and parent row ID through pMatID and pParID.
 * It copies attribute lookups out of pLinkData, works out length, area and mass from the material
 * data, and appends rows to outList. Rows returned by FillChartData are appended after the row
 * they belong to, and each gets an ID equal to its 1-based position in outList. A row's PrintFlg
 * is cleared when Check_NoProblemErr rejects the record's Err.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Geometry;
using zDLCAD = Geometry.zDLCAD;
using zDL3 = Geometry.Geometry3D;

using ChartData = LN.zLNSFDChart.ChartTypes.ChartData;
using Product = LN.zLNSFDChart.ChartTypes.Product;
using PairData = LN.zLNSFDChart.ChartTypes.PairData;
using Basis = LN.zLNSFDChart.ChartTypes.Basis;
using Paint = LN.zLNSFDChart.ChartTypes.Paint;
using Floor = LN.zLNSFDChart.ChartTypes.Floor;
using KeyPlan = LN.zLNSFDChart.ChartTypes.KeyPlan;
using Connect = LN.zLNSFDChart.ChartTypes.Connect;
using DeckAreaMode = LN.zLNSFDChart.ChartEnums.DeckAreaMode;
using PType = LN.zLNSFDChart.ChartEnums.PType;
using Parent = LN.zLNSFDChart.ChartEnums.Parent;
using SortType = LN.zLNSFDChart.ChartEnums.SortType;
using MaterialKind = LN.zLNSFDLiner.Enums.MaterialKind;
using ComponentType = LN.zLNSFDLiner.Enums.ComponentType;
using BuildStatus = LN.zLNSFDLiner.Enums.BuildStatus;
using DeckSubPL = LN.MasterDataStore.Records.DeckSubPL;
using Kind = SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind;
using InputKind = SteelFrame.zSFComMaterial.enm.InputKind;
using Pair = SteelFrame.BarModel.BarEnums.Pair;
using Shape = SteelFrame.BarModel.BarEnums.Shape;

namespace LN
{
	public partial class zLNSFDChart : IDisposable
	{
		
		/// <summary>
		/// ライナー情報作成
		/// </summary>
		/// <param name="pSecLiner">SecDeck Index</param>
		/// <param name="pLinkData">関連情報</param>
		/// <param name="pMode">面積算出方法</param>
		/// <param name="outList">ライナー情報</param>
		private void CreateDeckPlateCharts(int pSecLiner, ChartLookups.ChartSource pLinkData, DeckAreaMode pMode
			, out List<ChartData> outList)
		{
			// Assigned before any early return, so a missing record or a zero master ID still
			// hands back an empty list.
			outList = new List<ChartData>();

			zLNSFDLiner.Types.SecDeckPlate secDeckPlate;
			Boolean ret = basisInfo.zLNSFDLiner.Get_SecDeckPlate(zLNSFDLiner.Enums.IDKind.Index,pSecLiner, out secDeckPlate);
			if(!ret) return;
			// A zero MstID ends the method here with no row.
			if(secDeckPlate.MstID == 0) return;

			DeckSubPL deck;
			ret = basisInfo.BzMst2.GetData_DeckSubPL(secDeckPlate.MstID, out deck);
			if(!ret) return;
		
			if(pMode == DeckAreaMode.Real)
			{
				// In Real mode, deck is replaced by a new DeckSubPL built from it before its
				// material fields are changed below.
				deck = new DeckSubPL(ref deck);
			
				//密度入力タイプが密度の場合
				Kind kind;
				ret = SteelFrame.zSFComMaterial.Get.Kind(deck.DeckPL.BzMat.Kind,out kind);
				if(ret)
				{
					// Only Gravity input kinds are rescaled, and only when FH is positive, so the
					// division is never by zero. Example: UnitMass 78.5 and FH 10 give 7.85,
					// stored as 7850.
					if(kind.InputKind == InputKind.Gravity)
					{
						if(deck.DeckPL.BzMat.FH > 0)
						{
							double unit = (deck.DeckPL.BzMat.UnitMass / deck.DeckPL.BzMat.FH);
							deck.DeckPL.BzMat.UnitMass = unit * 1000;
						}
					}
				}

				//凸型リブプレートの場合は、大きさを0にしておかないと、プレートの幅として入力
				//されてしまうため
				deck.DeckPL.BzMat.FH = 0;
			}
		
			// These hold the polygon area, the X extent and the Y extent of the main plate after
			// it is turned into its own plane.
			double area = 0;
			double length = 0;
			double height = 0;

			// Defaults to one strip and changes only when the material FH is positive.
			int attNum = 1;
		
			//メインプレートの座標
			zDLPlane3D zPlane = new zDLPlane3D();
			zDL_3DPoint zOrigin = zDL_3DPoint.Zero;
			zDL_3DPoint zVector = secDeckPlate.Vector;
			// The plane passes through the origin with the plate's Vector as its normal; it lifts
			// each 2D outline point to its 3D Z below.
			zPlane.CalcPlaneVector(ref zVector, ref zOrigin);
			zDLAffine3D zA3D = new zDLAffine3D();
			double angle = zDL3.Angle.Point(ref zVector,zDL3.enm.ConvPlane.YZPlane);//X
			double angle1 = zDL3.Angle.PlaneXY_Z(ref zVector);//Z
		
			// The rotations build up in zA3D, so their order matters: first Z by -angle, then Y by
			// angle1, then Y by -90. Reordering them gives a different transform and wrong
			// extents.
			zA3D.RotateZ(-angle);
			zA3D.RotateY( angle1);
			zA3D.RotateY(-90);
		
			// DirectVector is rotated by -angle, and its in-plane angle z is then removed from
			// zA3D by the final RotateZ(-z). This fixes which in-plane direction the X extent and
			// strip count are measured along.
			zDL_Point ori = new zDL_Point(ref secDeckPlate.DirectVector);
			zDLCAD.Rotate.PointZero(-angle, ref ori);
			double z = zDLCAD.Angle.Point(ref ori);		
			zA3D.RotateZ(-z);

			List<zDL_Point> outPoint = new List<zDL_Point>();
			// The box starts at the opposite extremes, so the first point sets both corners.
			zDL_Point outMin = new zDL_Point(Double.MaxValue,Double.MaxValue);
			zDL_Point outMax = new zDL_Point(Double.MinValue,Double.MinValue);
			// Each outline point gets its Z from the plane, goes through zA3D, and keeps only X
			// and Y. The bounding box grows with every point.
			for(int p = 0; p < secDeckPlate.KpArea.Pos.Count; p++)
			{
				zDL_3DPoint dbl = default(zDL_3DPoint);
				dbl.X = secDeckPlate.KpArea.Pos[p].X;
				dbl.Y = secDeckPlate.KpArea.Pos[p].Y;
				dbl.Z = zPlane.GetValueByPlaneZ(dbl.X,dbl.Y);
						
				zA3D.ConvertDirect(ref dbl);
					
				outPoint.Add(new zDL_Point(dbl.X,dbl.Y));
					
				if(outMax.X < dbl.X) outMax.X = dbl.X;
				if(outMax.Y < dbl.Y) outMax.Y = dbl.Y;
				if(outMin.X > dbl.X) outMin.X = dbl.X;
				if(outMin.Y > dbl.Y) outMin.Y = dbl.Y;
			}
			// Closes the outline by repeating the first point when the last differs, so the
			// shoelace sum below includes the closing edge. Example: (0,0),(10,0),(10,10),(0,10)
			// gains a fifth point (0,0).
			if(!zDL_Point.Comp(outPoint[0],outPoint[outPoint.Count - 1]))
			{
				outPoint.Add(outPoint[0]);
			}
			// attNum is width divided by FH, rounded up unless Comp.Dbl finds an exact multiple.
			// Example: width 1000 and FH 300 give 3, and 900 differs from 1000, so the result is
			// 4. Width 900 stays 3.
			if(deck.DeckPL.BzMat.FH > 0)
			{
				double width = outMax.X - outMin.X;
				attNum = (int)(width / deck.DeckPL.BzMat.FH);
				if(!zDLCAD.Comp.Dbl(width,deck.DeckPL.BzMat.FH * attNum))
				{
					attNum += 1;
				}
			}
				
			height = outMax.Y - outMin.Y;
			length = outMax.X - outMin.X;
			// Shoelace formula over consecutive point pairs. For the square above, the terms are
			// 0, 100, 100 and 0, so 200 × 0.5 = 100. Math.Abs makes the result independent of
			// winding direction.
			for(int p = 0; p < outPoint.Count -1; p++)
			{
				area += ((outPoint[p].X * outPoint[p + 1].Y - outPoint[p + 1].X * outPoint[p].Y) *0.5);
			}
			area = Math.Abs(area);
		
			// Each opening outline goes through the same plane and transform as the main plate, so
			// both areas share one coordinate frame. An opening with no points adds zero.
			if(pMode == DeckAreaMode.Real)
			{
				//切り欠き部の面積を除く
				for(int p = 0; p < secDeckPlate.Inside.Count; p++)
				{
					List<zDL_Point> inPoint = new List<zDL_Point>();
					for(int p2 = 0; p2 < secDeckPlate.Inside[p].KpArea.Pos.Count; p2++)
					{
						zDL_3DPoint dbl = default(zDL_3DPoint);
						dbl.X = secDeckPlate.Inside[p].KpArea.Pos[p2].X;
						dbl.Y = secDeckPlate.Inside[p].KpArea.Pos[p2].Y;
						dbl.Z = zPlane.GetValueByPlaneZ(dbl.X,dbl.Y);
						
						zA3D.ConvertDirect(ref dbl);
					
						inPoint.Add(new zDL_Point(dbl.X,dbl.Y));
					}
					// The Count check keeps an empty opening from being indexed.
					if(inPoint.Count > 0 && !zDL_Point.Comp(inPoint[0],inPoint[inPoint.Count - 1]))
					{
						inPoint.Add(inPoint[0]);
					}
					double inArea = 0;
					for(int p2 = 0; p2 < inPoint.Count - 1; p2++)
					{
						inArea += ((inPoint[p2].X * inPoint[p2 + 1].Y
							- inPoint[p2 + 1].X * inPoint[p2].Y) *0.5);
					}
					inArea = Math.Abs(inArea);
					area -= inArea;
				}
			}
		
			BuildStatus buildStatus = GetBuildStatus((zLNSFDLiner.Types.Info)secDeckPlate);
		
			int parID = 0;
			zLNSFDLiner.Types.DataInfo dataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecDeckPlate,secDeckPlate.ID);
			// Attribute IDs of the record pick the area, node, build, ship, group, paint, floor
			// and Setu entries. The face, purlin, panel and roof-panel entries are always entry 0
			// for a deck plate.
			Basis area1 = pLinkData.Area[secDeckPlate.Attribute.AreaID];
			Basis node = pLinkData.Node[secDeckPlate.Attribute.NodeID];
			Basis build = pLinkData.Build[secDeckPlate.Attribute.BuildID];
			Basis ship = pLinkData.Ship[secDeckPlate.Attribute.ShipID];
			Basis group = pLinkData.Group[secDeckPlate.Attribute.GroupID];
			Paint paint = pLinkData.Paint[secDeckPlate.Attribute.PaintID];			
			Floor floor = pLinkData.Floor[secDeckPlate.Attribute.FloorID];
			Basis setu = pLinkData.Setu[ (int)secDeckPlate.Attribute.Stanza ];
			Basis face = pLinkData.FaceDBC[0];
			Basis purlin = pLinkData.FacePurlin[0];
			Basis panel = pLinkData.Panel[0];
			Basis purlinPL = pLinkData.RoofPanel[0];

			// The deck plate is emitted as a parent row with product ID 0, PType Gir, row ID 0 and
			// parent ID 0.
			ChartData ch = new ChartData();
			ch.Product.ID = 0;
			ch.Product.PType = PType.Gir;
			ch.DataInfo = dataInfo;
			ch.ID = 0;
			ch.ParentID = parID;
			ch.ParentFlg = Parent.Parent;
			ch.AreaData = area1;
			ch.Node = node;
			ch.Build = build;
			ch.Ship = ship;
			ch.Group = group;
			ch.Floor = floor;
			ch.Setu = setu;
			ch.Face_DBC = face;
			ch.Face_Purlin = purlin;
			ch.Panel = panel;
			ch.PanelPurlin = purlinPL;
			KeyPlan keyPlan1 = new KeyPlan();
			KeyPlan keyPlan2 = new KeyPlan();
			ch.KeyPlan1 = keyPlan1;
			ch.KeyPlan2 = keyPlan2;

			ch.BzMatID = deck.DeckPL.BzMatID;
			// BzMatInfo comes from the liner material with the deck's BzMatID. Its UnitMass and
			// UnitArea drive the sizes below.
			basisInfo.zLNSFDLiner.Get_BzMaterial(ch.BzMatID,out ch.BzMatInfo);
		
			ch.WH = ch.BzMatInfo.WH;
			ch.FH = ch.BzMatInfo.FH;
			ch.Num = attNum;
			// FH is forced to 0 in Real mode above, so this strip branch runs only in the other
			// mode. Length is the Y extent, and attNum strips are counted.
			if(deck.DeckPL.BzMat.FH > 0)
			{
				ch.Length = height;
				// Example for this branch: FH 300, Length 2000, UnitMass 10 and Num 4 give 300 ×
				// 2000 / 1e6 × 10 × 4 = 24.
				if(deck.DeckPL.BzMat.Kind == 218)
				{
					ch.Mass = (deck.DeckPL.BzMat.FH * ch.Length) / 1e6 
						* ch.BzMatInfo.UnitMass * ch.Num;
					ch.MassReal = ch.Mass;
					ch.Area = (deck.DeckPL.BzMat.FH * ch.Length) / 1e6 
						* ch.BzMatInfo.UnitArea * ch.Num;
					ch.AreaReal = ch.Area;
				}
				else
				{
					// Example: Length 2000, UnitMass 10 and Num 4 give 2000 × 10 / 1000 × 4 = 80.
					ch.Mass = ch.Length * ch.BzMatInfo.UnitMass / 1000 * ch.Num;
					ch.MassReal = ch.Mass;
					ch.Area = ch.Length * ch.BzMatInfo.UnitArea / 1000 * ch.Num;
					ch.AreaReal = ch.Area;
				}
			}
			else
			{
				// Plate branch: UnitMass comes from the deck master, rescaled above for Gravity
				// kinds in Real mode. The row is sized by its bounding box, and Length is 0.
				// Example: a polygon area of 6,000,000 gives Area 6, and with UnitMass 50 the Mass
				// is 300.
				ch.BzMatInfo.UnitMass = deck.DeckPL.BzMat.UnitMass;
				ch.PLHeight = height;
				ch.PLWidth = length;
				ch.Length = 0;
				ch.Area = area / 1e6;
				ch.AreaReal = ch.Area;
				ch.Mass = ch.AreaReal * ch.BzMatInfo.UnitMass;
				ch.MassReal = ch.Mass;
			}
		
			// The display name comes from the DeckSubPL master record rather than from the liner
			// material.
			ch.MatName = basisInfo.BzMst2.GetName(
				MasterDataStore.Enums.MstKind.DeckSubPL ,deck.RecordId, false);

		
			ch.Paint = paint;
			ch.L = new Connect();
			ch.R = new Connect();
			ch.M = new Connect();
			// MaterialKind is always set here, so the null check passes and MaterialKindName is
			// always filled.
			ch.MaterialKind = MaterialKind.DeckPL_Under;
			ch.MaterialKindLiner2 = MaterialKind.DeckPL_Under;
			if(ch.MaterialKind != null)
			{
				ch.MaterialKindName = zLNSFDLiner.Get_KeyWord((MaterialKind)ch.MaterialKind);
			}
			ch.SortType = SortType.Plate2;
			ch.HoleFlg = false;
			ch.InsideDiameterFlg = false;
			ch.PrintFlg = true;
			// Keys the row as the main part of this SecDeckPlate, with part and sub indexes 0.
			ch.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
				zLNSFDLiner.Enums.DataType.SecDeckPlate,secDeckPlate.ID,
				0,zLNTTK_IDManager.IdEnums.PartsKind.Sec_DeckPlate_Main,0);
		
			ch.BuildStatus = buildStatus;
			if(ch.PrintFlg)
			{
				// A record with a problem error stays in the list but is not printed.
				ch.PrintFlg = zLNSFDLiner.Check_NoProblemErr(secDeckPlate.Err);
			}
			outList.Add(ch);
		}
		
		/// <summary>
		/// サブ材_サブ材作成
		/// </summary>
		/// <param name="pSecMat">SecMaterial Index</param>
		/// <param name="pLinkData">関連情報</param>
		/// <param name="pMatID">主材ID</param>
		/// <param name="pParID">サブ材の親ID</param>
		/// <param name="outList">サブ材情報</param>
		private void CreateSecMaterialCharts(int pSecMat, ChartLookups.ChartSource pLinkData
			,Dictionary<int, int> pMatID,Dictionary<int, List<ChartData>> pParID
			,Boolean pOverprintFlag,out List<ChartData> outList)
		{
			// Assigned first so every early return yields an empty list.
			outList = new List<ChartData>();
		
			zLNSFDLiner.Types.SecMaterial secMat;
			Boolean ret = basisInfo.zLNSFDLiner.Get_SecMaterial(zLNSFDLiner.Enums.IDKind.Index, pSecMat, out secMat);
			if(!ret) return;
		
			// Only records flagged Real produce rows.
			if(secMat.Flag != zLNSFDLiner.Enums.MaterialFlag.Real)return;

			BuildStatus buildStatus = GetBuildStatus((zLNSFDLiner.Types.Info)secMat);
		
			Product pro = new Product();
			int parID = 0;
			// The parent is found through ConMain. A Material parent is used directly, and a Core
			// parent resolves to its ColumnDnID material. A SecMaterial parent is followed one
			// level up to its own Material or Core parent. Any other type leaves an empty Product
			// and parent ID 0. The parent material must already be in both pMatID and pParID, or
			// the dictionary indexer throws KeyNotFoundException.
			switch (secMat.ConMain.Type)
			{
				case zLNSFDLiner.Enums.DataType.Material:
				{
					int pIndex = pMatID[secMat.ConMain.ID];
					pro = pLinkData.Product[pIndex];
					parID = FindPrintChartEntry(pParID[secMat.ConMain.ID]).ID;
					break;
				}		
				case zLNSFDLiner.Enums.DataType.Core:
				{
					zLNSFDLiner.Types.Core core;
					basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, secMat.ConMain.ID, out core);
					zLNSFDLiner.Types.Material dec;
					basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, core.ColumnDnID, out dec);
					int pIndex = pMatID[core.ColumnDnID];
					pro = pLinkData.Product[pIndex];
					parID = FindPrintChartEntry(pParID[core.ColumnDnID]).ID;
					break;
				}
				case zLNSFDLiner.Enums.DataType.SecMaterial:
				{
					zLNSFDLiner.Types.SecMaterial modSec;
					basisInfo.zLNSFDLiner.Get_SecMaterial(zLNSFDLiner.Enums.IDKind.ID, secMat.ConMain.ID, out modSec);
					if(modSec.ConMain.Type == zLNSFDLiner.Enums.DataType.Material)
					{
						int pIndex = pMatID[modSec.ConMain.ID];
						pro = pLinkData.Product[pIndex];
						parID = FindPrintChartEntry(pParID[modSec.ConMain.ID]).ID;
					}
					else if(modSec.ConMain.Type == zLNSFDLiner.Enums.DataType.Core)
					{
						zLNSFDLiner.Types.Core core;
						basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, modSec.ConMain.ID, out core);
						zLNSFDLiner.Types.Material dec;
						basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, core.ColumnDnID, out dec);
						int pIndex = pMatID[core.ColumnDnID];
						pro = pLinkData.Product[pIndex];
						parID = FindPrintChartEntry(pParID[core.ColumnDnID]).ID;
					}
					break;
				}		
			}

			PairData pair;
			// Single (Pair.S) members get no pair data. Otherwise one PairData instance, with
			// Length = member length + first part's Expand, is shared by every part row. This
			// needs at least one part.
			if(secMat.Pair == Pair.S)
			{
				pair = null;
			}
			else
			{
				pair = new PairData();
				pair.ID = -1;
				pair.Length = secMat.Length + secMat.Parts[0].Expand;
				pair.Pair = secMat.Pair;
			}
			
			zLNSFDLiner.Types.DataInfo dataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecMaterial,secMat.ID);
			Basis area = pLinkData.Area[secMat.Attribute.AreaID];
			Basis node = pLinkData.Node[secMat.Attribute.NodeID];
			Basis build = pLinkData.Build[secMat.Attribute.BuildID];
			Basis ship = pLinkData.Ship[secMat.Attribute.ShipID];
			Basis group = pLinkData.Group[secMat.Attribute.GroupID];
			Paint paint = pLinkData.Paint[secMat.Attribute.PaintID];			
			Floor floor = pLinkData.Floor[secMat.Attribute.FloorID];
			Basis setu = pLinkData.Setu[(int)secMat.Attribute.Stanza];
			Basis face = pLinkData.FaceDBC[0];
			Basis purlin = pLinkData.FacePurlin[0];
			Basis panel = pLinkData.Panel[0];
			Basis purlinPL = pLinkData.RoofPanel[0];

			// Exactly one of kind and kind1 is set. RaiseBz_JointPL and CoverPL get a
			// ComponentType, and every other kind gets a MaterialKind. This choice also decides
			// the naming further down.
			MaterialKind? kind = null;
			ComponentType? kind1 = null;
			if(secMat.Kind == zLNSFDLiner.Enums.SecMaterialKind.RaiseBz_JointPL)
			{
				kind1 = ComponentType.RaiseBz_JointPL;//継手側面補強材
			}
			else if(secMat.Kind == zLNSFDLiner.Enums.SecMaterialKind.Tight)
			{
				kind = MaterialKind.SecTight;//小梁側面補強材
			}
			else if(secMat.Kind == zLNSFDLiner.Enums.SecMaterialKind.Deck)
			{
				kind = MaterialKind.SecDeck;//補設床梁側面補強材
			}
			else if(secMat.Kind == zLNSFDLiner.Enums.SecMaterialKind.CoverPL)
			{					
				kind1 = ComponentType.SubCoverPL;//雑プレート
			}
			else
			{					
				kind = MaterialKind.SecGeneral;//補設総合部材
			}
		
			// One child row is built for each part.
			for(int loopPart = 0; loopPart < secMat.Parts.Count; loopPart++)
			{
				zLNSFDLiner.Types.MaterialParts seSecMatParts = secMat.Parts[loopPart];

				ChartData seC = new ChartData();
				List<ChartData> listW = new List<ChartData>();
				List<ChartData> listB = new List<ChartData>();

				seC.Product = pro;
				if(pair != null)
				{
					seC.Pair = pair;
				}
				seC.DataInfo = dataInfo;
				seC.DataInfo_PartNo = loopPart;
				// A cover plate part with exactly one plate is tied to plate 0. Only that case is
				// filled from the plate below.
				if(secMat.Kind == zLNSFDLiner.Enums.SecMaterialKind.CoverPL)
				{
					if(seSecMatParts.Plate.Count == 1)
					{
						seC.PlateNo = 0;
					}
				}
				seC.ID = -1;
				seC.ParentID = parID;
				seC.ParentFlg = Parent.Child;
				seC.AreaData = area;
				seC.Node = node;
				seC.Build = build;
				seC.Ship = ship;
				seC.Group = group;
				seC.Floor = floor;
				seC.Setu = setu;
				seC.Face_DBC = face;
				seC.Face_Purlin = purlin;
				seC.Panel = panel;
				seC.PanelPurlin = purlinPL;
				KeyPlan keyPlan1 = new KeyPlan();
				KeyPlan keyPlan2 = new KeyPlan();
				seC.KeyPlan1 = keyPlan1;
				seC.KeyPlan2 = keyPlan2;
				
				seC.BzMatID = seSecMatParts.BzMatID;
				basisInfo.zLNSFDLiner.Get_BzMaterial(seC.BzMatID,out seC.BzMatInfo);
				
				seC.WH = seC.BzMatInfo.WH;
				seC.FH = seC.BzMatInfo.FH;
				// Length includes Expand. Example: 1500 + 20 = 1520 with UnitMass 20 gives Mass
				// 1520 × 20 / 1000 = 30.4.
				seC.Length = seSecMatParts.Length + seSecMatParts.Expand;
				seC.Num = 1;
				seC.Mass = seC.Length * seC.BzMatInfo.UnitMass / 1000;
				seC.MassReal = seC.Mass;
				seC.Area = seC.Length * seC.BzMatInfo.UnitArea / 1000;
				seC.AreaReal = seC.Area;
				// Flat-plate sections become plate rows. PLHeight takes the larger of the material
				// FH and the FH copied above, and PLWidth is the length. Then FH, Size, WH and
				// Length are cleared. Example: FH 200, width 1520 and UnitMass 78.5 give 0.304 ×
				// 78.5 = 23.864.
				if(seC.BzMatInfo.Shape == Shape.PL)
				{
					if(seC.BzMatInfo.FH > seC.FH)
					{
						seC.PLHeight = seC.BzMatInfo.FH;
					}
					else
					{
						seC.PLHeight = seC.FH;
					}
					seC.PLWidth = seC.Length;
					seC.BzMatInfo.FH = 0;
					seC.BzMatInfo.Size = "";
					seC.Mass = (seC.PLHeight * seC.PLWidth) / 1e6 * seC.BzMatInfo.UnitMass;
					seC.MassReal = seC.Mass;
					seC.Area = (seC.PLHeight * seC.PLWidth) / 1e6 * seC.BzMatInfo.UnitArea;
					seC.AreaReal = seC.Area;
					seC.WH = 0;
					seC.FH = 0;
					seC.Length = 0;
				}
				// MaterialKind rows take MatName from the record's MatName and Fugou from its
				// Name. ComponentType rows use Name as MatName and leave Fugou unset.
				if(kind1 == null)
				{
					seC.MatName = secMat.MatName;
					seC.Fugou = secMat.Name;
				}
				else
				{
					seC.MatName = secMat.Name;
				}
				seC.Paint = paint;
				seC.L = new Connect();
				seC.R = new Connect();
				seC.M = new Connect();
				seC.SortType = SortType.Plate2;
				// Welds for non-cover members come from BuildRaiseBzWelds and are attached only to
				// the first part's row.
				if(secMat.Kind != zLNSFDLiner.Enums.SecMaterialKind.CoverPL)
				{
					if(loopPart == 0)
					{
						BuildRaiseBzWelds(secMat,seSecMatParts,out seC.WeldData);
					}
				}
				seC.MaterialKind = kind;
				seC.MaterialKindLiner2 = kind;
				if(seC.MaterialKind != null)
				{
					seC.MaterialKindName = zLNSFDLiner.Get_KeyWord((MaterialKind)seC.MaterialKind);
				}
				seC.ComponentType = kind1;
				if(seC.ComponentType != null)
				{
					seC.ComponentType_Name = zLNSFDLiner.Get_KeyWord((ComponentType)seC.ComponentType);
				}
				seC.HoleFlg = false;
				seC.InsideDiameterFlg = false;
				seC.PrintFlg = true;

				//プレート位置定規ボックスの溶接記号作成
				if(secMat.Kind == zLNSFDLiner.Enums.SecMaterialKind.CoverPL)
				{
					if(seSecMatParts.Plate.Count == 1)
					{
						// FillChartData fills seC from the single plate and returns two extra row
						// lists. If it leaves WeldData empty, the welds are collected straight
						// from the plate.
						FillChartData(pLinkData,seSecMatParts.Plate[0],zLNSFDLiner.Enums.DataType.SecMaterial
							,secMat.ID,loopPart,0,null,pOverprintFlag,ref seC,out listW,out listB);
						if(seC.WeldData.Count == 0)
						{
							CollectPlateWelds(seSecMatParts.Plate[0],out seC.WeldData);
						}
					}
				}

				// The part index goes into the key, so each part row of one SecMaterial has a
				// distinct key.
				seC.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.SecMaterial,secMat.ID
					,loopPart,zLNTTK_IDManager.IdEnums.PartsKind.Sec_Material_Main,0);
				seC.InpType = secMat.InpType;
				
				seC.BuildStatus = buildStatus;
				if(seC.PrintFlg)
				{
					seC.PrintFlg = zLNSFDLiner.Check_NoProblemErr(secMat.Err);
				}
				
				// The part row is added first and keeps ID -1. Each extra row then gets
				// outList.Count + 1 just before it is added. Example: with one row already
				// present, the next row gets ID 2 and sits at index 1.
				outList.Add(seC);

				for(int p = 0; p < listW.Count; p++)
				{
					ChartData chartData = listW[p];
					chartData.ID = outList.Count + 1;
					outList.Add(chartData);
				}
				for(int p = 0; p < listB.Count; p++)
				{
					ChartData chartData = listB[p];
					chartData.ID = outList.Count + 1;
					outList.Add(chartData);
				}
				
			}
		}
		
		/// <summary>
		/// ライナー_サブ材作成
		/// </summary>
		/// <param name="pSecLiner">SecDeck Index</param>
		/// <param name="pLinkData">関連情報</param>
		/// <param name="pMatID">主材ID</param>
		/// <param name="pParID">サブ材の親ID</param>
		/// <param name="outList">サブ材情報</param>
		private void CreateSecDeckSubPlateCharts(int pSecLiner, ChartLookups.ChartSource pLinkData
			,Dictionary<int, int> pMatID,Dictionary<int, List<ChartData>> pParID
			,Boolean pOverprintFlag,out List<ChartData> outList
			,out Dictionary<ChartLookups.ConnectionKey, ChartData> pPlate)
		{
			// Both outputs are created before the lookup, so a missing record returns an empty
			// list and an empty map.
			outList = new List<ChartData>();
			pPlate = new Dictionary<ChartLookups.ConnectionKey, ChartData>();

			zLNSFDLiner.Types.SecDeckSubPL secDeckSubPL;
			Boolean ret = basisInfo.zLNSFDLiner.Get_SecDeckSubPL(zLNSFDLiner.Enums.IDKind.Index, pSecLiner, out secDeckSubPL);
			if(!ret) return;
		
			// These defaults stay when ConMain is neither a Material nor a Core: an empty product,
			// parent 0, entry 0 of each face and panel lookup, and new key plans.
			int parID = 0;
			Product pro = new Product();
			Basis face = pLinkData.FaceDBC[0];
			Basis purlin = pLinkData.FacePurlin[0];
			Basis panel = pLinkData.Panel[0];
			Basis purlinPL = pLinkData.RoofPanel[0];
			KeyPlan keyPlan1 = new KeyPlan();
			KeyPlan keyPlan2 = new KeyPlan();

			BuildStatus buildStatus = GetBuildStatus((zLNSFDLiner.Types.Info)secDeckSubPL);

			if(secDeckSubPL.ConMain.Type == zLNSFDLiner.Enums.DataType.Material)
			{
				zLNSFDLiner.Types.Material mat;
				basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, secDeckSubPL.ConMain.ID, out mat);
				int pIndex = pMatID[secDeckSubPL.ConMain.ID];
				pro = pLinkData.Product[pIndex];
				parID = FindPrintChartEntry(pParID[secDeckSubPL.ConMain.ID]).ID;
						
				// The face entry follows InpFaceID only for wall-face input, and the purlin entry
				// only for roof-face input. Otherwise both fall back to entry 0.
				if(mat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
				{
					face = pLinkData.FaceDBC[mat.InpFaceID];
				}
				else
				{
					face = pLinkData.FaceDBC[0];
				}
				if(mat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
				{
					purlin = pLinkData.FacePurlin[mat.InpFaceID];
				}
				else
				{
					purlin = pLinkData.FacePurlin[0];
				}
				panel = pLinkData.Panel[0];
				// InpData is cast to the type that matches InpType, and its panel ID then selects
				// the panel or roof-panel entry.
				if(mat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
				{
					zLNSFDLiner.Types.MaterialInpWallMaterial wall = (zLNSFDLiner.Types.MaterialInpWallMaterial)mat.InpData;
					panel = pLinkData.Panel[wall.WallPanelID];
				}
				purlinPL = pLinkData.RoofPanel[0];
				if(mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
				{
					zLNSFDLiner.Types.MaterialInpRoofPurlin roof = (zLNSFDLiner.Types.MaterialInpRoofPurlin)mat.InpData;
					purlinPL = pLinkData.RoofPanel[roof.RoofPanelID];
				}

				Int32[] keyID = new Int32[2];
				// The two key plan IDs for the parent material index pLinkData.Keyplan.
				basisInfo.zLNSFDLiner.Get_MaterialKeyID(secDeckSubPL.ConMain.ID,out keyID[0],out keyID[1]);
						
				keyPlan1 = pLinkData.Keyplan[keyID[0]];
				keyPlan2 = pLinkData.Keyplan[keyID[1]];
			}		
			else if(secDeckSubPL.ConMain.Type == zLNSFDLiner.Enums.DataType.Core)
			{
				zLNSFDLiner.Types.Core core;
				basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, secDeckSubPL.ConMain.ID, out core);
				zLNSFDLiner.Types.Material mat;
				basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, core.ColumnDnID, out mat);
				int pIndex = pMatID[core.ColumnDnID];
				pro = pLinkData.Product[pIndex];
				parID = FindPrintChartEntry(pParID[core.ColumnDnID]).ID;
					
				if(mat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
				{
					face = pLinkData.FaceDBC[mat.InpFaceID];
				}
				else
				{
					face = pLinkData.FaceDBC[0];
				}
				if(mat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
				{
					purlin = pLinkData.FacePurlin[mat.InpFaceID];
				}
				else
				{
					purlin = pLinkData.FacePurlin[0];
				}
				panel = pLinkData.Panel[0];
				if(mat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
				{
					zLNSFDLiner.Types.MaterialInpWallMaterial wall = (zLNSFDLiner.Types.MaterialInpWallMaterial)mat.InpData;
					panel = pLinkData.Panel[wall.WallPanelID];
				}
				purlinPL = pLinkData.RoofPanel[0];
				if(mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
				{
					zLNSFDLiner.Types.MaterialInpRoofPurlin roof = (zLNSFDLiner.Types.MaterialInpRoofPurlin)mat.InpData;
					purlinPL = pLinkData.RoofPanel[roof.RoofPanelID];
				}

				Int32[] keyID = new Int32[2];
				basisInfo.zLNSFDLiner.Get_MaterialKeyID(core.ColumnDnID,out keyID[0],out keyID[1]);
						
				keyPlan1 = pLinkData.Keyplan[keyID[0]];
				keyPlan2 = pLinkData.Keyplan[keyID[1]];
			}

			zLNSFDLiner.Types.DataInfo dataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecDeckSubPL,secDeckSubPL.ID);
			// One row is made for each Material entry. The FillChartData overload fills the
			// remaining fields, while ID stays 0 and the parent ID comes from above.
			for(int loopMat = 0; loopMat < secDeckSubPL.Material.Count; loopMat++ )
			{
				ChartData ch = new ChartData();
				ch.Product = pro;
				ch.DataInfo = dataInfo;
				ch.ID = 0;
				ch.ParentID = parID;
				ch.Face_DBC = face;
				ch.Face_Purlin = purlin;
				ch.Panel = panel;
				ch.PanelPurlin = purlinPL;
				ch.KeyPlan1 = keyPlan1;
				ch.KeyPlan2 = keyPlan2;
				ch.SortType = SortType.Plate2;
				ch.HoleFlg = false;
				ch.InsideDiameterFlg = false;
				FillChartData(pLinkData,secDeckSubPL.Material[loopMat],ref ch);

				ch.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.SecDeckSubPL,secDeckSubPL.ID
					,0,zLNTTK_IDManager.IdEnums.PartsKind.Sec_DeckSubPL_Main,loopMat);

				zLNSFDLiner.Enums.InpType inpType;
				Int32 line;
				Byte plate1;
				Byte plate2;
				// Only the input type from the decoded Code is used. The line and the two plate
				// values are discarded.
				zLNSFDLiner.Conv_CodeToInfo(secDeckSubPL.Code,out inpType,out line,out plate1,out plate2);
				ch.InpType = inpType;
				
				ch.BuildStatus = buildStatus;
				// PrintFlg is left as FillChartData set it, and it can only be cleared here.
				if(ch.PrintFlg)
				{
					ch.PrintFlg = zLNSFDLiner.Check_NoProblemErr(secDeckSubPL.Err);
				}
				outList.Add(ch);	
			}
			//プレートたち
			for(int loopPlate = 0; loopPlate < secDeckSubPL.Plate.Count; loopPlate++)
			{
				zLNSFDLiner.Types.Plate seSecLinPLate = secDeckSubPL.Plate[loopPlate];
				// Only plates flagged Real produce rows. They get ID -1, their plate index as
				// PlateNo, and part number -1 in FillChartData.
				if(seSecLinPLate.Flag == zLNSFDLiner.Enums.MaterialFlag.Real)
				{
					ChartData ch = new ChartData();
					List<ChartData> listW = new List<ChartData>();
					List<ChartData> listB = new List<ChartData>();
					ch.Product = pro;
					ch.ParentID = parID;
					ch.DataInfo = dataInfo;
					ch.PlateNo = loopPlate;
					ch.ID = -1;
					ch.Face_DBC = face;
					ch.Face_Purlin = purlin;
					ch.Panel = panel;
					ch.PanelPurlin = purlinPL;
					ch.KeyPlan1 = keyPlan1;
					ch.KeyPlan2 = keyPlan2;
					ch.SortType = SortType.Plate2;
					ch.HoleFlg = false;
					ch.InsideDiameterFlg = false;
					FillChartData(pLinkData,seSecLinPLate,zLNSFDLiner.Enums.DataType.SecDeckSubPL
						,secDeckSubPL.ID,-1,loopPlate,null,pOverprintFlag,ref ch,out listW,out listB);
					// Keyed as a plate of this SecDeckSubPL, with the plate index as the last key
					// value.
					ch.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.SecDeckSubPL,secDeckSubPL.ID
						,0,zLNTTK_IDManager.IdEnums.PartsKind.Sec_DeckSubPL_Plate,loopPlate);

					zLNSFDLiner.Enums.InpType inpType;
					Int32 line;
					Byte plate1;
					Byte plate2;
					zLNSFDLiner.Conv_CodeToInfo(secDeckSubPL.Code,out inpType,out line,out plate1,out plate2);
					ch.InpType = inpType;

					ch.BuildStatus = buildStatus;
					if(ch.PrintFlg)
					{
						ch.PrintFlg = zLNSFDLiner.Check_NoProblemErr(secDeckSubPL.Err);
					}
					
					outList.Add(ch);

					//パレート作成用
					ChartLookups.ConnectionKey cp = new ChartLookups.ConnectionKey();
					// The key combines the record type, record ID and plate index. Within one call
					// the plate index differs for each plate, so Dictionary.Add does not meet a
					// repeated key from this loop.
					cp.ConData.Type = zLNSFDLiner.Enums.DataType.SecDeckSubPL;
					cp.ConData.ID = secDeckSubPL.ID;
					cp.PlateNo = loopPlate;
					pPlate.Add(cp,ch);

					// The extra rows from FillChartData follow their plate row and are numbered
					// the same way, by their 1-based position in outList.
					for(int p = 0; p < listW.Count; p++)
					{
						ChartData chartData = listW[p];
						chartData.ID = outList.Count + 1;
						outList.Add(chartData);
					}
					for(int p = 0; p < listB.Count; p++)
					{
						ChartData chartData = listB[p];
						chartData.ID = outList.Count + 1;
						outList.Add(chartData);
					}
				}
			}
		}
	}
}
