/*
 * Turns stored joint master records into MstModels.Joint objects in two stages. A
 * SetStructure_JointIn overload first builds a clsJointIn: named columns go to named members, and
 * the numbered columns FldIntN, FldByteN and FldDblN go to the IntFields, FldByte and DoubleFields
 * slot arrays, with higher slots taken from an optional extension row. SetJointData then copies
 * the common members and, by Kind, calls one private setter that gives each slot its meaning for
 * that kind, applying DataVersion gates and defaults. The material data is passed by ref through
 * both stages, and the clsJointIn must be complete before SetJointData runs.
 */
using System;
using System.Collections.Generic;
using System.Data;

using MstModels = LN.SteelMaster.Models;
using MstEnums = LN.SteelMaster.Enums;
using clsJointIn = LN.SteelMaster.clsJointIn;

using rs = zR4Language.Res;

namespace LN
{
    /// <summary>
    /// All members are static and the class has no fields, so every call works only on the rows,
    /// tables and objects passed in. The same slot index means different things for different
    /// kinds; for example FldByte[14] is a weld angle kind for Spl but a second-bolt count for the
    /// SRC kinds. Only the private setter that SetJointData picks by Kind decides that meaning, so
    /// a slot's index alone says nothing until the kind is known.
    /// </summary>
    public class zLNBzMst_Joint
    {
        /// <summary>
        /// 接合部情報を格納します。データベースの情報を構造体に変換します。部分接合部、小梁接合部専用
        /// </summary>
        /// <param name="vobjRdRec">行データ（Joint)</param>
        /// <param name="vobjRdRec_2">行データ（拡張テーブル）</param>
        /// <param name="vobj_zLNMatData">材料情報</param>
        /// <param name="robjDataTable_Bolt">情報取得Bolt</param>
        /// <param name="robjDataTable_RibDetail">情報取得RibDetail</param>
        /// <param name="robjJoint">情報取得先</param>
        public static void SetStructure_Joint(
            DataRow vobjRdRec, DataRow vobjRdRec_2,
            ref zLNMatData vobj_zLNMatData, DataTable robjDataTable_Bolt, DataTable robjDataTable_RibDetail,
            out MstModels.Joint robjJoint)
        {
            // Reading and mapping are split. The table-based row reader fills the slot arrays and,
            // for Base and Pipe kinds only, the bolt coordinate and rib detail lists from the two
            // tables. SetJointData then reads those slots and lists by index, so any change to
            // which column lands in which slot must be matched in the setter for every kind that
            // reads that slot.
            clsJointIn objJointIn;
            zLNBzMst_Joint.SetStructure_JointIn(vobjRdRec, vobjRdRec_2, ref vobj_zLNMatData, robjDataTable_Bolt, robjDataTable_RibDetail, out objJointIn);

            // A new Joint is made on every call. Members that the chosen kind setter does not
            // write keep the values a new Joint starts with, never values from an earlier joint,
            // and setters that write into nested Info objects without creating them rely on the
            // Joint holding those objects from the start.
            robjJoint = new MstModels.Joint();
            SetJointData(objJointIn, ref vobj_zLNMatData, ref robjJoint);
        }

        /// <summary>
        /// 接合部入力情報を格納します。データベースの情報を構造体に変換します。部分接合部、小梁接合部専用
        /// </summary>
        /// <param name="vobjRdRec">行データ（Joint)</param>
        /// <param name="vobjRdRec_2">行データ（拡張テーブル）</param>
        /// <param name="vobj_zLNMatData">材料情報</param>
        /// <param name="robjDataTable_Bolt">情報取得Bolt</param>
        /// <param name="robjDataTable_RibDetail">情報取得RibDetail</param>
        /// <param name="robjJointIn">情報取得先</param>
        public static void SetStructure_JointIn(
            DataRow vobjRdRec, DataRow vobjRdRec_2,
            ref zLNMatData vobj_zLNMatData, DataTable robjDataTable_Bolt, DataTable robjDataTable_RibDetail,
            out clsJointIn robjJointIn)
        {
            // MstKind.Joint is cast to byte so its number can be put into the DataTable filter
            // text further down, where child bolt and rib rows are matched by ID_Main equal to
            // this joint's ID and by this MstKind number.
            byte bytMstKind = (byte)MstEnums.MstKind.Joint;
            Geometry.zDL_Point tPoint;
            tPoint = default(Geometry.zDL_Point);

            int SS;
            int i;

            // The new clsJointIn is filled member by member. Members this reader never sets, such
            // as BzMatID_P, SpBzMatID2, Mark, Name_CT_Up, Name_CT_Dn, ConnectBolt_Detail_H and
            // SupportRib_Pitch_V, keep the values the new object starts with, and the setters that
            // read them get those start values.
            robjJointIn = new clsJointIn();

            // The key columns use int.Parse, byte.Parse and Enum.Parse rather than TryParse, so an
            // empty or non-numeric ID, OrderNo, ParentID, MakeFlg, Kind or ConType throws here and
            // stops the whole read, unlike the slot loops below, which fall back to 0.
            robjJointIn.ID = int.Parse(vobjRdRec["ID"].ToString());
            robjJointIn.OrderNo = int.Parse(vobjRdRec["OrderNo"].ToString());
            robjJointIn.ParentID = int.Parse(vobjRdRec["ParentID"].ToString());
            robjJointIn.MakeFlg = byte.Parse(vobjRdRec["MakeFlg"].ToString());
            robjJointIn.Name = vobjRdRec["Name"].ToString();
            robjJointIn.NickName = vobjRdRec["NickName"].ToString();
            // Enum.Parse accepts the stored text either as a member name or as a number. A number
            // that matches no defined member is still accepted and becomes that raw numeric value,
            // so an unknown Kind reaches SetJointData and matches no case there.
            robjJointIn.Kind = (MstEnums.Joint.Kind)System.Enum.Parse(typeof(MstEnums.Joint.Kind), vobjRdRec["Kind"].ToString());
            robjJointIn.ConType = (MstEnums.Joint.ConType)System.Enum.Parse(typeof(MstEnums.Joint.ConType), vobjRdRec["ConType"].ToString());
            // SS first holds the material ID and is later reused as the loop counter. The same ID
            // is looked up in the material data, which writes the material into BzMatInfo, and is
            // also kept in BzMatID so SetJointData can copy it to the Joint.
            SS = int.Parse(vobjRdRec["MatID"].ToString());
            vobj_zLNMatData.Get(SS, out robjJointIn.BzMatInfo.Material);
            robjJointIn.BzMatID = SS;
            robjJointIn.BzMatInfo.Center = double.Parse(vobjRdRec["MatCenter"].ToString());
            // A stored center of 0 is replaced by half a section height taken from the looked-up
            // material. For example, a material with WH 400 gets a center of 200, while an H_TB or
            // H_TB2 shape with FH 250 gets 125 from the flange value instead. Only this reader
            // applies this default; the row reader without bolt tables keeps 0, so the Material
            // must be fetched before this check.
            if (robjJointIn.BzMatInfo.Center == 0)
            {
                switch (robjJointIn.BzMatInfo.Material.Shape)
                {
                    // H形鋼*T/BとT/Bはﾌﾗﾝｼﾞ位置より
                    case SteelFrame.BarModel.BarEnums.Shape.H_TB:
                    case SteelFrame.BarModel.BarEnums.Shape.H_TB2:
                        robjJointIn.BzMatInfo.Center = robjJointIn.BzMatInfo.Material.FH * 0.5;
                        break;
                    default:
                        robjJointIn.BzMatInfo.Center = robjJointIn.BzMatInfo.Material.WH * 0.5;
                        break;
                }
            }
            robjJointIn.BzMatInfo.BzSpan = double.Parse(vobjRdRec["MatBzSpan"].ToString());
            robjJointIn.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)System.Enum.Parse(typeof(SteelFrame.BarModel.BarEnums.Pair), vobjRdRec["MatPair"].ToString());

            // The splice material is read like the base material, by ID lookup plus center, span
            // and pair columns, but without the zero-center default, so a stored SPMatCenter of 0
            // stays 0 on the clsJointIn.
            SS = int.Parse(vobjRdRec["SPMatID"].ToString());
            vobj_zLNMatData.Get(SS, out robjJointIn.SpBzMatInfo.Material);
            robjJointIn.SpBzMatID = SS;
            robjJointIn.SpBzMatInfo.Center = double.Parse(vobjRdRec["SPMatCenter"].ToString());
            robjJointIn.SpBzMatInfo.BzSpan = double.Parse(vobjRdRec["SPMatBzSpan"].ToString());
            robjJointIn.SpBzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)System.Enum.Parse(typeof(SteelFrame.BarModel.BarEnums.Pair), vobjRdRec["SPMatPair"].ToString());

            robjJointIn.DMemo = vobjRdRec["DMemo"].ToString();
            // DataVersion uses TryParse, so an empty or unreadable value leaves 0. Every kind
            // setter then treats the joint as version 0, which falls under each "version N or
            // less" branch and gets every old-data default, and the gusset's "version 0" checks
            // also fire.
            int.TryParse(vobjRdRec["DataVersion"].ToString(), out robjJointIn.DataVersion);

            SS = 0;
            // Only the leading slots come from this row: FldInt0 to FldInt9 fill IntFields 0 to 9,
            // FldByte0 to FldByte22 fill FldByte 0 to 22, and FldDbl0 to FldDbl37 fill
            // DoubleFields 0 to 37. A TryParse that fails writes 0 into its slot, so an unreadable
            // integer reads as 0 in the setters.
            for (SS = 0; SS < 10; SS++)
            {
                int.TryParse(vobjRdRec["FldInt" + SS.ToString()].ToString(), out robjJointIn.IntFields[SS]);
            }
            SS = 0;
            for (SS = 0; SS < 23; SS++)
            {
                // byte.TryParse fails for any value outside 0 to 255, so a stored 300 or -1
                // becomes 0 in the slot rather than wrapping around.
                byte.TryParse(vobjRdRec["FldByte" + SS.ToString()].ToString(), out robjJointIn.FldByte[SS]);
            }
            SS = 0;
            for (SS = 0; SS < 38; SS++)
            {
                // Doubles go through Get_Double rather than plain TryParse, so a column that holds
                // the text of double.MaxValue comes back as double.MaxValue and other text that
                // fails to parse gives 0.
                string temp = vobjRdRec["FldDbl" + SS.ToString()].ToString();
                robjJointIn.DoubleFields[SS] = Get_Double(temp);
            }

            // 拡張データ
            string fld;
            // The extension row fills every slot from index 10, 23 and 38 up to the end of each
            // array. Setters that read IntFields[10] or above, FldByte[23] or above, or
            // DoubleFields[38] or above see stored values only when this row is passed; with a
            // null row those slots keep what the new clsJointIn holds.
            if (vobjRdRec_2 != null)
            {
                // Column names continue the main row's numbering, so IntFields[12] comes from
                // FldInt12 of the extension row. The DataRow indexer throws for a column name the
                // row does not have, so the extension table must provide every index up to each
                // array's length.
                for (i = 10; i < robjJointIn.IntFields.Length; i++)
                {
                    int.TryParse(vobjRdRec_2["FldInt" + (i).ToString()].ToString(), out robjJointIn.IntFields[i]);
                }
                for (i = 23; i < robjJointIn.FldByte.Length; i++)
                {
                    byte.TryParse(vobjRdRec_2["FldByte" + (i).ToString()].ToString(), out robjJointIn.FldByte[i]);
                }
                for (i = 38; i < robjJointIn.DoubleFields.Length; i++)
                {
                    fld = vobjRdRec_2["FldDbl" + (i).ToString()].ToString();
                    robjJointIn.DoubleFields[i] = Get_Double(fld);
                }
            }

            // ボルト座標
            // リブ詳細
            if (robjJointIn.Kind == MstEnums.Joint.Kind.Base)
            {
                // Only Base and Pipe joints load child rows. Every other kind leaves
                // colBaseBoltCoord and colBaseRibDetail as the new object holds them, though
                // SetGusset still copies colBaseBoltCoord into its edge plate bolts, so a gusset
                // read here gets that starting list.
                string strFilter;
                strFilter = "";
                // A null table skips that part, so a caller can pass null for either table and
                // still get the row data, with only the matching list left untouched.
                if (robjDataTable_Bolt != null)
                {
                    // ベース
                    strFilter = "[ID_Main] = " + robjJointIn.ID.ToString() + "AND [MstKind] = " + bytMstKind.ToString();
                    DataRow[] r;
                    // DataTable.Select returns the rows that match the filter; when none match,
                    // the loop does not run and the coordinate list stays as it was.
                    r = robjDataTable_Bolt.Select(strFilter);
                    i = 0;
                    for (i = 0; i < r.Length; i++)
                    {
                        // The coordinates use double.Parse, so an empty or non-numeric Point_X or
                        // Point_Y in any matching bolt row throws and aborts the whole read,
                        // unlike the main row's double slots.
                        tPoint.X = double.Parse(r[i]["Point_X"].ToString());
                        tPoint.Y = double.Parse(r[i]["Point_Y"].ToString());
                        robjJointIn.colBaseBoltCoord.Add(tPoint);
                    }
                }
                if (robjDataTable_RibDetail != null)
                {
                    // リブ詳細
                    strFilter = "[ID_Main] = " + robjJointIn.ID.ToString() + "AND [MstKind] = " + bytMstKind.ToString();
                    DataRow[] r;
                    r = robjDataTable_RibDetail.Select(strFilter);
                    i = 0;
                    for (i = 0; i < r.Length; i++)
                    {
                        MstModels.BaseRibDetailOne RibTemp;
                        RibTemp = new MstModels.BaseRibDetailOne();

                        // Each rib row becomes a new BaseRibDetailOne. Pos and WidthKind go
                        // through Enum.Parse and Shift and WidthValue through double.Parse, so any
                        // empty cell in a matching rib row throws instead of defaulting.
                        RibTemp.Pos = (MstEnums.Base.RibPosition)System.Enum.Parse(typeof(MstEnums.Base.RibPosition), r[i]["Pos"].ToString());
                        RibTemp.Shift = double.Parse(r[i]["Shift"].ToString());
                        RibTemp.WidthKind = (MstEnums.Base.RibWidthKind)System.Enum.Parse(typeof(MstEnums.Base.RibWidthKind), r[i]["WidthKind"].ToString());
                        RibTemp.WidthValue = double.Parse(r[i]["WidthValue"].ToString());

                        robjJointIn.colBaseRibDetail.Add(RibTemp);
                    }
                }
            }
            else if (robjJointIn.Kind == MstEnums.Joint.Kind.Pipe)
            {
                // The Pipe branch repeats the Base branch step for step with the same filter on
                // ID_Main and MstKind, so both kinds load bolt coordinates and rib details from
                // the same tables, keyed by this joint's ID.
                string strFilter;
                strFilter = "";
                if (robjDataTable_Bolt != null)
                {
                    // pipe
                    strFilter = "[ID_Main] = " + robjJointIn.ID.ToString() + "AND [MstKind] = " + bytMstKind.ToString();
                    DataRow[] r;
                    r = robjDataTable_Bolt.Select(strFilter);
                    i = 0;
                    for (i = 0; i < r.Length; i++)
                    {
                        tPoint.X = double.Parse(r[i]["Point_X"].ToString());
                        tPoint.Y = double.Parse(r[i]["Point_Y"].ToString());
                        robjJointIn.colBaseBoltCoord.Add(tPoint);
                    }
                }
                if (robjDataTable_RibDetail != null)
                {
                    // リブ詳細
                    strFilter = "[ID_Main] = " + robjJointIn.ID.ToString() + "AND [MstKind] = " + bytMstKind.ToString();
                    DataRow[] r;
                    r = robjDataTable_RibDetail.Select(strFilter);
                    i = 0;
                    for (i = 0; i < r.Length; i++)
                    {
                        MstModels.BaseRibDetailOne RibTemp;
                        RibTemp = new MstModels.BaseRibDetailOne();

                        RibTemp.Pos = (MstEnums.Base.RibPosition)System.Enum.Parse(typeof(MstEnums.Base.RibPosition), r[i]["Pos"].ToString());
                        RibTemp.Shift = double.Parse(r[i]["Shift"].ToString());
                        RibTemp.WidthKind = (MstEnums.Base.RibWidthKind)System.Enum.Parse(typeof(MstEnums.Base.RibWidthKind), r[i]["WidthKind"].ToString());
                        RibTemp.WidthValue = double.Parse(r[i]["WidthValue"].ToString());

                        robjJointIn.colBaseRibDetail.Add(RibTemp);
                    }
                }
            }

            // 接合部～母材間空きボルト位置
            string temp_sa = "";
            // Each of the four bolt-delete columns holds comma-separated integers, which
            // Analyze_StringSplitInfo turns into a new list. The web M2 and C2 lists are not read
            // here, so SetJointData copies whatever the clsJointIn holds for them.
            temp_sa = vobjRdRec["BoltDelWEB_M1"].ToString();
            Analyze_StringSplitInfo(temp_sa, out robjJointIn.colBoltDelWEB_M1);

            temp_sa = vobjRdRec["BoltDelWEB_C1"].ToString();
            Analyze_StringSplitInfo(temp_sa, out robjJointIn.colBoltDelWEB_C1);

            temp_sa = vobjRdRec["BoltDelFLG_M1"].ToString();
            Analyze_StringSplitInfo(temp_sa, out robjJointIn.colBoltDelFLG_M1);

