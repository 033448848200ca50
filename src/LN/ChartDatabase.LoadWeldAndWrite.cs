/*
 * Loads weld and chart records from SQLite files through zDLSQLite, and writes chart data back to
 * a file. LoadWeldData fills Items keyed by weld ID and then WeldDataByChartId, grouping weld rows
 * by chart; it also copies entries from BPStdSetsByWeldId, which it reads but does not fill.
 * LoadChartData first builds lookup tables from the DataInfo and BzMatInfo tables, then uses them
 * while it turns the chart rows of one product into ChartData objects. LoadConnect copies
 * connection details for one chart from a dictionary the caller has already filled. Write
 * recreates the database file when it is missing or has another version, then writes the charts.
 */
using System;
using System.Collections.Generic;

using Geometry;
using System.Data;
using System.IO;

namespace LN
{
	public partial class ChartDatabase:IDisposable
	{
		/// <summary>
		/// Replaces both dictionaries on every call, so anything loaded earlier is discarded. The
		/// tables must be read in this order: WeldData rows look up the Items that the WeldItem
		/// pass has just built. It returns true whenever no exception is thrown.
		/// </summary>
		bool LoadWeldData(string vstrFilePath)
		{
			this.WeldDataByChartId = new Dictionary<int, List<zLNSFDChart.ChartTypes.WeldData>>();
			this.Items = new Dictionary<int, SteelFrame.WeldCommon.WeldModel.Item>();
			// The using block disposes the reader even if a read throws; DB_Close below runs only
			// when every pass finishes normally.
			using (zDLSQLite ck = new zDLSQLite())
			{
				ck.DB_Open(vstrFilePath);

				#region Version
				ck.Read_Open("Version");
				while (ck.Read())
				{
					String strVal = ck.GetData("Version", zDLSQLite.FieldKinds.DataType.Text).ToString();
				}
				ck.Read_Close();
				#endregion
				#region WeldItem
				ck.Read_Open("WeldItem");
				while (ck.Read())
				{
					SteelFrame.WeldCommon.WeldModel.Item v_Item = new SteelFrame.WeldCommon.WeldModel.Item();
					ck.GetData_INTEGER("ChartDataID");
					v_Item.ID = ck.GetData_INTEGER("ID");
					// The weld ID is the key for Items and the link that WeldData rows use later
					// to find their item.
					int intWeldID = ck.GetData_INTEGER("WeldID");
					v_Item.Direct = ck.GetData_INTEGER("Direct");
					v_Item.Code = ck.GetData_INTEGER("Code");
					v_Item.KindCode = ck.GetData_INTEGER("KindCode");
					v_Item.KindName = ck.GetData_TEXT("KindName");
					v_Item.PlanCode = ck.GetData_INTEGER("PlanCode");
					v_Item.PlanName = ck.GetData_TEXT("PlanName");
					v_Item.PlanMark = ck.GetData_TEXT("PlanMark");
					v_Item.MeltKind = (SteelFrame.WeldCommon.WeldEnums.MeltKind)ck.GetData_INTEGER("MeltKind");
					// The int is narrowed to byte before the enum cast; in an unchecked context a
					// stored value such as 257 becomes 1.
					v_Item.HandAuto = (SteelFrame.WeldCommon.WeldEnums.HandAuto)(byte)ck.GetData_INTEGER("HandAuto");
					v_Item.WeldJoint = (SteelFrame.WeldCommon.WeldEnums.JointKind)ck.GetData_INTEGER("WeldJoint");
					v_Item.JointCode = (SteelFrame.WeldCommon.WeldEnums.JointKind)ck.GetData_INTEGER("JointCode");
					v_Item.JointName = ck.GetData_TEXT("JointName");
					v_Item.JointMark = ck.GetData_TEXT("JointMark");
					v_Item.TipCode = (SteelFrame.WeldCommon.WeldEnums.TipKind)ck.GetData_INTEGER("TipCode");
					v_Item.TipName = ck.GetData_TEXT("TipName");
					v_Item.TipMark = ck.GetData_TEXT("TipMark");
					v_Item.FaceCode = (int)ck.GetData_INTEGER("FaceCode");
					v_Item.FaceName = ck.GetData_TEXT("FaceName");
					v_Item.FaceMark = ck.GetData_TEXT("FaceMark");
					v_Item.FaceFlg = (SteelFrame.WeldCommon.WeldEnums.Face)ck.GetData_INTEGER("FaceFlg");
					v_Item.BackPlate = (SteelFrame.WeldCommon.WeldEnums.BPlate)ck.GetData_INTEGER("BackPlate");
					v_Item.ThickFrom = ck.GetData_REAL("ThickFrom");
					v_Item.ThickTo = ck.GetData_REAL("ThickTo");
					v_Item.GapNum = ck.GetData_REAL("GapNum");
					v_Item.GapText = ck.GetData_TEXT("GapText");
					v_Item.Sta1 = ck.GetData_REAL("Sta1");
					v_Item.Sta2 = ck.GetData_REAL("Sta2");
					v_Item.Root = ck.GetData_REAL("Root");
					v_Item.FSize = ck.GetData_REAL("FSize");
					v_Item.TipDepth1 = ck.GetData_REAL("TipDepth1");
					v_Item.TipDepth2 = ck.GetData_REAL("TipDepth2");
					v_Item.UTAuto = (byte)ck.GetData_INTEGER("UTAuto");
					v_Item.RateFlg = (SteelFrame.WeldCommon.WeldEnums.RateFlg)(byte)ck.GetData_INTEGER("RateFlg");
					v_Item.FSizeFlg = (SteelFrame.WeldCommon.WeldEnums.FSizeFlg)(byte)ck.GetData_INTEGER("FSizeFlg");
					v_Item.FSizeKei1 = (byte)ck.GetData_INTEGER("FSizeKei1");
					v_Item.FSizeKei2 = ck.GetData_REAL("FSizeKei2");
					v_Item.TipDFlg1 = (SteelFrame.WeldCommon.WeldEnums.TipDFlg)(byte)ck.GetData_INTEGER("TipDFlg1");
					v_Item.TipD1Kei1 = (byte)ck.GetData_INTEGER("TipD1Kei1");
					v_Item.TipD1Kei2 = (byte)ck.GetData_INTEGER("TipD1Kei2");
					v_Item.TipD1Kei3 = (byte)ck.GetData_INTEGER("TipD1Kei3");
					v_Item.TipDFlg2 = (SteelFrame.WeldCommon.WeldEnums.TipDFlg)(byte)ck.GetData_INTEGER("TipDFlg2");
					v_Item.TipD2Kei1 = (byte)ck.GetData_INTEGER("TipD2Kei1");
					v_Item.TipD2Kei2 = (byte)ck.GetData_INTEGER("TipD2Kei2");
					v_Item.TipD2Kei3 = (byte)ck.GetData_INTEGER("TipD2Kei3");
					v_Item.Rate = ck.GetData_REAL("Rate");
					v_Item.BPLKindID = ck.GetData_INTEGER("BPLKindID");
					v_Item.BPLStdID = ck.GetData_INTEGER("BPLStdID");
					v_Item.BPStdMode = (SteelFrame.WeldCommon.WeldEnums.BPlateMode)(byte)ck.GetData_INTEGER("BPStdMode");
					// BPStdSetsByWeldId must already be filled before this method runs. When it
					// has no entry for this weld ID, the item's BPStdSet list is left as the Item
					// constructor made it.
					if (this.BPStdSetsByWeldId.ContainsKey(intWeldID))
					{
						for (int i = 0; i < this.BPStdSetsByWeldId[intWeldID].Count; i++)
						{
							// A fresh BPStdSet is created for each entry and handed to Copy by
							// ref, so the item gets its own set objects rather than the lookup's.
							SteelFrame.WeldCommon.WeldModel.BPStdSet v_BPStdSet = new SteelFrame.WeldCommon.WeldModel.BPStdSet();
							this.BPStdSetsByWeldId[intWeldID][i].Copy(ref v_BPStdSet);
							v_Item.BPStdSet.Add(v_BPStdSet);
						}
					}
					v_Item.BPLThick = ck.GetData_REAL("BPLThick");
					v_Item.BPLWidth = ck.GetData_REAL("BPLWidth");
					v_Item.BPLRateFlg = ck.GetData_INTEGER("BPLRateFlg");
					v_Item.BPLWeldQuantityRate = ck.GetData_REAL("BPLWeldQuantityRate");
					// Dictionary.Add throws ArgumentException if two WeldItem rows share a WeldID,
					// and the whole load then stops.
					this.Items.Add(intWeldID, v_Item);
				}
				ck.Read_Close();
				#endregion
				#region WeldData
				ck.Read_Open("WeldData");
				while (ck.Read())
				{
					zLNSFDChart.ChartTypes.WeldData v_WeldData = new zLNSFDChart.ChartTypes.WeldData();
					int chartDataID = ck.GetData_INTEGER("ChartDataID");
					int v_WeldID = ck.GetData_INTEGER("WeldID");
					v_WeldData.Pos = (zLNSFDChart.ChartEnums.WeldPos)ck.GetData_INTEGER("Pos");
					v_WeldData.WeldBuiIndex = (SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex)ck.GetData_INTEGER("WeldBuiIndex");
					// Each WeldData gets a new Item built from the stored one, not the
					// dictionary's own instance. A row whose WeldID has no WeldItem keeps the
					// default WeldItem of WeldData.
					if (this.Items.ContainsKey(v_WeldID))
					{
						v_WeldData.WeldItem = new SteelFrame.WeldCommon.WeldModel.Item(this.Items[v_WeldID]);
					}
					v_WeldData.KindName = ck.GetData_TEXT("KindName");
					v_WeldData.Thick = ck.GetData_REAL("Thick");
					v_WeldData.WeldLen = ck.GetData_REAL("WeldLen");

					v_WeldData.Len = ck.GetData_REAL("Len");
					v_WeldData.TipLen = ck.GetData_REAL("TipLen");
					v_WeldData.UT = ck.GetData_INTEGER("UT");
					v_WeldData.WeldMtl = ck.GetData_REAL("WeldMtl");
					v_WeldData.GouLen = ck.GetData_REAL("GouLen");
					v_WeldData.MKind = (zLNSFDChart.ChartEnums.MKind)ck.GetData_INTEGER("MKind");

					v_WeldData.Qty = ck.GetData_INTEGER("Qty");
					v_WeldData.PanPlace = ck.GetData_INTEGER("PanPlace");
					v_WeldData.TabCt = ck.GetData_INTEGER("TabCt");
					v_WeldData.Place = (SteelFrame.WeldCommon.WeldEnums.Place)(byte)ck.GetData_INTEGER("Place");
					v_WeldData.WeldFace = (zLNSFDChart.ChartEnums.WeldFace)ck.GetData_INTEGER("WeldFace");

					// Groups rows by chart: the first row for a chart ID creates its list and
					// later rows append in read order. For example, rows with chart IDs 5, 7, 5
					// give 5 → [row1, row3] and 7 → [row2].
					if (this.WeldDataByChartId.ContainsKey(chartDataID))
					{
						this.WeldDataByChartId[chartDataID].Add(v_WeldData);
					}
					else
					{
						List<zLNSFDChart.ChartTypes.WeldData> pWeldData = new List<zLNSFDChart.ChartTypes.WeldData>();
						pWeldData.Add(v_WeldData);
						this.WeldDataByChartId.Add(chartDataID, pWeldData);
					}
				}
				ck.Read_Close();
				#endregion

				ck.DB_Close();
			}
			return true;
		}

