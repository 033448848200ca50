/*
 * Writes a chart's weld, connection and basis records into a SQLite database through the zDLSQLite
 * wrapper, and reads a version string back from a database file. Every insert follows one
 * sequence: AddNew names the target table, a run of WriteData calls sets columns with an explicit
 * data type, and Update commits the row, so all columns of a row must be written between its
 * AddNew and its Update. SaveWeldData links its WeldData, WeldItem and BPStdSet rows through the
 * instance counter readCount, which this code advances but does not reset, so numbering carries
 * over between calls. SaveConnect tags every row it writes with the chart ID and a connection
 * kind, and SaveBasis fills colour columns by matching IDs against the class's Areas, Nodes,
 * Groups, Builds and Ships lists.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Geometry;
using System.Windows;

namespace LN
{
  /// <summary>

     /// ツールチャートDB 作成クラス

     /// </summary>
  public partial class ChartDatabase : IDisposable
  {
    #region プライベート関数
    /// <summary>
    /// DBへの登録
    /// </summary>
    /// <param name="xSQLite">DB</param>
    /// <param name="xChartData">チャ－トデ－タ</param>
    private void SaveWeldData(Geometry.zDLSQLite xSQLite, zLNSFDChart.ChartTypes.ChartData xChartData)
    {
      // Walks the weld entries in list order; an empty WeldData list writes no rows and leaves
      // readCount unchanged.
      for (int i = 0; i < xChartData.WeldData.Count; i++)
      {
        // The counter is advanced before it is used, so if it starts at 0 the first weld gets
        // WeldID 1; because the field outlives this call, a second chart continues the sequence,
        // e.g. two charts with 3 and 2 welds get WeldIDs 1–3 and 4–5.
        readCount++;

        // One WeldData row per entry; enum-typed fields such as Pos, WeldBuiIndex, MKind, Place
        // and WeldFace are cast to int so they are stored as their numeric values.
        xSQLite.AddNew("WeldData");
        xSQLite.WriteData("ChartDataID", xChartData.ID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        // WeldID, not the list index i, is the key that the WeldItem and BPStdSet rows below reuse
        // to point back to this row.
        xSQLite.WriteData("WeldID", readCount, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Pos", (int)xChartData.WeldData[i].Pos, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("WeldBuiIndex", (int)xChartData.WeldData[i].WeldBuiIndex, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("KindName", xChartData.WeldData[i].KindName, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("Thick", xChartData.WeldData[i].Thick, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("WeldLen", xChartData.WeldData[i].WeldLen, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("Len", xChartData.WeldData[i].Len, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("TipLen", xChartData.WeldData[i].TipLen, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("UT", xChartData.WeldData[i].UT, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("WeldMtl", xChartData.WeldData[i].WeldMtl, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("GouLen", xChartData.WeldData[i].GouLen, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("MKind", (int)xChartData.WeldData[i].MKind, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Qty", xChartData.WeldData[i].Qty, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("PanPlace", xChartData.WeldData[i].PanPlace, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("TabCt", xChartData.WeldData[i].TabCt, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Place", (int)xChartData.WeldData[i].Place, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("WeldFace", (int)xChartData.WeldData[i].WeldFace, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        // Commits the WeldData row; the next AddNew starts a different table, so every WeldData
        // column has to be written before this point.
        xSQLite.Update();

        // Each weld carries exactly one WeldItem, written straight after its WeldData row with the
        // same ChartDataID and WeldID.
        xSQLite.AddNew("WeldItem");
        xSQLite.WriteData("ChartDataID", xChartData.ID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        // The item's own ID is kept as a separate column; the link to its weld goes through
        // WeldID, not through this value.
        xSQLite.WriteData("ID", xChartData.WeldData[i].WeldItem.ID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("WeldID", readCount, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Direct", xChartData.WeldData[i].WeldItem.Direct, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Code", xChartData.WeldData[i].WeldItem.Code, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("KindCode", xChartData.WeldData[i].WeldItem.KindCode, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("KindName", xChartData.WeldData[i].WeldItem.KindName, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("PlanCode", xChartData.WeldData[i].WeldItem.PlanCode, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("PlanName", xChartData.WeldData[i].WeldItem.PlanName, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("PlanMark", xChartData.WeldData[i].WeldItem.PlanMark, Geometry.zDLSQLite.FieldKinds.DataType.String);
        // Enum-like flags and codes are cast to int, while the Kei columns mix types, e.g.
        // FSizeKei1 is written as Integer and FSizeKei2 as Double, so the type argument has to
        // match each column when fields are added or changed.
        xSQLite.WriteData("MeltKind", (int)xChartData.WeldData[i].WeldItem.MeltKind, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("HandAuto", (int)xChartData.WeldData[i].WeldItem.HandAuto, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("WeldJoint", (int)xChartData.WeldData[i].WeldItem.WeldJoint, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("JointCode", (int)xChartData.WeldData[i].WeldItem.JointCode, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("JointName", xChartData.WeldData[i].WeldItem.JointName, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("JointMark", xChartData.WeldData[i].WeldItem.JointMark, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("TipCode", (int)xChartData.WeldData[i].WeldItem.TipCode, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("TipName", xChartData.WeldData[i].WeldItem.TipName, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("TipMark", xChartData.WeldData[i].WeldItem.TipMark, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("FaceCode", xChartData.WeldData[i].WeldItem.FaceCode, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("FaceName", xChartData.WeldData[i].WeldItem.FaceName, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("FaceMark", xChartData.WeldData[i].WeldItem.FaceMark, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("FaceFlg", (int)xChartData.WeldData[i].WeldItem.FaceFlg, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("BackPlate", (int)xChartData.WeldData[i].WeldItem.BackPlate, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("ThickFrom", xChartData.WeldData[i].WeldItem.ThickFrom, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("ThickTo", xChartData.WeldData[i].WeldItem.ThickTo, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("GapNum", xChartData.WeldData[i].WeldItem.GapNum, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("GapText", xChartData.WeldData[i].WeldItem.GapText, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("Sta1", xChartData.WeldData[i].WeldItem.Sta1, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("Sta2", xChartData.WeldData[i].WeldItem.Sta2, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("Root", xChartData.WeldData[i].WeldItem.Root, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("FSize", xChartData.WeldData[i].WeldItem.FSize, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("TipDepth1", xChartData.WeldData[i].WeldItem.TipDepth1, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("TipDepth2", xChartData.WeldData[i].WeldItem.TipDepth2, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("UTAuto", (int)xChartData.WeldData[i].WeldItem.UTAuto, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("RateFlg", (int)xChartData.WeldData[i].WeldItem.RateFlg, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("FSizeFlg", (int)xChartData.WeldData[i].WeldItem.FSizeFlg, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("FSizeKei1", (int)xChartData.WeldData[i].WeldItem.FSizeKei1, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("FSizeKei2", xChartData.WeldData[i].WeldItem.FSizeKei2, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("TipDFlg1", (int)xChartData.WeldData[i].WeldItem.TipDFlg1, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("TipD1Kei1", (int)xChartData.WeldData[i].WeldItem.TipD1Kei1, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("TipD1Kei2", (int)xChartData.WeldData[i].WeldItem.TipD1Kei2, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("TipD1Kei3", (int)xChartData.WeldData[i].WeldItem.TipD1Kei3, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("TipDFlg2", (int)xChartData.WeldData[i].WeldItem.TipDFlg2, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("TipD2Kei1", (int)xChartData.WeldData[i].WeldItem.TipD2Kei1, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("TipD2Kei2", (int)xChartData.WeldData[i].WeldItem.TipD2Kei2, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("TipD2Kei3", (int)xChartData.WeldData[i].WeldItem.TipD2Kei3, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Rate", xChartData.WeldData[i].WeldItem.Rate, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        // Backing-plate settings close the row; BPStdMode is cast to int, whereas BPLRateFlg is
        // passed as it is with an Integer type.
        xSQLite.WriteData("BPLKindID", xChartData.WeldData[i].WeldItem.BPLKindID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("BPLStdID", xChartData.WeldData[i].WeldItem.BPLStdID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("BPStdMode", (int)xChartData.WeldData[i].WeldItem.BPStdMode, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("BPLThick", xChartData.WeldData[i].WeldItem.BPLThick, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("BPLWidth", xChartData.WeldData[i].WeldItem.BPLWidth, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("BPLRateFlg", xChartData.WeldData[i].WeldItem.BPLRateFlg, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("BPLWeldQuantityRate", xChartData.WeldData[i].WeldItem.BPLWeldQuantityRate, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        // Commits the WeldItem row before any BPStdSet rows are started.
        xSQLite.Update();

        // Zero or more BPStdSet rows per weld; they carry no ChartDataID, so WeldID alone ties
        // them to their weld, which is why its values must stay distinct across charts.
        for (int j = 0; j < xChartData.WeldData[i].WeldItem.BPStdSet.Count; j++)
        {
          xSQLite.AddNew("BPStdSet");
          xSQLite.WriteData("WeldID", readCount, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
          xSQLite.WriteData("StdID", xChartData.WeldData[i].WeldItem.BPStdSet[j].StdID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
          xSQLite.WriteData("StdIDBPL", xChartData.WeldData[i].WeldItem.BPStdSet[j].StdIDBPL, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
          xSQLite.Update();
        }
      }
    }

    /// <summary>
    /// DBへの登録
    /// </summary>
    /// <param name="xSQLite">DB</param>
    /// <param name="xChartDataID">チャートデータID</param>
    /// <param name="xConnect">接合情報</param>
    /// <param name="xKind">接合情報種別</param>
    private void SaveConnect(Geometry.zDLSQLite xSQLite, int xChartDataID, zLNSFDChart.ChartTypes.Connect xConnect, ChartDatabase.ChartDatabaseEnums.ConnectKind xKind)
    {
      // Writes the single header row for this connection; no row ID of its own is written, so the
      // ChartDataID and Kind pair repeated on every child row below is what groups the hole, joint
      // and bolt rows with it.
      xSQLite.AddNew("Connect");
      xSQLite.WriteData("ChartDataID", xChartDataID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
      // The kind is stored as its integer value, which lets one set of tables hold several
      // connection kinds for the same chart.
      xSQLite.WriteData("Kind", (int)xKind, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
      xSQLite.WriteData("Slope_W", xConnect.Slope_W, Geometry.zDLSQLite.FieldKinds.DataType.Double);
      xSQLite.Update();

      // One ConHole row per hole; an empty Hole list writes none and the method moves on to
      // joints.
      for (int j = 0; j < xConnect.Hole.Count; j++)
      {
        // -1 is the value stored when SecHole has no value.
        int secHole = -1;
        // A present value is cast to Byte and then widened back to int, so the stored number lies
        // in 0–255 and cannot be confused with the -1 marker; e.g. a null SecHole stores -1 and a
        // SecHole of 2 stores 2.
        if (xConnect.Hole[j].SecHole.HasValue) secHole = (Byte)xConnect.Hole[j].SecHole.Value;

        xSQLite.AddNew("ConHole");
        xSQLite.WriteData("ChartDataID", xChartDataID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Kind", (int)xKind, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("ID", xConnect.Hole[j].ID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("FKiri", xConnect.Hole[j].FKiri, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("FHoleCt", xConnect.Hole[j].FHoleCt, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("WKiri", xConnect.Hole[j].WKiri, Geometry.zDLSQLite.FieldKinds.DataType.Double);
        xSQLite.WriteData("WHoleCt", xConnect.Hole[j].WHoleCt, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Name", xConnect.Hole[j].Name, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("SecHole", secHole, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.Update();
      }

      // One ConJoint row per joint, grouped with the header by the same ChartDataID and Kind.
      for (int j = 0; j < xConnect.Joint.Count; j++)
      {
        xSQLite.AddNew("ConJoint");
        xSQLite.WriteData("ChartDataID", xChartDataID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Kind", (int)xKind, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("ID", xConnect.Joint[j].ID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Name", xConnect.Joint[j].Name, Geometry.zDLSQLite.FieldKinds.DataType.String);
        xSQLite.WriteData("Pos", (int)xConnect.Joint[j].Pos, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        // DataInfo.Type is narrowed to Int16 before the int cast, the same conversion the ConBolt
        // rows use, so both tables store the type the same way.
        xSQLite.WriteData("DataInfoType", (int)(Int16)xConnect.Joint[j].DataInfo.Type, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("DataInfoID", xConnect.Joint[j].DataInfo.ID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.Update();
      }

      // BoltID is a plain list of integer IDs, each written as its own ConBoltID row.
      for (int j = 0; j < xConnect.BoltID.Count; j++)
      {
        xSQLite.AddNew("ConBoltID");
        xSQLite.WriteData("ChartDataID", xChartDataID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Kind", (int)xKind, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        // The list element itself is the stored value; there is no nested object here as in the
        // other child tables.
        xSQLite.WriteData("ID", xConnect.BoltID[j], Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.Update();
      }

      // ConBolt rows pair a JointID with a BoltID, so each row records which bolt goes with which
      // joint of this connection.
      for (int j = 0; j < xConnect.Bolt.Count; j++)
      {

        xSQLite.AddNew("ConBolt");
        xSQLite.WriteData("ChartDataID", xChartDataID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Kind", (int)xKind, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("JointID", xConnect.Bolt[j].JointID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("BoltID", xConnect.Bolt[j].BoltID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        // Same Int16 narrowing of DataInfo.Type as for ConJoint rows.
        xSQLite.WriteData("DataInfoType", (int)(Int16)xConnect.Bolt[j].DataInfo.Type, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("DataInfoID", xConnect.Bolt[j].DataInfo.ID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.Update();
      }
    }

    /// <summary>
    /// DBへの登録
    /// </summary>
    /// <param name="xObject">登録対象</param>
    /// <param name="xSQLite">DB</param>
    /// <param name="xKind">属性</param>
    private void SaveBasis(List<zLNSFDChart.ChartTypes.Basis> xObject, Geometry.zDLSQLite xSQLite, ChartDatabase.ChartDatabaseEnums.BasisKind xKind)
    {
      // One Basis row per element; the columns are the same for every kind, except that colour
      // columns are filled only for the five kinds handled below.
      for (int i = 0; i < xObject.Count; i++)
      {
        // All kinds share the one Basis table, separated by the Kind column written next.
        xSQLite.AddNew("Basis");
        xSQLite.WriteData("Kind", (int)xKind, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("ID", xObject[i].ID, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("ID2", xObject[i].ID2, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("ID3", xObject[i].ID3, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
        xSQLite.WriteData("Name", xObject[i].Name, Geometry.zDLSQLite.FieldKinds.DataType.String);
        // The row stays open after ComType so colour columns can still be added before Update.
        xSQLite.WriteData("ComType", (int)xObject[i].ComType, Geometry.zDLSQLite.FieldKinds.DataType.Integer);

        // Colour is not taken from the Basis element: its ID is matched against the class's own
        // list for the given kind.
        if (xKind == ChartDatabase.ChartDatabaseEnums.BasisKind.AreaData)
        {
          // Linear search; break stops at the first entry whose ID matches, so later duplicates
          // are ignored, and if none matches, A, R, G and B are not written for this row.
          for (int j = 0; j < this.Areas.Count; j++)
          {
            if (this.Areas[j].ID == xObject[i].ID)
            {
              // Each colour channel is cast to int and written as an Integer column.
              xSQLite.WriteData("A", (int)this.Areas[j].Color.A, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("R", (int)this.Areas[j].Color.R, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("G", (int)this.Areas[j].Color.G, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("B", (int)this.Areas[j].Color.B, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              break;
            }
          }
        }
        else if (xKind == ChartDatabase.ChartDatabaseEnums.BasisKind.Node)
        {
          // Same lookup as for areas, against the Nodes list.
          for (int j = 0; j < this.Nodes.Count; j++)
          {
            if (this.Nodes[j].ID == xObject[i].ID)
            {
              xSQLite.WriteData("A", (int)this.Nodes[j].Color.A, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("R", (int)this.Nodes[j].Color.R, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("G", (int)this.Nodes[j].Color.G, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("B", (int)this.Nodes[j].Color.B, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              break;
            }
          }
        }
        else if (xKind == ChartDatabase.ChartDatabaseEnums.BasisKind.Group)
        {
          // Same lookup, against the Groups list.
          for (int j = 0; j < this.Groups.Count; j++)
          {
            if (this.Groups[j].ID == xObject[i].ID)
            {
              xSQLite.WriteData("A", (int)this.Groups[j].Color.A, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("R", (int)this.Groups[j].Color.R, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("G", (int)this.Groups[j].Color.G, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("B", (int)this.Groups[j].Color.B, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              break;
            }
          }
        }
        else if (xKind == ChartDatabase.ChartDatabaseEnums.BasisKind.Build)
        {
          // Same lookup, against the Builds list.
          for (int j = 0; j < this.Builds.Count; j++)
          {
            if (this.Builds[j].ID == xObject[i].ID)
            {
              xSQLite.WriteData("A", (int)this.Builds[j].Color.A, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("R", (int)this.Builds[j].Color.R, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("G", (int)this.Builds[j].Color.G, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("B", (int)this.Builds[j].Color.B, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              break;
            }
          }
        }
        else if (xKind == ChartDatabase.ChartDatabaseEnums.BasisKind.Ship)
        {
          // Same lookup, against the Ships list; any other kind falls through with no colour
          // columns.
          for (int j = 0; j < this.Ships.Count; j++)
          {
            if (this.Ships[j].ID == xObject[i].ID)
            {
              xSQLite.WriteData("A", (int)this.Ships[j].Color.A, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("R", (int)this.Ships[j].Color.R, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("G", (int)this.Ships[j].Color.G, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              xSQLite.WriteData("B", (int)this.Ships[j].Color.B, Geometry.zDLSQLite.FieldKinds.DataType.Integer);
              break;
            }
          }
        }
        // Update runs for every element whether or not a colour was found, so unmatched IDs and
        // other kinds still produce a Basis row.
        xSQLite.Update();
      }
    }

    /// <summary>
    /// 新観点からバージョン取得
    /// </summary>
    /// <param name="xPath">Path</param>
    /// <returns>コードマスターバージョン</returns>
    private string LoadVersion(string xPath)
    {
      // The empty string is what the caller gets when the file is missing or the Version table has
      // no rows.
      string version = "";
      // Checking the path first means a missing file returns before any database object is
      // created.
      if (File.Exists(xPath) == false) return version;

      // The using block disposes the wrapper even if a read throws; the explicit closes below run
      // only when reading completes normally.
      using (Geometry.zDLSQLite sqlite = new Geometry.zDLSQLite())
      {
        sqlite.DB_Open(xPath);
        // Reads from the table named Version, whose column of the same name is fetched below.
        sqlite.Read_Open("Version");
        // Every row is read and each one overwrites version, so with several rows the last one
        // read wins; e.g. rows "A" then "B" give "B".
        while (sqlite.Read())
        {
          // GetData's result is turned into text with ToString so it can be returned as a string.
          version = sqlite.GetData("Version", Geometry.zDLSQLite.FieldKinds.DataType.String).ToString();
        }
        // The reader is closed before the database, the reverse of the order they were opened in.
        sqlite.Read_Close();

        sqlite.DB_Close();
      }
      // Returns the last value read, or the empty string set at the start if no row was read.
      return version;
    }
    #endregion
  }
}