            temp_sa = vobjRdRec["BoltDelFLG_C1"].ToString();
            Analyze_StringSplitInfo(temp_sa, out robjJointIn.colBoltDelFLG_C1);

        }
        /// <summary>
        /// Turns slot text into a double. Text equal to double.MaxValue.ToString() is matched
        /// exactly and returned as double.MaxValue; all other text goes through TryParse, which
        /// leaves 0 when it fails. For example "12.5" gives 12.5, "abc" gives 0, and the MaxValue
        /// text gives double.MaxValue without depending on how TryParse handles that rounded text.
        /// </summary>
        public static double Get_Double(string vstrFidDbl)
        {
            double dResult;
            // Both sides of this comparison use the current culture's formatting, so only text in
            // that same format matches; MaxValue text in any other format falls to TryParse.
            if (vstrFidDbl == double.MaxValue.ToString())
            {
                // 最大値の場合は、最大値を設定
                dResult = double.MaxValue;
            }
            else
            {
                // 最大値以外の時は、パース
                double.TryParse(vstrFidDbl, out dResult);
            }
            return dResult;
        }

        /// <summary>
        /// 接合部情報を格納します。データベースの情報を構造体に変換します。
        /// </summary>
        /// <param name="vobjRdRec">行データ（Joint)</param>
        /// <param name="vobjRdRec_2">行データ（拡張テーブル）</param>
        /// <param name="vobj_zLNMatData">材料情報</param>
        /// <param name="robjJoint">情報取得先</param>
        public static void SetStructure_Joint(
            DataRow vobjRdRec, DataRow vobjRdRec_2,
            ref zLNMatData vobj_zLNMatData,
            out MstModels.Joint robjJoint)
        {
            // This overload reads no bolt or rib tables and skips the zero-center default, so the
            // clsJointIn it builds keeps colBaseBoltCoord and colBaseRibDetail as a new object
            // holds them, even for Base and Pipe kinds.
            clsJointIn objJointIn;
            zLNBzMst_Joint.SetStructure_JointIn(
                vobjRdRec, vobjRdRec_2,
                ref vobj_zLNMatData,
                out objJointIn);

            robjJoint = new MstModels.Joint();
            SetJointData(objJointIn, ref vobj_zLNMatData, ref robjJoint);
        }
        /// <summary>
        /// 接合部情報を格納します。
        /// </summary>
        /// <param name="vobjJointIn">通常情報</param>
        /// <param name="vobj_zLNMatData">材料情報</param>
        /// <param name="robjJoint">情報取得先</param>
        public static void SetStructure_Joint(
            clsJointIn vobjJointIn,
            ref zLNMatData vobj_zLNMatData,
            out MstModels.Joint robjJoint)
        {
            // This overload starts from an existing clsJointIn instead of rows. The input is
            // passed to the copy overload, which builds a new clsJointIn from it and looks up the
            // materials again, so the Joint reflects the current material data for the stored IDs.
            clsJointIn objJointIn;
            zLNBzMst_Joint.SetStructure_JointIn(
                vobjJointIn, ref vobj_zLNMatData,
                out objJointIn);

            robjJoint = new MstModels.Joint();
            SetJointData(objJointIn, ref vobj_zLNMatData, ref robjJoint);

        }

        /// <summary>
        /// 接合部情報を格納します。
        /// </summary>
        /// <param name="vobjJointIn">通常情報</param>
        /// <param name="vobj_zLNMatData">材料情報</param>
        /// <param name="robjJointIn">情報取得先</param>
        public static void SetStructure_JointIn(
            clsJointIn vobjJointIn,
            ref zLNMatData vobj_zLNMatData,
            out clsJointIn robjJointIn)
        {
            robjJointIn = new clsJointIn(vobjJointIn);

            // 材料情報
            if (vobj_zLNMatData != null)
            {
                // When material data is given, the base, the _P base and the splice materials are
                // fetched again by their IDs into the new object; when it is null, the materials
                // the copy already holds are kept. SpBzMatInfo2 is not fetched again here.
                vobj_zLNMatData.Get(robjJointIn.BzMatID, out robjJointIn.BzMatInfo.Material);
                vobj_zLNMatData.Get(robjJointIn.BzMatID_P, out robjJointIn.BzMatInfo_P.Material);
                vobj_zLNMatData.Get(robjJointIn.SpBzMatID, out robjJointIn.SpBzMatInfo.Material);
            }
        }

        /// <summary>
        /// 接合部情報を格納します。データベースの情報を構造体に変換します。
        /// </summary>
        /// <param name="vobjRdRec">行データ（Joint)</param>
        /// <param name="vobjRdRec_2">行データ（拡張テーブル）</param>
        /// <param name="vobj_zLNMatData">材料情報</param>
        /// <param name="robjJointIn">情報取得先</param>
        public static void SetStructure_JointIn(
            DataRow vobjRdRec, DataRow vobjRdRec_2,
            ref zLNMatData vobj_zLNMatData,
            out clsJointIn robjJointIn)
        {
            int SS;
            int i;

            // This row reader differs from the table-based one in three ways: it does not read
            // OrderNo, it applies no zero-center default, and its double slots use plain TryParse,
            // so MaxValue text is not matched before parsing.
            robjJointIn = new clsJointIn();

            robjJointIn.ID = int.Parse(vobjRdRec["ID"].ToString());
            robjJointIn.ParentID = int.Parse(vobjRdRec["ParentID"].ToString());
            robjJointIn.MakeFlg = byte.Parse(vobjRdRec["MakeFlg"].ToString());
            robjJointIn.Name = vobjRdRec["Name"].ToString();
            robjJointIn.NickName = vobjRdRec["NickName"].ToString();
            robjJointIn.Kind = (MstEnums.Joint.Kind)System.Enum.Parse(typeof(MstEnums.Joint.Kind), vobjRdRec["Kind"].ToString());
            robjJointIn.ConType = (MstEnums.Joint.ConType)System.Enum.Parse(typeof(MstEnums.Joint.ConType), vobjRdRec["ConType"].ToString());

            // The material data is used here without a null check, unlike the clsJointIn copy
            // overload, so a caller reading rows through this overload must pass material data.
            SS = int.Parse(vobjRdRec["MatID"].ToString());
            vobj_zLNMatData.Get(SS, out robjJointIn.BzMatInfo.Material);
            robjJointIn.BzMatID = SS;
            robjJointIn.BzMatInfo.Center = double.Parse(vobjRdRec["MatCenter"].ToString());
            robjJointIn.BzMatInfo.BzSpan = double.Parse(vobjRdRec["MatBzSpan"].ToString());
            robjJointIn.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)System.Enum.Parse(typeof(SteelFrame.BarModel.BarEnums.Pair), vobjRdRec["MatPair"].ToString());

            SS = int.Parse(vobjRdRec["SPMatID"].ToString());
            vobj_zLNMatData.Get(SS, out robjJointIn.SpBzMatInfo.Material);
            robjJointIn.SpBzMatID = SS;
            robjJointIn.SpBzMatInfo.Center = double.Parse(vobjRdRec["SPMatCenter"].ToString());
            robjJointIn.SpBzMatInfo.BzSpan = double.Parse(vobjRdRec["SPMatBzSpan"].ToString());
            robjJointIn.SpBzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)System.Enum.Parse(typeof(SteelFrame.BarModel.BarEnums.Pair), vobjRdRec["SPMatPair"].ToString());

            robjJointIn.DMemo = vobjRdRec["DMemo"].ToString();
            int.TryParse(vobjRdRec["DataVersion"].ToString(), out robjJointIn.DataVersion);

            // The slot split matches the table-based reader: main-row columns fill IntFields 0 to
            // 9, FldByte 0 to 22 and DoubleFields 0 to 37, with 0 in any slot whose text fails to
            // parse.
            SS = 0;
            for (SS = 0; SS < 10; SS++)
            {
                int.TryParse(vobjRdRec["FldInt" + SS.ToString()].ToString(), out robjJointIn.IntFields[SS]);
            }
            SS = 0;
            for (SS = 0; SS < 23; SS++)
            {
                byte.TryParse(vobjRdRec["FldByte" + SS.ToString()].ToString(), out robjJointIn.FldByte[SS]);
            }
            SS = 0;
            for (SS = 0; SS < 38; SS++)
            {
                double.TryParse(vobjRdRec["FldDbl" + SS.ToString()].ToString(), out robjJointIn.DoubleFields[SS]);
            }

            // 接合部～母材間空きボルト位置
            string temp_sa = "";
            // Here the bolt-delete lists are read before the extension slots. The two steps write
            // different members, so this order gives the same clsJointIn as the other reader's
            // order.
            temp_sa = vobjRdRec["BoltDelWEB_M1"].ToString();
            Analyze_StringSplitInfo(temp_sa, out robjJointIn.colBoltDelWEB_M1);

            temp_sa = vobjRdRec["BoltDelWEB_C1"].ToString();
            Analyze_StringSplitInfo(temp_sa, out robjJointIn.colBoltDelWEB_C1);

            temp_sa = vobjRdRec["BoltDelFLG_M1"].ToString();
            Analyze_StringSplitInfo(temp_sa, out robjJointIn.colBoltDelFLG_M1);

            temp_sa = vobjRdRec["BoltDelFLG_C1"].ToString();
            Analyze_StringSplitInfo(temp_sa, out robjJointIn.colBoltDelFLG_C1);

            // 拡張データ
            if (vobjRdRec_2 != null)
            {
                // As in the other reader, the extension row supplies slots from 10, 23 and 38
                // upward; without it, the gated setters that read those slots see what the new
                // clsJointIn holds.
                for (i = 10; i < robjJointIn.IntFields.Length; i++)
                {
                    int.TryParse(vobjRdRec_2["FldInt" + (i).ToString()].ToString(), out robjJointIn.IntFields[i]);
                }
                for (i = 23; i < robjJointIn.FldByte.Length; i++)
                {
                    byte.TryParse(vobjRdRec_2["FldByte" + (i).ToString()].ToString(), out robjJointIn.FldByte[i]);
                }
                for (i = 38; i < robjJointIn.DoubleFields.Length; i++)
                {
                    double.TryParse(vobjRdRec_2["FldDbl" + (i).ToString()].ToString(), out robjJointIn.DoubleFields[i]);
                }
            }
        }

        /// <summary>
        /// Bolt系取得関数
        /// </summary>
        /// <param name="vstrData"></param>
        /// <param name="rcolInfo"></param>
        public static void Analyze_StringSplitInfo(
            string vstrData, out List<int> rcolInfo)
        {
            // A new list is made before any check, so the out list is never null; text with no
            // numbers gives an empty list.
            rcolInfo = new List<int>();

            // Length is read directly, so null text would throw here; empty text returns the empty
            // list at once.
            if (vstrData.Length == 0)
            {
                return;
            }

            // Splitting with RemoveEmptyEntries drops empty pieces, so "3,,5," gives the list 3,
            // 5. Convert.ToInt32 throws a FormatException for a piece such as "a", which aborts
            // the row read that called this.
            string[] stemp_info = vstrData.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < stemp_info.Length; i++)
            {
                rcolInfo.Add(Convert.ToInt32(stemp_info[i]));
            }
        }

        /// <summary>
        /// 接合部情報格納処理
        /// </summary>
        /// <param name="vobjJointIn">上位から入る情報</param>
        /// <param name="vobj_zLNMatData">材料情報</param>
        /// <param name="robjJoint">格納入力値</param>
        private static void SetJointData(clsJointIn vobjJointIn, ref zLNMatData vobj_zLNMatData, ref MstModels.Joint robjJoint)
        {
            // The common members are copied straight from the input for every kind before the kind
            // setter runs, so a setter can read robjJoint.Kind and robjJoint.ConType, as SetSplice
            // and SetGusset do.
            robjJoint.ID = vobjJointIn.ID;
            robjJoint.OrderNo = vobjJointIn.OrderNo;
            robjJoint.ParentID = vobjJointIn.ParentID;
            robjJoint.MakeFlg = vobjJointIn.MakeFlg;
            robjJoint.Name = vobjJointIn.Name;
            robjJoint.NickName = vobjJointIn.NickName;
            robjJoint.Kind = vobjJointIn.Kind;
            robjJoint.ConType = vobjJointIn.ConType;
            robjJoint.DrawJointConnect = vobjJointIn.DrawJointConnect;

            // 母材、母材追加、母材追加2
            robjJoint.BzMatID = vobjJointIn.BzMatID;
            // Each MaterialInfo is rebuilt through its ref constructor from the input's info, so
            // the Joint holds new MaterialInfo objects rather than the input's own references for
            // the base, _P base and both splice materials.
            robjJoint.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointIn.BzMatInfo);
            robjJoint.BzMatID_P = vobjJointIn.BzMatID_P;
            robjJoint.BzMatInfo_P = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointIn.BzMatInfo_P);

            // 添接
            robjJoint.SpMatID = vobjJointIn.SpBzMatID;
            // The splice ID is read from SpBzMatID but stored in SpMatID. The second splice pair
            // below is copied the same way, but neither row reader fills it, so it carries what
            // the clsJointIn holds.
            robjJoint.SpBzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointIn.SpBzMatInfo);

            // 添接２
            robjJoint.SpMatID2 = vobjJointIn.SpBzMatID2;
            robjJoint.SpBzMatInfo2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointIn.SpBzMatInfo2);

            // Exactly one setter runs, picked by Kind, and a Kind with no case here gets no kind
            // data, only the common members and lists. Spl and the three SRC kinds share
            // SetSplice; inside it, Spl-only and non-Spl branches tell them apart.
            switch (robjJoint.Kind)
            {
                case MstEnums.Joint.Kind.Spl:
                case MstEnums.Joint.Kind.SRCH:
                case MstEnums.Joint.Kind.SRCT:
                case MstEnums.Joint.Kind.SRCPLT:
                    SetSplice(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.Erp:
                    SetEndPlate(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.ErpReady:
                    SetEndPlateReady(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.Gst:
                    // Gst and Base also receive the material data, because their version
                    // 13-or-less branch asks SteelMaster for a backing plate material ID based on
                    // it.
                    SetGusset(vobjJointIn, ref vobj_zLNMatData, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.WGs:
                    SetWebGusset(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.Gs2:
                    SetGusset2(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.Base:
                    SetBase(vobjJointIn, ref vobj_zLNMatData, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.JoinPlate:
                    SetJoinPlate(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.Weld:
                    SetWeld(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.SpT:
                    SetSplitTee(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.Stiffner:
                    SetStiffener(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.Material:
                    SetMaterial(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.BrcSheet:
                    SetBraceSheet(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.BrcReady:
                    SetBraceReady(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.BrcSplSheet:
                    SetBraceSpliceSheet(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.BrcCrossPLT:
                    SetBraceCrossPlate(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.SBPlate:
                    SetSBPlate(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.BrcKm:
                    SetBraceHardware(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.StrutGusset:
                    SetStrutGusset(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.SupGusset:
                    SetSupportGusset(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.ConGusset:
                    SetConnectGusset(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.BrcBolt1:
                    SetBraceBolt1(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.ConMatMat:
                    SetConMatMat(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.Pipe:
                    SetPipe(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.SRCCom:
                    SetSRCCombination(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.Sp_PLT:
                    SetSidePlate(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.BrcEdgeBolt:
                    SetBraceEdgeBolt(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.ReadyColumnCoupler:
                    SetReadyColumnCoupler(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.CornerBolt:
                    SetRoofCornerBolt(vobjJointIn, ref robjJoint);
                    break;

                case MstEnums.Joint.Kind.ConnectBolt:
                    SetRoofConnectBolt(vobjJointIn, ref robjJoint);
                    break;
            }
            // 母材間空きボルト位置
            robjJoint.DMemo = vobjJointIn.DMemo;
            // These run after the switch for every kind, so no setter can change DMemo or the
            // bolt-delete lists. new List<int> gives the Joint its own list of the same integers,
            // so later changes to the input's lists do not reach it; a null input list would throw
            // here.
            robjJoint.colBoltDelWEB_M1 = new List<int>(vobjJointIn.colBoltDelWEB_M1);
            robjJoint.colBoltDelWEB_C1 = new List<int>(vobjJointIn.colBoltDelWEB_C1);
            robjJoint.colBoltDelWEB_M2 = new List<int>(vobjJointIn.colBoltDelWEB_M2);
            robjJoint.colBoltDelWEB_C2 = new List<int>(vobjJointIn.colBoltDelWEB_C2);
            robjJoint.colBoltDelFLG_M1 = new List<int>(vobjJointIn.colBoltDelFLG_M1);
            robjJoint.colBoltDelFLG_C1 = new List<int>(vobjJointIn.colBoltDelFLG_C1);
        }
        /// <summary>
        /// 部分接合部情報格納
        /// </summary>
        /// <param name="vobjJointIn"></param>
        /// <param name="robjJoint"></param>
        private static void SetSplice(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            // Splice joints keep one gap: slot 23 goes to both Gap and GapFLG. The flange reader
            // then takes its backing plate kind from IntFields[6] and keeps slot 19 as its edge
            // span, and the web reader also fills SRC second-bolt data for the SRC kinds routed
            // here.
            robjJoint.Gap = vobjJointIn.DoubleFields[23];
            robjJoint.GapFLG = robjJoint.Gap;

            // フランジ
            SetSpliceFlange(vobjJointIn, ref robjJoint.Info_Spl.F, 6, false, robjJoint.Kind);

            // ウェブ
            SetSpliceWeb(robjJoint.Kind, vobjJointIn, ref robjJoint.Info_Spl.W, ref robjJoint.Info_Spl.SRC);

            // 溶接
            robjJoint.Info_Spl.Weld.Up = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[6].ToString());
            // Up and Dn are parsed with no range check, so a stored 0 becomes the raw enum value
            // 0. WEB instead accepts only 1 or 2 and otherwise falls back to OFF; for example a
            // stored 0 or 5 for WEB gives OFF.
            robjJoint.Info_Spl.Weld.Dn = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[7].ToString());
            if (vobjJointIn.FldByte[13] >= 1 && vobjJointIn.FldByte[13] <= 2)
            {
                robjJoint.Info_Spl.Weld.WEB = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[13].ToString());
            }
            else
            {
                robjJoint.Info_Spl.Weld.WEB = MstEnums.CommonEnums.OnOff.OFF;
            }

            // SRC位置
            robjJoint.Info_Spl.SRC.T1Pos = vobjJointIn.DoubleFields[32];
            // SRC positions use double slots 32 to 36 for every kind routed here. Each basis comes
            // from IntFields 7 or 8 when it is 1 or 2 and is HPos otherwise, so a stored 0 gives
            // HPos.
            robjJoint.Info_Spl.SRC.T1Thick = vobjJointIn.DoubleFields[33];
            robjJoint.Info_Spl.SRC.T2Pos = vobjJointIn.DoubleFields[34];
            robjJoint.Info_Spl.SRC.T2Thick = vobjJointIn.DoubleFields[35];
            robjJoint.Info_Spl.SRC.HPos = vobjJointIn.DoubleFields[36];
            if (vobjJointIn.IntFields[7] >= 1 && vobjJointIn.IntFields[7] <= 2)
            {
                robjJoint.Info_Spl.SRC.T1PosBasis = (MstEnums.SRC.DisBasis)System.Enum.Parse(typeof(MstEnums.SRC.DisBasis), vobjJointIn.IntFields[7].ToString());
            }
            else
            {
                robjJoint.Info_Spl.SRC.T1PosBasis = MstEnums.SRC.DisBasis.HPos;
            }
            if (vobjJointIn.IntFields[8] >= 1 && vobjJointIn.IntFields[8] <= 2)
            {
                robjJoint.Info_Spl.SRC.T2PosBasis = (MstEnums.SRC.DisBasis)System.Enum.Parse(typeof(MstEnums.SRC.DisBasis), vobjJointIn.IntFields[8].ToString());
            }
            else
            {
                robjJoint.Info_Spl.SRC.T2PosBasis = MstEnums.SRC.DisBasis.HPos;
            }

            // The weld IDs, angle kinds and scallops below are set only for Spl; the SRC kinds
            // leave them as the new Joint holds them. For those kinds FldByte 14 and 15 hold
            // second-bolt counts instead, so the angle-kind reads here must not run for them.
            if (robjJoint.Kind == MstEnums.Joint.Kind.Spl)
            {
                // V7以下の場合は溶接なし
                if (vobjJointIn.DataVersion <= 7)
                {
                    // For version 7 or less the weld IDs are zeroed and the angle kinds are
                    // derived: upper always Type1, lower Type1 for Column or Post connections and
                    // Type2 for any other ConType.
                    robjJoint.Info_Spl.Weld.WeldID_FU = 0;
                    robjJoint.Info_Spl.Weld.WeldID_FD = 0;
                    robjJoint.Info_Spl.Weld.WeldID_W = 0;
                    robjJoint.Info_Spl.Weld.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                    if (robjJoint.ConType == MstEnums.Joint.ConType.Column || robjJoint.ConType == MstEnums.Joint.ConType.Post)
                    {
                        robjJoint.Info_Spl.Weld.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
                    }
                    else
                    {
                        robjJoint.Info_Spl.Weld.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type2;
                    }
                }
                else
                {
                    // Newer data reads the weld IDs from IntFields 10 to 12, which hold stored
                    // values only when the extension row was read. The lower angle falls back to
                    // the old ConType rule when FldByte[15] is outside 1 to 2; for example ConType
                    // Column with FldByte[15] of 0 gives Type1.
                    robjJoint.Info_Spl.Weld.WeldID_FU = vobjJointIn.IntFields[10];
                    robjJoint.Info_Spl.Weld.WeldID_FD = vobjJointIn.IntFields[11];
                    robjJoint.Info_Spl.Weld.WeldID_W = vobjJointIn.IntFields[12];
                    if (vobjJointIn.FldByte[14] >= 1 && vobjJointIn.FldByte[14] <= 2)
                    {
                        robjJoint.Info_Spl.Weld.AngleKind_FU = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[14].ToString());
                    }
                    else
                    {
                        robjJoint.Info_Spl.Weld.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                    }
                    if (vobjJointIn.FldByte[15] >= 1 && vobjJointIn.FldByte[15] <= 2)
                    {
                        robjJoint.Info_Spl.Weld.AngleKind_FD = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[15].ToString());
                    }
                    else if (robjJoint.ConType == MstEnums.Joint.ConType.Column || robjJoint.ConType == MstEnums.Joint.ConType.Post)
                    {
                        robjJoint.Info_Spl.Weld.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
                    }
                    else
                    {
                        robjJoint.Info_Spl.Weld.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type2;
                    }
                }

                // 溶接スキャラップ
                if (vobjJointIn.DataVersion <= 9)
                {
                    // Data of version 9 or less gets fresh default scallop objects for both
                    // flanges, so nothing from slots 40 to 45 is read for it.
                    robjJoint.Info_Spl.Weld.Scallop_FU = new MstModels.ComWeldScallop();
                    robjJoint.Info_Spl.Weld.Scallop_FD = new MstModels.ComWeldScallop();
                }
                else
                {
                    if (vobjJointIn.FldByte[17] >= 1 && vobjJointIn.FldByte[17] <= 6)
                    {
                        robjJoint.Info_Spl.Weld.Scallop_FU.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[17].ToString());
                    }
                    else
                    {
                        robjJoint.Info_Spl.Weld.Scallop_FU.Kind = MstEnums.Joint.WeldScallop.Parameter;
                    }
                    // Newer data reads the upper scallop radii and angle from double slots 40 to
                    // 42 and the lower ones from 43 to 45; all six come from the extension row.
                    robjJoint.Info_Spl.Weld.Scallop_FU.Radius1 = vobjJointIn.DoubleFields[40];
                    robjJoint.Info_Spl.Weld.Scallop_FU.Radius2 = vobjJointIn.DoubleFields[41];
                    robjJoint.Info_Spl.Weld.Scallop_FU.Angle = vobjJointIn.DoubleFields[42];
                    if (vobjJointIn.FldByte[18] >= 1 && vobjJointIn.FldByte[18] <= 6)
                    {
                        robjJoint.Info_Spl.Weld.Scallop_FD.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[18].ToString());
                    }
                    else
                    {
                        robjJoint.Info_Spl.Weld.Scallop_FD.Kind = MstEnums.Joint.WeldScallop.Parameter;
                    }
                    robjJoint.Info_Spl.Weld.Scallop_FD.Radius1 = vobjJointIn.DoubleFields[43];
                    robjJoint.Info_Spl.Weld.Scallop_FD.Radius2 = vobjJointIn.DoubleFields[44];
                    robjJoint.Info_Spl.Weld.Scallop_FD.Angle = vobjJointIn.DoubleFields[45];
                }
            }
        }

        /// <summary>
        /// ConMatMat joints have a single bolt group. Its kind and filler ID come from IntFields 0
        /// and 1, its counts and Plover from FldByte 0 to 2, and slot 0 is its gap, mirrored into
        /// GapFLG.
        /// </summary>
        private static void SetConMatMat(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Info_ConMatMat.FBolt.Bolt.Kind = vobjJointIn.IntFields[0];
            robjJoint.Info_ConMatMat.FBolt.ID_Parts_Filler = vobjJointIn.IntFields[1];
            robjJoint.Info_ConMatMat.FBolt.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_ConMatMat.FBolt.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_ConMatMat.FBolt.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());

            robjJoint.Gap = vobjJointIn.DoubleFields[0];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_ConMatMat.FBolt.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            // SetBoltLength stores double.MaxValue when the stored length is 0, so a zero in slot
            // 2 becomes double.MaxValue on the bolt.
            SetBoltLength(ref robjJoint.Info_ConMatMat.FBolt.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_ConMatMat.FBolt.Bolt.HoleWidth = vobjJointIn.DoubleFields[3];
            robjJoint.Info_ConMatMat.FBolt.Bolt.DrillDiameter = vobjJointIn.DoubleFields[4];
            robjJoint.Info_ConMatMat.FBolt.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[5];
            robjJoint.Info_ConMatMat.FBolt.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Info_ConMatMat.FBolt.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[7];
            robjJoint.Info_ConMatMat.FBolt.BoltShift = vobjJointIn.DoubleFields[8];
        }

        /// <summary>
        /// Shared by the splice and two brace joints. vintUraKindIndex is the IntFields index of the
        /// backing-plate kind, or negative to skip it. vblnSkipEdgeSpan forces the backing-plate edge
        /// span to 0.
        /// </summary>
        private static void SetSpliceFlange(clsJointIn vobjJointIn, ref MstModels.JointData.SplicePlate.FlangePlate robjJointData_Spl_FLG, int vintUraKindIndex, bool vblnSkipEdgeSpan, MstEnums.Joint.Kind venmKind)
        {
            // Flange plate standards and bolt kind use IntFields 0, 2 and 4, while the web reader
            // takes 1, 3 and 5, so both halves of a splice share the slot arrays without overlap.
            robjJointData_Spl_FLG.PLStd = vobjJointIn.IntFields[0];
            robjJointData_Spl_FLG.Bolt.Kind = vobjJointIn.IntFields[2];
            robjJointData_Spl_FLG.PLStd_Filler = vobjJointIn.IntFields[4];
            robjJointData_Spl_FLG.PLThick_Up_Out = vobjJointIn.DoubleFields[7];
            robjJointData_Spl_FLG.PLThick_Dn_Out = vobjJointIn.DoubleFields[8];
            robjJointData_Spl_FLG.PLThick_Up_In = vobjJointIn.DoubleFields[9];
            robjJointData_Spl_FLG.PLThick_Dn_In = vobjJointIn.DoubleFields[10];
            robjJointData_Spl_FLG.Bolt.Diameter = vobjJointIn.DoubleFields[11];
            SetBoltLength(ref robjJointData_Spl_FLG.Bolt.Length, vobjJointIn.DoubleFields[12]);
            robjJointData_Spl_FLG.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[13];
            robjJointData_Spl_FLG.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[14];
            robjJointData_Spl_FLG.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[15];
            robjJointData_Spl_FLG.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[16];
            robjJointData_Spl_FLG.Bolt.H_Dist_In = vobjJointIn.DoubleFields[17];
            // Brace cross plates pass true, which pins the edge span to 0 and leaves slot 19 free
            // for the radius SetBraceCrossPlate reads after this call.
            if ((vblnSkipEdgeSpan))
            {
                robjJointData_Spl_FLG.UraPL_EdgeSpan = 0;
            }
            else
            {
                robjJointData_Spl_FLG.UraPL_EdgeSpan = vobjJointIn.DoubleFields[19];
            }
            // UraPL_Width is set before the kind block below, because a stored kind of 0 is
            // resolved from this width; moving this line after that block would resolve the kind
            // from the old width.
            robjJointData_Spl_FLG.UraPL_Width = vobjJointIn.DoubleFields[20];
            robjJointData_Spl_FLG.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[21];
            robjJointData_Spl_FLG.Bolt.HoleWidth = vobjJointIn.DoubleFields[25];
            robjJointData_Spl_FLG.Bolt.DrillDiameter = vobjJointIn.DoubleFields[27];
            robjJointData_Spl_FLG.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJointData_Spl_FLG.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJointData_Spl_FLG.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[4].ToString());
            robjJointData_Spl_FLG.KBolt_U = vobjJointIn.FldByte[8];
            // For SRCH and SRCT the lower K bolt copies the upper one, so FldByte[10] is not read
            // for them; every other kind reads it.
            if (venmKind == MstEnums.Joint.Kind.SRCH || venmKind == MstEnums.Joint.Kind.SRCT)
            {
                robjJointData_Spl_FLG.KBolt_D = robjJointData_Spl_FLG.KBolt_U;
            }
            else
            {
                robjJointData_Spl_FLG.KBolt_D = vobjJointIn.FldByte[10];
            }
            // A stored plate kind of 0 maps to Type1; any other byte goes through Enum.Parse, so
            // an undefined number passes through as a raw enum value.
            if (vobjJointIn.FldByte[11] == 0)
            {
                robjJointData_Spl_FLG.PlateKind = MstEnums.Joint.SplEnums.PlateKindF.Type1;
            }
            else
            {
                robjJointData_Spl_FLG.PlateKind = (MstEnums.Joint.SplEnums.PlateKindF)System.Enum.Parse(typeof(MstEnums.Joint.SplEnums.PlateKindF), vobjJointIn.FldByte[11].ToString());
            }
            // A negative vintUraKindIndex skips this block, so UraPL_KindID keeps whatever value the structure
            // already held.
            if ((vintUraKindIndex >= 0))
            {
                // A stored kind of 0 is resolved from the width just read: width 0 gives 1 and any
                // other width gives 8. For example IntFields[6] of 0 with width 75 gives 8, while
                // a stored 3 is kept as 3.
                if ((vobjJointIn.IntFields[vintUraKindIndex] == 0))
                {
                    if ((robjJointData_Spl_FLG.UraPL_Width == 0))
                    {
                        robjJointData_Spl_FLG.UraPL_KindID = 1;
                        // ガセットと同じ
                    }
                    else
                    {
                        // 標準という扱い
                        robjJointData_Spl_FLG.UraPL_KindID = 8;
                    }
                }
                else
                {
                    robjJointData_Spl_FLG.UraPL_KindID = vobjJointIn.IntFields[vintUraKindIndex];
                }
            }
            if (venmKind == MstEnums.Joint.Kind.Spl)
            {
                // The rib plate data is read only for Spl. Its standard defaults to 1 when stored
                // as 0, and its thickness comes from slot 37 of the main row while its height and
                // inner edge come from slots 38 and 39, filled only from the extension row.
                robjJointData_Spl_FLG.PLStd_zElvodorRib = vobjJointIn.IntFields[9];
                if (robjJointData_Spl_FLG.PLStd_zElvodorRib == 0)
                {
                    robjJointData_Spl_FLG.PLStd_zElvodorRib = 1;
                    // デフォで普通
                }
                robjJointData_Spl_FLG.PLThick_zElvodorRib = vobjJointIn.DoubleFields[37];
                robjJointData_Spl_FLG.Height_zElvodorRib = vobjJointIn.DoubleFields[38];
                robjJointData_Spl_FLG.EdgeIn_zElvodorRib = vobjJointIn.DoubleFields[39];
            }
        }

        private static void SetSpliceWeb(MstEnums.Joint.Kind venmKind, clsJointIn vobjJointIn, ref MstModels.JointData.SplicePlate.WEB robjJointData_Spl_WEB, ref MstModels.JointData.SplicePlate.SRC robjJointData_Spl_SRC)
        {
            // Web
            robjJointData_Spl_WEB.PLStd = vobjJointIn.IntFields[1];
            // Web bolt data uses the odd IntFields 1, 3 and 5 and double slots 0 to 6 plus 18, 22,
            // 24 and 26, between the flange reader's slots.
            robjJointData_Spl_WEB.Bolt.Kind = vobjJointIn.IntFields[3];
            robjJointData_Spl_WEB.PLStd_Filler = vobjJointIn.IntFields[5];
            robjJointData_Spl_WEB.PLThick = vobjJointIn.DoubleFields[0];
            robjJointData_Spl_WEB.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJointData_Spl_WEB.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJointData_Spl_WEB.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJointData_Spl_WEB.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJointData_Spl_WEB.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJointData_Spl_WEB.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJointData_Spl_WEB.Bolt.H_Dist_In = vobjJointIn.DoubleFields[18];
            robjJointData_Spl_WEB.FirstBolt = vobjJointIn.DoubleFields[22];
            robjJointData_Spl_WEB.Bolt.HoleWidth = vobjJointIn.DoubleFields[24];
            robjJointData_Spl_WEB.Bolt.DrillDiameter = vobjJointIn.DoubleFields[26];
            // The web never has a centre pitch value, so V_Dist_BtoBCn is always 0 whatever the
            // slots hold.
            robjJointData_Spl_WEB.Bolt.V_Dist_BtoBCn = 0;
            // 第２ボルト系
            if ((robjJointData_Spl_SRC != null))
            {
                // The second bolt set is filled only when an SRC object is passed and the kind is
                // not Spl. The brace setters pass a null SRC, so they skip it and their double
                // slots 28 to 31 stay free for their own values.
                if (venmKind != MstEnums.Joint.Kind.Spl)
                {
                    robjJointData_Spl_SRC.Bolt2.Diameter = vobjJointIn.DoubleFields[28];
                    robjJointData_Spl_SRC.Bolt2.DrillDiameter = vobjJointIn.DoubleFields[29];
                    robjJointData_Spl_SRC.Bolt2.V_Dist_BtoB = vobjJointIn.DoubleFields[30];
                    robjJointData_Spl_SRC.FirstBolt2 = vobjJointIn.DoubleFields[31];
                }
            }
            robjJointData_Spl_WEB.Bolt.H_Count = vobjJointIn.FldByte[2];
            robjJointData_Spl_WEB.Bolt.V_Count = vobjJointIn.FldByte[3];
            robjJointData_Spl_WEB.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[5].ToString());
            robjJointData_Spl_WEB.KBolt_G = vobjJointIn.FldByte[9];
            robjJointData_Spl_WEB.KBolt_B = vobjJointIn.FldByte[12];
            // 第２ボルト系
            if ((robjJointData_Spl_SRC != null))
            {
                if (venmKind != MstEnums.Joint.Kind.Spl)
                {
                    robjJointData_Spl_SRC.Bolt2.H_Count = vobjJointIn.FldByte[14];
                    robjJointData_Spl_SRC.Bolt2.V_Count = vobjJointIn.FldByte[15];
                    robjJointData_Spl_SRC.Bolt2.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[16].ToString());

                    // Bolt2 copies kind, length, hole width and the out, between and in distances
                    // from the web bolt, so those web members must be set first. The copied length
                    // is the one after SetBoltLength, so a stored 0 arrives as double.MaxValue.
                    robjJointData_Spl_SRC.Bolt2.Kind = robjJointData_Spl_WEB.Bolt.Kind;
                    robjJointData_Spl_SRC.Bolt2.Length = robjJointData_Spl_WEB.Bolt.Length;
                    robjJointData_Spl_SRC.Bolt2.HoleWidth = robjJointData_Spl_WEB.Bolt.HoleWidth;
                    robjJointData_Spl_SRC.Bolt2.V_Dist_Out = robjJointData_Spl_WEB.Bolt.V_Dist_Out;
                    robjJointData_Spl_SRC.Bolt2.H_Dist_Out = robjJointData_Spl_WEB.Bolt.H_Dist_Out;
                    robjJointData_Spl_SRC.Bolt2.H_Dist_BtoB = robjJointData_Spl_WEB.Bolt.H_Dist_BtoB;
                    robjJointData_Spl_SRC.Bolt2.H_Dist_In = robjJointData_Spl_WEB.Bolt.H_Dist_In;
                }
            }
            // Plate position accepts 1 to 3 and otherwise gives BackFront; FldByte[19] is read
            // here for every kind that uses this reader.
            if (vobjJointIn.FldByte[19] >= 1 && vobjJointIn.FldByte[19] <= 3)
            {
                robjJointData_Spl_WEB.PlatePosition = (MstEnums.Joint.PlatePosition)System.Enum.Parse(typeof(MstEnums.Joint.PlatePosition), vobjJointIn.FldByte[19].ToString());
            }
            else
            {
                robjJointData_Spl_WEB.PlatePosition = MstEnums.Joint.PlatePosition.BackFront;
            }
        }

        /// <summary>
        /// Brace cross plates read sheet, web plate and flange values from upper slots, then run
        /// the shared flange and web readers for the plate bolts. Slots 28 to 36 are used here
        /// because the web reader touches 28 to 31 only for SRC second bolts, which this joint
        /// never has.
        /// </summary>
        private static void SetBraceCrossPlate(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            // 筋かい取り合い鋼板接合部情報格納
            robjJoint.Info_BrcCrossPlt.S.PLStd = vobjJointIn.IntFields[6];
            robjJoint.Info_BrcCrossPlt.W.PlatePL_Std = vobjJointIn.IntFields[7];
            robjJoint.Info_BrcCrossPlt.W.ID_Parts_Stiffner = vobjJointIn.IntFields[8];
            // A stored 0 keeps the existing backing-plate kind. The flange reader below runs with
            // vintUraKindIndex -1 and does not set this field, so only this line can change it.
            if (vobjJointIn.IntFields[9] != 0)
            {
                robjJoint.Info_BrcCrossPlt.F.SPL.UraPL_KindID = vobjJointIn.IntFields[9];
            }
            // FldByte 6, 7, 13 and 14 are parsed with no range check. Neither shared reader reads
            // 6, 7 or 13, and the web reader reads 14 only in its SRC branch, which this joint
            // skips.
            robjJoint.Info_BrcCrossPlt.W.PlatePL_Shape = (MstEnums.CommonEnums.HagoSideShape)System.Enum.Parse(typeof(MstEnums.CommonEnums.HagoSideShape), vobjJointIn.FldByte[6].ToString());
            robjJoint.Info_BrcCrossPlt.W.PlatePL_Kind = (MstEnums.Joint.Brace.B2GsFLGPlate)System.Enum.Parse(typeof(MstEnums.Joint.Brace.B2GsFLGPlate), vobjJointIn.FldByte[7].ToString());
            robjJoint.Info_BrcCrossPlt.S.InputMode = (MstEnums.Joint.Brace.InputMode)System.Enum.Parse(typeof(MstEnums.Joint.Brace.InputMode), vobjJointIn.FldByte[13].ToString());
            robjJoint.Info_BrcCrossPlt.S.InputModeKind_Ang = (MstEnums.Joint.Brace.InputModeKind_Ang)System.Enum.Parse(typeof(MstEnums.Joint.Brace.InputModeKind_Ang), vobjJointIn.FldByte[14].ToString());
            // Gap is read from slot 23, as for the splice, and mirrored into GapFLG.
            robjJoint.Gap = vobjJointIn.DoubleFields[23];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_BrcCrossPlt.S.PLThick = vobjJointIn.DoubleFields[28];
            robjJoint.Info_BrcCrossPlt.W.PlatePL_PLThick = vobjJointIn.DoubleFields[29];
            robjJoint.Info_BrcCrossPlt.W.PlatePL_Length = vobjJointIn.DoubleFields[30];
            robjJoint.Info_BrcCrossPlt.S.InputModeValue_Ang = vobjJointIn.DoubleFields[31];
            robjJoint.Info_BrcCrossPlt.W.PlatePL_ShapeX = vobjJointIn.DoubleFields[32];
            robjJoint.Info_BrcCrossPlt.W.PlatePL_ShapeY = vobjJointIn.DoubleFields[33];
            robjJoint.Info_BrcCrossPlt.W.EdgeSpan_Sheet = vobjJointIn.DoubleFields[34];
            robjJoint.Info_BrcCrossPlt.F.EdgeSpan_Sheet = vobjJointIn.DoubleFields[35];
            robjJoint.Info_BrcCrossPlt.W.Gap_SheetMat = vobjJointIn.DoubleFields[36];
            // Slot 19 is read here as a radius after the flange reader runs. The flange reader
            // skips slot 19 because vblnSkipEdgeSpan is true.
            SetSpliceFlange(vobjJointIn, ref robjJoint.Info_BrcCrossPlt.F.SPL, -1, true, robjJoint.Kind);
            // -1はフランジが片方向なので添接種情報がないので。
            // true部分は、母材を通すので反映しないよという意味
            MstModels.JointData.SplicePlate.SRC objJointData_Spl_SRC = null;
            // The local SRC starts null and is passed by ref; the web reader only reads it and
            // never assigns it, so it stays null and the second-bolt reads are skipped.
            SetSpliceWeb(robjJoint.Kind, vobjJointIn, ref robjJoint.Info_BrcCrossPlt.W.SPL, ref objJointData_Spl_SRC);
            robjJoint.Info_BrcCrossPlt.W.PlatePL_ShapeR = vobjJointIn.DoubleFields[19];

        }

        /// <summary>
        /// Brace splice sheets follow the cross plate pattern, but the flange reader takes its
        /// backing plate kind from IntFields[9] and keeps slot 19 as its edge span.
        /// </summary>
        private static void SetBraceSpliceSheet(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Info_BrcSplSheet.S.PLStd = vobjJointIn.IntFields[6];
            robjJoint.Info_BrcSplSheet.F.FFLGPlatePL_Std = vobjJointIn.IntFields[7];
            robjJoint.Info_BrcSplSheet.W.ID_Parts_Stiffner = vobjJointIn.IntFields[8];
            robjJoint.Info_BrcSplSheet.F.FFLGPlatePL_Exist = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[6].ToString());
            robjJoint.Info_BrcSplSheet.F.FFLGPlatePL_Kind = (MstEnums.Joint.Brace.B2GsFLGPlate)System.Enum.Parse(typeof(MstEnums.Joint.Brace.B2GsFLGPlate), vobjJointIn.FldByte[7].ToString());
            robjJoint.Info_BrcSplSheet.S.InputMode = (MstEnums.Joint.Brace.InputMode)System.Enum.Parse(typeof(MstEnums.Joint.Brace.InputMode), vobjJointIn.FldByte[13].ToString());
            robjJoint.Info_BrcSplSheet.S.InputModeKind_Ang = (MstEnums.Joint.Brace.InputModeKind_Ang)System.Enum.Parse(typeof(MstEnums.Joint.Brace.InputModeKind_Ang), vobjJointIn.FldByte[14].ToString());
            robjJoint.Gap = vobjJointIn.DoubleFields[23];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_BrcSplSheet.S.PLThick = vobjJointIn.DoubleFields[28];
            robjJoint.Info_BrcSplSheet.F.FFLGPlatePL_PLThick = vobjJointIn.DoubleFields[29];
            robjJoint.Info_BrcSplSheet.F.FFLGPlatePL_Length = vobjJointIn.DoubleFields[30];
            robjJoint.Info_BrcSplSheet.S.InputModeValue_Ang = vobjJointIn.DoubleFields[31];
            robjJoint.Info_BrcSplSheet.W.Gap_SheetMat = vobjJointIn.DoubleFields[32];
            // IntFields[9] is the backing plate kind here, while for Spl the same slot is the rib
            // plate standard, so the index passed to the flange reader must match this joint's
            // layout.
            SetSpliceFlange(vobjJointIn, ref robjJoint.Info_BrcSplSheet.F.SPL, 9, false, robjJoint.Kind);
            MstModels.JointData.SplicePlate.SRC objJointData_Spl_SRC = null;
            SetSpliceWeb(robjJoint.Kind, vobjJointIn, ref robjJoint.Info_BrcSplSheet.W.SPL, ref objJointData_Spl_SRC);
            // フランジは0標準は不可
            if (robjJoint.Info_BrcSplSheet.F.SPL.PlateKind == MstEnums.Joint.SplEnums.PlateKindF.Type1)
            {
                // This runs after the flange reader, which turns a stored 0 into Type1, so any
                // Type1 result, including that default, becomes Type2 and this joint never ends
                // with Type1.
                robjJoint.Info_BrcSplSheet.F.SPL.PlateKind = MstEnums.Joint.SplEnums.PlateKindF.Type2;
            }

        }

        /// <summary>
        /// Maker-ready braces copy fixed slots straight into the web part, with no range check and
        /// no version gate.
        /// </summary>
        private static void SetBraceReady(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Info_BrcMaker.W.RType = (MstEnums.Joint.Brace.RType)System.Enum.Parse(typeof(MstEnums.Joint.Brace.RType), vobjJointIn.FldByte[0].ToString());
            robjJoint.Info_BrcMaker.W.ID_Std = vobjJointIn.IntFields[0];
            robjJoint.Info_BrcMaker.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_BrcMaker.W.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_BrcMaker.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            // The bolt length still passes SetBoltLength, so a stored 0 becomes double.MaxValue.
            SetBoltLength(ref robjJoint.Info_BrcMaker.W.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_BrcMaker.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[4];
            robjJoint.Info_BrcMaker.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[3];
            robjJoint.Info_BrcMaker.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_BrcMaker.W.SizeA = vobjJointIn.DoubleFields[6];
            robjJoint.Info_BrcMaker.W.SizeB = vobjJointIn.DoubleFields[7];
            robjJoint.Info_BrcMaker.W.SizeC = vobjJointIn.DoubleFields[8];
            robjJoint.Info_BrcMaker.W.SizeD = vobjJointIn.DoubleFields[9];
            robjJoint.Info_BrcMaker.W.SizeE = vobjJointIn.DoubleFields[10];
            robjJoint.Info_BrcMaker.W.SizeR = vobjJointIn.DoubleFields[11];
            robjJoint.Info_BrcMaker.W.DrawWidth = vobjJointIn.DoubleFields[12];
            robjJoint.Info_BrcMaker.W.DrawHeight = vobjJointIn.DoubleFields[13];
        }

        /// <summary>
        /// Brace sheets read one web plate and its bolt group from slots 0 to 11; slot 7 gives both
        /// gaps.
        /// </summary>
        private static void SetBraceSheet(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Info_BrcSheet.W.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_BrcSheet.W.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_BrcSheet.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_BrcSheet.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_BrcSheet.W.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_BrcSheet.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_BrcSheet.W.Bolt.H_Dist_In = vobjJointIn.DoubleFields[4];
            robjJoint.Info_BrcSheet.W.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[5];
            robjJoint.Info_BrcSheet.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Gap = vobjJointIn.DoubleFields[7];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_BrcSheet.W.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[8];
            robjJoint.Info_BrcSheet.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[9];
            robjJoint.Info_BrcSheet.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[10];
            robjJoint.Info_BrcSheet.W.InputModeValue_Ang = vobjJointIn.DoubleFields[11];
            // The sheet bolts have no out distance across the sheet, so V_Dist_Out is fixed at 0.
            robjJoint.Info_BrcSheet.W.Bolt.V_Dist_Out = 0;
            robjJoint.Info_BrcSheet.W.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_BrcSheet.W.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_BrcSheet.W.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_BrcSheet.W.InputMode = (MstEnums.Joint.Brace.InputMode)System.Enum.Parse(typeof(MstEnums.Joint.Brace.InputMode), vobjJointIn.FldByte[3].ToString());
            robjJoint.Info_BrcSheet.W.InputModeKind_Ang = (MstEnums.Joint.Brace.InputModeKind_Ang)System.Enum.Parse(typeof(MstEnums.Joint.Brace.InputModeKind_Ang), vobjJointIn.FldByte[4].ToString());
            robjJoint.Info_BrcSheet.W.KBolt = vobjJointIn.FldByte[5];

            // 接続区分（v11以下は強制ボルト）
            if (vobjJointIn.DataVersion <= 11)
            {
                // Data of version 11 or less always connects by bolt with no weld length.
                robjJoint.Info_BrcSheet.W.Bolt.Connect = MstEnums.Joint.Connect.Bolt;
                robjJoint.Info_BrcSheet.W.Bolt.ConnectWeldLen_H = 0;
            }
            else
            {
                // Newer data takes the connect kind from FldByte[6] only when it is 1 or 2 and
                // always reads the weld length from slot 12; for example version 12 with
                // FldByte[6] of 3 falls back to Bolt but still reads slot 12.
                if (vobjJointIn.FldByte[6] >= 1 && vobjJointIn.FldByte[6] <= 2)
                {
                    robjJoint.Info_BrcSheet.W.Bolt.Connect = (MstEnums.Joint.Connect)System.Enum.Parse(typeof(MstEnums.Joint.Connect), vobjJointIn.FldByte[6].ToString());
                }
                else
                {
                    robjJoint.Info_BrcSheet.W.Bolt.Connect = MstEnums.Joint.Connect.Bolt;
                }
                robjJoint.Info_BrcSheet.W.Bolt.ConnectWeldLen_H = vobjJointIn.DoubleFields[12];
            }
        }

        /// <summary>
        /// Edge-bolt data is created only when the new Joint has none, then filled as a single bolt
        /// row.
        /// </summary>
        private static void SetBraceEdgeBolt(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            if (robjJoint.Info_BrcEdgeBolt == null)
            {
                robjJoint.Info_BrcEdgeBolt = new MstModels.JointData.BraceEdgeBolt.All();
            }
            robjJoint.Info_BrcEdgeBolt.W.Bolt.Kind = vobjJointIn.IntFields[0];
            robjJoint.Info_BrcEdgeBolt.W.Bolt.Diameter = vobjJointIn.DoubleFields[0];
            SetBoltLength(ref robjJoint.Info_BrcEdgeBolt.W.Bolt.Length, vobjJointIn.DoubleFields[1]);
            robjJoint.Info_BrcEdgeBolt.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[2];
            robjJoint.Info_BrcEdgeBolt.W.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[3];
            robjJoint.Info_BrcEdgeBolt.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[4];
            robjJoint.Info_BrcEdgeBolt.W.Bolt.H_Count = vobjJointIn.FldByte[0];
            // V_Count is fixed at 1, so only H_Count comes from the data.
            robjJoint.Info_BrcEdgeBolt.W.Bolt.V_Count = 1;

            //接続区分（v11以下は強制ボルト
            if ((vobjJointIn.DataVersion <= 11))
            {
                // Version 11 or less still forces Bolt, but newer data accepts 1 to 3 here, one
                // more value than the brace sheet's 1 to 2.
                robjJoint.Info_BrcEdgeBolt.W.Bolt.Connect = MstEnums.Joint.Connect.Bolt;
            }
            else if ((vobjJointIn.FldByte[1] >= 1 && vobjJointIn.FldByte[1] <= 3))
            {
                robjJoint.Info_BrcEdgeBolt.W.Bolt.Connect = (MstEnums.Joint.Connect)System.Enum.Parse(typeof(MstEnums.Joint.Connect),vobjJointIn.FldByte[1].ToString());
            }
            else
            {
                robjJoint.Info_BrcEdgeBolt.W.Bolt.Connect = MstEnums.Joint.Connect.Bolt;
            }

        }

        /// <summary>
        /// The coupler has no gap, so both gaps are set to 0. Its mark and maker size come from
        /// named clsJointIn members, and MakerSize is built from SpBzMatInfo, which the row readers
        /// fill from SPMatID.
        /// </summary>
        private static void SetReadyColumnCoupler(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            if (robjJoint.Info_ReadyColumnCoupler == null)
            {
                robjJoint.Info_ReadyColumnCoupler = new MstModels.JointData.ReadyColumnCoupler.All();
            }

            robjJoint.Gap = 0;
            robjJoint.GapFLG = 0;

            robjJoint.Info_ReadyColumnCoupler.Size_H = vobjJointIn.DoubleFields[0];
            robjJoint.Info_ReadyColumnCoupler.Size_W1 = vobjJointIn.DoubleFields[1];
            robjJoint.Info_ReadyColumnCoupler.Size_W2 = vobjJointIn.DoubleFields[2];
            robjJoint.Info_ReadyColumnCoupler.Mark = vobjJointIn.Mark;
            robjJoint.Info_ReadyColumnCoupler.MakerSize = new SteelFrame.BarModel.BarTypes.MaterialInfo(vobjJointIn.SpBzMatInfo);
        }

        /// <summary>
        /// Roof corner bolts read kind, gap and bolt sizes from the first slots.
        /// </summary>
        private static void SetRoofCornerBolt(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            if (robjJoint.Info_RoofCornerBolt == null)
            {
                robjJoint.Info_RoofCornerBolt = new MstModels.JointData.RoofCornerBolt.All();
            }
            robjJoint.Info_RoofCornerBolt.W.Bolt.Kind = vobjJointIn.IntFields[0];
            robjJoint.Gap = vobjJointIn.DoubleFields[0];
            robjJoint.GapFLG = vobjJointIn.DoubleFields[0];
            robjJoint.Info_RoofCornerBolt.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            robjJoint.Info_RoofCornerBolt.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[2];
            // The length is copied from slot 3 directly, without SetBoltLength, so a stored 0
            // stays 0 here unlike most bolt lengths in this class.
            robjJoint.Info_RoofCornerBolt.W.Bolt.Length = vobjJointIn.DoubleFields[3];
            robjJoint.Info_RoofCornerBolt.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_RoofCornerBolt.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_RoofCornerBolt.W.Bolt.H_Dist_In = vobjJointIn.DoubleFields[6];
        }

        /// <summary>
        /// Roof connect bolts read the same layout as corner bolts, with slot 7 added for the
        /// centre pitch; the length is again copied without SetBoltLength.
        /// </summary>
        private static void SetRoofConnectBolt(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            if (robjJoint.Info_RoofConnectBolt == null)
            {
                robjJoint.Info_RoofConnectBolt = new MstModels.JointData.RoofConnectBolt.All();
            }
            robjJoint.Info_RoofConnectBolt.W.Bolt.Kind = vobjJointIn.IntFields[0];
            robjJoint.Gap = vobjJointIn.DoubleFields[0];
            robjJoint.GapFLG = vobjJointIn.DoubleFields[0];
            robjJoint.Info_RoofConnectBolt.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            robjJoint.Info_RoofConnectBolt.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[2];
            robjJoint.Info_RoofConnectBolt.W.Bolt.Length = vobjJointIn.DoubleFields[3];
            robjJoint.Info_RoofConnectBolt.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_RoofConnectBolt.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_RoofConnectBolt.W.Bolt.H_Dist_In = vobjJointIn.DoubleFields[6];
            if ((vobjJointIn.DataVersion <= 6))
            {
                // Data of version 6 or less has no separate slot for V_Dist_BtoBCn and reuses slot
                // 4, the value of V_Dist_BtoB; from version 7 it comes from slot 7. For example
                // version 5 with slot 4 of 60 gives 60 for both.
                robjJoint.Info_RoofConnectBolt.W.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[4];
            }
            else
            {
                robjJoint.Info_RoofConnectBolt.W.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[7];
            }
        }

        /// <summary>
        /// Brace hardware reads the sheet bolts, the washer and the hardware type and shape.
        /// </summary>
        private static void SetBraceHardware(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            // 筋かい金物接合部情報格納
            robjJoint.Info_BrcKm.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_BrcKm.Sheet.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_BrcKm.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_BrcKm.Sheet.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_BrcKm.Sheet.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_BrcKm.Sheet.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_BrcKm.Sheet.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_BrcKm.Sheet.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[5];
            robjJoint.Info_BrcKm.Sheet.WeldLength = vobjJointIn.DoubleFields[6];
            robjJoint.Gap = vobjJointIn.DoubleFields[7];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_BrcKm.Sheet.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[8];
            robjJoint.Info_BrcKm.Sheet.Bolt.HoleWidth = vobjJointIn.DoubleFields[9];
            robjJoint.Info_BrcKm.Sheet.Bolt.DrillDiameter = vobjJointIn.DoubleFields[10];
            robjJoint.Info_BrcKm.Sheet.Bolt.V_Dist_Out = 0;
            robjJoint.Info_BrcKm.Washer.InRad = vobjJointIn.DoubleFields[11];
            robjJoint.Info_BrcKm.Washer.PLHeight = vobjJointIn.DoubleFields[12];
            robjJoint.Info_BrcKm.Washer.PLLength = vobjJointIn.DoubleFields[13];
            // KmGap depends on FldByte[6]: 0 stores double.MaxValue and any other value reads slot
            // 14. For example FldByte[6] of 0 with slot 14 of 25 gives double.MaxValue, and
            // FldByte[6] of 1 gives 25.
            if (vobjJointIn.FldByte[6] == 0)
            {
                robjJoint.Info_BrcKm.KmGap = double.MaxValue;
            }
            else
            {
                robjJoint.Info_BrcKm.KmGap = vobjJointIn.DoubleFields[14];
            }

            robjJoint.Info_BrcKm.Sheet.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_BrcKm.Sheet.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_BrcKm.KmType = (MstEnums.Joint.Brace.KmType)System.Enum.Parse(typeof(MstEnums.Joint.Brace.KmType), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_BrcKm.Sheet.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[3].ToString());
            robjJoint.Info_BrcKm.Sheet.KmShape = (MstEnums.Joint.Brace.KmShape)System.Enum.Parse(typeof(MstEnums.Joint.Brace.KmShape), vobjJointIn.FldByte[4].ToString());
            robjJoint.Info_BrcKm.Washer.Type = (MstEnums.Joint.Brace.WasherShape)System.Enum.Parse(typeof(MstEnums.Joint.Brace.WasherShape), vobjJointIn.FldByte[5].ToString());
        }

        /// <summary>
        /// Brace bolt type 1 reads one web plate with its bolt and washer, and slot 8 gives the
        /// gap.
        /// </summary>
        private static void SetBraceBolt1(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            // ## ﾌﾞﾚｰｽボルト接合部詳細
            robjJoint.Info_BrcBolt1.W.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_BrcBolt1.W.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_BrcBolt1.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_BrcBolt1.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_BrcBolt1.W.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_BrcBolt1.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[3];
            robjJoint.Info_BrcBolt1.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[4];
            robjJoint.Info_BrcBolt1.W.Washer.InRad = vobjJointIn.DoubleFields[5];
            robjJoint.Info_BrcBolt1.W.Washer.PLHeight = vobjJointIn.DoubleFields[6];
            robjJoint.Info_BrcBolt1.W.Washer.PLLength = vobjJointIn.DoubleFields[7];
            robjJoint.Gap = vobjJointIn.DoubleFields[8];

            robjJoint.Info_BrcBolt1.W.Washer.Type = (MstEnums.Joint.Brace.WasherShape)System.Enum.Parse(typeof(MstEnums.Joint.Brace.WasherShape), vobjJointIn.FldByte[0].ToString());
            // The washer material is built from SpBzMatInfo, the splice material that the row
            // readers take from SPMatID.
            robjJoint.Info_BrcBolt1.W.Washer_BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(vobjJointIn.SpBzMatInfo);
        }
        /// <summary>
        /// End plates split into the splice part and the piece part. Each part reads its column gap
        /// from its own slot, 13 and 14, beside the joint gap in slot 12, which is mirrored into
        /// GapFLG.
        /// </summary>
        private static void SetEndPlate(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = vobjJointIn.DoubleFields[12];
            robjJoint.GapFLG = robjJoint.Gap;

            robjJoint.Info_Erp.Spl.PLStd = vobjJointIn.IntFields[1];
            robjJoint.Info_Erp.Spl.PLThick = vobjJointIn.DoubleFields[7];
            robjJoint.Info_Erp.Spl.Bolt.Kind = vobjJointIn.IntFields[2];
            robjJoint.Info_Erp.Spl.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_Erp.Spl.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_Erp.Spl.Bolt.HoleWidth = vobjJointIn.DoubleFields[16];
            robjJoint.Info_Erp.Spl.Bolt.DrillDiameter = vobjJointIn.DoubleFields[17];
            robjJoint.Info_Erp.Spl.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_Erp.Spl.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_Erp.Spl.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_Erp.Spl.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            // The end plate bolts have no inner distance or centre pitch, so H_Dist_In and
            // V_Dist_BtoBCn are fixed at 0.
            robjJoint.Info_Erp.Spl.Bolt.H_Dist_In = 0;
            robjJoint.Info_Erp.Spl.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_Erp.Spl.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Info_Erp.Spl.Bolt.V_Dist_BtoBCn = 0;
            robjJoint.Info_Erp.Spl.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_Erp.Spl.GapCol = vobjJointIn.DoubleFields[13];
            robjJoint.Info_Erp.Spl.KBolt = vobjJointIn.FldByte[4];
            robjJoint.Info_Erp.Piece.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_Erp.Piece.Kind = (MstEnums.Joint.EPiece.Type)System.Enum.Parse(typeof(MstEnums.Joint.EPiece.Type), vobjJointIn.FldByte[5].ToString());
            robjJoint.Info_Erp.Piece.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_Erp.Piece.DnSpan = vobjJointIn.DoubleFields[9];
            robjJoint.Info_Erp.Piece.CutWidth = vobjJointIn.DoubleFields[15];
            robjJoint.Info_Erp.Piece.GapCol = vobjJointIn.DoubleFields[14];
            robjJoint.Info_Erp.Piece.Gap = vobjJointIn.DoubleFields[10];
            robjJoint.Info_Erp.Piece.Scallop = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[3].ToString());
            robjJoint.Info_Erp.Piece.FirstBolt = vobjJointIn.DoubleFields[11];
            robjJoint.Info_Erp.Piece.ScallopShift = vobjJointIn.DoubleFields[8];
            robjJoint.Info_Erp.Piece.ScallopShape = (MstEnums.Joint.EPiece.ScallopShape)System.Enum.Parse(typeof(MstEnums.Joint.EPiece.ScallopShape), vobjJointIn.FldByte[6].ToString());
            robjJoint.Info_Erp.Piece.ScallopLineLength = vobjJointIn.DoubleFields[18];

            // バージョン10以下はシフトdは0にする
            if ((vobjJointIn.DataVersion <= 10))
            {
                // Data of version 10 or less has no shift value, so Shift is 0; from version 11 it
                // comes from slot 19.
                robjJoint.Info_Erp.Piece.Shift = 0;
            }
            else
            {
                robjJoint.Info_Erp.Piece.Shift = vobjJointIn.DoubleFields[19];
            }
        }

        /// <summary>
        /// Maker-ready end plates read gap and piece values first. EType then decides whether the
        /// bolt and splice values are read: User always reads them, other types only when the maker
        /// size is a BH shape with nonzero FH.
        /// </summary>
        private static void SetEndPlateReady(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            // EP作成
            robjJoint.Gap = vobjJointIn.DoubleFields[12];
            robjJoint.GapFLG = robjJoint.Gap;

            robjJoint.Info_ErpMaker.Piece.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_ErpMaker.Piece.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_ErpMaker.Piece.Shift = vobjJointIn.DoubleFields[1];
            robjJoint.Info_ErpMaker.Piece.PLThick_TatekataAceEP = vobjJointIn.DoubleFields[2];

            // Only 1 and 2 are taken as EType; any other byte, including 0, gives Maker.
            if (vobjJointIn.FldByte[0] == 1 || vobjJointIn.FldByte[0] == 2)
            {
                robjJoint.Info_ErpMaker.EType = (MstEnums.Joint.EPieceMaker.EType)System.Enum.Parse(typeof(MstEnums.Joint.EPieceMaker.EType), vobjJointIn.FldByte[0].ToString());
            }
            else
            {
                robjJoint.Info_ErpMaker.EType = MstEnums.Joint.EPieceMaker.EType.Maker;
            }

            //## ﾒｰｶｰ情報格納
            robjJoint.Info_ErpMaker.Mark = vobjJointIn.Mark;
            // The mark is compared and possibly swapped before MakerSize is built; every mark
            // other than this one resource value is kept as read.
            if (robjJoint.Info_ErpMaker.Mark == rs.鉄人_標準_ID24351)
            {
                // 古いﾊﾞｰｼﾞｮﾝはまず存在しない無視
                robjJoint.Info_ErpMaker.Mark = rs.鉄人_N2_ID25329;
            }
            robjJoint.Info_ErpMaker.MakerSize = new SteelFrame.BarModel.BarTypes.MaterialInfo(vobjJointIn.SpBzMatInfo);

            // FldByte[1] tells how much extra data was stored: 0 sets WeldGap_ATOMU from the maker
            // shape, 7 for CL and 0 otherwise; 1 or more reads it from slot 3; 2 or more also
            // allows the SPL K bolt read below. For example FldByte[1] of 1 reads slot 3 but
            // leaves SPL.KBolt as the new Joint holds it.
            if (vobjJointIn.FldByte[1] == 0)
            {
                // 追加ﾃﾞｰﾀがない場合は高力かそれ以外かで寸法が変わる
                if (robjJoint.Info_ErpMaker.MakerSize.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.CL)
                {
                    robjJoint.Info_ErpMaker.Piece.WeldGap_ATOMU = 7;
                }
                else
                {
                    robjJoint.Info_ErpMaker.Piece.WeldGap_ATOMU = 0;
                }
            }
            else if (vobjJointIn.FldByte[1] >= 1)
            {
                robjJoint.Info_ErpMaker.Piece.WeldGap_ATOMU = vobjJointIn.DoubleFields[3];
            }


            // ## ﾕｰｻﾞｰの場合の格納とそれ以外の場合の格納
            if (robjJoint.Info_ErpMaker.EType == MstEnums.Joint.EPieceMaker.EType.User)
            {
                // User end plates always read the bolt and splice values; the same reads are
                // repeated below only for a BH maker shape with nonzero FH, so other maker shapes
                // keep what the new Joint holds for these members.
                robjJoint.Info_ErpMaker.Piece.Bolt.Kind = vobjJointIn.IntFields[1];
                robjJoint.Info_ErpMaker.Piece.Bolt.Diameter = vobjJointIn.DoubleFields[4];
                SetBoltLength(ref robjJoint.Info_ErpMaker.Piece.Bolt.Length, vobjJointIn.DoubleFields[5]);
                robjJoint.Info_ErpMaker.Piece.Bolt.DrillDiameter = vobjJointIn.DoubleFields[6];
                robjJoint.Info_ErpMaker.SPL.PLStd = vobjJointIn.IntFields[2];
                robjJoint.Info_ErpMaker.SPL.PLThick = vobjJointIn.DoubleFields[7];
                robjJoint.Info_ErpMaker.SPL.PLWidth = vobjJointIn.DoubleFields[8];
                if (vobjJointIn.FldByte[1] >= 2)
                {
                    robjJoint.Info_ErpMaker.SPL.KBolt = vobjJointIn.FldByte[2];
                }
            }
            else
            {
                if (robjJoint.Info_ErpMaker.MakerSize.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.BH && robjJoint.Info_ErpMaker.MakerSize.Material.FH != 0d)
                {
                    robjJoint.Info_ErpMaker.Piece.Bolt.Kind = vobjJointIn.IntFields[1];
                    robjJoint.Info_ErpMaker.Piece.Bolt.Diameter = vobjJointIn.DoubleFields[4];
                    SetBoltLength(ref robjJoint.Info_ErpMaker.Piece.Bolt.Length, vobjJointIn.DoubleFields[5]);
                    robjJoint.Info_ErpMaker.Piece.Bolt.DrillDiameter = vobjJointIn.DoubleFields[6];
                    robjJoint.Info_ErpMaker.SPL.PLStd = vobjJointIn.IntFields[2];
                    robjJoint.Info_ErpMaker.SPL.PLThick = vobjJointIn.DoubleFields[7];
                    robjJoint.Info_ErpMaker.SPL.PLWidth = vobjJointIn.DoubleFields[8];
                    if (vobjJointIn.FldByte[1] >= 2)
                    {
                        robjJoint.Info_ErpMaker.SPL.KBolt = vobjJointIn.FldByte[2];
                    }
                }
            }
        }
        /// <summary>
        /// The gusset setter reads the most slots, including extension slots, behind many version
        /// gates. As a worked case, version 12 reads welds, angles, scallops and the connect kind,
        /// but defaults the flap position, backing plate kind and high skip data, since those gates
        /// end at 12, 13 and 14.
        /// </summary>
        private static void SetGusset(clsJointIn vobjJointIn, ref zLNMatData vobj_zLNMatData, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = vobjJointIn.DoubleFields[9];
            robjJoint.GapFLG = vobjJointIn.DoubleFields[21];

            robjJoint.Info_Gst.W.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_Gst.W.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_Gst.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_Gst.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_Gst.W.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_Gst.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[14];
            robjJoint.Info_Gst.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[15];
            robjJoint.Info_Gst.W.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_Gst.W.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_Gst.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_Gst.W.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_Gst.W.Bolt.H_Dist_In = vobjJointIn.DoubleFields[7];
            robjJoint.Info_Gst.W.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_Gst.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Info_Gst.W.Bolt.V_Dist_BtoBCn = 0;
            robjJoint.Info_Gst.W.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_Gst.W.GstLen = vobjJointIn.DoubleFields[10];
            // LowerLimit, scallop kind, weld flags, weld shapes and cut type go through Enum.Parse
            // with no range check, so a stored value outside the enum becomes that raw number.
            robjJoint.Info_Gst.W.LowerLimit = (MstEnums.Joint.LowerType.LowerBoltDeflection)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.LowerBoltDeflection), vobjJointIn.FldByte[10].ToString());
            robjJoint.Info_Gst.W.ScallopKind = (MstEnums.CommonEnums.Scallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.Scallop), vobjJointIn.FldByte[6].ToString());
            robjJoint.Info_Gst.W.ScallopRad = vobjJointIn.DoubleFields[11];
            robjJoint.Info_Gst.W.TatiValue = vobjJointIn.DoubleFields[13];
            robjJoint.Info_Gst.W.PLThick_Rib = vobjJointIn.DoubleFields[12];
            robjJoint.Info_Gst.W.FirstBolt = vobjJointIn.DoubleFields[8];
            robjJoint.Info_Gst.W.GstBoltType = vobjJointIn.FldByte[8];
            robjJoint.Info_Gst.W.WeldFLG = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[3].ToString());
            robjJoint.Info_Gst.W.WeldFLG_Dn = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[4].ToString());
            robjJoint.Info_Gst.W.WeldGstShape = (MstEnums.Joint.WeldGstShp)System.Enum.Parse(typeof(MstEnums.Joint.WeldGstShp), vobjJointIn.FldByte[7].ToString());
            robjJoint.Info_Gst.W.WeldGstWEB = (MstEnums.Joint.WeldGstWEB)System.Enum.Parse(typeof(MstEnums.Joint.WeldGstWEB), vobjJointIn.FldByte[9].ToString());
            robjJoint.Info_Gst.W.CutType = (MstEnums.Joint.LowerType.MLower3Kiri)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.MLower3Kiri), vobjJointIn.FldByte[11].ToString());
            robjJoint.Info_Gst.W.KBolt = vobjJointIn.FldByte[12];
            robjJoint.Info_Gst.W.LowerTypePLKind = (MstEnums.Joint.LowerType.PLKind)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.PLKind), vobjJointIn.FldByte[13].ToString());
            robjJoint.Info_Gst.W.LowerTypePLPos = (MstEnums.Joint.LowerType.PLPos)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.PLPos), vobjJointIn.FldByte[14].ToString());
            robjJoint.Info_Gst.W.LowerTypeOffset = vobjJointIn.DoubleFields[16];
            robjJoint.Info_Gst.W.EdgePlate.Exist = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[15].ToString());
            robjJoint.Info_Gst.W.EdgePlate.PLStd = vobjJointIn.IntFields[2];
            robjJoint.Info_Gst.W.EdgePlate.PLThick = vobjJointIn.DoubleFields[17];
            robjJoint.Info_Gst.W.EdgePlate.PLWidth = vobjJointIn.DoubleFields[18];
            robjJoint.Info_Gst.W.EdgePlate.PLHeight = vobjJointIn.DoubleFields[19];
            robjJoint.Info_Gst.W.Gap_PL = vobjJointIn.DoubleFields[20];
            robjJoint.ID_SidePlate = vobjJointIn.IntFields[3];
            robjJoint.Info_Gst.W.LowerTatiValue = vobjJointIn.DoubleFields[22];
            robjJoint.Info_Gst.W.UpperW_Rib = vobjJointIn.DoubleFields[23];
            robjJoint.Info_Gst.W.LowerW_Rib = vobjJointIn.DoubleFields[24];
            robjJoint.Info_Gst.W.EdgePlate.Alignment.X = vobjJointIn.DoubleFields[25];
            robjJoint.Info_Gst.W.EdgePlate.Alignment.Y = vobjJointIn.DoubleFields[26];
            // The lower tati kind accepts only 1 or 2 and otherwise falls back to Type1.
            if (vobjJointIn.FldByte[16] == 1 || vobjJointIn.FldByte[16] == 2)
            {
                robjJoint.Info_Gst.W.LowerTatiKind = (MstEnums.Joint.LowerType.TatiKind)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.TatiKind), vobjJointIn.FldByte[16].ToString());
            }
            else
            {
                robjJoint.Info_Gst.W.LowerTatiKind = MstEnums.Joint.LowerType.TatiKind.Type1;
            }

            // IntFields[4] is narrowed to a byte before the rib make check. In an unchecked
            // context 260 becomes 4 and is accepted, while 256 becomes 0 and falls back to Type1.
            byte rwTemp = (byte)vobjJointIn.IntFields[4];
            SetRibMake(vobjJointIn, ref robjJoint.Info_Gst.W.RibMake, rwTemp);

            robjJoint.Info_Gst.W.EdgePlate.Bolt.BoltKind = vobjJointIn.IntFields[5];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.Input.Count = vobjJointIn.FldByte[17];
            // Every byte from 0 to 4 is parsed as the bolt arrangement, so a stored 0 is kept; any
            // byte above 4 gives Tp0.
            if (vobjJointIn.FldByte[18] >= 0 && vobjJointIn.FldByte[18] <= 4)
            {
                robjJoint.Info_Gst.W.EdgePlate.Bolt.Input.Arr = (MstEnums.Base.BoltArr)System.Enum.Parse(typeof(MstEnums.Base.BoltArr), vobjJointIn.FldByte[18].ToString());
            }
            else
            {
                robjJoint.Info_Gst.W.EdgePlate.Bolt.Input.Arr = MstEnums.Base.BoltArr.Tp0;
            }
            // The edge plate connect kind accepts 1 to 3 and otherwise gives Type1.
            if (vobjJointIn.FldByte[19] >= 1 && vobjJointIn.FldByte[19] <= 3)
            {
                robjJoint.Info_Gst.W.EdgePlate.Bolt.Connect = (MstEnums.Joint.GstEnums.EdgePlateConnect)System.Enum.Parse(typeof(MstEnums.Joint.GstEnums.EdgePlateConnect), vobjJointIn.FldByte[19].ToString());
            }
            else
            {
                robjJoint.Info_Gst.W.EdgePlate.Bolt.Connect = MstEnums.Joint.GstEnums.EdgePlateConnect.Type1;
            }
            robjJoint.Info_Gst.W.EdgePlate.Alignment.X = vobjJointIn.DoubleFields[25];
            robjJoint.Info_Gst.W.EdgePlate.Alignment.Y = vobjJointIn.DoubleFields[26];

            robjJoint.Info_Gst.W.EdgePlate.Bolt.Diameter = vobjJointIn.DoubleFields[27];
            // Version 0 data keeps drill diameter and length as the new Joint holds them; any
            // other version reads slots 28 and 29. This length is copied directly, not through
            // SetBoltLength.
            if ((vobjJointIn.DataVersion != 0))
            {
                robjJoint.Info_Gst.W.EdgePlate.Bolt.DrillDiameter = vobjJointIn.DoubleFields[28];
                robjJoint.Info_Gst.W.EdgePlate.Bolt.Length = vobjJointIn.DoubleFields[29];
            }
            robjJoint.Info_Gst.W.EdgePlate.Bolt.Input.ValueA = vobjJointIn.DoubleFields[30];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.Input.ValueB = vobjJointIn.DoubleFields[31];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.Input.ValueC = vobjJointIn.DoubleFields[32];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.Input.ValueD = vobjJointIn.DoubleFields[33];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.Hole = vobjJointIn.DoubleFields[34];
            // The coordinates come from colBaseBoltCoord, which the table-based reader fills only
            // for Base and Pipe kinds, so for a gusset read from rows the list is the one the new
            // clsJointIn started with.
            robjJoint.Info_Gst.W.EdgePlate.Bolt.Coord = new List<Geometry.zDL_Point>(vobjJointIn.colBaseBoltCoord);
            robjJoint.Info_Gst.W.Scallop_AngR = vobjJointIn.DoubleFields[35];
            if ((vobjJointIn.DataVersion == 0))
            {
                // Version 0 data gets 255 as the edge plate K bolt; any other version reads
                // FldByte[20].
                robjJoint.Info_Gst.W.EdgePlate.KBolt = 255;
            }
            else
            {
                robjJoint.Info_Gst.W.EdgePlate.KBolt = vobjJointIn.FldByte[20];
            }

            // The rib kinds come from FldByte 21 and 22 and the width, height and tati values from
            // double slots 36, 37, 23 and 24. Slots 23 and 24 therefore feed both UpperW_Rib and
            // LowerW_Rib above and the rib tati values here.
            SetCommonRib(vobjJointIn, ref robjJoint.Info_Gst.W.DRib, 21, 22, 36, 37, 23, 24);

            // バーション関連
            // V4以下の場合は互換のため1にする
            if ((vobjJointIn.DataVersion <= 4))
            {
                // PlateBasis is Type1 for version 4 or less and otherwise comes from FldByte[26]
                // when it is 1 or 2; index 26 is past 22, so that byte comes from the extension
                // row.
                robjJoint.Info_Gst.W.EdgePlate.PlateBasis = MstEnums.Joint.GstEnums.EdgePlateBasis.Type1;
            }
            else if (vobjJointIn.FldByte[26] == 1 || vobjJointIn.FldByte[26] == 2)
            {
                robjJoint.Info_Gst.W.EdgePlate.PlateBasis = (MstEnums.Joint.GstEnums.EdgePlateBasis)System.Enum.Parse(typeof(MstEnums.Joint.GstEnums.EdgePlateBasis), vobjJointIn.FldByte[26].ToString());
            }
            else
            {
                robjJoint.Info_Gst.W.EdgePlate.PlateBasis = MstEnums.Joint.GstEnums.EdgePlateBasis.Type1;
            }
            // V5以下はｹﾞｽｾｯﾄ高さ基準の場合はWEB上下で同じに
            // それ以外はREVIT動的部材対応(2016/06/10)
            if ((vobjJointIn.DataVersion <= 5))
            {
                // Plate_Height follows the same scheme with a version 5 limit and FldByte[27]. For
                // version 2 or less the ConnectFLG object is replaced further down, so the value
                // set here does not survive on that path.
                robjJoint.Info_Gst.ConnectFLG.Plate_Height = MstEnums.Joint.ConnectFLG.Plate_Height.Type1;
            }
            else if (vobjJointIn.FldByte[27] == 1 || vobjJointIn.FldByte[27] == 2)
            {
                robjJoint.Info_Gst.ConnectFLG.Plate_Height = (MstEnums.Joint.ConnectFLG.Plate_Height)System.Enum.Parse(typeof(MstEnums.Joint.ConnectFLG.Plate_Height), vobjJointIn.FldByte[27].ToString());
            }
            else
            {
                robjJoint.Info_Gst.ConnectFLG.Plate_Height = MstEnums.Joint.ConnectFLG.Plate_Height.Type1;
            }


            if (vobjJointIn.FldByte[23] >= 1 && vobjJointIn.FldByte[23] <= 3)
            {
                robjJoint.Info_Gst.W.EdgePlate.Bolt.Shape = (MstEnums.Base.BoltShape)System.Enum.Parse(typeof(MstEnums.Base.BoltShape), vobjJointIn.FldByte[23].ToString());
            }
            else
            {
                robjJoint.Info_Gst.W.EdgePlate.Bolt.Shape = MstEnums.Base.BoltShape.J;
            }


            if (vobjJointIn.FldByte[24] >= 1 && vobjJointIn.FldByte[24] <= 2)
            {
                robjJoint.Info_Gst.W.EdgePlate.Bolt.UseBolt = (MstEnums.Joint.Base.UseBolt)System.Enum.Parse(typeof(MstEnums.Joint.Base.UseBolt), vobjJointIn.FldByte[24].ToString());
            }
            else
            {
                robjJoint.Info_Gst.W.EdgePlate.Bolt.UseBolt = MstEnums.Joint.Base.UseBolt.BoltMst;
            }

            robjJoint.Info_Gst.W.EdgePlate.Bolt.AnchorBolt_ID = vobjJointIn.IntFields[6];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.AnchorBolt_StdID = vobjJointIn.IntFields[7];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.L1 = vobjJointIn.DoubleFields[38];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.L2 = vobjJointIn.DoubleFields[39];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.L3 = vobjJointIn.DoubleFields[40];
            robjJoint.Info_Gst.W.EdgePlate.Bolt.D = vobjJointIn.DoubleFields[41];
            // 下側ボルト
            robjJoint.Info_Gst.W.Bolt.V_Dist_Out_Dn = vobjJointIn.DoubleFields[42];
            // バージョン
            // 接合部ﾌﾗｯﾌﾟ
            if ((vobjJointIn.DataVersion <= 2))
            {
                // For version 2 or less ConnectFLG becomes a new object, dropping the Plate_Height
                // set above; from version 3 the flap standard, thickness, width and gap come from
                // IntFields[8] and double slots 43 to 45.
                robjJoint.Info_Gst.ConnectFLG = new MstModels.JointData.Gusset.ConnectFLG();
            }
            else
            {
                robjJoint.Info_Gst.ConnectFLG.PLStd = vobjJointIn.IntFields[8];
                robjJoint.Info_Gst.ConnectFLG.PLThick = vobjJointIn.DoubleFields[43];
                robjJoint.Info_Gst.ConnectFLG.PLWidth = vobjJointIn.DoubleFields[44];
                robjJoint.Info_Gst.ConnectFLG.Gap = vobjJointIn.DoubleFields[45];
            }


            // 溶接関連
            // Ver1-3の場合は何もしてない
            // v4以上の場合は、溶接を格納
            if ((vobjJointIn.DataVersion <= 3))
            {
                // Weld IDs and the web weld flag are read from version 4; older data gets zero IDs
                // and OFF. Of the newer sources, IntFields[9] comes from the main row and 10 and
                // 11 from the extension row.
                robjJoint.Info_Gst.W.WeldID_FU = 0;
                robjJoint.Info_Gst.W.WeldID_FD = 0;
                robjJoint.Info_Gst.W.WeldID_W = 0;
                robjJoint.Info_Gst.W.WeldWEB = MstEnums.CommonEnums.OnOff.OFF;
            }
            else
            {
                robjJoint.Info_Gst.W.WeldID_FU = vobjJointIn.IntFields[9];
                robjJoint.Info_Gst.W.WeldID_FD = vobjJointIn.IntFields[10];
                robjJoint.Info_Gst.W.WeldID_W = vobjJointIn.IntFields[11];

                if (vobjJointIn.FldByte[25] >= 1 && vobjJointIn.FldByte[25] <= 2)
                {
                    robjJoint.Info_Gst.W.WeldWEB = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[25].ToString());
                }
                else
                {
                    robjJoint.Info_Gst.W.WeldWEB = MstEnums.CommonEnums.OnOff.OFF;
                }

            }

            // v7以下の場合は角度種類1
            if ((vobjJointIn.DataVersion <= 7))
            {
                // Unlike the splice, which also gives Column connections Type1 for the lower
                // angle, the gusset gives Type1 only for Post and Type2 for every other ConType,
                // both in old data and as the fallback for newer data.
                robjJoint.Info_Gst.W.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                if (robjJoint.ConType == MstEnums.Joint.ConType.Post)
                {
                    robjJoint.Info_Gst.W.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
                }
                else
                {
                    robjJoint.Info_Gst.W.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type2;
                }
            }
            else
            {
                if (vobjJointIn.FldByte[28] >= 1 && vobjJointIn.FldByte[28] <= 2)
                {
                    robjJoint.Info_Gst.W.AngleKind_FU = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[28].ToString());
                }
                else
                {
                    robjJoint.Info_Gst.W.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                }
                if (vobjJointIn.FldByte[29] >= 1 && vobjJointIn.FldByte[29] <= 2)
                {
                    robjJoint.Info_Gst.W.AngleKind_FD = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[29].ToString());
                }
                else if (robjJoint.ConType == MstEnums.Joint.ConType.Post)
                {
                    robjJoint.Info_Gst.W.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
                }
                else
                {
                    robjJoint.Info_Gst.W.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type2;
                }
            }

            // 溶接スキャラップ
            if ((vobjJointIn.DataVersion <= 9))
            {
                // Version 9 or less gets fresh scallop objects; newer data reads radii and angles
                // from double slots 46 to 51.
                robjJoint.Info_Gst.W.Scallop_FU = new MstModels.ComWeldScallop();
                robjJoint.Info_Gst.W.Scallop_FD = new MstModels.ComWeldScallop();
            }
            else
            {
                if (vobjJointIn.FldByte[30] >= 1 && vobjJointIn.FldByte[30] <= 6)
                {
                    robjJoint.Info_Gst.W.Scallop_FU.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[30].ToString());
                }
                else
                {
                    robjJoint.Info_Gst.W.Scallop_FU.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_Gst.W.Scallop_FU.Radius1 = vobjJointIn.DoubleFields[46];
                robjJoint.Info_Gst.W.Scallop_FU.Radius2 = vobjJointIn.DoubleFields[47];
                robjJoint.Info_Gst.W.Scallop_FU.Angle = vobjJointIn.DoubleFields[48];
                if (vobjJointIn.FldByte[31] >= 1 && vobjJointIn.FldByte[31] <= 6)
                {
                    robjJoint.Info_Gst.W.Scallop_FD.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[31].ToString());
                }
                else
                {
                    robjJoint.Info_Gst.W.Scallop_FD.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_Gst.W.Scallop_FD.Radius1 = vobjJointIn.DoubleFields[49];
                robjJoint.Info_Gst.W.Scallop_FD.Radius2 = vobjJointIn.DoubleFields[50];
                robjJoint.Info_Gst.W.Scallop_FD.Angle = vobjJointIn.DoubleFields[51];
            }

            // 接続方
            if (vobjJointIn.DataVersion <= 11)
            {
                // Version 11 or less connects by bolt with zero weld lengths; newer data reads the
                // connect kind from FldByte[32] when it is 1 to 3 and both weld lengths from slots
                // 52 and 53.
                robjJoint.Info_Gst.W.Bolt.Connect = MstEnums.Joint.Connect.Bolt;
                robjJoint.Info_Gst.W.Bolt.ConnectWeldLen_H = 0;
                robjJoint.Info_Gst.W.Bolt.ConnectWeldLen_V = 0;
            }
            else
            {
                if (vobjJointIn.FldByte[32] >= 1 && vobjJointIn.FldByte[32] <= 3)
                {
                    robjJoint.Info_Gst.W.Bolt.Connect = (MstEnums.Joint.Connect)System.Enum.Parse(typeof(MstEnums.Joint.Connect), vobjJointIn.FldByte[32].ToString());
                }
                else
                {
                    robjJoint.Info_Gst.W.Bolt.Connect = MstEnums.Joint.Connect.Bolt;
                }
                robjJoint.Info_Gst.W.Bolt.ConnectWeldLen_H = vobjJointIn.DoubleFields[52];
                robjJoint.Info_Gst.W.Bolt.ConnectWeldLen_V = vobjJointIn.DoubleFields[53];
            }

            //①上下ガセ接合部、単品ガセットのﾌﾗｯﾌﾟ配設位置
            if (vobjJointIn.DataVersion <= 12)
            {
                // The flap position is Type1 for version 12 or less; newer data reads FldByte[33]
                // when it is 1 to 3.
                robjJoint.Info_Gst.ConnectFLG.Positon = MstEnums.Joint.ConnectFLG.Positon.Type1;
            }
            else if (vobjJointIn.FldByte[33] >= 1 && vobjJointIn.FldByte[33] <= 3)
            {
                robjJoint.Info_Gst.ConnectFLG.Positon = (MstEnums.Joint.ConnectFLG.Positon)System.Enum.Parse(typeof(MstEnums.Joint.ConnectFLG.Positon), vobjJointIn.FldByte[33].ToString());
            }
            else
            {
                robjJoint.Info_Gst.ConnectFLG.Positon = MstEnums.Joint.ConnectFLG.Positon.Type1;
            }


            // GasPLあて板関連
            //ｶﾞｾｯﾄﾌﾟﾚｰﾄ種類
            if (vobjJointIn.DataVersion <= 13)
            {
                // Version 13 or less has no stored backing plate kind or material: the kind is
                // Rect and SteelMaster computes the material ID from the material data and
                // Info_Gst as filled so far, so moving this call earlier would change what it
                // sees.
                robjJoint.Info_Gst.W.EdgePlate.TeiPlateKind = MstEnums.Base.TeiPlateKind.Rect;
                SteelMaster.Get_TeiPlate_BzMatID_Gst(vobj_zLNMatData, robjJoint.Info_Gst, out robjJoint.Info_Gst.W.EdgePlate.BzMatID_TeiPlate);
            }
            else
            {
                if (vobjJointIn.FldByte[34] >= 1 && vobjJointIn.FldByte[34] <= 2)
                {
                    robjJoint.Info_Gst.W.EdgePlate.TeiPlateKind = (MstEnums.Base.TeiPlateKind)System.Enum.Parse(typeof(MstEnums.Base.TeiPlateKind), vobjJointIn.FldByte[34].ToString());
                }
                else
                {
                    robjJoint.Info_Gst.W.EdgePlate.TeiPlateKind = MstEnums.Base.TeiPlateKind.Rect;
                }
                robjJoint.Info_Gst.W.EdgePlate.BzMatID_TeiPlate = vobjJointIn.IntFields[12];
            }

            // 高力ｽｷｯﾌﾟ処理
            if (vobjJointIn.DataVersion <= 14)
            {
                // High skip data exists from version 15; older data gets Parameter and zero count
                // and dimensions.
                robjJoint.Info_Gst.W.HighSkip_Flag = MstEnums.Joint.GstEnums.HighSkip.Parameter;
                robjJoint.Info_Gst.W.HighSkip_Weld.Count = 0;
                robjJoint.Info_Gst.W.HighSkip_Weld.FirstDimension = 0;
                robjJoint.Info_Gst.W.HighSkip_Weld.SecondDimension = 0;
            }
            else
            {
                if (vobjJointIn.FldByte[35] >= 1 && vobjJointIn.FldByte[35] <= 3)
                {
                    robjJoint.Info_Gst.W.HighSkip_Flag = (MstEnums.Joint.GstEnums.HighSkip)System.Enum.Parse(typeof(MstEnums.Joint.GstEnums.HighSkip), vobjJointIn.FldByte[35].ToString());
                }
                else
                {
                    robjJoint.Info_Gst.W.HighSkip_Flag = MstEnums.Joint.GstEnums.HighSkip.Parameter;
                }
                robjJoint.Info_Gst.W.HighSkip_Weld.Count = vobjJointIn.IntFields[13];
                robjJoint.Info_Gst.W.HighSkip_Weld.FirstDimension = vobjJointIn.DoubleFields[54];
                robjJoint.Info_Gst.W.HighSkip_Weld.SecondDimension = vobjJointIn.DoubleFields[55];
            }

            // 水平在りの挿入
            robjJoint.Info_Gst.W.Bolt.ConnectBolt_Detail_H = vobjJointIn.ConnectBolt_Detail_H;
            // 垂直在りの挿入
            robjJoint.Info_Gst.W.Bolt.ConnectBolt_Detail_V = vobjJointIn.ConnectBolt_Detail_V;

            //スチフナーリブ
            robjJoint.Info_Gst.W.SupportRib_ID = vobjJointIn.IntFields[14];
            // The connect bolt details above and this pitch come from named clsJointIn members
            // rather than the slot arrays; neither row reader sets them.
            robjJoint.Info_Gst.W.SupportRib_Pitch_V = vobjJointIn.SupportRib_Pitch_V;
        }

        /// <summary>
        /// リブ作成種類格納
        /// </summary>
        /// <param name="vobjJointIn"></param>
        /// <param name="renmRibMake"></param>
        /// <param name="vbytKind"></param>
        private static void SetRibMake(clsJointIn vobjJointIn, ref MstEnums.Joint.RibMake renmRibMake, byte vbytKind)
        {
            // Values 1 to 4 are parsed as RibMake; 0 and anything above 4 give Type1. For example
            // 3 gives the member numbered 3, and 9 gives Type1.
            if (vbytKind >= 1 && vbytKind <= 4)
            {
                renmRibMake = (MstEnums.Joint.RibMake)System.Enum.Parse(typeof(MstEnums.Joint.RibMake), vbytKind.ToString());
            }
            else
            {
                renmRibMake = MstEnums.Joint.RibMake.Type1;
            }
        }

        /// <summary>
        /// 共通リブ系統格納
        /// </summary>
        /// <param name="vobjJointIn"></param>
        /// <param name="robjJointData_ComDRib"></param>
        /// <param name="vintWidthKindIndex"></param>
        /// <param name="vintHeightKindIndex"></param>
        /// <param name="vintWidthIndex"></param>
        /// <param name="vintHeightIndex"></param>
        /// <param name="vintTatiHIndex"></param>
        /// <param name="vintTatiVIndex"></param>
        private static void SetCommonRib(clsJointIn vobjJointIn, ref MstModels.JointData.CommonRibData robjJointData_ComDRib, int vintWidthKindIndex, int vintHeightKindIndex, int vintWidthIndex, int vintHeightIndex, int vintTatiHIndex, int vintTatiVIndex)
        {
            // リブ情報
            if (vobjJointIn.FldByte[vintWidthKindIndex] >= 1 && vobjJointIn.FldByte[vintWidthKindIndex] <= 2)
            {
                // Each gusset kind stores its rib values at different positions, so callers pass
                // six indices: the two kind indices point into FldByte and the four value indices
                // into DoubleFields. A kind byte of 1 or 2 is parsed and any other gives Type1.
                robjJointData_ComDRib.WidthKind = (MstEnums.Joint.RibWidthKind)System.Enum.Parse(typeof(MstEnums.Joint.RibWidthKind), vobjJointIn.FldByte[vintWidthKindIndex].ToString());
            }
            else
            {
                robjJointData_ComDRib.WidthKind = MstEnums.Joint.RibWidthKind.Type1;
            }
            if (vobjJointIn.FldByte[vintHeightKindIndex] >= 1 && vobjJointIn.FldByte[vintHeightKindIndex] <= 2)
            {
                robjJointData_ComDRib.HeightKind = (MstEnums.Joint.RibHeightKind)System.Enum.Parse(typeof(MstEnums.Joint.RibHeightKind), vobjJointIn.FldByte[vintHeightKindIndex].ToString());
            }
            else
            {
                robjJointData_ComDRib.HeightKind = MstEnums.Joint.RibHeightKind.Type1;
            }
            // The four values are copied without checks; for example SetSupportGusset passes 18 to
            // 21, so its width, height and both tati values come from those double slots.
            robjJointData_ComDRib.Width = vobjJointIn.DoubleFields[vintWidthIndex];
            robjJointData_ComDRib.Height = vobjJointIn.DoubleFields[vintHeightIndex];
            robjJointData_ComDRib.TatiValueH = vobjJointIn.DoubleFields[vintTatiHIndex];
            robjJointData_ComDRib.TatiValueV = vobjJointIn.DoubleFields[vintTatiVIndex];
        }

        /// <summary>
        /// Support gussets always get a new data object, so nothing from the new Joint's own
        /// support gusset data survives, and Gap is fixed at 0.
        /// </summary>
        private static void SetSupportGusset(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = 0;
            robjJoint.Info_SupGusset = new MstModels.JointData.SupGusset.All();

            robjJoint.Info_SupGusset.Web.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_SupGusset.Web.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_SupGusset.Web.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_SupGusset.Web.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_SupGusset.Web.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_SupGusset.Web.LowerTypePLKind = (MstEnums.Joint.LowerType.PLKind)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.PLKind), vobjJointIn.FldByte[3].ToString());
            robjJoint.Info_SupGusset.Web.ScallopKind = (MstEnums.CommonEnums.Scallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.Scallop), vobjJointIn.FldByte[4].ToString());

            robjJoint.Info_SupGusset.Web.KBolt = vobjJointIn.FldByte[5];
            if (vobjJointIn.FldByte[6] == 1 || vobjJointIn.FldByte[6] == 2)
            {
                // Rib position keeps 1 or 2 as the raw byte; anything else, including 0, gives 1.
                robjJoint.Info_SupGusset.Web.RibPosition = vobjJointIn.FldByte[6];
            }
            else
            {
                robjJoint.Info_SupGusset.Web.RibPosition = 1;
            }
            SetRibMake(vobjJointIn, ref robjJoint.Info_SupGusset.Web.RibMake, vobjJointIn.FldByte[7]);

            robjJoint.Info_SupGusset.Web.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_SupGusset.Web.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_SupGusset.Web.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_SupGusset.Web.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_SupGusset.Web.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_SupGusset.Web.Bolt.H_Dist_In = robjJoint.Info_SupGusset.Web.Bolt.H_Dist_Out; // 規則上上下左右無差別
            robjJoint.Info_SupGusset.Web.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_SupGusset.Web.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Info_SupGusset.Web.Bolt.V_Dist_BtoBCn = 0;
            robjJoint.Info_SupGusset.Web.FirstBolt = vobjJointIn.DoubleFields[7];
            robjJoint.Info_SupGusset.Web.ScallopRad = vobjJointIn.DoubleFields[8];
            robjJoint.Info_SupGusset.Web.PLThick_Rib = vobjJointIn.DoubleFields[9];
            robjJoint.Info_SupGusset.Web.TatiValue = vobjJointIn.DoubleFields[10];
            robjJoint.Info_SupGusset.Web.Bolt.HoleWidth = vobjJointIn.DoubleFields[11];
            robjJoint.Info_SupGusset.Web.Bolt.DrillDiameter = vobjJointIn.DoubleFields[12];
            robjJoint.Info_SupGusset.Web.GstLen = vobjJointIn.DoubleFields[13];
            robjJoint.Info_SupGusset.Web.LowerTatiValue = vobjJointIn.DoubleFields[14];
            robjJoint.Info_SupGusset.Web.UpperW_Rib = vobjJointIn.DoubleFields[15];
            robjJoint.Info_SupGusset.Web.LowerW_Rib = vobjJointIn.DoubleFields[16];
            robjJoint.Info_SupGusset.Web.Scallop_AngR = vobjJointIn.DoubleFields[17];

            // The common rib data uses FldByte 8 and 9 and double slots 18 to 21.
            SetCommonRib(vobjJointIn, ref robjJoint.Info_SupGusset.Web.RibData, 8, 9, 18, 19, 20, 21);
        }

        /// <summary>
        /// Connect gussets also always get new data. The gap comes from slot 15, between the bolt
        /// in-distance in slot 14 and the cut position value in slot 16.
        /// </summary>
        private static void SetConnectGusset(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = vobjJointIn.DoubleFields[15];
            robjJoint.Info_ConGusset = new MstModels.JointData.ConGusset.All();

            robjJoint.Info_ConGusset.W.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_ConGusset.W.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_ConGusset.W.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_ConGusset.W.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_ConGusset.W.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_ConGusset.W.LowerTypePLKind = (MstEnums.Joint.LowerType.PLKind)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.PLKind), vobjJointIn.FldByte[3].ToString());
            robjJoint.Info_ConGusset.W.ScallopKind = (MstEnums.CommonEnums.Scallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.Scallop), vobjJointIn.FldByte[4].ToString());

            // The lower K bolt comes from FldByte[5] and the upper from FldByte[6], lower first.
            robjJoint.Info_ConGusset.W.KBoltD = vobjJointIn.FldByte[5];
            robjJoint.Info_ConGusset.W.KBoltU = vobjJointIn.FldByte[6];
            robjJoint.Info_ConGusset.W.CutPosition = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[7].ToString());
            if (vobjJointIn.FldByte[8] == 1 || vobjJointIn.FldByte[8] == 2)
            {
                robjJoint.Info_ConGusset.W.RibPosition = vobjJointIn.FldByte[8];
            }
            else
            {
                robjJoint.Info_ConGusset.W.RibPosition = 1;
            }
            SetRibMake(vobjJointIn, ref robjJoint.Info_ConGusset.W.RibMake, vobjJointIn.FldByte[9]);

            robjJoint.Info_ConGusset.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_ConGusset.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_ConGusset.W.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_ConGusset.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_ConGusset.W.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_ConGusset.W.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_ConGusset.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Info_ConGusset.W.Bolt.V_Dist_BtoBCn = 0;
            robjJoint.Info_ConGusset.W.FirstBolt = vobjJointIn.DoubleFields[7];
            robjJoint.Info_ConGusset.W.ScallopRad = vobjJointIn.DoubleFields[8];
            robjJoint.Info_ConGusset.W.PLThick_Rib = vobjJointIn.DoubleFields[9];
            robjJoint.Info_ConGusset.W.TatiValue = vobjJointIn.DoubleFields[10];
            robjJoint.Info_ConGusset.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[11];
            robjJoint.Info_ConGusset.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[12];
            robjJoint.Info_ConGusset.W.GstLen = vobjJointIn.DoubleFields[13];
            robjJoint.Info_ConGusset.W.Bolt.H_Dist_In = vobjJointIn.DoubleFields[14];
            robjJoint.Info_ConGusset.W.CutPositionValue = vobjJointIn.DoubleFields[16];
            robjJoint.Info_ConGusset.W.LowerTatiValue = vobjJointIn.DoubleFields[17];
            robjJoint.Info_ConGusset.W.UpperW_Rib = vobjJointIn.DoubleFields[18];
            robjJoint.Info_ConGusset.W.LowerW_Rib = vobjJointIn.DoubleFields[19];
            robjJoint.Info_ConGusset.W.Scallop_AngR = vobjJointIn.DoubleFields[20];
            // The common rib data uses FldByte 10 and 11 and double slots 21 to 24.
            SetCommonRib(vobjJointIn, ref robjJoint.Info_ConGusset.W.DRib, 10, 11, 21, 22, 23, 24);
        }

        /// <summary>
        /// Strut gussets read one web plate with its bolt group and rib widths; slot 9 gives both
        /// gaps.
        /// </summary>
        private static void SetStrutGusset(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Info_StrutGusset.W.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_StrutGusset.W.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_StrutGusset.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_StrutGusset.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_StrutGusset.W.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_StrutGusset.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_StrutGusset.W.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_StrutGusset.W.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_StrutGusset.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Info_StrutGusset.W.Bolt.H_Dist_In = vobjJointIn.DoubleFields[7];
            robjJoint.Info_StrutGusset.W.Bolt.V_Dist_BtoBCn = 0;
            robjJoint.Info_StrutGusset.W.FirstBolt = vobjJointIn.DoubleFields[8];
            robjJoint.Gap = vobjJointIn.DoubleFields[9];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_StrutGusset.W.TatiValue = vobjJointIn.DoubleFields[10];
            robjJoint.Info_StrutGusset.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[11];
            robjJoint.Info_StrutGusset.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[12];
            robjJoint.Info_StrutGusset.W.Dist_ParentCenter = vobjJointIn.DoubleFields[13];
            robjJoint.Info_StrutGusset.W.BureHeight = vobjJointIn.DoubleFields[14];
            robjJoint.Info_StrutGusset.W.PLThick_Rib = vobjJointIn.DoubleFields[15];
            robjJoint.Info_StrutGusset.W.UpperW_Rib = vobjJointIn.DoubleFields[16];
            robjJoint.Info_StrutGusset.W.LowerW_Rib = vobjJointIn.DoubleFields[17];
            //==2010/11/09 追加
            if ((vobjJointIn.DataVersion <= 8))
            {
                // WeldLength is read from slot 18 only for version 9 or newer; older data gets 0.
                robjJoint.Info_StrutGusset.W.WeldLength = 0;
            }
            else
            {
                robjJoint.Info_StrutGusset.W.WeldLength = vobjJointIn.DoubleFields[18];
            }

            robjJoint.Info_StrutGusset.W.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_StrutGusset.W.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_StrutGusset.W.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());
            // The gap kind accepts only 1 or 2 and otherwise gives Type1.
            if (vobjJointIn.FldByte[3] == 1 || vobjJointIn.FldByte[3] == 2)
            {
                robjJoint.Info_StrutGusset.W.GapKind = (MstEnums.Joint.StrutGusset.GapKind)System.Enum.Parse(typeof(MstEnums.Joint.StrutGusset.GapKind), vobjJointIn.FldByte[3].ToString());
            }
            else
            {
                robjJoint.Info_StrutGusset.W.GapKind = MstEnums.Joint.StrutGusset.GapKind.Type1;
            }
            robjJoint.Info_StrutGusset.W.KBolt = vobjJointIn.FldByte[4];
        }

        /// <summary>
        /// Web gussets read Gap from slot 8 and GapFLG from slot 20, like the gusset's separate
        /// gaps.
        /// </summary>
        private static void SetWebGusset(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = vobjJointIn.DoubleFields[8];
            robjJoint.GapFLG = vobjJointIn.DoubleFields[20];
            robjJoint.Info_WGst.W.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_WGst.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_WGst.W.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_WGst.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_WGst.W.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_WGst.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[14];
            robjJoint.Info_WGst.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[15];
            robjJoint.Info_WGst.W.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_WGst.W.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_WGst.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_WGst.W.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_WGst.W.Bolt.H_Dist_In = vobjJointIn.DoubleFields[7];
            robjJoint.Info_WGst.W.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_WGst.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Info_WGst.W.Bolt.V_Dist_BtoBCn = 0;

            robjJoint.Info_WGst.W.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_WGst.W.GstLen = vobjJointIn.DoubleFields[10];
            robjJoint.Info_WGst.W.LowerLimit = (MstEnums.Joint.LowerType.LowerBoltDeflection)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.LowerBoltDeflection), vobjJointIn.FldByte[6].ToString());
            robjJoint.Info_WGst.W.ScallopKind = (MstEnums.CommonEnums.Scallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.Scallop), vobjJointIn.FldByte[4].ToString());
            robjJoint.Info_WGst.W.ScallopRad = vobjJointIn.DoubleFields[11];
            robjJoint.Info_WGst.W.TatiValue = vobjJointIn.DoubleFields[13];
            robjJoint.Info_WGst.W.PLThick_Rib = vobjJointIn.DoubleFields[12];
            robjJoint.Info_WGst.W.Gap_PL = vobjJointIn.DoubleFields[9];
            // RibPosition takes the raw FldByte[5] with no range check, unlike the support and
            // connect gussets, which fall back to 1.
            robjJoint.Info_WGst.W.RibPosition = vobjJointIn.FldByte[5];
            robjJoint.Info_WGst.W.KBolt = vobjJointIn.FldByte[7];
            robjJoint.Info_WGst.W.LowerTypePLKind = (MstEnums.Joint.LowerType.PLKind)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.PLKind), vobjJointIn.FldByte[13].ToString());
            robjJoint.Info_WGst.W.LowerTypePLPos = (MstEnums.Joint.LowerType.PLPos)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.PLPos), vobjJointIn.FldByte[14].ToString());
            robjJoint.Info_WGst.W.LowerTypeOffset = vobjJointIn.DoubleFields[16];
            robjJoint.Info_WGst.W.EdgePlate.Exist = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[15].ToString());
            robjJoint.Info_WGst.W.EdgePlate.PLStd = vobjJointIn.IntFields[2];
            robjJoint.Info_WGst.W.EdgePlate.PLThick = vobjJointIn.DoubleFields[17];
            robjJoint.Info_WGst.W.EdgePlate.PLWidth = vobjJointIn.DoubleFields[18];
            robjJoint.Info_WGst.W.EdgePlate.PLHeight = vobjJointIn.DoubleFields[19];
            robjJoint.Info_WGst.W.LowerTatiValue = vobjJointIn.DoubleFields[21];
            robjJoint.Info_WGst.W.UpperW_Rib = vobjJointIn.DoubleFields[22];
            robjJoint.Info_WGst.W.LowerW_Rib = vobjJointIn.DoubleFields[23];
            if (vobjJointIn.FldByte[16] == 1 || vobjJointIn.FldByte[16] == 2)
            {
                robjJoint.Info_WGst.W.LowerTatiKind = (MstEnums.Joint.LowerType.TatiKind)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.TatiKind), vobjJointIn.FldByte[16].ToString());
            }
            else
            {
                robjJoint.Info_WGst.W.LowerTatiKind = MstEnums.Joint.LowerType.TatiKind.Type1;
            }
            SetRibMake(vobjJointIn, ref robjJoint.Info_WGst.W.RibMake, vobjJointIn.FldByte[8]);
            robjJoint.Info_WGst.W.Scallop_AngR = vobjJointIn.DoubleFields[24];

            // The common rib data uses FldByte 17 and 18 and double slots 25 to 28.
            SetCommonRib(vobjJointIn, ref robjJoint.Info_WGst.W.RibData, 17, 18, 25, 26, 27, 28);
        }

        /// <summary>
        /// Gusset type 2 combines a gusset plate, a splice plate and a flap. Slot 9 gives both
        /// gaps, and its common rib data uses FldByte 16 and 17 and double slots 24 to 27.
        /// </summary>
        private static void SetGusset2(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Info_Gs2.Gst.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_Gs2.Spl.PLStd = vobjJointIn.IntFields[1];
            robjJoint.Info_Gs2.Spl.Bolt.Kind = vobjJointIn.IntFields[2];
            robjJoint.Info_Gs2.Spl.PLStd_Filler = vobjJointIn.IntFields[3];
            robjJoint.Info_Gs2.ConnectFLG.PLStd = vobjJointIn.IntFields[4];
            robjJoint.Info_Gs2.Spl.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_Gs2.Spl.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_Gs2.Spl.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_Gs2.Gst.ScallopKind = (MstEnums.CommonEnums.Scallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.Scallop), vobjJointIn.FldByte[4].ToString());
            robjJoint.Info_Gs2.Spl.KBolt_G = vobjJointIn.FldByte[5];
            robjJoint.Info_Gs2.Gst.GstPlateKind = (MstEnums.Joint.Gs2Enums.GstPlateKind)System.Enum.Parse(typeof(MstEnums.Joint.Gs2Enums.GstPlateKind), vobjJointIn.FldByte[6].ToString());
            robjJoint.Info_Gs2.Spl.KBolt_Gst = vobjJointIn.FldByte[7];
            // A width kind of 0 maps to Type1; other bytes go through Enum.Parse with no range
            // check.
            if (vobjJointIn.FldByte[8] == 0)
            {
                robjJoint.Info_Gs2.Gst.GstPlateWidthKind = MstEnums.Joint.Gs2Enums.GstPlateWidthKind.Type1;
            }
            else
            {
                robjJoint.Info_Gs2.Gst.GstPlateWidthKind = (MstEnums.Joint.Gs2Enums.GstPlateWidthKind)System.Enum.Parse(typeof(MstEnums.Joint.Gs2Enums.GstPlateWidthKind), vobjJointIn.FldByte[8].ToString());
            }
            if (vobjJointIn.FldByte[9] == 1 || vobjJointIn.FldByte[9] == 2)
            {
                robjJoint.Info_Gs2.Gst.LowerTatiKind = (MstEnums.Joint.LowerType.TatiKind)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.TatiKind), vobjJointIn.FldByte[9].ToString());
            }
            else
            {
                robjJoint.Info_Gs2.Gst.LowerTatiKind = MstEnums.Joint.LowerType.TatiKind.Type1;
            }
            SetRibMake(vobjJointIn, ref robjJoint.Info_Gs2.Gst.RibMake, vobjJointIn.FldByte[10]);
            // The upper weld flag accepts only 1 or 2 and otherwise is OFF; it must be set before
            // the version 7 branch below, which copies it into WeldFLG_Dn.
            if (vobjJointIn.FldByte[11] == 1 || vobjJointIn.FldByte[11] == 2)
            {
                robjJoint.Info_Gs2.Gst.WeldFLG = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[11].ToString());
            }
            else
            {
                robjJoint.Info_Gs2.Gst.WeldFLG = MstEnums.CommonEnums.OnOff.OFF;
            }
            robjJoint.Info_Gs2.Gst.LowerTypePLKind = (MstEnums.Joint.LowerType.PLKind)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.PLKind), vobjJointIn.FldByte[13].ToString());
            robjJoint.Info_Gs2.Gst.LowerTypePLPos = (MstEnums.Joint.LowerType.PLPos)System.Enum.Parse(typeof(MstEnums.Joint.LowerType.PLPos), vobjJointIn.FldByte[14].ToString());

            // フランジガセットのバージョン対応
            if (vobjJointIn.DataVersion <= 5)
            {
                // Plate_Height is Type1 for version 5 or less; newer data reads FldByte[18] when
                // it is 1 or 2.
                robjJoint.Info_Gs2.ConnectFLG.Plate_Height = MstEnums.Joint.ConnectFLG.Plate_Height.Type1;
            }
            else if (vobjJointIn.FldByte[18] == 1 || vobjJointIn.FldByte[18] == 2)
            {
                robjJoint.Info_Gs2.ConnectFLG.Plate_Height = (MstEnums.Joint.ConnectFLG.Plate_Height)System.Enum.Parse(typeof(MstEnums.Joint.ConnectFLG.Plate_Height), vobjJointIn.FldByte[18].ToString());
            }
            else
            {
                robjJoint.Info_Gs2.ConnectFLG.Plate_Height = MstEnums.Joint.ConnectFLG.Plate_Height.Type1;
            }

            robjJoint.Info_Gs2.Gst.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_Gs2.Spl.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_Gs2.Spl.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_Gs2.Spl.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_Gs2.Spl.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_Gs2.Spl.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_Gs2.Spl.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Info_Gs2.Spl.Bolt.H_Dist_In = vobjJointIn.DoubleFields[7];
            robjJoint.Info_Gs2.Spl.FirstBolt = vobjJointIn.DoubleFields[8];
            robjJoint.Gap = vobjJointIn.DoubleFields[9];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_Gs2.Spl.PLThick = vobjJointIn.DoubleFields[10];
            robjJoint.Info_Gs2.Gst.ScallopRad = vobjJointIn.DoubleFields[11];
            robjJoint.Info_Gs2.Gst.PLThick_Rib = vobjJointIn.DoubleFields[12];
            robjJoint.Info_Gs2.Gst.PLWidth = vobjJointIn.DoubleFields[13];
            robjJoint.Info_Gs2.Spl.Bolt.HoleWidth = vobjJointIn.DoubleFields[14];
            robjJoint.Info_Gs2.Spl.Bolt.DrillDiameter = vobjJointIn.DoubleFields[15];
            robjJoint.Info_Gs2.Gst.LowerTypeOffset = vobjJointIn.DoubleFields[16];
            robjJoint.Info_Gs2.Gst.LowerTatiValue = vobjJointIn.DoubleFields[17];
            robjJoint.Info_Gs2.Gst.UpperW_Rib = vobjJointIn.DoubleFields[18];
            robjJoint.Info_Gs2.Gst.LowerW_Rib = vobjJointIn.DoubleFields[19];
            // The flap thickness and width are read only when FldByte[15] is nonzero; a 0 leaves
            // them as the new Joint holds them, while the flap standard from IntFields[4] is
            // always read.
            if ((vobjJointIn.FldByte[15] != 0))
            {
                robjJoint.Info_Gs2.ConnectFLG.PLThick = vobjJointIn.DoubleFields[20];
                robjJoint.Info_Gs2.ConnectFLG.PLWidth = vobjJointIn.DoubleFields[21];
            }
            robjJoint.Info_Gs2.Spl.Bolt.V_Dist_BtoBCn = 0;
            robjJoint.Info_Gs2.Gst.Scallop_AngR = vobjJointIn.DoubleFields[22];
            robjJoint.Info_Gs2.Gst.GstLen = vobjJointIn.DoubleFields[23];

            // V114対応
            SetCommonRib(vobjJointIn, ref robjJoint.Info_Gs2.Gst.DRib, 16, 17, 24, 25, 26, 27);

            // v7以下の場合は溶接関係は全部off
            if ((vobjJointIn.DataVersion <= 7))
            {
                // For version 7 or less the weld IDs are 0, the lower flag copies the upper one
                // and both angle kinds are Type1. Newer data reads them, and unlike the gusset, a
                // lower angle outside 1 to 2 gives Type1 whatever the ConType.
                robjJoint.Info_Gs2.Gst.WeldID_FU = 0;
                robjJoint.Info_Gs2.Gst.WeldID_FD = 0;
                robjJoint.Info_Gs2.Gst.WeldID_W = 0;
                robjJoint.Info_Gs2.Gst.WeldFLG_Dn = robjJoint.Info_Gs2.Gst.WeldFLG;
                robjJoint.Info_Gs2.Gst.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                robjJoint.Info_Gs2.Gst.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
            }
            else
            {
                robjJoint.Info_Gs2.Gst.WeldID_FU = vobjJointIn.IntFields[5];
                robjJoint.Info_Gs2.Gst.WeldID_FD = vobjJointIn.IntFields[6];
                robjJoint.Info_Gs2.Gst.WeldID_W = vobjJointIn.IntFields[7];

                if (vobjJointIn.FldByte[12] == 1 || vobjJointIn.FldByte[12] == 2)
                {
                    robjJoint.Info_Gs2.Gst.WeldFLG_Dn = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[12].ToString());
                }
                else
                {
                    robjJoint.Info_Gs2.Gst.WeldFLG_Dn = MstEnums.CommonEnums.OnOff.OFF;
                }

                if (vobjJointIn.FldByte[19] >= 1 && vobjJointIn.FldByte[19] <= 2)
                {
                    robjJoint.Info_Gs2.Gst.AngleKind_FU = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[19].ToString());
                }
                else
                {
                    robjJoint.Info_Gs2.Gst.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                }

                if (vobjJointIn.FldByte[20] >= 1 && vobjJointIn.FldByte[20] <= 2)
                {
                    robjJoint.Info_Gs2.Gst.AngleKind_FD = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[20].ToString());
                }
                else
                {
                    robjJoint.Info_Gs2.Gst.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
                }
            }

            //溶接スキャラップ
            if ((vobjJointIn.DataVersion <= 9))
            {
                // Version 9 or less gets fresh scallop objects; newer data reads radii and angles
                // from double slots 28 to 33.
                robjJoint.Info_Gs2.Gst.Scallop_FU = new MstModels.ComWeldScallop();
                robjJoint.Info_Gs2.Gst.Scallop_FD = new MstModels.ComWeldScallop();
            }
            else
            {
                if (vobjJointIn.FldByte[21] >= 1 && vobjJointIn.FldByte[21] <= 6)
                {
                    robjJoint.Info_Gs2.Gst.Scallop_FU.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[21].ToString());
                }
                else
                {
                    robjJoint.Info_Gs2.Gst.Scallop_FU.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_Gs2.Gst.Scallop_FU.Radius1 = vobjJointIn.DoubleFields[28];
                robjJoint.Info_Gs2.Gst.Scallop_FU.Radius2 = vobjJointIn.DoubleFields[29];
                robjJoint.Info_Gs2.Gst.Scallop_FU.Angle = vobjJointIn.DoubleFields[30];
                if (vobjJointIn.FldByte[22] >= 1 && vobjJointIn.FldByte[22] <= 6)
                {
                    robjJoint.Info_Gs2.Gst.Scallop_FD.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[22].ToString());
                }
                else
                {
                    robjJoint.Info_Gs2.Gst.Scallop_FD.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_Gs2.Gst.Scallop_FD.Radius1 = vobjJointIn.DoubleFields[31];
                robjJoint.Info_Gs2.Gst.Scallop_FD.Radius2 = vobjJointIn.DoubleFields[32];
                robjJoint.Info_Gs2.Gst.Scallop_FD.Angle = vobjJointIn.DoubleFields[33];
            }

            //上下ガセのﾌﾗｯﾌﾟ配設位置
            if (vobjJointIn.DataVersion <= 12)
            {
                // The flap position is Type1 for version 12 or less; newer data reads FldByte[23],
                // which comes from the extension row.
                robjJoint.Info_Gs2.ConnectFLG.Positon = MstEnums.Joint.ConnectFLG.Positon.Type1;
            }
            else if (vobjJointIn.FldByte[23] >= 1 && vobjJointIn.FldByte[23] <= 3)
            {
                robjJoint.Info_Gs2.ConnectFLG.Positon = (MstEnums.Joint.ConnectFLG.Positon)System.Enum.Parse(typeof(MstEnums.Joint.ConnectFLG.Positon), vobjJointIn.FldByte[23].ToString());
            }
            else
            {
                robjJoint.Info_Gs2.ConnectFLG.Positon = MstEnums.Joint.ConnectFLG.Positon.Type1;
            }


        }

        /// <summary>
        /// Base plates always get BaseKind SBase. Their base and support plate materials are
        /// rebuilt from the input, and their bolt coordinates and rib details come from the lists
        /// the table-based reader loads for Base joints.
        /// </summary>
        private static void SetBase(clsJointIn vobjJointIn, ref zLNMatData vobj_zLNMatData, ref MstModels.Joint robjJoint)
        {

            robjJoint.Info_Base.BaseKind = MstEnums.Base.Kind.SBase;
            robjJoint.Info_Base.BzMatID = vobjJointIn.BzMatID;
            robjJoint.Info_Base.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointIn.BzMatInfo);
            robjJoint.Info_Base.SupportPlate.MatID = vobjJointIn.SpBzMatID;
            robjJoint.Info_Base.SupportPlate.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointIn.SpBzMatInfo);
            robjJoint.Info_Base.ID_StdBPL = vobjJointIn.IntFields[0];
            robjJoint.Info_Base.Bolt.BoltID = vobjJointIn.IntFields[1];
            robjJoint.Info_Base.Bolt.StdID = vobjJointIn.IntFields[2];
            robjJoint.Info_Base.RibAll.ID_Rib = vobjJointIn.IntFields[3];

            // Most base enums treat 0 as unset: a 0 gives a fixed default, Ang0 for rotation and
            // Rect for pipe shape, and other values go through Enum.Parse with no range check.
            if (vobjJointIn.FldByte[0] == 0)
            {
                robjJoint.Info_Base.RotFlg = MstEnums.Base.RotFlg.Ang0;
            }
            else
            {
                robjJoint.Info_Base.RotFlg = (MstEnums.Base.RotFlg)System.Enum.Parse(typeof(MstEnums.Base.RotFlg), vobjJointIn.FldByte[0].ToString());
            }
            if (vobjJointIn.FldByte[1] == 0)
            {
                robjJoint.Info_Base.PipeShape = MstEnums.Base.PipeShape.Rect;
            }
            else
            {
                robjJoint.Info_Base.PipeShape = (MstEnums.Base.PipeShape)System.Enum.Parse(typeof(MstEnums.Base.PipeShape), vobjJointIn.FldByte[1].ToString());
            }
            robjJoint.Info_Base.Bolt.Coord = new List<Geometry.zDL_Point>(vobjJointIn.colBaseBoltCoord);
            // Bolt shape 0 gives J; other bytes are cast straight to BoltShape with no parsing.
            if (vobjJointIn.FldByte[2] == 0)
            {
                robjJoint.Info_Base.Bolt.Shape = MstEnums.Base.BoltShape.J;
            }
            else
            {
                robjJoint.Info_Base.Bolt.Shape = (MstEnums.Base.BoltShape)vobjJointIn.FldByte[2];
            }
            robjJoint.Info_Base.Bolt.Input.Count = vobjJointIn.FldByte[3];
            robjJoint.Info_Base.Bolt.Input.Arr = (MstEnums.Base.BoltArr)System.Enum.Parse(typeof(MstEnums.Base.BoltArr), vobjJointIn.FldByte[4].ToString());
            robjJoint.Info_Base.RibAll.RibDetail = new List<MstModels.BaseRibDetailOne>(vobjJointIn.colBaseRibDetail);
            robjJoint.Info_Base.RibAll.RibInput.Data_V.Count = vobjJointIn.FldByte[5];
            if (vobjJointIn.FldByte[6] == 0)
            {
                robjJoint.Info_Base.RibAll.RibInput.Data_V.WidthKind = MstEnums.Base.RibWidthKind.Master;
            }
            else
            {
                robjJoint.Info_Base.RibAll.RibInput.Data_V.WidthKind = (MstEnums.Base.RibWidthKind)System.Enum.Parse(typeof(MstEnums.Base.RibWidthKind), vobjJointIn.FldByte[6].ToString());
            }
            robjJoint.Info_Base.RibAll.RibInput.Data_H.Count = vobjJointIn.FldByte[7];
            if (vobjJointIn.FldByte[8] == 0)
            {
                robjJoint.Info_Base.RibAll.RibInput.Data_H.WidthKind = MstEnums.Base.RibWidthKind.Master;
            }
            else
            {
                robjJoint.Info_Base.RibAll.RibInput.Data_H.WidthKind = (MstEnums.Base.RibWidthKind)System.Enum.Parse(typeof(MstEnums.Base.RibWidthKind), vobjJointIn.FldByte[8].ToString());
            }
            if (vobjJointIn.FldByte[9] == 0)
            {
                robjJoint.Info_Base.RibAll.RibInput.SetCorner = MstEnums.Base.SetCornerRib.OFF;
            }
            else
            {
                robjJoint.Info_Base.RibAll.RibInput.SetCorner = (MstEnums.Base.SetCornerRib)System.Enum.Parse(typeof(MstEnums.Base.SetCornerRib), vobjJointIn.FldByte[9].ToString());
            }
            robjJoint.Info_Base.SupportPlate.Data_V.Count = vobjJointIn.FldByte[10];
            robjJoint.Info_Base.SupportPlate.Data_H.Count = vobjJointIn.FldByte[11];
            robjJoint.Info_Base.SupportPlate.ScallopKind = (MstEnums.CommonEnums.Scallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.Scallop), vobjJointIn.FldByte[12].ToString());
            // Each of the four corner cuts maps 0 to None and reads its width and height from a
            // pair among double slots 24 to 31.
            if (vobjJointIn.FldByte[13] == 0)
            {
                robjJoint.Info_Base.EdgeCut.LeftUpper.Kind = MstEnums.Base.EdgeCutKind.None;
            }
            else
            {
                robjJoint.Info_Base.EdgeCut.LeftUpper.Kind = (MstEnums.Base.EdgeCutKind)System.Enum.Parse(typeof(MstEnums.Base.EdgeCutKind), vobjJointIn.FldByte[13].ToString());
            }
            if (vobjJointIn.FldByte[14] == 0)
            {
                robjJoint.Info_Base.EdgeCut.RightUpper.Kind = MstEnums.Base.EdgeCutKind.None;
            }
            else
            {
                robjJoint.Info_Base.EdgeCut.RightUpper.Kind = (MstEnums.Base.EdgeCutKind)System.Enum.Parse(typeof(MstEnums.Base.EdgeCutKind), vobjJointIn.FldByte[14].ToString());
            }
            if (vobjJointIn.FldByte[15] == 0)
            {
                robjJoint.Info_Base.EdgeCut.LeftDown.Kind = MstEnums.Base.EdgeCutKind.None;
            }
            else
            {
                robjJoint.Info_Base.EdgeCut.LeftDown.Kind = (MstEnums.Base.EdgeCutKind)System.Enum.Parse(typeof(MstEnums.Base.EdgeCutKind), vobjJointIn.FldByte[15].ToString());
            }
            if (vobjJointIn.FldByte[16] == 0)
            {
                robjJoint.Info_Base.EdgeCut.RightDown.Kind = MstEnums.Base.EdgeCutKind.None;
            }
            else
            {
                robjJoint.Info_Base.EdgeCut.RightDown.Kind = (MstEnums.Base.EdgeCutKind)System.Enum.Parse(typeof(MstEnums.Base.EdgeCutKind), vobjJointIn.FldByte[16].ToString());
            }

            // The support plate kind uses IntFields[4], not a byte slot; 0 gives Type1.
            if (vobjJointIn.IntFields[4] == 0)
            {
                robjJoint.Info_Base.SupportPlate.Kind = MstEnums.Base.SupportPlateKind.Type1;
            }
            else
            {
                robjJoint.Info_Base.SupportPlate.Kind = (MstEnums.Base.SupportPlateKind)System.Enum.Parse(typeof(MstEnums.Base.SupportPlateKind), vobjJointIn.IntFields[4].ToString());
            }
            robjJoint.Info_Base.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_Base.Size.X = vobjJointIn.DoubleFields[1];
            robjJoint.Info_Base.Size.Y = vobjJointIn.DoubleFields[2];
            robjJoint.Info_Base.InsideDiameter = vobjJointIn.DoubleFields[3];
            robjJoint.Info_Base.Alignment.X = vobjJointIn.DoubleFields[4];
            robjJoint.Info_Base.Alignment.Y = vobjJointIn.DoubleFields[5];
            robjJoint.Info_Base.DrillDiameter = vobjJointIn.DoubleFields[6];
            robjJoint.Info_Base.Bolt.Diameter = vobjJointIn.DoubleFields[7];
            robjJoint.Info_Base.Bolt.L1 = vobjJointIn.DoubleFields[8];
            robjJoint.Info_Base.Bolt.L2 = vobjJointIn.DoubleFields[9];
            robjJoint.Info_Base.Bolt.L3 = vobjJointIn.DoubleFields[10];
            robjJoint.Info_Base.Bolt.D = vobjJointIn.DoubleFields[11];
            robjJoint.Info_Base.Bolt.Length = vobjJointIn.DoubleFields[12];
            robjJoint.Info_Base.Bolt.Input.ValueA = vobjJointIn.DoubleFields[13];
            robjJoint.Info_Base.Bolt.Input.ValueB = vobjJointIn.DoubleFields[14];
            robjJoint.Info_Base.Bolt.Input.ValueC = vobjJointIn.DoubleFields[15];
            robjJoint.Info_Base.Bolt.Input.ValueD = vobjJointIn.DoubleFields[16];
            robjJoint.Info_Base.RibAll.RibInput.Data_V.Pitch = vobjJointIn.DoubleFields[17];
            robjJoint.Info_Base.RibAll.RibInput.Data_V.WidthValue = vobjJointIn.DoubleFields[18];
            robjJoint.Info_Base.RibAll.RibInput.Data_H.Pitch = vobjJointIn.DoubleFields[19];
            robjJoint.Info_Base.RibAll.RibInput.Data_H.WidthValue = vobjJointIn.DoubleFields[20];
            robjJoint.Info_Base.SupportPlate.Data_V.Pitch = vobjJointIn.DoubleFields[21];
            robjJoint.Info_Base.SupportPlate.Data_H.Pitch = vobjJointIn.DoubleFields[22];
            robjJoint.Info_Base.SupportPlate.ScallopSize = vobjJointIn.DoubleFields[23];
            robjJoint.Info_Base.EdgeCut.LeftUpper.Width = vobjJointIn.DoubleFields[24];
            robjJoint.Info_Base.EdgeCut.LeftUpper.Height = vobjJointIn.DoubleFields[25];
            robjJoint.Info_Base.EdgeCut.RightUpper.Width = vobjJointIn.DoubleFields[26];
            robjJoint.Info_Base.EdgeCut.RightUpper.Height = vobjJointIn.DoubleFields[27];
            robjJoint.Info_Base.EdgeCut.LeftDown.Width = vobjJointIn.DoubleFields[28];
            robjJoint.Info_Base.EdgeCut.LeftDown.Height = vobjJointIn.DoubleFields[29];
            robjJoint.Info_Base.EdgeCut.RightDown.Width = vobjJointIn.DoubleFields[30];
            robjJoint.Info_Base.EdgeCut.RightDown.Height = vobjJointIn.DoubleFields[31];
            robjJoint.Info_Base.Edge1 = vobjJointIn.DoubleFields[32];
            robjJoint.Info_Base.Edge2 = vobjJointIn.DoubleFields[33];
            robjJoint.Info_Base.Bolt.Coord = new List<Geometry.zDL_Point>(vobjJointIn.colBaseBoltCoord);
            robjJoint.Info_Base.RibAll.RibDetail = new List<MstModels.BaseRibDetailOne>(vobjJointIn.colBaseRibDetail);
            robjJoint.Info_Base.Stiffener_StdID = vobjJointIn.IntFields[5];
            robjJoint.Info_Base.Stiffener_Thick = vobjJointIn.DoubleFields[34];

            // KBolt and the polar rib count are narrowed from int slots to byte, so in an
            // unchecked context 300 becomes 44.
            robjJoint.Info_Base.KBolt = (byte)vobjJointIn.IntFields[6];
            robjJoint.Info_Base.RibAll.RibInput.Data_P.Count = (byte)vobjJointIn.IntFields[7];
            robjJoint.Info_Base.RibAll.RibInput.Data_P.RotAngle = vobjJointIn.DoubleFields[35];
            if (vobjJointIn.IntFields[8] == 0)
            {
                robjJoint.Info_Base.RibAll.InputKind = MstEnums.Base.RibInputKind.Normal;
            }
            else
            {
                robjJoint.Info_Base.RibAll.InputKind = (MstEnums.Base.RibInputKind)System.Enum.Parse(typeof(MstEnums.Base.RibInputKind), vobjJointIn.IntFields[8].ToString());
            }
            // A plate count of 0 or less becomes 1, so negative or missing counts still give one
            // plate; for example -2 gives 1 and 3 stays 3.
            if (vobjJointIn.IntFields[9] <= 0)
            {
                robjJoint.Info_Base.PLCount = 1;
            }
            else
            {
                robjJoint.Info_Base.PLCount = vobjJointIn.IntFields[9];
            }
            robjJoint.Info_Base.SupportPlate.Scallop_AngR = vobjJointIn.DoubleFields[36];
            if (vobjJointIn.FldByte[17] >= 1 && vobjJointIn.FldByte[17] <= 2)
            {
                robjJoint.Info_Base.Bolt.UseBolt_JointMst = (MstEnums.Joint.Base.UseBolt)System.Enum.Parse(typeof(MstEnums.Joint.Base.UseBolt), vobjJointIn.FldByte[17].ToString());
            }
            else
            {
                robjJoint.Info_Base.Bolt.UseBolt_JointMst = MstEnums.Joint.Base.UseBolt.BoltMst;
            }


            // IntFields[10] comes from the extension row, as do the weld IDs in IntFields 11 to 13
            // and the backing plate material in IntFields[14].
            robjJoint.Info_Base.Bolt.AnchorBoltID_Joint = vobjJointIn.IntFields[10];


            // V7以下の場合は角度種類を1
            if ((vobjJointIn.DataVersion <= 7))
            {
                // Version 7 or less gets zero weld IDs and Type1 for both angles; newer data falls
                // back to Type1 for a byte outside 1 to 2, with no ConType rule.
                robjJoint.Info_Base.WeldID_FU = 0;
                robjJoint.Info_Base.WeldID_FD = 0;
                robjJoint.Info_Base.WeldID_W = 0;
                robjJoint.Info_Base.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                robjJoint.Info_Base.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
            }
            else
            {
                robjJoint.Info_Base.WeldID_FU = vobjJointIn.IntFields[11];
                robjJoint.Info_Base.WeldID_FD = vobjJointIn.IntFields[12];
                robjJoint.Info_Base.WeldID_W = vobjJointIn.IntFields[13];
                if (vobjJointIn.FldByte[18] >= 1 && vobjJointIn.FldByte[18] <= 2)
                {
                    robjJoint.Info_Base.AngleKind_FU = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[18].ToString());
                }
                else
                {
                    robjJoint.Info_Base.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                }
                if (vobjJointIn.FldByte[19] >= 1 && vobjJointIn.FldByte[19] <= 2)
                {
                    robjJoint.Info_Base.AngleKind_FD = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[19].ToString());
                }
                else
                {
                    robjJoint.Info_Base.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
                }
            }

            // 溶接スキャラップ
            if ((vobjJointIn.DataVersion <= 9))
            {
                // Version 9 or less gets fresh scallop objects; newer data reads radii and angles
                // from double slots 37 to 42, of which 38 to 42 come from the extension row.
                robjJoint.Info_Base.Scallop_FU = new MstModels.ComWeldScallop();
                robjJoint.Info_Base.Scallop_FD = new MstModels.ComWeldScallop();
            }
            else
            {
                if (vobjJointIn.FldByte[20] >= 1 && vobjJointIn.FldByte[20] <= 6)
                {
                    robjJoint.Info_Base.Scallop_FU.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[20].ToString());
                }
                else
                {
                    robjJoint.Info_Base.Scallop_FU.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_Base.Scallop_FU.Radius1 = vobjJointIn.DoubleFields[37];
                robjJoint.Info_Base.Scallop_FU.Radius2 = vobjJointIn.DoubleFields[38];
                robjJoint.Info_Base.Scallop_FU.Angle = vobjJointIn.DoubleFields[39];
                if (vobjJointIn.FldByte[21] >= 1 && vobjJointIn.FldByte[21] <= 6)
                {
                    robjJoint.Info_Base.Scallop_FD.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[21].ToString());
                }
                else
                {
                    robjJoint.Info_Base.Scallop_FD.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_Base.Scallop_FD.Radius1 = vobjJointIn.DoubleFields[40];
                robjJoint.Info_Base.Scallop_FD.Radius2 = vobjJointIn.DoubleFields[41];
                robjJoint.Info_Base.Scallop_FD.Angle = vobjJointIn.DoubleFields[42];
            }

            // GasPLあて板関連
            //ｶﾞｾｯﾄﾌﾟﾚｰﾄ種類
            if (vobjJointIn.DataVersion <= 13)
            {
                // As for the gusset, version 13 or less gets Rect and a backing plate material ID
                // that SteelMaster computes from the material data and Info_Base as filled so far.
                robjJoint.Info_Base.TeiPlateKind = MstEnums.Base.TeiPlateKind.Rect;
                SteelMaster.Get_TeiPlate_BzMatID_Base(vobj_zLNMatData, robjJoint.Info_Base, out robjJoint.Info_Base.BzMatID_TeiPlate);
            }
            else
            {
                if (vobjJointIn.FldByte[22] >= 1 && vobjJointIn.FldByte[22] <= 2)
                {
                    robjJoint.Info_Base.TeiPlateKind = (MstEnums.Base.TeiPlateKind)System.Enum.Parse(typeof(MstEnums.Base.TeiPlateKind), vobjJointIn.FldByte[22].ToString());
                }
                else
                {
                    robjJoint.Info_Base.TeiPlateKind = MstEnums.Base.TeiPlateKind.Rect;
                }
                robjJoint.Info_Base.BzMatID_TeiPlate = vobjJointIn.IntFields[14];
            }
        }

        /// <summary>
        /// Pipe joints read the same kinds of bolt and rib data as the base, but at lower slot
        /// numbers and without materials, edge cuts or support plates.
        /// </summary>
        private static void SetPipe(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Info_Pipe.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_Pipe.Bolt.BoltID = vobjJointIn.IntFields[1];
            robjJoint.Info_Pipe.Bolt.StdID = vobjJointIn.IntFields[2];
            robjJoint.Info_Pipe.RibAll.ID_Rib = vobjJointIn.IntFields[3];
            // The bolt coordinates here and the rib details below come from the lists the
            // table-based reader loads for Pipe joints.
            robjJoint.Info_Pipe.Bolt.Coord = new List<Geometry.zDL_Point>(vobjJointIn.colBaseBoltCoord);
            if (vobjJointIn.FldByte[0] == 0)
            {
                robjJoint.Info_Pipe.Bolt.Shape = MstEnums.Base.BoltShape.J;
            }
            else
            {
                robjJoint.Info_Pipe.Bolt.Shape = (MstEnums.Base.BoltShape)vobjJointIn.FldByte[0];
            }
            robjJoint.Info_Pipe.Bolt.Input.Count = vobjJointIn.FldByte[1];
            robjJoint.Info_Pipe.Bolt.Input.Arr = (MstEnums.Base.BoltArr)System.Enum.Parse(typeof(MstEnums.Base.BoltArr), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_Pipe.RibAll.RibDetail = new List<MstModels.BaseRibDetailOne>(vobjJointIn.colBaseRibDetail);
            robjJoint.Info_Pipe.RibAll.RibInput.Data_V.Count = vobjJointIn.FldByte[3];
            if (vobjJointIn.FldByte[4] == 0)
            {
                robjJoint.Info_Pipe.RibAll.RibInput.Data_V.WidthKind = MstEnums.Base.RibWidthKind.Master;
            }
            else
            {
                robjJoint.Info_Pipe.RibAll.RibInput.Data_V.WidthKind = (MstEnums.Base.RibWidthKind)System.Enum.Parse(typeof(MstEnums.Base.RibWidthKind), vobjJointIn.FldByte[4].ToString());
            }
            robjJoint.Info_Pipe.RibAll.RibInput.Data_H.Count = vobjJointIn.FldByte[5];
            if (vobjJointIn.FldByte[6] == 0)
            {
                robjJoint.Info_Pipe.RibAll.RibInput.Data_H.WidthKind = MstEnums.Base.RibWidthKind.Master;
            }
            else
            {
                robjJoint.Info_Pipe.RibAll.RibInput.Data_H.WidthKind = (MstEnums.Base.RibWidthKind)System.Enum.Parse(typeof(MstEnums.Base.RibWidthKind), vobjJointIn.FldByte[6].ToString());
            }
            if (vobjJointIn.FldByte[7] == 0)
            {
                robjJoint.Info_Pipe.RibAll.RibInput.SetCorner = MstEnums.Base.SetCornerRib.OFF;
            }
            else
            {
                robjJoint.Info_Pipe.RibAll.RibInput.SetCorner = (MstEnums.Base.SetCornerRib)System.Enum.Parse(typeof(MstEnums.Base.SetCornerRib), vobjJointIn.FldByte[7].ToString());
            }
            robjJoint.Info_Pipe.KBolt = vobjJointIn.FldByte[8];
            robjJoint.Info_Pipe.RibAll.RibInput.Data_P.Count = vobjJointIn.FldByte[9];
            if (vobjJointIn.FldByte[10] == 0)
            {
                robjJoint.Info_Pipe.RibAll.InputKind = MstEnums.Base.RibInputKind.Normal;
            }
            else
            {
                robjJoint.Info_Pipe.RibAll.InputKind = (MstEnums.Base.RibInputKind)System.Enum.Parse(typeof(MstEnums.Base.RibInputKind), vobjJointIn.FldByte[10].ToString());
            }
            robjJoint.Info_Pipe.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_Pipe.Size.X = vobjJointIn.DoubleFields[1];
            // Both Size.X and Size.Y read slot 1, so the pipe plate has the same size in both
            // directions.
            robjJoint.Info_Pipe.Size.Y = vobjJointIn.DoubleFields[1];
            robjJoint.Info_Pipe.InsideDiameter = vobjJointIn.DoubleFields[2];
            robjJoint.Info_Pipe.DrillDiameter = vobjJointIn.DoubleFields[3];
            robjJoint.Info_Pipe.Bolt.Diameter = vobjJointIn.DoubleFields[4];
            robjJoint.Info_Pipe.Bolt.L1 = vobjJointIn.DoubleFields[5];
            robjJoint.Info_Pipe.Bolt.L2 = vobjJointIn.DoubleFields[6];
            robjJoint.Info_Pipe.Bolt.L3 = vobjJointIn.DoubleFields[7];
            robjJoint.Info_Pipe.Bolt.D = vobjJointIn.DoubleFields[8];
            robjJoint.Info_Pipe.Bolt.Length = vobjJointIn.DoubleFields[9];
            robjJoint.Info_Pipe.Bolt.Input.ValueA = vobjJointIn.DoubleFields[10];
            robjJoint.Info_Pipe.Bolt.Input.ValueB = vobjJointIn.DoubleFields[11];
            robjJoint.Info_Pipe.Bolt.Input.ValueC = vobjJointIn.DoubleFields[12];
            robjJoint.Info_Pipe.Bolt.Input.ValueD = vobjJointIn.DoubleFields[13];
            robjJoint.Info_Pipe.RibAll.RibInput.Data_V.Pitch = vobjJointIn.DoubleFields[14];
            robjJoint.Info_Pipe.RibAll.RibInput.Data_V.WidthValue = vobjJointIn.DoubleFields[15];
            robjJoint.Info_Pipe.RibAll.RibInput.Data_H.Pitch = vobjJointIn.DoubleFields[16];
            robjJoint.Info_Pipe.RibAll.RibInput.Data_H.WidthValue = vobjJointIn.DoubleFields[17];
            robjJoint.Info_Pipe.RibAll.RibInput.Data_P.RotAngle = vobjJointIn.DoubleFields[18];
        }

        /// <summary>
        /// Join plates read a standard, a thickness and two edge values, then welds and scallops
        /// behind version gates at 7 and 9.
        /// </summary>
        private static void SetJoinPlate(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {

            robjJoint.Info_JoinPL.W.ID_Std = vobjJointIn.IntFields[0];
            robjJoint.Info_JoinPL.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_JoinPL.W.EdgeX = vobjJointIn.DoubleFields[1];
            robjJoint.Info_JoinPL.W.EdgeY = vobjJointIn.DoubleFields[2];
            if (vobjJointIn.FldByte[0] == 0)
            {
                robjJoint.Info_JoinPL.W.GstType = MstEnums.Joint.JoinPlate.GstType.Type1;
            }
            else
            {
                robjJoint.Info_JoinPL.W.GstType = (MstEnums.Joint.JoinPlate.GstType)System.Enum.Parse(typeof(MstEnums.Joint.JoinPlate.GstType), vobjJointIn.FldByte[0].ToString());
            }

            // V7以下の場合は角度種類を1
            if ((vobjJointIn.DataVersion <= 7))
            {
                // Version 7 or less gets zero weld IDs and Type1 for both angles; newer data reads
                // IntFields 1 to 3 and FldByte 1 and 2.
                robjJoint.Info_JoinPL.W.WeldID_FU = 0;
                robjJoint.Info_JoinPL.W.WeldID_FD = 0;
                robjJoint.Info_JoinPL.W.WeldID_W = 0;
                robjJoint.Info_JoinPL.W.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                robjJoint.Info_JoinPL.W.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
            }
            else
            {
                robjJoint.Info_JoinPL.W.WeldID_FU = vobjJointIn.IntFields[1];
                robjJoint.Info_JoinPL.W.WeldID_FD = vobjJointIn.IntFields[2];
                robjJoint.Info_JoinPL.W.WeldID_W = vobjJointIn.IntFields[3];
                if (vobjJointIn.FldByte[1] >= 1 && vobjJointIn.FldByte[1] <= 2)
                {
                    robjJoint.Info_JoinPL.W.AngleKind_FU = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[1].ToString());
                }
                else
                {
                    robjJoint.Info_JoinPL.W.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                }
                if (vobjJointIn.FldByte[2] >= 1 && vobjJointIn.FldByte[2] <= 2)
                {
                    robjJoint.Info_JoinPL.W.AngleKind_FD = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[2].ToString());
                }
                else
                {
                    robjJoint.Info_JoinPL.W.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
                }
            }


            // 溶接スキャラップ
            if ((vobjJointIn.DataVersion <= 9))
            {
                // Version 9 or less gets fresh scallop objects; newer data reads radii and angles
                // from double slots 3 to 8.
                robjJoint.Info_JoinPL.W.Scallop_FU = new MstModels.ComWeldScallop();
                robjJoint.Info_JoinPL.W.Scallop_FD = new MstModels.ComWeldScallop();
            }
            else
            {
                if (vobjJointIn.FldByte[3] >= 1 && vobjJointIn.FldByte[3] <= 6)
                {
                    robjJoint.Info_JoinPL.W.Scallop_FU.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[3].ToString());
                }
                else
                {
                    robjJoint.Info_JoinPL.W.Scallop_FU.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_JoinPL.W.Scallop_FU.Radius1 = vobjJointIn.DoubleFields[3];
                robjJoint.Info_JoinPL.W.Scallop_FU.Radius2 = vobjJointIn.DoubleFields[4];
                robjJoint.Info_JoinPL.W.Scallop_FU.Angle = vobjJointIn.DoubleFields[5];
                if (vobjJointIn.FldByte[4] >= 1 && vobjJointIn.FldByte[4] <= 6)
                {
                    robjJoint.Info_JoinPL.W.Scallop_FD.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[4].ToString());
                }
                else
                {
                    robjJoint.Info_JoinPL.W.Scallop_FD.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_JoinPL.W.Scallop_FD.Radius1 = vobjJointIn.DoubleFields[6];
                robjJoint.Info_JoinPL.W.Scallop_FD.Radius2 = vobjJointIn.DoubleFields[7];
                robjJoint.Info_JoinPL.W.Scallop_FD.Angle = vobjJointIn.DoubleFields[8];
            }

        }

        /// <summary>
        /// Only the standard, thickness and edge are stored; nothing else in Info_SBPL is written
        /// and no gap is set.
        /// </summary>
        private static void SetSBPlate(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {

            robjJoint.Info_SBPL.W.ID_Std = vobjJointIn.IntFields[0];
            robjJoint.Info_SBPL.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_SBPL.W.Edge = vobjJointIn.DoubleFields[1];
        }

        /// <summary>
        /// Three combination IDs go to CombinationID indices 0 to 2, so that array must exist with
        /// at least three entries; slot 0 gives both gaps.
        /// </summary>
        private static void SetSRCCombination(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = vobjJointIn.DoubleFields[0];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_SRCConv.CombinationID[0] = vobjJointIn.IntFields[0];
            robjJoint.Info_SRCConv.CombinationID[1] = vobjJointIn.IntFields[1];
            robjJoint.Info_SRCConv.CombinationID[2] = vobjJointIn.IntFields[2];
        }

        /// <summary>
        /// Welded joints read a rib thickness, weld angles and IDs, a side plate ID, the no-cut
        /// sizes and weld scallops; no gap is set.
        /// </summary>
        private static void SetWeld(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Info_Weld.W.PLThick_Rib = vobjJointIn.DoubleFields[0];
            if (System.Enum.IsDefined(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[0]))
            {
                robjJoint.Info_Weld.W.AngleKind_FU = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[0].ToString());
                robjJoint.Info_Weld.W.AngleKind_FD = (MstEnums.Joint.Weld.AngleKind)System.Enum.Parse(typeof(MstEnums.Joint.Weld.AngleKind), vobjJointIn.FldByte[1].ToString());
            }
            else
            {
                robjJoint.Info_Weld.W.AngleKind_FU = MstEnums.Joint.Weld.AngleKind.Type1;
                robjJoint.Info_Weld.W.AngleKind_FD = MstEnums.Joint.Weld.AngleKind.Type1;
            }
            // The three weld IDs use IntFields 0 to 2 with no version gate, unlike the other
            // welded kinds.
            robjJoint.Info_Weld.W.WeldID_FU = vobjJointIn.IntFields[0];
            robjJoint.Info_Weld.W.WeldID_FD = vobjJointIn.IntFields[1];
            robjJoint.Info_Weld.W.WeldID_W = vobjJointIn.IntFields[2];
            robjJoint.ID_SidePlate = vobjJointIn.IntFields[3];
            robjJoint.Info_Weld.W.PLStd_Rib = vobjJointIn.IntFields[4];
            //==2010/08/31 ﾀﾞﾐｰ寸法も入るｽﾀﾞｰﾄ
            if (vobjJointIn.DoubleFields[1] < 1)
            {
                // Slot 1 acts as a switch: below 1, both no-cut sizes become double.MaxValue;
                // otherwise slots 2 and 3 are read. For example slot 1 of 0.5 gives
                // double.MaxValue for both.
                robjJoint.Info_Weld.W.WScNonCtW = double.MaxValue;
                robjJoint.Info_Weld.W.WScNonCtH = double.MaxValue;
            }
            else
            {
                robjJoint.Info_Weld.W.WScNonCtW = vobjJointIn.DoubleFields[2];
                robjJoint.Info_Weld.W.WScNonCtH = vobjJointIn.DoubleFields[3];
            }

            // バージョン対応
            if ((vobjJointIn.DataVersion <= 9))
            {
                // Version 9 or less gets fresh scallop objects; newer data reads radii and angles
                // from double slots 4 to 9.
                robjJoint.Info_Weld.W.Scallop_FU = new MstModels.ComWeldScallop();
                robjJoint.Info_Weld.W.Scallop_FD = new MstModels.ComWeldScallop();
            }
            else
            {
                if (vobjJointIn.FldByte[2] >= 1 && vobjJointIn.FldByte[2] <= 6)
                {
                    robjJoint.Info_Weld.W.Scallop_FU.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[2].ToString());
                }
                else
                {
                    robjJoint.Info_Weld.W.Scallop_FU.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_Weld.W.Scallop_FU.Radius1 = vobjJointIn.DoubleFields[4];
                robjJoint.Info_Weld.W.Scallop_FU.Radius2 = vobjJointIn.DoubleFields[5];
                robjJoint.Info_Weld.W.Scallop_FU.Angle = vobjJointIn.DoubleFields[6];
                if (vobjJointIn.FldByte[3] >= 1 && vobjJointIn.FldByte[3] <= 6)
                {
                    robjJoint.Info_Weld.W.Scallop_FD.Kind = (MstEnums.Joint.WeldScallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[3].ToString());
                }
                else
                {
                    robjJoint.Info_Weld.W.Scallop_FD.Kind = MstEnums.Joint.WeldScallop.Parameter;
                }
                robjJoint.Info_Weld.W.Scallop_FD.Radius1 = vobjJointIn.DoubleFields[7];
                robjJoint.Info_Weld.W.Scallop_FD.Radius2 = vobjJointIn.DoubleFields[8];
                robjJoint.Info_Weld.W.Scallop_FD.Angle = vobjJointIn.DoubleFields[9];
            }

        }

        /// <summary>
        /// Material joints have a web bolt group W and a sheet bolt group S, read from alternating
        /// slots, and slot 12 gives both gaps.
        /// </summary>
        private static void SetMaterial(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = vobjJointIn.DoubleFields[12];
            robjJoint.GapFLG = robjJoint.Gap;
            if (vobjJointIn.FldByte[5] == 0)
            {
                // MatPosition 0 maps to Type1; other bytes go through Enum.Parse with no range
                // check.
                robjJoint.Info_Mat.W.MatPosition = MstEnums.Joint.MatEnums.Position.Type1;
            }
            else
            {
                robjJoint.Info_Mat.W.MatPosition = (MstEnums.Joint.MatEnums.Position)System.Enum.Parse(typeof(MstEnums.Joint.MatEnums.Position), vobjJointIn.FldByte[5].ToString());
            }

            robjJoint.Info_Mat.W.Bolt.Kind = vobjJointIn.IntFields[0];
            robjJoint.Info_Mat.W.Bolt.Diameter = vobjJointIn.DoubleFields[0];
            SetBoltLength(ref robjJoint.Info_Mat.W.Bolt.Length, vobjJointIn.DoubleFields[1]);
            robjJoint.Info_Mat.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[14];
            robjJoint.Info_Mat.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[16];
            robjJoint.Info_Mat.W.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_Mat.W.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_Mat.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[2];
            robjJoint.Info_Mat.W.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[3];
            robjJoint.Info_Mat.W.Bolt.H_Dist_In = 0;
            robjJoint.Info_Mat.W.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[4];
            robjJoint.Info_Mat.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[5];
            robjJoint.Info_Mat.W.Bolt.V_Dist_BtoBCn = 0;

            robjJoint.Info_Mat.W.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[4].ToString());
            robjJoint.Info_Mat.S.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_Mat.S.Bolt.Diameter = vobjJointIn.DoubleFields[6];
            SetBoltLength(ref robjJoint.Info_Mat.S.Bolt.Length, vobjJointIn.DoubleFields[7]);
            robjJoint.Info_Mat.S.Bolt.HoleWidth = vobjJointIn.DoubleFields[15];
            robjJoint.Info_Mat.S.Bolt.DrillDiameter = vobjJointIn.DoubleFields[17];
            robjJoint.Info_Mat.S.Bolt.H_Count = vobjJointIn.FldByte[2];
            robjJoint.Info_Mat.S.Bolt.V_Count = vobjJointIn.FldByte[3];
            robjJoint.Info_Mat.S.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[8];
            robjJoint.Info_Mat.S.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[9];
            robjJoint.Info_Mat.S.Bolt.H_Dist_In = 0;
            robjJoint.Info_Mat.S.Bolt.V_Dist_Out = 0;
            robjJoint.Info_Mat.S.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[10];
            robjJoint.Info_Mat.S.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[11];
            // S always uses Plover None and has no out or in distances.
            robjJoint.Info_Mat.S.Bolt.Plover = MstEnums.CommonEnums.Plover.None;

            robjJoint.Info_Mat.W.Gap_Mat = vobjJointIn.DoubleFields[13];
            robjJoint.Info_Mat.W.PLThick_Rib = vobjJointIn.DoubleFields[18];
            robjJoint.Info_Mat.W.KBolt = vobjJointIn.FldByte[6];
            robjJoint.Info_Mat.S.BoltInputKind = (MstEnums.Joint.MatEnums.BoltInputKind)System.Enum.Parse(typeof(MstEnums.Joint.MatEnums.BoltInputKind), vobjJointIn.FldByte[7].ToString());
            robjJoint.Info_Mat.W.GstBoltType = vobjJointIn.FldByte[8];
            if (vobjJointIn.DataVersion <= 1)
            {
                // FirstBolt exists from version 2; version 0 or 1 data gives 0.
                robjJoint.Info_Mat.W.FirstBolt = 0;
            }
            else
            {
                robjJoint.Info_Mat.W.FirstBolt = vobjJointIn.DoubleFields[19];
            }
        }

        /// <summary>
        /// Split tees read three bolt groups: IntFields 0 and 2 go to the web, 1 to the flange
        /// bolts and 3 to the sheet bolts, and slot 23 gives both gaps, as for the splice.
        /// </summary>
        private static void SetSplitTee(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = vobjJointIn.DoubleFields[23];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_SpT.W.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_SpT.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_SpT.W.Bolt.Kind = vobjJointIn.IntFields[2];
            robjJoint.Info_SpT.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_SpT.W.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_SpT.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[25];
            robjJoint.Info_SpT.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[28];
            robjJoint.Info_SpT.W.Bolt.H_Count = vobjJointIn.FldByte[2];
            robjJoint.Info_SpT.W.Bolt.V_Count = vobjJointIn.FldByte[3];
            robjJoint.Info_SpT.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_SpT.W.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            robjJoint.Info_SpT.W.Bolt.H_Dist_In = vobjJointIn.DoubleFields[19];
            robjJoint.Info_SpT.W.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[5];
            robjJoint.Info_SpT.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[6];
            robjJoint.Info_SpT.W.Bolt.V_Dist_BtoBCn = 0;

            robjJoint.Info_SpT.W.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[7].ToString());
            robjJoint.Info_SpT.W.FirstBolt = vobjJointIn.DoubleFields[22];

            robjJoint.Info_SpT.F.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_SpT.F.Bolt.Diameter = vobjJointIn.DoubleFields[7];
            SetBoltLength(ref robjJoint.Info_SpT.F.Bolt.Length, vobjJointIn.DoubleFields[8]);
            robjJoint.Info_SpT.F.Bolt.HoleWidth = vobjJointIn.DoubleFields[26];
            robjJoint.Info_SpT.F.Bolt.DrillDiameter = vobjJointIn.DoubleFields[29];
            robjJoint.Info_SpT.F.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_SpT.F.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_SpT.F.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[9];
            robjJoint.Info_SpT.F.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[10];
            // The flange and sheet bolts have no inner distance, so H_Dist_In is 0 for both.
            robjJoint.Info_SpT.F.Bolt.H_Dist_In = 0;
            robjJoint.Info_SpT.F.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[11];
            robjJoint.Info_SpT.F.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[12];
            robjJoint.Info_SpT.F.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[20];
            robjJoint.Info_SpT.F.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[6].ToString());

            robjJoint.Info_SpT.S.Bolt.Kind = vobjJointIn.IntFields[3];
            robjJoint.Info_SpT.S.Bolt.Diameter = vobjJointIn.DoubleFields[13];
            SetBoltLength(ref robjJoint.Info_SpT.S.Bolt.Length, vobjJointIn.DoubleFields[14]);
            robjJoint.Info_SpT.S.Bolt.HoleWidth = vobjJointIn.DoubleFields[27];
            robjJoint.Info_SpT.S.Bolt.DrillDiameter = vobjJointIn.DoubleFields[30];
            robjJoint.Info_SpT.S.Bolt.H_Count = vobjJointIn.FldByte[4];
            robjJoint.Info_SpT.S.Bolt.V_Count = vobjJointIn.FldByte[5];
            robjJoint.Info_SpT.S.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[15];
            robjJoint.Info_SpT.S.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[16];
            robjJoint.Info_SpT.S.Bolt.H_Dist_In = 0;
            robjJoint.Info_SpT.S.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[17];
            robjJoint.Info_SpT.S.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[18];
            robjJoint.Info_SpT.S.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[21];
            // The sheet bolts use Plover None; only the web and flange groups read a Plover.
            robjJoint.Info_SpT.S.Bolt.Plover = MstEnums.CommonEnums.Plover.None;

            // ｶﾞｾｯﾄﾌﾟﾚｰﾄ用データ()
            robjJoint.Info_SpT.W.Gap_CT = vobjJointIn.DoubleFields[24];
            robjJoint.Info_SpT.W.InsideBolt = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[8].ToString());
            robjJoint.Info_SpT.F.KBolt = vobjJointIn.FldByte[9];
            robjJoint.Info_SpT.W.KBolt = vobjJointIn.FldByte[10];
        }

        /// <summary>
        /// Side plates hold four bolt groups: flange up, flange down, section up and section down.
        /// The data object is created only when the new Joint has none, and slot 23 gives both
        /// gaps.
        /// </summary>
        private static void SetSidePlate(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = vobjJointIn.DoubleFields[23];
            robjJoint.GapFLG = robjJoint.Gap;
            if (robjJoint.Info_Sp_PLT == null)
            {
                robjJoint.Info_Sp_PLT = new MstModels.JointData.SidePlate2.All();
            }
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.Kind = vobjJointIn.IntFields[0];
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.Kind = vobjJointIn.IntFields[2];
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.Kind = vobjJointIn.IntFields[3];
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.H_Count = vobjJointIn.FldByte[2];
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.V_Count = vobjJointIn.FldByte[3];
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.H_Count = vobjJointIn.FldByte[4];
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.V_Count = vobjJointIn.FldByte[5];
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.H_Count = vobjJointIn.FldByte[6];
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.V_Count = vobjJointIn.FldByte[7];
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[8].ToString());
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[9].ToString());
            // The section plates always use Plover None; only the two flange groups read a Plover.
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.Plover = MstEnums.CommonEnums.Plover.None;
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.Plover = MstEnums.CommonEnums.Plover.None;
            robjJoint.Info_Sp_PLT.SectionUp.InsideBolt = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[10].ToString());
            robjJoint.Info_Sp_PLT.SectionDown.InsideBolt = (MstEnums.CommonEnums.OnOff)System.Enum.Parse(typeof(MstEnums.CommonEnums.OnOff), vobjJointIn.FldByte[11].ToString());
            robjJoint.Info_Sp_PLT.FlangeUp.KBolt = vobjJointIn.FldByte[12];
            robjJoint.Info_Sp_PLT.FlangeDown.KBolt = vobjJointIn.FldByte[13];
            // FLGInput accepts 1 or 2 and otherwise gives Type1; each flange plate kind accepts 1
            // to 3 and otherwise gives Rib.
            if (vobjJointIn.FldByte[14] >= 1 && vobjJointIn.FldByte[14] <= 2)
            {
                robjJoint.Info_Sp_PLT.FLGInput = (MstEnums.Joint.SpPlateEnums.FLGInput)System.Enum.Parse(typeof(MstEnums.Joint.SpPlateEnums.FLGInput), vobjJointIn.FldByte[14].ToString());
            }
            else
            {
                robjJoint.Info_Sp_PLT.FLGInput = MstEnums.Joint.SpPlateEnums.FLGInput.Type1;
            }
            if (vobjJointIn.FldByte[15] >= 1 && vobjJointIn.FldByte[15] <= 3)
            {
                robjJoint.Info_Sp_PLT.FlangeUp.FLGPlateKind = (MstEnums.Joint.SpPlateEnums.FLGPLateKind)System.Enum.Parse(typeof(MstEnums.Joint.SpPlateEnums.FLGPLateKind), vobjJointIn.FldByte[15].ToString());
            }
            else
            {
                robjJoint.Info_Sp_PLT.FlangeUp.FLGPlateKind = MstEnums.Joint.SpPlateEnums.FLGPLateKind.Rib;
            }
            if (vobjJointIn.FldByte[16] >= 1 && vobjJointIn.FldByte[16] <= 3)
            {
                robjJoint.Info_Sp_PLT.FlangeDown.FLGPlateKind = (MstEnums.Joint.SpPlateEnums.FLGPLateKind)System.Enum.Parse(typeof(MstEnums.Joint.SpPlateEnums.FLGPLateKind), vobjJointIn.FldByte[16].ToString());
            }
            else
            {
                robjJoint.Info_Sp_PLT.FlangeDown.FLGPlateKind = MstEnums.Joint.SpPlateEnums.FLGPLateKind.Rib;
            }

            // フランジ上
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.Diameter = vobjJointIn.DoubleFields[0];
            SetBoltLength(ref robjJoint.Info_Sp_PLT.FlangeUp.Bolt.Length, vobjJointIn.DoubleFields[1]);
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.H_Dist_In = vobjJointIn.DoubleFields[2];
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[3];
            robjJoint.Info_Sp_PLT.FlangeUp.Edge = vobjJointIn.DoubleFields[4];
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[5];
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[6];

            // フランジ下
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.Diameter = vobjJointIn.DoubleFields[7];
            SetBoltLength(ref robjJoint.Info_Sp_PLT.FlangeDown.Bolt.Length, vobjJointIn.DoubleFields[8]);
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.H_Dist_In = vobjJointIn.DoubleFields[9];
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[10];
            robjJoint.Info_Sp_PLT.FlangeDown.Edge = vobjJointIn.DoubleFields[11];
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[12];
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[13];

            // 断面上
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.Diameter = vobjJointIn.DoubleFields[14];
            SetBoltLength(ref robjJoint.Info_Sp_PLT.SectionUp.Bolt.Length, vobjJointIn.DoubleFields[15]);
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[16];
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[17];
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[18];
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[19];
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[20];

            robjJoint.Info_Sp_PLT.Gap_CT_Up = vobjJointIn.DoubleFields[21];
            robjJoint.Info_Sp_PLT.Gap_CT_Dn = vobjJointIn.DoubleFields[22];

            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.HoleWidth = vobjJointIn.DoubleFields[24];
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.HoleWidth = vobjJointIn.DoubleFields[25];
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.HoleWidth = vobjJointIn.DoubleFields[26];
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.HoleWidth = vobjJointIn.DoubleFields[27];
            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.DrillDiameter = vobjJointIn.DoubleFields[28];
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.DrillDiameter = vobjJointIn.DoubleFields[29];
            robjJoint.Info_Sp_PLT.SectionUp.Bolt.DrillDiameter = vobjJointIn.DoubleFields[30];
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.DrillDiameter = vobjJointIn.DoubleFields[31];

            // 断面下
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.Diameter = vobjJointIn.DoubleFields[32];
            // The section-down group and the flange out distances, cuts and weights sit in double
            // slots 32 to 46, so slots 38 to 46 hold stored values only when the extension row was
            // read.
            SetBoltLength(ref robjJoint.Info_Sp_PLT.SectionDown.Bolt.Length, vobjJointIn.DoubleFields[33]);
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[34];
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[35];
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[36];
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[37];
            robjJoint.Info_Sp_PLT.SectionDown.Bolt.V_Dist_BtoBCn = vobjJointIn.DoubleFields[38];

            robjJoint.Info_Sp_PLT.FlangeUp.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[39];
            robjJoint.Info_Sp_PLT.FlangeDown.Bolt.V_Dist_Out = vobjJointIn.DoubleFields[40];
            robjJoint.Info_Sp_PLT.FlangeUp.Cut_W = vobjJointIn.DoubleFields[41];
            robjJoint.Info_Sp_PLT.FlangeDown.Cut_W = vobjJointIn.DoubleFields[42];
            robjJoint.Info_Sp_PLT.FlangeUp.Cut_F = vobjJointIn.DoubleFields[43];
            robjJoint.Info_Sp_PLT.FlangeDown.Cut_F = vobjJointIn.DoubleFields[44];
            robjJoint.Info_Sp_PLT.FlangeUp.Weight = vobjJointIn.DoubleFields[45];
            robjJoint.Info_Sp_PLT.FlangeDown.Weight = vobjJointIn.DoubleFields[46];
            // The CT names come from named clsJointIn members, not from the slot arrays.
            robjJoint.Info_Sp_PLT.FlangeUp.Name_CT = vobjJointIn.Name_CT_Up;
            robjJoint.Info_Sp_PLT.FlangeDown.Name_CT = vobjJointIn.Name_CT_Dn;
        }

        /// <summary>
        /// Stiffeners read one web plate with its bolt group; slot 7 gives both gaps.
        /// </summary>
        private static void SetStiffener(clsJointIn vobjJointIn, ref MstModels.Joint robjJoint)
        {
            robjJoint.Gap = vobjJointIn.DoubleFields[7];
            robjJoint.GapFLG = robjJoint.Gap;
            robjJoint.Info_Sti.W.PLStd = vobjJointIn.IntFields[0];
            robjJoint.Info_Sti.W.PLThick = vobjJointIn.DoubleFields[0];
            robjJoint.Info_Sti.W.Bolt.Kind = vobjJointIn.IntFields[1];
            robjJoint.Info_Sti.W.Bolt.Diameter = vobjJointIn.DoubleFields[1];
            SetBoltLength(ref robjJoint.Info_Sti.W.Bolt.Length, vobjJointIn.DoubleFields[2]);
            robjJoint.Info_Sti.W.Bolt.HoleWidth = vobjJointIn.DoubleFields[8];
            robjJoint.Info_Sti.W.Bolt.DrillDiameter = vobjJointIn.DoubleFields[9];
            robjJoint.Info_Sti.W.Bolt.H_Count = vobjJointIn.FldByte[0];
            robjJoint.Info_Sti.W.Bolt.V_Count = vobjJointIn.FldByte[1];
            robjJoint.Info_Sti.W.Bolt.H_Dist_Out = vobjJointIn.DoubleFields[3];
            robjJoint.Info_Sti.W.Bolt.H_Dist_BtoB = vobjJointIn.DoubleFields[4];
            // H_Dist_In, V_Dist_Out and V_Dist_BtoBCn are fixed at 0 for the stiffener bolts.
            robjJoint.Info_Sti.W.Bolt.H_Dist_In = 0;
            robjJoint.Info_Sti.W.Bolt.V_Dist_Out = 0;
            robjJoint.Info_Sti.W.Bolt.V_Dist_BtoB = vobjJointIn.DoubleFields[5];
            robjJoint.Info_Sti.W.Bolt.V_Dist_BtoBCn = 0;
            robjJoint.Info_Sti.W.Bolt.Plover = (MstEnums.CommonEnums.Plover)System.Enum.Parse(typeof(MstEnums.CommonEnums.Plover), vobjJointIn.FldByte[2].ToString());
            robjJoint.Info_Sti.W.ScallopKind = (MstEnums.CommonEnums.Scallop)System.Enum.Parse(typeof(MstEnums.CommonEnums.Scallop), vobjJointIn.FldByte[3].ToString());
            robjJoint.Info_Sti.W.ScallopRad = vobjJointIn.DoubleFields[11];
            robjJoint.Info_Sti.W.Scallop_AngR = vobjJointIn.DoubleFields[13];
            robjJoint.Info_Sti.W.FirstBolt = vobjJointIn.DoubleFields[6];
            robjJoint.Info_Sti.W.GstBoltType = vobjJointIn.FldByte[4];

            robjJoint.Info_Sti.W.PLThick_Rib = vobjJointIn.DoubleFields[10];
            robjJoint.Info_Sti.W.KBolt = vobjJointIn.FldByte[5];
            // The gusset plate width kind accepts 1 to 3 and otherwise gives Type1.
            if (vobjJointIn.FldByte[6] == 1 || vobjJointIn.FldByte[6] == 2 || vobjJointIn.FldByte[6] == 3)
            {
                robjJoint.Info_Sti.W.GstPlateWidthKind = (MstEnums.Joint.StiffenerEnums.GstPlateWidthKind)System.Enum.Parse(typeof(MstEnums.Joint.StiffenerEnums.GstPlateWidthKind), vobjJointIn.FldByte[6].ToString());
            }
            else
            {
                robjJoint.Info_Sti.W.GstPlateWidthKind = MstEnums.Joint.StiffenerEnums.GstPlateWidthKind.Type1;
            }
            robjJoint.Info_Sti.W.PLWidth = vobjJointIn.DoubleFields[12];
        }

        /// <summary>
        /// Maps a stored bolt length to the value kept on the Joint: 0 becomes double.MaxValue and
        /// every other value is kept; for example 0 gives double.MaxValue and 90 gives 90. Most
        /// bolt lengths pass through here; the roof bolts, base and pipe anchors and gusset edge
        /// plate bolts assign theirs directly.
        /// </summary>
        private static void SetBoltLength(ref double rdblLength, double vdblValue)
        {
            if ((vdblValue == 0) && (vdblValue == 0))
            {
                rdblLength = double.MaxValue;
            }
            else
            {
                rdblLength = vdblValue;
            }
        }
    }
}