		/// <summary>
		/// Appends to the caller's list and never clears it. The DataInfo and BzMatInfo lookups are
		/// local to this call; a duplicate ChartDataID or material ID makes Add throw.
		/// </summary>
		bool LoadChartData(ref List<zLNSFDChart.ChartTypes.ChartData> pColChartData, string vstrFilePath, int materialID)
		{
			Dictionary<int, Records.DataInfoDB> v_DIct_DataInfo = new Dictionary<int, Records.DataInfoDB>();
			Dictionary<int, Records.Material> v_Dict_BzMatInfo = new Dictionary<int, Records.Material>();

			using (zDLSQLite ck = new zDLSQLite())
			{
				ck.DB_Open(vstrFilePath);
				#region Version
				ck.Read_Open("Version");
				while (ck.Read())
				{
					String strVal = ck.GetData("Version", zDLSQLite.FieldKinds.DataType.Text).ToString();
				}
				ck.Read_Close();
				#endregion
				#region DataInfo
				ck.Read_Open("DataInfo");
				while (ck.Read())
				{
					Records.DataInfoDB pDataInfoDB = new Records.DataInfoDB();
					pDataInfoDB.ChartDataID = ck.GetData_INTEGER("ChartDataID");
					// Narrowed through short before the enum cast.
					pDataInfoDB.DataInfo.Type = (zLNSFDLiner.Enums.DataType)(short)ck.GetData_INTEGER("Type");
					pDataInfoDB.DataInfo.ID = ck.GetData_INTEGER("ID");
					v_DIct_DataInfo.Add(pDataInfoDB.ChartDataID, pDataInfoDB);
				}
				ck.Read_Close();
				#endregion
				#region BzMatInfo
				ck.Read_Open("BzMatInfo");
				while (ck.Read())
				{
                    Records.Material pMaterial = new Records.Material();
                    pMaterial.ID = ck.GetData_INTEGER("ID");
					pMaterial.BzMatInfo.Kind = ck.GetData_INTEGER("Kind");
					pMaterial.BzMatInfo.Shape = (SteelFrame.BarModel.BarEnums.Shape)(short)ck.GetData_INTEGER("Shape");
					pMaterial.BzMatInfo.WH = ck.GetData_REAL("WH");
					pMaterial.BzMatInfo.FH = ck.GetData_REAL("FH");
					pMaterial.BzMatInfo.WT = ck.GetData_REAL("WT");
					pMaterial.BzMatInfo.FT = ck.GetData_REAL("FT");
					pMaterial.BzMatInfo.Size = ck.GetData_TEXT("Size");
					pMaterial.BzMatInfo.StdF = ck.GetData_INTEGER("StdF");
					pMaterial.BzMatInfo.StdW = ck.GetData_INTEGER("StdW");
					pMaterial.BzMatInfo.R1 = ck.GetData_REAL("R1");
					pMaterial.BzMatInfo.R2 = ck.GetData_REAL("R2");
					pMaterial.BzMatInfo.R3 = ck.GetData_REAL("R3");
					pMaterial.BzMatInfo.UnitMass = ck.GetData_REAL("UnitMass");
					pMaterial.BzMatInfo.UnitArea = ck.GetData_REAL("UnitArea");
					pMaterial.BzMatInfo.Seam = (byte)ck.GetData_INTEGER("Seam");
                    v_Dict_BzMatInfo.Add(pMaterial.ID, pMaterial);
				}
				ck.Read_Close();
				#endregion

				//ChartData読み込みの前に、読み込むChartDataのProductIDを調べる。
				int vProductID = 0;
				// If several rows match, the loop keeps the ProductID of the last one read. If
				// none match, vProductID stays 0 and the next query selects the rows whose
				// ProductID is 0.
				ck.ReadSQL_Open("SELECT * FROM ChartData where MaterialID = " + materialID);
				while (ck.Read())
				{
					vProductID = ck.GetData_INTEGER("ProductID");
				}
				ck.Read_Close();
				#region ChartData
				// Selects every chart row of the product, so the result also includes rows with
				// other MaterialIDs of the same product, not only materialID.
				ck.ReadSQL_Open("SELECT * FROM ChartData where ProductID = " + vProductID);
				while (ck.Read())
				{
					zLNSFDChart.ChartTypes.ChartData pChartData = new zLNSFDChart.ChartTypes.ChartData();
					pChartData.ID = ck.GetData_INTEGER("ID");
					pChartData.PairFlg = ck.GetData_INTEGER("PairFlg");
					// DataInfo is looked up by the chart's own ID. Without a match the property
					// keeps the default set by the ChartData constructor.
					if (v_DIct_DataInfo.ContainsKey(pChartData.ID))
					{
						pChartData.DataInfo = new zLNSFDLiner.Types.DataInfo(v_DIct_DataInfo[pChartData.ID].DataInfo);
					}
					pChartData.DataInfo_PartNo = ck.GetData_INTEGER("DataInfo_PartNo");
					pChartData.PlateNo = ck.GetData_INTEGER("PlateNo");
					pChartData.ParentID = ck.GetData_INTEGER("ParentID");
					pChartData.ParentIDPL = ck.GetData_INTEGER("ParentIDPL");
					pChartData.ParentID2 = ck.GetData_INTEGER("ParentID2");
					pChartData.ParentFlg = (zLNSFDChart.ChartEnums.Parent)ck.GetData_INTEGER("ParentFlg");
					pChartData.MaterialID = ck.GetData_INTEGER("MaterialID");
					pChartData.BzMatID = ck.GetData_INTEGER("BzMatID");

					// BzMatID_DB is the key into the BzMatInfo table, and is separate from the
					// BzMatID value stored on the chart. Without a match BzMatInfo stays at its
					// default.
					int BzMatID_DB = ck.GetData_INTEGER("BzMatID_DB");
					if (v_Dict_BzMatInfo.ContainsKey(BzMatID_DB))
					{
						pChartData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(v_Dict_BzMatInfo[BzMatID_DB].BzMatInfo);
					}

					pChartData.SPLFlg = (zLNSFDChart.ChartEnums.SPL)ck.GetData_INTEGER("SPLFlg");
					pChartData.Seq = ck.GetData_INTEGER("Seq");
					pChartData.WH = ck.GetData_REAL("WH");
					pChartData.FH = ck.GetData_REAL("FH");
					pChartData.PLHeight = ck.GetData_REAL("PLHeight");
					pChartData.PLWidth = ck.GetData_REAL("PLWidth");
					pChartData.Length = ck.GetData_REAL("Length");
					pChartData.Length_Hanchi = ck.GetData_REAL("Length_Hanchi");
					pChartData.Num = ck.GetData_INTEGER("Num");
					pChartData.Mass = ck.GetData_REAL("Mass");
					pChartData.MassOrigin = ck.GetData_REAL("MassOrigin");
					pChartData.MassReal = ck.GetData_REAL("MassReal");
					pChartData.MassRealOrigin = ck.GetData_REAL("MassRealOrigin");
					pChartData.MatName = ck.GetData_TEXT("MatName");
					pChartData.Fugou = ck.GetData_TEXT("Fugou");
					pChartData.Parts = (zLNSFDChart.ChartEnums.Parts)ck.GetData_INTEGER("Parts");
					pChartData.PParts = ck.GetData_INTEGER("PParts");
					pChartData.ParentParts = (zLNSFDChart.ChartEnums.Parts)ck.GetData_INTEGER("ParentParts");
					pChartData.SortType = (zLNSFDChart.ChartEnums.SortType)ck.GetData_INTEGER("SortType");
					// -1 marks an unset kind: the property then keeps its default. Any other value
					// is narrowed to byte before the enum cast, as are MaterialKindLiner2 and
					// ComponentType below.
					int intMaterialkind = ck.GetData_INTEGER("MaterialKind");
					if (intMaterialkind != -1)
					{
						pChartData.MaterialKind = (zLNSFDLiner.Enums.MaterialKind)(byte)intMaterialkind;
					}
					int intMaterialkind2 = ck.GetData_INTEGER("MaterialKindLiner2");
					if (intMaterialkind2 != -1)
					{
						pChartData.MaterialKindLiner2 = (zLNSFDLiner.Enums.MaterialKind)(byte)intMaterialkind2;
					}
					pChartData.MaterialKindName = ck.GetData_TEXT("MaterialKindName");
					pChartData.PatInfo_Type = (zLNSFDLiner.Enums.PatInfo_Type)(byte)ck.GetData_INTEGER("PatInfo_Type");
					pChartData.PatInfo_TypeName = ck.GetData_TEXT("PatInfo_TypeName");
					int intComponentType = ck.GetData_INTEGER("ComponentType");
					if (intComponentType != -1)
					{
						pChartData.ComponentType = (zLNSFDLiner.Enums.ComponentType)(byte)intComponentType;
					}
					pChartData.ComponentType_Name = ck.GetData_TEXT("ComponentType_Name");
					int intParts_Type = ck.GetData_INTEGER("Parts_Type");

					if (intParts_Type != -1)
					{
						// Unlike the kinds above, Parts_Type and Sec_Type are cast straight from
						// int without narrowing to byte; they use the same -1 rule.
						pChartData.Parts_Type = (zLNSFDChart.ChartEnums.Parts_Type)intParts_Type;
					}
					pChartData.Parts_TypeName = ck.GetData_TEXT("Parts_TypeName");
					int intSec_Type = ck.GetData_INTEGER("Sec_Type");
					if (intSec_Type != -1)
					{
						pChartData.Sec_Type = (zLNSFDChart.ChartEnums.Sec_Type)intSec_Type;
					}
					pChartData.Sec_TypeName = ck.GetData_TEXT("Sec_TypeName");
					pChartData.PatShapeID = ck.GetData_INTEGER("PatShapeID");
					pChartData.PrintFlg = ck.GetData_BOOLEAN("PrintFlg");

					// Rows are added in the order SQLite returns them; the query has no ORDER BY.
					pColChartData.Add(pChartData);
				}
				ck.Read_Close();
				#endregion
				ck.DB_Close();
			}
			return true;
		}

		/// <summary>
		/// Does nothing when the dictionary has no entry for the chart ID. Otherwise it overwrites
		/// Slope_W and appends to the Hole, Joint, BoltID and Bolt lists, keeping their existing
		/// elements. A second call for the same chart would add every element again.
		/// </summary>
		void LoadConnect(int vintChartDataID, ref zLNSFDChart.ChartTypes.Connect vConnect, Dictionary<int, Records.ConnectDB> dictBzConnect)
		{
			if (dictBzConnect.ContainsKey(vintChartDataID))
			{
				vConnect.Slope_W = dictBzConnect[vintChartDataID].Connect.Slope_W;

				for (int i = 0; i < dictBzConnect[vintChartDataID].Connect.Hole.Count; i++)
				{
					// Holes, joints and bolts are rebuilt through their constructors, so vConnect
					// holds new objects; BoltID values are added as they are.
					zLNSFDChart.ChartTypes.Hole v_Hole = new zLNSFDChart.ChartTypes.Hole(dictBzConnect[vintChartDataID].Connect.Hole[i]);
					vConnect.Hole.Add(v_Hole);
				}
				for (int i = 0; i < dictBzConnect[vintChartDataID].Connect.Joint.Count; i++)
				{
					zLNSFDChart.ChartTypes.Joint v_Joint = new zLNSFDChart.ChartTypes.Joint(dictBzConnect[vintChartDataID].Connect.Joint[i]);
					vConnect.Joint.Add(v_Joint);
				}
				for (int i = 0; i < dictBzConnect[vintChartDataID].Connect.BoltID.Count; i++)
				{
					vConnect.BoltID.Add(dictBzConnect[vintChartDataID].Connect.BoltID[i]);
				}
				for (int i = 0; i < dictBzConnect[vintChartDataID].Connect.Bolt.Count; i++)
				{
					zLNSFDChart.ChartTypes.Bolt v_Bolt = new zLNSFDChart.ChartTypes.Bolt(dictBzConnect[vintChartDataID].Connect.Bolt[i]);
					vConnect.Bolt.Add(v_Bolt);
				}
			}
		}

		/// <summary>
		/// The full path is the Static folder and the file name joined with no separator, so the
		/// folder string must already end with one.
		/// </summary>
		public void Write(List<zLNSFDChart.ChartTypes.ChartData> vcolChartData, string vstrFileName)
		{
			//フォルダパス
			string strFolder = SteelFrame.ProjectInfo.Sysp1.Static;
			//ファイルフルパス
			string strPath = strFolder + vstrFileName;
			//バージョンチェック
			string version = LoadVersion(strPath);
			//バージョン差異、ファイルがない
			if (!File.Exists(strPath) || version != "1.02")
			{
				// The database is rebuilt unless the file exists and its version is exactly
				// "1.02"; any other string, for example "1.01", leads to CreateDatabase. The
				// stopwatch only times this step for the console message.
				System.Diagnostics.Stopwatch stopWatch1 = new System.Diagnostics.Stopwatch();
				stopWatch1.Start();
				//新規作成
				CreateDatabase(strPath);
				stopWatch1.Stop();
				Console.WriteLine("データベース作成:" + stopWatch1.Elapsed);
			}

			System.Diagnostics.Stopwatch stopWatch2 = new System.Diagnostics.Stopwatch();
			stopWatch2.Start();

			// Runs whether or not the database was just recreated, so the write always goes to a
			// file that has the current layout.
			WriteChartDataFile(strPath, vcolChartData);
			stopWatch2.Stop();
			Console.WriteLine("データベース書き込み:" + stopWatch2.Elapsed);
		}
	}
}
