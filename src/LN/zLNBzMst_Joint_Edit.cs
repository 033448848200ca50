/*
 * Moves steel joint master data between a model joint, a clsJointIn and ADO.NET table rows, using
 * static methods only. Base-plate bolt points and rib details are stored one row per entry: the
 * Unchanged rows with the same ID_Main and MstKind are first marked deleted, then one adapter
 * Update saves the deletions and the new rows together. SetRecord_JointIn flattens a clsJointIn
 * into a main row and an optional extension row. Convert_OutToIn_ALL fills that clsJointIn,
 * picking a per-kind converter that packs values into numbered IntFields, FldByte and DoubleFields
 * slots whose meaning depends on the joint kind.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Geometry;
using static Geometry.zDLMDBRead.typ;

using LN;

namespace LN
{
    /// <summary>
    /// Holds only static methods and the nested DbData type, so no instance state is kept. Calls
    /// share data only through the tables, rows and objects passed to them.
    /// </summary>
    public class zLNBzMst_Joint_Edit
    {

        #region "メモリテーブルExportで使用するメソッド"

        /// <summary>
        /// メモリテーブルとその更新用アダプタ
        /// </summary>
        public class DbData
        {
            /// <summary>
            /// Adapter whose Update call writes every pending change of objTBL back to its source.
            /// The bolt and rib methods rely on it to send both the rows they mark Deleted and the
            /// rows they add, so its delete and insert commands have to fit the table's columns.
            /// </summary>
            public System.Data.OleDb.OleDbDataAdapter objDAP;
            /// <summary>
            /// Table of loaded rows that the methods here add to and mark deleted. Rows marked
            /// Deleted stay in Rows with that RowState until an adapter Update accepts the change,
            /// which is why the delete loops can keep walking by index.
            /// </summary>
            public DataTable objTBL;
        }

        /// <summary>
        /// Sends all Added, Modified and Deleted rows of objTBL through the adapter in one Update
        /// call. Any exception the adapter throws is caught and not rethrown, so the method returns
        /// normally whether or not the write succeeded. The ref modifier changes nothing here,
        /// because only members of the passed object are read.
        /// </summary>
        private static void UpdateTable(ref DbData data)
        {
            try
            {
                // With the adapter's default settings, rows written successfully are accepted
                // afterwards. Rows that were marked Deleted then leave the Rows collection, and
                // Added rows become Unchanged.
                data.objDAP.Update(data.objTBL);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the stored bolt points of one main record. Matching Unchanged rows are marked
        /// deleted without saving, one new row per point is appended, and a single UpdateTable call
        /// sends the deletions and inserts together. BoltNo is the point's zero-based list
        /// position, so three points produce BoltNo 0, 1 and 2, and list order becomes stored
        /// order. An empty list leaves only the deletions to be saved.
        /// </summary>
        public static void SetRecord_BaseBolt(DbData vobjData_Bolt, int vintID, List<zDL_Point> vcolCoord, SteelMaster.Enums.MstKind venmKind)
        {
            // The kind is stored and compared as a byte. Convert.ToByte throws OverflowException
            // for an enum value outside 0 to 255.
            byte vbytMstKind = Convert.ToByte(venmKind);

            // 一旦初期化
            Delete_BaseBolt(vobjData_Bolt, vintID, venmKind, false);

            // インスタンス化しているのでCountはColのCount
            int ii;
            // Passing false to Delete_BaseBolt above keeps the deletions in memory, so they reach
            // the source in the same Update as the rows added in this loop.
            for (ii = 0; ii < vcolCoord.Count; ii++)
            {
                // NewRow builds a row with the table's schema but does not attach it. Rows.Add
                // below attaches it with state Added, and that state is what makes Update insert
                // it.
                DataRow objRdRec = vobjData_Bolt.objTBL.NewRow();
                // ID_Main and MstKind are the two keys Delete_BaseBolt matches on. Rows written
                // here are therefore found and replaced by the next call with the same id and kind
                // once they have been saved and become Unchanged.
                objRdRec["ID_Main"] = vintID;
                objRdRec["MstKind"] = vbytMstKind;
                objRdRec["BoltNo"] = ii;

                // Only the X and Y of each point are stored; the row keeps no other member of
                // zDL_Point.
                objRdRec["Point_X"] = vcolCoord[ii].X;
                objRdRec["Point_Y"] = vcolCoord[ii].Y;

                vobjData_Bolt.objTBL.Rows.Add(objRdRec);
            }

            // The deletions and the new rows are saved together here. Because UpdateTable catches
            // all adapter errors, the caller gets no signal whether the replacement reached the
            // source.
            UpdateTable(ref vobjData_Bolt);
        }

        /// <summary>
        /// Applies the same replace pattern as SetRecord_BaseBolt to rib detail rows. Old Unchanged
        /// rows for this ID_Main and MstKind are marked deleted without saving, and each
        /// BaseRibDetailOne becomes one row whose RibNo is its zero-based position. One UpdateTable
        /// call then saves both changes. With two ribs in the list, RibNo values 0 and 1 are
        /// written, and an empty list only removes the old rows.
        /// </summary>
        public static void SetRecord_BaseRibDetail(DbData vobjData_RibDetail, int vintID, List<SteelMaster.Models.BaseRibDetailOne> vcolRibDetail, SteelMaster.Enums.MstKind venmKind)
        {
            // Same byte conversion as in SetRecord_BaseBolt. An enum value above 255 makes
            // Convert.ToByte throw before any row is touched.
            byte vbytMstKind = Convert.ToByte(venmKind);

            // 一旦初期化
            Delete_BaseRibDetail(vobjData_RibDetail, vintID, venmKind, false);

            // インスタンス化しているのでCountはColのCount
            int ii;
            // Each row copies Pos, Shift, WidthKind and WidthValue from the rib. RibNo is the only
            // value taken from the loop rather than from the rib itself.
            for (ii = 0; ii < vcolRibDetail.Count; ii++)
            {
                DataRow objRdRec = vobjData_RibDetail.objTBL.NewRow();
                // These keys let Delete_BaseRibDetail find these rows again on the next
                // replacement for the same record and kind.
                objRdRec["ID_Main"] = vintID;
                objRdRec["MstKind"] = vbytMstKind;
                objRdRec["RibNo"] = ii;

                objRdRec["Pos"] = vcolRibDetail[ii].Pos;
                objRdRec["Shift"] = vcolRibDetail[ii].Shift;
                objRdRec["WidthKind"] = vcolRibDetail[ii].WidthKind;
                objRdRec["WidthValue"] = vcolRibDetail[ii].WidthValue;

                vobjData_RibDetail.objTBL.Rows.Add(objRdRec);
            }

            // A single Update carries the deletions marked above and the new rib rows. Errors are
            // swallowed inside UpdateTable.
            UpdateTable(ref vobjData_RibDetail);
        }

        /// <summary>
        ///  ﾒﾓﾘ上の既存ﾚｺｰﾄﾞ削除
        /// </summary>
        /// <param name="vobjData_RibDetail"></param>
        /// <param name="vintID"></param>
        /// <param name="venmKind"></param>
        public static void Delete_BaseRibDetail(DbData vobjData_RibDetail, int vintID, SteelMaster.Enums.MstKind venmKind, bool vblnRefresh)
        {
            // Marks every Unchanged row whose ID_Main and MstKind match as Deleted. When
            // vblnRefresh is true the deletions are saved at once. Otherwise they wait for a later
            // UpdateTable call, which is how SetRecord_BaseRibDetail batches them with its
            // inserts.
            byte vbytMstKind = Convert.ToByte(venmKind);

            int ii;
            // Delete on a row that was Unchanged only switches its RowState to Deleted and leaves
            // it in Rows. The count and the index therefore stay valid while this loop runs.
            for (ii = 0; ii < vobjData_RibDetail.objTBL.Rows.Count; ii++)
            {
                // Rows in any other state are skipped. Added rows from an earlier unsaved call,
                // Modified rows and rows already Deleted are left alone, and reading the column
                // values of a Deleted row would throw DeletedRowInaccessibleException.
                if (vobjData_RibDetail.objTBL.Rows[ii].RowState == DataRowState.Unchanged)
                {
                    // Both keys are compared through their text form, so each Unchanged row needs
                    // integer text in ID_Main and MstKind. A null value turns into an empty
                    // string, which int.Parse rejects with FormatException. Example: a stored
                    // MstKind of 3 matches a kind whose byte value is 3.
                    if (int.Parse(vobjData_RibDetail.objTBL.Rows[ii]["ID_Main"].ToString()) == vintID &&
                            int.Parse(vobjData_RibDetail.objTBL.Rows[ii]["MstKind"].ToString()) == vbytMstKind )
                    {
                        // DataRow の Delete ﾒｿｯﾄﾞ
                        vobjData_RibDetail.objTBL.Rows[ii].Delete();
                    }
                }
            }

            // With false, the rows stay marked Deleted in memory only until some later Update on
            // the same adapter and table.
            if ( vblnRefresh == true )
            {
                // ﾒﾓﾘ更新削除
                UpdateTable(ref vobjData_RibDetail);
            }
        }

        /// <summary>
        ///  ﾒﾓﾘ上の既存ﾚｺｰﾄﾞ削除
        /// </summary>
        /// <param name="vobjData_Bolt"></param>
        /// <param name="vintID"></param>
        /// <param name="venmKind"></param>
        public static void Delete_BaseBolt(DbData vobjData_Bolt, int vintID, SteelMaster.Enums.MstKind venmKind, bool vblnRefresh)
        {
            // Same selection as Delete_BaseRibDetail, applied to the bolt table. Matching
            // Unchanged rows are marked Deleted and saved only when vblnRefresh is true.
            byte vbytMstKind = Convert.ToByte(venmKind);

            int ii;
            // Deleted rows stay in Rows, so the loop bound and the indices do not shift as rows
            // are marked.
            for (ii = 0; ii < vobjData_Bolt.objTBL.Rows.Count; ii++)
            {
                // Only Unchanged rows are considered, so unsaved Added rows and already Deleted
                // rows are never read or deleted here.
                if (vobjData_Bolt.objTBL.Rows[ii].RowState == DataRowState.Unchanged)
                {
                    // The keys are parsed from text, so ID_Main and MstKind must hold integer
                    // values in every Unchanged row.
                    if (int.Parse(vobjData_Bolt.objTBL.Rows[ii]["ID_Main"].ToString()) == vintID &&
                            int.Parse(vobjData_Bolt.objTBL.Rows[ii]["MstKind"].ToString()) == vbytMstKind)
                    {
                        // DataRow の Delete ﾒｿｯﾄﾞ
                        vobjData_Bolt.objTBL.Rows[ii].Delete();
                    }
                }
            }

            // SetRecord_BaseBolt passes false so that its own UpdateTable call saves these
            // deletions together with the new points.
            if (vblnRefresh == true)
            {
                // ﾒﾓﾘ更新削除
                UpdateTable(ref vobjData_Bolt);
            }
        }

        /// <summary>
        /// Copies one clsJointIn into DataRows without adding them to a table or saving them. The
        /// main row receives header text, material ids from zLNMatData.Add, the data version, and
        /// the first 10 IntFields, 23 FldByte and 38 DoubleFields entries under the columns
        /// FldInt0, FldByte0 and FldDbl0 onward. The six bolt-deletion lists go in as comma text.
        /// Array entries past those counts go to robjRdRec_2 with vintID as Joint_ID, and nothing
        /// is written for them when that row is null.
        /// </summary>
        public static void SetRecord_JointIn(DataRow robjRdRec, DataRow robjRdRec_2, ref zLNMatData vobj_zLNMatData, int vintID, SteelMaster.clsJointIn vobjJointIn)
        {
            int intWork = 0;

            robjRdRec["ParentID"] = vobjJointIn.ParentID; //利用する
            robjRdRec["MakeFlg"] = vobjJointIn.MakeFlg; //利用する
            robjRdRec["Name"] = vobjJointIn.Name;
            robjRdRec["NickName"] = vobjJointIn.NickName;
            robjRdRec["Kind"] = vobjJointIn.Kind;
            robjRdRec["ConType"] = vobjJointIn.ConType;
            robjRdRec["DMemo"] = vobjJointIn.DMemo;
            // The row keeps only the integer that Add returns, not the material itself. The id
            // must be looked up through the same zLNMatData instance to get the material back.
            intWork = vobj_zLNMatData.Add(vobjJointIn.BzMatInfo.Material);
            robjRdRec["MatID"] = intWork;
            robjRdRec["MatCenter"] = vobjJointIn.BzMatInfo.Center;
            robjRdRec["MatBzSpan"] = vobjJointIn.BzMatInfo.BzSpan;
            robjRdRec["MatPair"] = (byte)vobjJointIn.BzMatInfo.Pair;
            // The splice material is registered separately and its id is stored in SPMatID.
            // BzMatInfo_P and SpBzMatInfo2 are not written to this row.
            intWork = vobj_zLNMatData.Add(vobjJointIn.SpBzMatInfo.Material);
            robjRdRec["SPMatID"] = intWork;
            robjRdRec["SPMatCenter"] = vobjJointIn.SpBzMatInfo.Center;
            robjRdRec["SPMatBzSpan"] = vobjJointIn.SpBzMatInfo.BzSpan;
            robjRdRec["SPMatPair"] = (byte)vobjJointIn.SpBzMatInfo.Pair;

            // ﾃﾞｰﾀﾊﾞｰｼﾞｮﾝ
            robjRdRec["DataVersion"] = vobjJointIn.DataVersion;

            // int配列
            int vintMaxLen;
            // The main row holds exactly 10 integer slots. IntFields needs at least 10 entries, or
            // indexing throws IndexOutOfRangeException.
            vintMaxLen = 10;
            int i;
            for (i = 0; i < vintMaxLen; i++)
            {
                // Column names are built by appending the index, so this loop needs columns
                // FldInt0 through FldInt9 in the row's table.
                robjRdRec["FldInt" + i] = vobjJointIn.IntFields[i];
            }

            // byte配列
            vintMaxLen = 23;
            int ii;
            // 23 byte slots go to the main row, FldByte0 through FldByte22. FldByte needs at least
            // 23 entries.
            for (ii = 0; ii < vintMaxLen; ii++)
            {
                robjRdRec["FldByte" + ii] = vobjJointIn.FldByte[ii];
            }

            // 太さ配列
            vintMaxLen = 38;
            int iii;
            // 38 double slots go to the main row, ending at FldDbl37. DoubleFields needs at least
            // 38 entries.
            for (iii = 0; iii < vintMaxLen; iii++)
            {
                robjRdRec["FldDbl" + iii] = vobjJointIn.DoubleFields[iii];
            }

            // ﾎﾞﾙﾄ選択部材_ﾘｽﾄ
            robjRdRec["BoltDelWEB_M1"] = "";
            robjRdRec["BoltDelWEB_C1"] = "";
            robjRdRec["BoltDelWEB_M2"] = "";
            robjRdRec["BoltDelWEB_C2"] = "";
            robjRdRec["BoltDelFLG_M1"] = "";
            robjRdRec["BoltDelFLG_C1"] = "";

            // Each list is written as its values, each followed by a comma, and this text replaces
            // the empty placeholders set above. For example, [4, 9] becomes "4,9," and an empty
            // list stays an empty string.
            string strWork = "";
            Make_StringSplitInfo(ref vobjJointIn.colBoltDelWEB_M1, out strWork);
            robjRdRec["BoltDelWEB_M1"] = strWork;

            Make_StringSplitInfo(ref vobjJointIn.colBoltDelWEB_C1, out strWork);
            robjRdRec["BoltDelWEB_C1"] = strWork;

            Make_StringSplitInfo(ref vobjJointIn.colBoltDelWEB_M2, out strWork);
            robjRdRec["BoltDelWEB_M2"] = strWork;

            Make_StringSplitInfo(ref vobjJointIn.colBoltDelWEB_C2, out strWork);
            robjRdRec["BoltDelWEB_C2"] = strWork;

            Make_StringSplitInfo(ref vobjJointIn.colBoltDelFLG_M1, out strWork);
            robjRdRec["BoltDelFLG_M1"] = strWork;

            Make_StringSplitInfo(ref vobjJointIn.colBoltDelFLG_C1, out strWork);
            robjRdRec["BoltDelFLG_C1"] = strWork;



            // ***** ﾃﾞｰﾀﾊﾞｰｼﾞｮﾝByte以降の拡張ﾃﾞｰﾀｰ *****
            if ( robjRdRec_2 != null )
            {
                // The extension row is keyed by the vintID argument, not by any ID read from
                // vobjJointIn.
                robjRdRec_2["Joint_ID"] = vintID;

                // The loops continue at the indices where the main row stopped (10, 23 and 38) and
                // run to each array's length. An IntFields of length 15 puts FldInt10 through
                // FldInt14 here, so this row needs a column for every index the arrays reach.
                for ( i = 10; i < vobjJointIn.IntFields.Length; i++)
                {
                    robjRdRec_2["FldInt" + i] = vobjJointIn.IntFields[i];
                }

                // Converters such as ConvertGusset write FldByte up to index 35, and those values
                // are stored only through this loop.
                for (ii = 23; ii < vobjJointIn.FldByte.Length; ii++)
                {
                    robjRdRec_2["FldByte" + ii] = vobjJointIn.FldByte[ii];
                }

                // DoubleFields from index 38 upward, for example the scallop values of a plain
                // splice at 40 to 45, land only in the extension row.
                for ( iii = 38; iii < vobjJointIn.DoubleFields.Length; iii++)
                {
                    robjRdRec_2["FldDbl" + iii] = vobjJointIn.DoubleFields[iii];
                }
            }

        }

        /// <summary>
        /// Registers the four material infos of the joint with zLNMatData and stores the returned
        /// ids back on the object. With a null zLNMatData the joint is left unchanged. Unlike the
        /// row overload, this one also covers BzMatInfo_P and SpBzMatInfo2, and it writes the ids
        /// to the object rather than to a row.
        /// </summary>
        public static void SetRecord_JointIn(ref zLNMatData vobj_zLNMatData, ref SteelMaster.clsJointIn robjJointIn)
        {
            if (vobj_zLNMatData != null)
            {
                // Each Add call returns the id kept in the matching BzMatID field, so this
                // object's ids refer to this zLNMatData instance.
                robjJointIn.BzMatID = vobj_zLNMatData.Add(robjJointIn.BzMatInfo.Material);
                robjJointIn.BzMatID_P = vobj_zLNMatData.Add(robjJointIn.BzMatInfo_P.Material);     // 20160308 追加
                robjJointIn.SpBzMatID = vobj_zLNMatData.Add(robjJointIn.SpBzMatInfo.Material);
                robjJointIn.SpBzMatID2 = vobj_zLNMatData.Add(robjJointIn.SpBzMatInfo2.Material);   // 20160308 追加
            }
        }

        /// <summary>
        /// Builds the comma-terminated text used for the bolt-deletion columns. Every value is
        /// followed by a comma, so [1, 2, 3] gives "1,2,3," and an empty list gives an empty
        /// string. The list is only read, and a null list throws NullReferenceException at Count.
        /// </summary>
        public static void Make_StringSplitInfo(ref List<int> vcolInfo, out string rstrData)
        {
            // StringSplit形式の情報
            rstrData = "";

            int ii;
            for (ii = 0; ii < vcolInfo.Count; ii++)
            {
                rstrData += vcolInfo[ii].ToString() + ",";
            }
        }

        #endregion 

        #region "部材名称推定等 にて使用"

        /// <summary>
        /// Fills robjJointIn from a model joint in three steps. First the header fields and four
        /// material infos are copied, then the converter chosen by Kind runs, and last the memo and
        /// copies of the six bolt-deletion lists are set. Converters write only the slots they use,
        /// and this method does not clear IntFields, FldByte or DoubleFields first, so every other
        /// slot keeps whatever robjJointIn already held.
        /// </summary>
        public static void Convert_OutToIn_ALL(SteelMaster.Models.Joint vobjJointOut, ref SteelMaster.clsJointIn robjJointIn)
        {
            // The ID and OrderNo are copied here. SetRecord_JointIn does not write them to the
            // row; the caller passes the record id separately as vintID.
            robjJointIn.ID = vobjJointOut.ID;                                   //'レコードID
            robjJointIn.OrderNo = vobjJointOut.OrderNo;                             //'並び順
            robjJointIn.ParentID = vobjJointOut.ParentID;                             //'親部材ID
            robjJointIn.MakeFlg = vobjJointOut.MakeFlg;                             //'表示フラグ
            robjJointIn.Name = vobjJointOut.Name;                                //'名称
            robjJointIn.NickName = vobjJointOut.NickName;                            //'ニックネーム
            robjJointIn.Kind = vobjJointOut.Kind;                                //'接合種類区分
            robjJointIn.ConType = vobjJointOut.ConType;                              //'入力形式　(接合新規入力時のみ参照。登録後は０を設定する）
            robjJointIn.DrawJointConnect = vobjJointOut.DrawJointConnect;                    //連結済みかどうか
            // Each MaterialInfo is built from the model's value through its ref constructor. Some
            // converters replace BzMatInfo or SpBzMatInfo later (Base, BrcBolt1,
            // ReadyColumnCoupler and ErpReady), and because they run after this step, their values
            // are the ones kept.
            robjJointIn.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointOut.BzMatInfo);      //'部材情報
            robjJointIn.BzMatInfo_P = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointOut.BzMatInfo_P);  //'部材情報_添接   20160308追加
            robjJointIn.SpBzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointOut.SpBzMatInfo);    //'添接部材情報
            robjJointIn.SpBzMatInfo2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjJointOut.SpBzMatInfo2);  //'添接部材情報  20160308追加
            // The version is always set to 15 here, whatever the source held. This field is what
            // SetRecord_JointIn later writes to the DataVersion column.
            robjJointIn.DataVersion = (byte)15; // 設定　20150803　20160308更新 


            // Several kinds share one converter: Spl and the three SRC kinds all go through
            // ConvertSplice, which uses the kind to choose its optional slots. Because slot
            // meanings differ per kind, a clsJointIn can only be read back correctly together with
            // its Kind. Most converters reset Mark to an empty string, ErpReady and
            // ReadyColumnCoupler take it from the model, and the roof bolt and Pipe converters
            // leave it as it was.
            switch (vobjJointOut.Kind)
            {
                case SteelMaster.Enums.Joint.Kind.Spl:
                case SteelMaster.Enums.Joint.Kind.SRCH:
                case SteelMaster.Enums.Joint.Kind.SRCT:
                case SteelMaster.Enums.Joint.Kind.SRCPLT:
                    ConvertSplice(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.Erp:
                    ConvertElbowPiece(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.ErpReady:
                    ConvertElbowPieceMaker(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.Gst:
                    ConvertGusset(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.WGs:
                    ConvertSteelBeamGusset(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.Gs2:
                    ConvertGusset2(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.Base:
                    ConvertBase(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.JoinPlate:
                    ConvertJoinPlate(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.Weld:
                    ConvertWeld(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.SpT:
                    ConvertSplitTee(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.Stiffner:
                    ConvertStiffener(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.Material:
                    ConvertMaterial(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcReady:
                    ConvertBraceMaker(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcSheet:
                    ConvertBraceSheet(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcSplSheet:
                    ConvertBraceSpliceSheet(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcCrossPLT:
                    ConvertBraceCrossPlate(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.SBPlate:
                    ConvertScallopPlate(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcKm:
                    ConvertBraceKm(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.StrutGusset:
                    ConvertStrutGusset(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.SupGusset:
                    ConvertSupGusset(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.ConGusset:
                    ConvertConGusset(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcBolt1:
                    ConvertBraceBolt(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.ConMatMat:
                    ConvertConMatMat(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.Pipe:
                    ConvertPipe(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.SRCCom:
                    ConvertSrcConvert(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.Sp_PLT:
                    ConvertSplitTeePlate(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcEdgeBolt:
                    ConvertBraceEdgeBolt(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.ReadyColumnCoupler:
                    ConvertReadyColumnCoupler(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.CornerBolt:
                    // 屋根ｺｰﾅｰﾎﾞﾙﾄ
                    ConvertRoofCornerBolt(vobjJointOut, ref robjJointIn);
                    break;
                case SteelMaster.Enums.Joint.Kind.ConnectBolt:
                    // 屋根連結ﾎﾞﾙﾄ
                    ConvertRoofConnectBolt(vobjJointOut, ref robjJointIn);
                    break;
                // Any kind not listed, Combi included, leaves all numbered slots and Mark
                // untouched, so they keep their earlier values.
                default:
                    // 含む　SteelMaster.Enums.Joint.Kind.Combi
                    break;
            }

            // The memo is set after the converter runs. No converter writes DMemo, so the order
            // has no effect on its value.
            robjJointIn.DMemo = vobjJointOut.DMemo; //'備考

            // ﾎﾞﾙﾄ選択部材
            robjJointIn.colBoltDelWEB_M1 = new List<int>(vobjJointOut.colBoltDelWEB_M1);    //   ******** ﾘｽﾄ型　Copy ********
            robjJointIn.colBoltDelWEB_C1 = new List<int>(vobjJointOut.colBoltDelWEB_C1);    //   ******** ﾘｽﾄ型　Copy ********
            robjJointIn.colBoltDelWEB_M2 = new List<int>(vobjJointOut.colBoltDelWEB_M2);    //   ******** ﾘｽﾄ型　Copy ********
            robjJointIn.colBoltDelWEB_C2 = new List<int>(vobjJointOut.colBoltDelWEB_C2);    //   ******** ﾘｽﾄ型　Copy ********
            robjJointIn.colBoltDelFLG_M1 = new List<int>(vobjJointOut.colBoltDelFLG_M1);    //   ******** ﾘｽﾄ型　Copy ********
            robjJointIn.colBoltDelFLG_C1 = new List<int>(vobjJointOut.colBoltDelFLG_C1);    //   ******** ﾘｽﾄ型　Copy ********
        }

        /// <summary>
        /// Packs splice-type joints (Spl and the three SRC kinds) into the shared flange and web
        /// slot layout. It then adds weld flags, the SRC positions and, for Spl only, weld ids and
        /// scallop geometry. FldByte 14 and 15 mean different things by kind: for Spl they end up
        /// holding the flange weld angle kinds written below, while for the SRC kinds
        /// ConvertSpliceWeb fills them with second-bolt counts.
        /// </summary>
        private static void ConvertSplice(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            jointIn.Mark = "";
            // Gap sits at DoubleFields[23], a slot that neither the flange writer nor the web
            // writer touches.
            jointIn.DoubleFields[23] = joint.Gap;
            // uraIndex 6 puts UraPL_KindID into IntFields[6], and false keeps UraPL_EdgeSpan in
            // DoubleFields[19].
            ConvertSpliceFlange(joint.Info_Spl.F, ref jointIn, 6, false, joint.Kind);
            // Info_Spl.SRC is passed so that the SRC kinds get their second-bolt slots. For Spl,
            // the kind check inside ConvertSpliceWeb ignores it.
            ConvertSpliceWeb(joint.Kind, joint.Info_Spl.W, joint.Info_Spl.SRC, ref jointIn);
            // The upper, lower and web weld values go to FldByte 6, 7 and 13, none of which the
            // flange or web writer uses.
            jointIn.FldByte[6] = (byte)joint.Info_Spl.Weld.Up;
            jointIn.FldByte[7] = (byte)joint.Info_Spl.Weld.Dn;
            jointIn.FldByte[13] = (byte)joint.Info_Spl.Weld.WEB;
            // The SRC positions and thicknesses fill DoubleFields 32 to 36. These are written for
            // every splice kind, Spl included.
            jointIn.DoubleFields[32] = joint.Info_Spl.SRC.T1Pos;
            jointIn.DoubleFields[33] = joint.Info_Spl.SRC.T1Thick;
            jointIn.DoubleFields[34] = joint.Info_Spl.SRC.T2Pos;
            jointIn.DoubleFields[35] = joint.Info_Spl.SRC.T2Thick;
            jointIn.DoubleFields[36] = joint.Info_Spl.SRC.HPos;
            jointIn.IntFields[7] = (byte)joint.Info_Spl.SRC.T1PosBasis;
            jointIn.IntFields[8] = (byte)joint.Info_Spl.SRC.T2PosBasis;
            // Only the plain splice fills these slots. IntFields 10 to 12 and DoubleFields 40 to
            // 45 lie past the main-row limits of SetRecord_JointIn (10 ints, 38 doubles), so they
            // are stored only through the extension row.
            if (joint.Kind == SteelMaster.Enums.Joint.Kind.Spl)
            {
                jointIn.IntFields[10] = joint.Info_Spl.Weld.WeldID_FU;
                jointIn.IntFields[11] = joint.Info_Spl.Weld.WeldID_FD;
                jointIn.IntFields[12] = joint.Info_Spl.Weld.WeldID_W;
                // These writes come after ConvertSpliceWeb, and for Spl that writer leaves FldByte
                // 14 and 15 alone, so the angle kinds are what remain.
                jointIn.FldByte[14] = (byte)joint.Info_Spl.Weld.AngleKind_FU;
                jointIn.FldByte[15] = (byte)joint.Info_Spl.Weld.AngleKind_FD;
                jointIn.FldByte[17] = (byte)joint.Info_Spl.Weld.Scallop_FU.Kind;
                jointIn.DoubleFields[40] = (double)joint.Info_Spl.Weld.Scallop_FU.Radius1;
                jointIn.DoubleFields[41] = joint.Info_Spl.Weld.Scallop_FU.Radius2;
                jointIn.DoubleFields[42] = (double)joint.Info_Spl.Weld.Scallop_FU.Angle;
                jointIn.FldByte[18] = (byte)joint.Info_Spl.Weld.Scallop_FD.Kind;
                jointIn.DoubleFields[43] = (double)joint.Info_Spl.Weld.Scallop_FD.Radius1;
                jointIn.DoubleFields[44] = joint.Info_Spl.Weld.Scallop_FD.Radius2;
                jointIn.DoubleFields[45] = (double)joint.Info_Spl.Weld.Scallop_FD.Angle;
            }
        }

        /// <summary>
        /// Fills a compact layout. Bolt kind and the filler part id go to IntFields 0 and 1, the
        /// bolt counts and Plover to FldByte 0 to 2, and the gap plus bolt geometry to DoubleFields
        /// 0 to 8, with BoltShift last.
        /// </summary>
        private static void ConvertConMatMat(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            jointIn.Mark = "";
            jointIn.IntFields[0] = (int)joint.Info_ConMatMat.FBolt.Bolt.Kind;
            jointIn.IntFields[1] = joint.Info_ConMatMat.FBolt.ID_Parts_Filler;
            jointIn.FldByte[0] = (byte)joint.Info_ConMatMat.FBolt.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_ConMatMat.FBolt.Bolt.V_Count;
            jointIn.FldByte[2] = (byte)joint.Info_ConMatMat.FBolt.Bolt.Plover;
            jointIn.DoubleFields[0] = joint.Gap;
            jointIn.DoubleFields[1] = joint.Info_ConMatMat.FBolt.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_ConMatMat.FBolt.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_ConMatMat.FBolt.Bolt.HoleWidth;
            jointIn.DoubleFields[4] = joint.Info_ConMatMat.FBolt.Bolt.DrillDiameter;
            jointIn.DoubleFields[5] = joint.Info_ConMatMat.FBolt.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[6] = joint.Info_ConMatMat.FBolt.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[7] = joint.Info_ConMatMat.FBolt.Bolt.V_Dist_BtoBCn;
            jointIn.DoubleFields[8] = joint.Info_ConMatMat.FBolt.BoltShift;
        }

        /// <summary>
        /// Shared flange writer used by ConvertSplice, ConvertBraceCrossPlate and
        /// ConvertBraceSpliceSheet. uraIndex picks the IntFields slot for UraPL_KindID (6 for
        /// splices, 9 for brace splice sheets), and a negative value skips it, as the cross plate
        /// does. skipEdgeSpan leaves DoubleFields[19] to the caller. The Spl-only rib values use
        /// IntFields[9], the slot a brace splice sheet fills with UraPL_KindID, and each call has
        /// one kind, so only one of those two writes happens.
        /// </summary>
        private static void ConvertSpliceFlange(SteelMaster.Models.JointData.SplicePlate.FlangePlate flange, ref SteelMaster.clsJointIn jointIn, int uraIndex, bool skipEdgeSpan, SteelMaster.Enums.Joint.Kind kind)
        {
            // The plate, bolt-kind and filler standards use the even IntFields 0, 2 and 4.
            // ConvertSpliceWeb puts the web counterparts in the odd slots 1, 3 and 5.
            jointIn.IntFields[0] = flange.PLStd;
            jointIn.IntFields[2] = (int)flange.Bolt.Kind;
            jointIn.IntFields[4] = flange.PLStd_Filler;
            // A negative index means the caller stores UraPL_KindID itself, or not at all.
            if (uraIndex >= 0)
            {
                jointIn.IntFields[uraIndex] = (int)flange.UraPL_KindID;
            }
            // IntFields[9] is written only for Spl, so it does not overwrite the UraPL_KindID that
            // the brace callers place there.
            if (kind == SteelMaster.Enums.Joint.Kind.Spl)
            {
                jointIn.IntFields[9] = flange.PLStd_zElvodorRib;
            }

            // The flange bolt counts take FldByte 0 and 1, and the web writer takes 2 and 3.
            // Plover follows the same pattern, at 4 for the flange and 5 for the web.
            jointIn.FldByte[0] = (byte)flange.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)flange.Bolt.V_Count;
            jointIn.FldByte[4] = (byte)flange.Bolt.Plover;
            jointIn.FldByte[8] = flange.KBolt_U;
            jointIn.FldByte[10] = flange.KBolt_D;
            jointIn.FldByte[11] = (byte)flange.PlateKind;
            // The four plate thicknesses are stored out of name order: Up_Out at 7, Dn_Out at 8,
            // Up_In at 9 and Dn_In at 10.
            jointIn.DoubleFields[7] = flange.PLThick_Up_Out;
            jointIn.DoubleFields[9] = flange.PLThick_Up_In;
            jointIn.DoubleFields[8] = flange.PLThick_Dn_Out;
            jointIn.DoubleFields[10] = flange.PLThick_Dn_In;
            jointIn.DoubleFields[11] = flange.Bolt.Diameter;
            jointIn.DoubleFields[12] = (double)flange.Bolt.Length;
            jointIn.DoubleFields[13] = flange.Bolt.H_Dist_Out;
            jointIn.DoubleFields[14] = flange.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[15] = flange.Bolt.V_Dist_Out;
            jointIn.DoubleFields[16] = flange.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[17] = flange.Bolt.H_Dist_In;
            // Cross plates pass true here and write DoubleFields[19] themselves after this call.
            if (!skipEdgeSpan)
            {
                jointIn.DoubleFields[19] = flange.UraPL_EdgeSpan;
            }
            jointIn.DoubleFields[20] = flange.UraPL_Width;
            jointIn.DoubleFields[21] = flange.Bolt.V_Dist_BtoBCn;
            jointIn.DoubleFields[25] = flange.Bolt.HoleWidth;
            jointIn.DoubleFields[27] = flange.Bolt.DrillDiameter;
            // DoubleFields[37] stays in the main row, while 38 and 39 fall past its 38-slot limit
            // and go to the extension row.
            if (kind == SteelMaster.Enums.Joint.Kind.Spl)
            {
                jointIn.DoubleFields[37] = flange.PLThick_zElvodorRib;
                jointIn.DoubleFields[38] = flange.Height_zElvodorRib;
                jointIn.DoubleFields[39] = flange.EdgeIn_zElvodorRib;
            }
        }

        /// <summary>
        /// Shared web writer. Web bolts fill FldByte 2, 3, 5, 9, 12 and 19, IntFields 1, 3 and 5,
        /// and DoubleFields 0 to 6, 18, 22, 24 and 26. The second-bolt data of src goes to FldByte
        /// 14 to 16 and DoubleFields 28 to 31 only when src is non-null and the kind is not Spl.
        /// The brace callers pass null, which leaves those slots free for their own values.
        /// </summary>
        private static void ConvertSpliceWeb(SteelMaster.Enums.Joint.Kind kind, SteelMaster.Models.JointData.SplicePlate.WEB web, SteelMaster.Models.JointData.SplicePlate.SRC src, ref SteelMaster.clsJointIn jointIn)
        {
            jointIn.FldByte[2] = (byte)web.Bolt.H_Count;
            jointIn.FldByte[3] = (byte)web.Bolt.V_Count;
            jointIn.FldByte[5] = (byte)web.Bolt.Plover;
            jointIn.FldByte[9] = web.KBolt_G;
            jointIn.FldByte[12] = web.KBolt_B;
            jointIn.FldByte[19] = (byte)web.PlatePosition;
            // Spl reuses FldByte 14 and 15 for weld angle kinds, so its src data is never copied
            // here.
            if (src != null && kind != SteelMaster.Enums.Joint.Kind.Spl)
            {
                jointIn.FldByte[14] = (byte)src.Bolt2.H_Count;
                jointIn.FldByte[15] = (byte)src.Bolt2.V_Count;
                jointIn.FldByte[16] = (byte)src.Bolt2.Plover;
            }
            jointIn.IntFields[1] = web.PLStd;
            jointIn.IntFields[3] = (int)web.Bolt.Kind;
            jointIn.IntFields[5] = web.PLStd_Filler;
            // Web plate thickness takes DoubleFields[0]. The flange thicknesses start at
            // DoubleFields[7], so the two writers do not overlap.
            jointIn.DoubleFields[0] = (double)web.PLThick;
            jointIn.DoubleFields[1] = web.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)web.Bolt.Length;
            jointIn.DoubleFields[3] = web.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = web.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = web.Bolt.V_Dist_Out;
            jointIn.DoubleFields[6] = web.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[24] = web.Bolt.HoleWidth;
            jointIn.DoubleFields[26] = web.Bolt.DrillDiameter;
            jointIn.DoubleFields[18] = web.Bolt.H_Dist_In;
            // FirstBolt lands at DoubleFields[22]. The splice Gap at 23 follows it directly and is
            // written by the caller, not here.
            jointIn.DoubleFields[22] = web.FirstBolt;
            if (src != null && kind != SteelMaster.Enums.Joint.Kind.Spl)
            {
                jointIn.DoubleFields[28] = src.Bolt2.Diameter;
                jointIn.DoubleFields[29] = src.Bolt2.DrillDiameter;
                jointIn.DoubleFields[30] = src.Bolt2.V_Dist_BtoB;
                jointIn.DoubleFields[31] = src.FirstBolt2;
            }
        }

        /// <summary>
        /// Packs one brace sheet into IntFields 0 and 1, FldByte 0 to 6 and DoubleFields 0 to 12.
        /// Bolt.Kind is assigned without a cast, so its type already converts to int implicitly.
        /// </summary>
        private static void ConvertBraceSheet(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // ブレースシート
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_BrcSheet.W.PLStd;
            jointIn.IntFields[1] = joint.Info_BrcSheet.W.Bolt.Kind;
            jointIn.DoubleFields[0] = joint.Info_BrcSheet.W.PLThick;
            jointIn.DoubleFields[1] = joint.Info_BrcSheet.W.Bolt.Diameter;
            jointIn.DoubleFields[2] = joint.Info_BrcSheet.W.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_BrcSheet.W.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_BrcSheet.W.Bolt.H_Dist_In;
            jointIn.DoubleFields[5] = joint.Info_BrcSheet.W.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[6] = joint.Info_BrcSheet.W.Bolt.V_Dist_BtoB;
            // The joint gap sits between bolt values here, at DoubleFields[7], unlike the splice
            // layout where it is slot 23.
            jointIn.DoubleFields[7] = joint.Gap;
            jointIn.DoubleFields[8] = joint.Info_BrcSheet.W.Bolt.V_Dist_BtoBCn;
            jointIn.DoubleFields[9] = joint.Info_BrcSheet.W.Bolt.HoleWidth;
            jointIn.DoubleFields[10] = joint.Info_BrcSheet.W.Bolt.DrillDiameter;
            jointIn.DoubleFields[11] = joint.Info_BrcSheet.W.InputModeValue_Ang;
            jointIn.FldByte[0] = (byte)joint.Info_BrcSheet.W.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_BrcSheet.W.Bolt.V_Count;
            jointIn.FldByte[2] = (byte)joint.Info_BrcSheet.W.Bolt.Plover;
            // InputMode and its angle kind go to FldByte 3 and 4, and the matching angle value
            // went to DoubleFields[11] above.
            jointIn.FldByte[3] = (byte)joint.Info_BrcSheet.W.InputMode;
            jointIn.FldByte[4] = (byte)joint.Info_BrcSheet.W.InputModeKind_Ang;
            jointIn.FldByte[5] = joint.Info_BrcSheet.W.KBolt;
            jointIn.FldByte[6] = (byte)joint.Info_BrcSheet.W.Bolt.Connect;
            jointIn.DoubleFields[12] = joint.Info_BrcSheet.W.Bolt.ConnectWeldLen_H;
        }

        /// <summary>
        /// Mark is cleared first. When Info_BrcEdgeBolt is null, every numbered slot keeps its
        /// earlier value.
        /// </summary>
        private static void ConvertBraceEdgeBolt(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // ブレース縁端距離
            jointIn.Mark = "";
            // Only the W bolt of the edge-bolt data is read: kind in IntFields[0], five sizes in
            // DoubleFields 0 to 4, and the count and Connect in FldByte 0 and 1.
            if (joint.Info_BrcEdgeBolt != null)
            {
                jointIn.IntFields[0] = joint.Info_BrcEdgeBolt.W.Bolt.Kind;
                jointIn.DoubleFields[0] = joint.Info_BrcEdgeBolt.W.Bolt.Diameter;
                jointIn.DoubleFields[1] = joint.Info_BrcEdgeBolt.W.Bolt.Length;
                jointIn.DoubleFields[2] = joint.Info_BrcEdgeBolt.W.Bolt.H_Dist_Out;
                jointIn.DoubleFields[3] = joint.Info_BrcEdgeBolt.W.Bolt.H_Dist_BtoB;
                jointIn.DoubleFields[4] = joint.Info_BrcEdgeBolt.W.Bolt.DrillDiameter;
                jointIn.FldByte[0] = (byte)joint.Info_BrcEdgeBolt.W.Bolt.H_Count;
                jointIn.FldByte[1] = (byte)joint.Info_BrcEdgeBolt.W.Bolt.Connect;
            }
        }

        /// <summary>
        /// Everything, Mark included, is written only when Info_ReadyColumnCoupler is set.
        /// Otherwise robjJointIn keeps its prior Mark, slots and SpBzMatInfo.
        /// </summary>
        private static void ConvertReadyColumnCoupler(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 柱ｺｰﾅｰ既製材
            if (joint.Info_ReadyColumnCoupler != null)
            {
                // This is one of the few converters that takes Mark from the model instead of
                // clearing it.
                jointIn.Mark = joint.Info_ReadyColumnCoupler.Mark;

                jointIn.DoubleFields[0] = joint.Info_ReadyColumnCoupler.Size_H;
                jointIn.DoubleFields[1] = joint.Info_ReadyColumnCoupler.Size_W1;
                jointIn.DoubleFields[2] = joint.Info_ReadyColumnCoupler.Size_W2;

                // This replaces the SpBzMatInfo set by Convert_OutToIn_ALL before the dispatch,
                // using a MaterialInfo built from MakerSize.
                jointIn.SpBzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(joint.Info_ReadyColumnCoupler.MakerSize); // 追加 Ver3.20150803
            }
        }

        /// <summary>
        /// Unlike most converters, this one never touches Mark. With Info_RoofCornerBolt set, the
        /// bolt kind goes to IntFields[0] and the gap plus six bolt values to DoubleFields 0 to 6.
        /// With it null, nothing is written.
        /// </summary>
        private static void ConvertRoofCornerBolt(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 屋根ｺｰﾅｰﾎﾞﾙﾄ
            if (joint.Info_RoofCornerBolt != null)
            {
                // Only the W bolt is read. Drill diameter comes before length here (slots 2 and
                // 3), the reverse of the splice layouts.
                jointIn.IntFields[0] = joint.Info_RoofCornerBolt.W.Bolt.Kind;

                jointIn.DoubleFields[0] = joint.Gap;
                jointIn.DoubleFields[1] = joint.Info_RoofCornerBolt.W.Bolt.Diameter;
                jointIn.DoubleFields[2] = joint.Info_RoofCornerBolt.W.Bolt.DrillDiameter;
                jointIn.DoubleFields[3] = joint.Info_RoofCornerBolt.W.Bolt.Length;
                jointIn.DoubleFields[4] = joint.Info_RoofCornerBolt.W.Bolt.V_Dist_BtoB;
                jointIn.DoubleFields[5] = joint.Info_RoofCornerBolt.W.Bolt.H_Dist_Out;
                jointIn.DoubleFields[6] = joint.Info_RoofCornerBolt.W.Bolt.H_Dist_In;
            }
        }

        /// <summary>
        /// Same layout as ConvertRoofCornerBolt, plus V_Dist_BtoBCn in DoubleFields[7]. Mark is not
        /// touched, and a null Info_RoofConnectBolt writes nothing.
        /// </summary>
        private static void ConvertRoofConnectBolt(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 屋根連結ﾎﾞﾙﾄ
            if ( joint.Info_RoofConnectBolt!=null)
            {
                jointIn.IntFields[0] = joint.Info_RoofConnectBolt.W.Bolt.Kind;

                jointIn.DoubleFields[0] = joint.Gap;
                jointIn.DoubleFields[1] = joint.Info_RoofConnectBolt.W.Bolt.Diameter;
                jointIn.DoubleFields[2] = joint.Info_RoofConnectBolt.W.Bolt.DrillDiameter;
                jointIn.DoubleFields[3] = joint.Info_RoofConnectBolt.W.Bolt.Length;
                jointIn.DoubleFields[4] = joint.Info_RoofConnectBolt.W.Bolt.V_Dist_BtoB;
                jointIn.DoubleFields[5] = joint.Info_RoofConnectBolt.W.Bolt.H_Dist_Out;
                jointIn.DoubleFields[6] = joint.Info_RoofConnectBolt.W.Bolt.H_Dist_In;
                jointIn.DoubleFields[7] = joint.Info_RoofConnectBolt.W.Bolt.V_Dist_BtoBCn;
            }
        }

        /// <summary>
        /// The sheet bolt, washer and KM settings share the low slots. KmGap goes to
        /// DoubleFields[14], and FldByte[6] is always 1 instead of being read from the model.
        /// </summary>
        private static void ConvertBraceKm(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // KMﾌﾞﾚｰｽ
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_BrcKm.PLStd;
            jointIn.IntFields[1] = (int)joint.Info_BrcKm.Sheet.Bolt.Kind;
            jointIn.DoubleFields[0] = (double)joint.Info_BrcKm.PLThick;
            jointIn.DoubleFields[1] = joint.Info_BrcKm.Sheet.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_BrcKm.Sheet.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_BrcKm.Sheet.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_BrcKm.Sheet.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = joint.Info_BrcKm.Sheet.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[6] = (double)joint.Info_BrcKm.Sheet.WeldLength;
            jointIn.DoubleFields[7] = joint.Gap;
            jointIn.DoubleFields[8] = joint.Info_BrcKm.Sheet.Bolt.V_Dist_BtoBCn;
            jointIn.DoubleFields[9] = joint.Info_BrcKm.Sheet.Bolt.HoleWidth;
            jointIn.DoubleFields[10] = joint.Info_BrcKm.Sheet.Bolt.DrillDiameter;
            // The washer inner radius, height and length fill DoubleFields 11 to 13, right after
            // the bolt values.
            jointIn.DoubleFields[11] = joint.Info_BrcKm.Washer.InRad;
            jointIn.DoubleFields[12] = joint.Info_BrcKm.Washer.PLHeight;
            jointIn.DoubleFields[13] = joint.Info_BrcKm.Washer.PLLength;
            jointIn.DoubleFields[14] = joint.Info_BrcKm.KmGap; // 追加 15/08/03
            jointIn.FldByte[0] = (byte)joint.Info_BrcKm.Sheet.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_BrcKm.Sheet.Bolt.V_Count;
            // KmType, KmShape and the washer type go to FldByte 2, 4 and 5, with the sheet bolt
            // Plover between them at 3.
            jointIn.FldByte[2] = (byte)joint.Info_BrcKm.KmType;
            jointIn.FldByte[3] = (byte)joint.Info_BrcKm.Sheet.Bolt.Plover;
            jointIn.FldByte[4] = (byte)joint.Info_BrcKm.Sheet.KmShape;
            jointIn.FldByte[5] = (byte)joint.Info_BrcKm.Washer.Type;
            jointIn.FldByte[6] = (byte)1; // 固定値  折り返す
        }

        /// <summary>
        /// Besides the washer and bolt values, this replaces SpBzMatInfo with one built from the
        /// washer's material info, overriding the value copied in Convert_OutToIn_ALL.
        /// </summary>
        private static void ConvertBraceBolt(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // ﾌﾞﾚｰｽﾎﾞﾙﾄ
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_BrcBolt1.W.PLStd;
            jointIn.IntFields[1] = joint.Info_BrcBolt1.W.Bolt.Kind;
            jointIn.FldByte[0] = (byte)joint.Info_BrcBolt1.W.Washer.Type;
            // The gap is written last among the doubles, at DoubleFields[8], after the washer
            // sizes in 5 to 7.
            jointIn.DoubleFields[0] = joint.Info_BrcBolt1.W.PLThick;
            jointIn.DoubleFields[1] = joint.Info_BrcBolt1.W.Bolt.Diameter;
            jointIn.DoubleFields[2] = joint.Info_BrcBolt1.W.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_BrcBolt1.W.Bolt.HoleWidth;
            jointIn.DoubleFields[4] = joint.Info_BrcBolt1.W.Bolt.DrillDiameter;
            jointIn.DoubleFields[5] = joint.Info_BrcBolt1.W.Washer.InRad;
            jointIn.DoubleFields[6] = joint.Info_BrcBolt1.W.Washer.PLHeight;
            jointIn.DoubleFields[7] = joint.Info_BrcBolt1.W.Washer.PLLength;
            jointIn.DoubleFields[8] = joint.Gap;
            jointIn.SpBzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(joint.Info_BrcBolt1.W.Washer_BzMatInfo);
        }

        /// <summary>
        /// Writes its own slots first (IntFields 6 to 9, FldByte 6, 7, 13 and 14, DoubleFields 23
        /// and 28 to 36), then calls the shared flange and web writers. Those helpers touch none of
        /// these slots here, because uraIndex is -1, the kind is not Spl and src is null.
        /// </summary>
        private static void ConvertBraceCrossPlate(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 十字ﾌﾟﾚｰﾄ
            jointIn.Mark = "";
            jointIn.IntFields[6] = joint.Info_BrcCrossPlt.S.PLStd;
            jointIn.IntFields[7] = joint.Info_BrcCrossPlt.W.PlatePL_Std;
            jointIn.IntFields[8] = joint.Info_BrcCrossPlt.W.ID_Parts_Stiffner;
            // The flange UraPL_KindID is stored here directly, because the flange helper is called
            // with -1 and so skips it.
            jointIn.IntFields[9] = joint.Info_BrcCrossPlt.F.SPL.UraPL_KindID;
            jointIn.FldByte[6] = (byte)joint.Info_BrcCrossPlt.W.PlatePL_Shape;
            jointIn.FldByte[7] = (byte)joint.Info_BrcCrossPlt.W.PlatePL_Kind;
            jointIn.FldByte[13] = (byte)joint.Info_BrcCrossPlt.S.InputMode;
            jointIn.FldByte[14] = (byte)joint.Info_BrcCrossPlt.S.InputModeKind_Ang;
            jointIn.DoubleFields[23] = joint.Gap;
            jointIn.DoubleFields[28] = (double)joint.Info_BrcCrossPlt.S.PLThick;
            jointIn.DoubleFields[29] = joint.Info_BrcCrossPlt.W.PlatePL_PLThick;
            jointIn.DoubleFields[30] = joint.Info_BrcCrossPlt.W.PlatePL_Length;
            jointIn.DoubleFields[31] = joint.Info_BrcCrossPlt.S.InputModeValue_Ang;
            jointIn.DoubleFields[32] = joint.Info_BrcCrossPlt.W.PlatePL_ShapeX;
            jointIn.DoubleFields[33] = joint.Info_BrcCrossPlt.W.PlatePL_ShapeY;
            jointIn.DoubleFields[34] = joint.Info_BrcCrossPlt.W.EdgeSpan_Sheet;
            jointIn.DoubleFields[35] = joint.Info_BrcCrossPlt.F.EdgeSpan_Sheet;
            jointIn.DoubleFields[36] = joint.Info_BrcCrossPlt.W.Gap_SheetMat;
            // -1 keeps IntFields[9] as the value set above, and true keeps DoubleFields[19] free
            // for PlatePL_ShapeR.
            ConvertSpliceFlange(joint.Info_BrcCrossPlt.F.SPL, ref jointIn, -1, true, joint.Kind);
            ConvertSpliceWeb(joint.Kind, joint.Info_BrcCrossPlt.W.SPL, null, ref jointIn);
            // This is the only write to DoubleFields[19] for this kind, because the flange helper
            // was told to skip its edge span.
            jointIn.DoubleFields[19] = joint.Info_BrcCrossPlt.W.PlatePL_ShapeR;
        }

        /// <summary>
        /// Follows the cross-plate pattern, but uraIndex 9 lets ConvertSpliceFlange write
        /// UraPL_KindID into IntFields[9], and false lets it write the edge span into
        /// DoubleFields[19]. This converter's own slots (IntFields 6 to 8, FldByte 6, 7, 13 and 14,
        /// DoubleFields 23 and 28 to 32) do not collide with any slot the helpers write.
        /// </summary>
        private static void ConvertBraceSpliceSheet(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // ﾌﾞﾚｰｽ添接
            jointIn.Mark = "";
            jointIn.IntFields[6] = joint.Info_BrcSplSheet.S.PLStd;
            jointIn.IntFields[7] = joint.Info_BrcSplSheet.F.FFLGPlatePL_Std;
            jointIn.IntFields[8] = joint.Info_BrcSplSheet.W.ID_Parts_Stiffner;
            jointIn.FldByte[6] = (byte)joint.Info_BrcSplSheet.F.FFLGPlatePL_Exist;
            jointIn.FldByte[7] = (byte)joint.Info_BrcSplSheet.F.FFLGPlatePL_Kind;
            jointIn.FldByte[13] = (byte)joint.Info_BrcSplSheet.S.InputMode;
            jointIn.FldByte[14] = (byte)joint.Info_BrcSplSheet.S.InputModeKind_Ang;
            // Gap shares DoubleFields[23] with the splice layout, and the helpers leave that slot
            // alone.
            jointIn.DoubleFields[23] = joint.Gap;
            jointIn.DoubleFields[28] = (double)joint.Info_BrcSplSheet.S.PLThick;
            jointIn.DoubleFields[29] = joint.Info_BrcSplSheet.F.FFLGPlatePL_PLThick;
            jointIn.DoubleFields[30] = joint.Info_BrcSplSheet.F.FFLGPlatePL_Length;
            jointIn.DoubleFields[31] = joint.Info_BrcSplSheet.S.InputModeValue_Ang;
            jointIn.DoubleFields[32] = joint.Info_BrcSplSheet.W.Gap_SheetMat;
            ConvertSpliceFlange(joint.Info_BrcSplSheet.F.SPL, ref jointIn, 9, false, joint.Kind);
            ConvertSpliceWeb(joint.Kind, joint.Info_BrcSplSheet.W.SPL, null, ref jointIn);
        }

        /// <summary>
        /// Stores the maker brace sizes A to E and R in DoubleFields 6 to 11 and the drawing width
        /// and height in 12 and 13. The bolt data occupies slots 1 to 5, with drill diameter at 4
        /// and hole width at 3.
        /// </summary>
        private static void ConvertBraceMaker(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // ﾌﾞﾚｰｽ部材作図ﾒｰｶｰ品
            jointIn.Mark = "";
            jointIn.FldByte[0] = (byte)joint.Info_BrcMaker.W.RType;
            jointIn.IntFields[0] = joint.Info_BrcMaker.W.ID_Std;
            jointIn.DoubleFields[0] = (double)joint.Info_BrcMaker.W.PLThick;
            jointIn.IntFields[1] = (int)joint.Info_BrcMaker.W.Bolt.Kind;
            jointIn.DoubleFields[1] = joint.Info_BrcMaker.W.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_BrcMaker.W.Bolt.Length;
            jointIn.DoubleFields[4] = joint.Info_BrcMaker.W.Bolt.DrillDiameter;
            jointIn.DoubleFields[3] = joint.Info_BrcMaker.W.Bolt.HoleWidth;
            jointIn.DoubleFields[5] = joint.Info_BrcMaker.W.Bolt.H_Dist_Out;
            jointIn.DoubleFields[6] = joint.Info_BrcMaker.W.SizeA;
            jointIn.DoubleFields[7] = joint.Info_BrcMaker.W.SizeB;
            jointIn.DoubleFields[8] = joint.Info_BrcMaker.W.SizeC;
            jointIn.DoubleFields[9] = joint.Info_BrcMaker.W.SizeD;
            jointIn.DoubleFields[10] = joint.Info_BrcMaker.W.SizeE;
            jointIn.DoubleFields[11] = joint.Info_BrcMaker.W.SizeR;
            jointIn.DoubleFields[12] = joint.Info_BrcMaker.W.DrawWidth;
            jointIn.DoubleFields[13] = joint.Info_BrcMaker.W.DrawHeight;
        }

        /// <summary>
        /// Splits the data between the splice plate (Spl) and the piece. Indices are interleaved
        /// rather than grouped: the splice plate thickness is DoubleFields[7], the piece thickness
        /// is DoubleFields[0], and Gap is DoubleFields[12].
        /// </summary>
        private static void ConvertElbowPiece(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 仕口継手（ｴﾙﾋﾟｰｽ）
            jointIn.Mark = "";
            jointIn.DoubleFields[12] = joint.Gap;
            jointIn.IntFields[1] = joint.Info_Erp.Spl.PLStd;
            jointIn.DoubleFields[7] = (double)joint.Info_Erp.Spl.PLThick;
            jointIn.IntFields[2] = (int)joint.Info_Erp.Spl.Bolt.Kind;
            jointIn.DoubleFields[1] = joint.Info_Erp.Spl.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_Erp.Spl.Bolt.Length;
            jointIn.DoubleFields[16] = joint.Info_Erp.Spl.Bolt.HoleWidth;
            jointIn.DoubleFields[17] = joint.Info_Erp.Spl.Bolt.DrillDiameter;
            jointIn.FldByte[0] = (byte)joint.Info_Erp.Spl.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_Erp.Spl.Bolt.V_Count;
            jointIn.DoubleFields[3] = joint.Info_Erp.Spl.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_Erp.Spl.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = joint.Info_Erp.Spl.Bolt.V_Dist_Out;
            jointIn.DoubleFields[6] = joint.Info_Erp.Spl.Bolt.V_Dist_BtoB;
            jointIn.FldByte[2] = (byte)joint.Info_Erp.Spl.Bolt.Plover;
            // The splice GapCol goes to DoubleFields[13] and the piece GapCol to 14, so the two
            // gaps sit side by side.
            jointIn.DoubleFields[13] = joint.Info_Erp.Spl.GapCol;
            jointIn.FldByte[4] = joint.Info_Erp.Spl.KBolt;
            // The piece takes IntFields[0] and the splice plate IntFields[1]. This is the reverse
            // of reading order in the model.
            jointIn.IntFields[0] = joint.Info_Erp.Piece.PLStd;
            jointIn.FldByte[5] = (byte)joint.Info_Erp.Piece.Kind;
            jointIn.DoubleFields[0] = (double)joint.Info_Erp.Piece.PLThick;
            jointIn.DoubleFields[9] = joint.Info_Erp.Piece.DnSpan;
            jointIn.DoubleFields[15] = joint.Info_Erp.Piece.CutWidth;
            jointIn.DoubleFields[14] = joint.Info_Erp.Piece.GapCol;
            jointIn.DoubleFields[10] = joint.Info_Erp.Piece.Gap;
            jointIn.FldByte[3] = (byte)joint.Info_Erp.Piece.Scallop;
            jointIn.DoubleFields[11] = joint.Info_Erp.Piece.FirstBolt;
            jointIn.DoubleFields[8] = joint.Info_Erp.Piece.ScallopShift;
            jointIn.FldByte[6] = (byte)joint.Info_Erp.Piece.ScallopShape;
            jointIn.DoubleFields[18] = joint.Info_Erp.Piece.ScallopLineLength;
            jointIn.DoubleFields[19] = (double)joint.Info_Erp.Piece.Shift;
        }

        /// <summary>
        /// Takes Mark from the maker data, fixes FldByte[1] at 2, and replaces SpBzMatInfo with one
        /// built from MakerSize. The bolt and SPL slots (IntFields 1 and 2, DoubleFields 4 to 8,
        /// FldByte 2) are written only for the User type, or for a maker size whose material is a
        /// PL shape with non-zero FH. In any other case those slots keep their earlier values.
        /// </summary>
        private static void ConvertElbowPieceMaker(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // ｴﾙﾋﾟｰｽ作図ﾒｰｶｰ品
            jointIn.Mark = joint.Info_ErpMaker.Mark;
            jointIn.DoubleFields[12] = joint.Gap;
            jointIn.IntFields[0] = joint.Info_ErpMaker.Piece.PLStd;
            jointIn.DoubleFields[0] = (double)joint.Info_ErpMaker.Piece.PLThick;
            jointIn.DoubleFields[1] = (double)joint.Info_ErpMaker.Piece.Shift;
            jointIn.DoubleFields[2] = joint.Info_ErpMaker.Piece.PLThick_TatekataAceEP;
            jointIn.DoubleFields[3] = joint.Info_ErpMaker.Piece.WeldGap_ATOMU;
            jointIn.FldByte[0] = (byte)joint.Info_ErpMaker.EType;
            jointIn.SpBzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(joint.Info_ErpMaker.MakerSize); // 追加 Ver3.20150803
            // FldByte[1] is always 2 for this kind, whatever the model holds.
            jointIn.FldByte[1] = (byte)2;
            // Both branches write the same slots. They differ only in the condition that lets them
            // run.
            if (joint.Info_ErpMaker.EType == SteelMaster.Enums.Joint.EPieceMaker.EType.User)
            {
                jointIn.IntFields[1] = (int)joint.Info_ErpMaker.Piece.Bolt.Kind;
                jointIn.DoubleFields[4] = joint.Info_ErpMaker.Piece.Bolt.Diameter;
                jointIn.DoubleFields[5] = (double)joint.Info_ErpMaker.Piece.Bolt.Length;
                jointIn.DoubleFields[6] = joint.Info_ErpMaker.Piece.Bolt.DrillDiameter;

                jointIn.IntFields[2] = joint.Info_ErpMaker.SPL.PLStd;
                jointIn.DoubleFields[7] = (double)joint.Info_ErpMaker.SPL.PLThick;
                jointIn.DoubleFields[8] = joint.Info_ErpMaker.SPL.PLWidth;
                jointIn.FldByte[2] = joint.Info_ErpMaker.SPL.KBolt;
            }
            else if (joint.Info_ErpMaker.MakerSize.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.PL && joint.Info_ErpMaker.MakerSize.Material.FH != 0)
            {
                jointIn.IntFields[1] = (int)joint.Info_ErpMaker.Piece.Bolt.Kind;
                jointIn.DoubleFields[4] = joint.Info_ErpMaker.Piece.Bolt.Diameter;
                jointIn.DoubleFields[5] = (double)joint.Info_ErpMaker.Piece.Bolt.Length;
                jointIn.DoubleFields[6] = joint.Info_ErpMaker.Piece.Bolt.DrillDiameter;

                jointIn.IntFields[2] = joint.Info_ErpMaker.SPL.PLStd;
                jointIn.DoubleFields[7] = (double)joint.Info_ErpMaker.SPL.PLThick;
                jointIn.DoubleFields[8] = joint.Info_ErpMaker.SPL.PLWidth;
                jointIn.FldByte[2] = joint.Info_ErpMaker.SPL.KBolt;
            }
        }

        /// <summary>
        /// The largest layout. Besides the low slots it fills IntFields up to 14, FldByte up to 35
        /// and DoubleFields up to 55, so much of it lies past the main-row limits of
        /// SetRecord_JointIn and is stored only when an extension row is supplied. It also copies
        /// the edge-plate bolt coordinates into colBaseBoltCoord and sets the connect-bolt details
        /// and SupportRib_Pitch_V directly on jointIn.
        /// </summary>
        private static void ConvertGusset(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 仕口継手(合成梁ガセット)
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_Gst.W.PLStd;
            jointIn.IntFields[1] = (int)joint.Info_Gst.W.Bolt.Kind;
            jointIn.IntFields[2] = joint.Info_Gst.W.EdgePlate.PLStd;
            // ID_SidePlate comes from the joint itself, not from Info_Gst. ConvertWeld uses the
            // same slot, IntFields[3], for it.
            jointIn.IntFields[3] = joint.ID_SidePlate;
            jointIn.IntFields[4] = (int)joint.Info_Gst.W.RibMake;
            jointIn.IntFields[5] = joint.Info_Gst.W.EdgePlate.Bolt.BoltKind;
            jointIn.IntFields[6] = joint.Info_Gst.W.EdgePlate.Bolt.AnchorBolt_ID;//ｱﾝｶｰﾎﾞﾙﾄ
            jointIn.IntFields[7] = joint.Info_Gst.W.EdgePlate.Bolt.AnchorBolt_StdID;//ｱﾝｶｰﾎﾞﾙﾄ
            jointIn.IntFields[8] = joint.Info_Gst.ConnectFLG.PLStd;
            // The weld ids fill IntFields 9 to 11. Ids 10 and 11 already fall into the
            // extension-row range.
            jointIn.IntFields[9] = joint.Info_Gst.W.WeldID_FU;
            jointIn.IntFields[10] = joint.Info_Gst.W.WeldID_FD;
            jointIn.IntFields[11] = joint.Info_Gst.W.WeldID_W;
            jointIn.FldByte[0] = (byte)joint.Info_Gst.W.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_Gst.W.Bolt.V_Count;
            jointIn.FldByte[2] = (byte)joint.Info_Gst.W.Bolt.Plover;
            jointIn.FldByte[3] = (byte)joint.Info_Gst.W.WeldFLG;
            jointIn.FldByte[4] = (byte)joint.Info_Gst.W.WeldFLG_Dn;
            jointIn.FldByte[6] = (byte)joint.Info_Gst.W.ScallopKind;
            jointIn.FldByte[7] = (byte)joint.Info_Gst.W.WeldGstShape;
            jointIn.FldByte[8] = joint.Info_Gst.W.GstBoltType;
            jointIn.FldByte[9] = (byte)joint.Info_Gst.W.WeldGstWEB;
            jointIn.FldByte[10] = (byte)joint.Info_Gst.W.LowerLimit;
            jointIn.FldByte[11] = (byte)joint.Info_Gst.W.CutType;
            jointIn.FldByte[12] = joint.Info_Gst.W.KBolt;
            jointIn.FldByte[13] = (byte)joint.Info_Gst.W.LowerTypePLKind;
            jointIn.FldByte[14] = (byte)joint.Info_Gst.W.LowerTypePLPos;
            jointIn.FldByte[15] = (byte)joint.Info_Gst.W.EdgePlate.Exist;
            jointIn.FldByte[16] = (byte)joint.Info_Gst.W.LowerTatiKind;
            // The edge-plate bolt input count and arrangement go to FldByte 17 and 18, and their
            // four values go to DoubleFields 30 to 33.
            jointIn.FldByte[17] = (byte)joint.Info_Gst.W.EdgePlate.Bolt.Input.Count;
            jointIn.FldByte[18] = (byte)joint.Info_Gst.W.EdgePlate.Bolt.Input.Arr;
            jointIn.FldByte[19] = (byte)joint.Info_Gst.W.EdgePlate.Bolt.Connect;
            jointIn.FldByte[20] = joint.Info_Gst.W.EdgePlate.KBolt;
            jointIn.DoubleFields[0] = (double)joint.Info_Gst.W.PLThick;
            jointIn.DoubleFields[1] = joint.Info_Gst.W.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_Gst.W.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_Gst.W.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_Gst.W.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = joint.Info_Gst.W.Bolt.V_Dist_Out;
            jointIn.DoubleFields[6] = joint.Info_Gst.W.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[7] = joint.Info_Gst.W.Bolt.H_Dist_In;
            jointIn.DoubleFields[8] = joint.Info_Gst.W.FirstBolt;
            // Gap is at DoubleFields[9] in this layout, and GapFLG follows later at 21.
            jointIn.DoubleFields[9] = joint.Gap;
            jointIn.DoubleFields[10] = joint.Info_Gst.W.GstLen;
            jointIn.DoubleFields[11] = joint.Info_Gst.W.ScallopRad;
            jointIn.DoubleFields[12] = joint.Info_Gst.W.PLThick_Rib;
            jointIn.DoubleFields[13] = joint.Info_Gst.W.TatiValue;
            jointIn.DoubleFields[14] = joint.Info_Gst.W.Bolt.HoleWidth;
            jointIn.DoubleFields[15] = joint.Info_Gst.W.Bolt.DrillDiameter;
            jointIn.DoubleFields[16] = joint.Info_Gst.W.LowerTypeOffset;
            jointIn.DoubleFields[17] = (double)joint.Info_Gst.W.EdgePlate.PLThick;
            jointIn.DoubleFields[18] = joint.Info_Gst.W.EdgePlate.PLWidth;
            jointIn.DoubleFields[19] = joint.Info_Gst.W.EdgePlate.PLHeight;
            jointIn.DoubleFields[20] = joint.Info_Gst.W.Gap_PL;
            jointIn.DoubleFields[21] = joint.GapFLG;
            jointIn.DoubleFields[22] = joint.Info_Gst.W.LowerTatiValue;
            jointIn.DoubleFields[23] = joint.Info_Gst.W.UpperW_Rib;
            jointIn.DoubleFields[24] = joint.Info_Gst.W.LowerW_Rib;
            jointIn.DoubleFields[25] = joint.Info_Gst.W.EdgePlate.Alignment.X;
            jointIn.DoubleFields[26] = joint.Info_Gst.W.EdgePlate.Alignment.Y;
            jointIn.DoubleFields[27] = joint.Info_Gst.W.EdgePlate.Bolt.Diameter;
            jointIn.DoubleFields[28] = joint.Info_Gst.W.EdgePlate.Bolt.DrillDiameter;
            jointIn.DoubleFields[29] = (double)joint.Info_Gst.W.EdgePlate.Bolt.Length;
            jointIn.DoubleFields[30] = joint.Info_Gst.W.EdgePlate.Bolt.Input.ValueA;
            jointIn.DoubleFields[31] = joint.Info_Gst.W.EdgePlate.Bolt.Input.ValueB;
            jointIn.DoubleFields[32] = joint.Info_Gst.W.EdgePlate.Bolt.Input.ValueC;
            jointIn.DoubleFields[33] = joint.Info_Gst.W.EdgePlate.Bolt.Input.ValueD;
            jointIn.DoubleFields[34] = (double)joint.Info_Gst.W.EdgePlate.Bolt.Hole;
            jointIn.DoubleFields[35] = joint.Info_Gst.W.Scallop_AngR;

            // The arguments map the rib's six values: kinds to FldByte 21 and 22, width and height
            // to DoubleFields 36 and 37, and the two Tati values to DoubleFields 23 and 24.
            ConvertRib(joint.Info_Gst.W.DRib, ref jointIn, 21, 22, 36, 37, 23, 24);

            // A new list is made, so the model and jointIn do not share one list object.
            jointIn.colBaseBoltCoord = new List<zDL_Point>(joint.Info_Gst.W.EdgePlate.Bolt.Coord);
            // From FldByte[23] on, the byte values here are stored only in the extension row.
            jointIn.FldByte[23] = (byte)joint.Info_Gst.W.EdgePlate.Bolt.Shape;
            jointIn.FldByte[24] = (byte)joint.Info_Gst.W.EdgePlate.Bolt.UseBolt;
            jointIn.FldByte[25] = (byte)joint.Info_Gst.W.WeldWEB; //ｳｪﾌﾞ側溶接有無

            // The edge-plate bolt L1, L2, L3 and D fill DoubleFields 38 to 41, the first double
            // slots beyond the main row.
            jointIn.DoubleFields[38] = joint.Info_Gst.W.EdgePlate.Bolt.L1;
            jointIn.DoubleFields[39] = joint.Info_Gst.W.EdgePlate.Bolt.L2;
            jointIn.DoubleFields[40] = joint.Info_Gst.W.EdgePlate.Bolt.L3;
            jointIn.DoubleFields[41] = joint.Info_Gst.W.EdgePlate.Bolt.D;

            jointIn.DoubleFields[42] = joint.Info_Gst.W.Bolt.V_Dist_Out_Dn;

            // The connecting flange thickness, width and gap fill DoubleFields 43 to 45. Its
            // standard id went to IntFields[8] earlier.
            jointIn.DoubleFields[43] = (double)joint.Info_Gst.ConnectFLG.PLThick;
            jointIn.DoubleFields[44] = joint.Info_Gst.ConnectFLG.PLWidth;
            jointIn.DoubleFields[45] = joint.Info_Gst.ConnectFLG.Gap;

            jointIn.FldByte[26] = (byte)joint.Info_Gst.W.EdgePlate.PlateBasis;
            jointIn.FldByte[27] = (byte)joint.Info_Gst.ConnectFLG.Plate_Height;

            // Each of the upper and lower flange scallop sets takes one byte slot for Kind and
            // three double slots: FU at FldByte 30 and DoubleFields 46 to 48, FD at FldByte 31 and
            // DoubleFields 49 to 51.
            jointIn.FldByte[28] = (byte)joint.Info_Gst.W.AngleKind_FU;
            jointIn.FldByte[29] = (byte)joint.Info_Gst.W.AngleKind_FD;
            jointIn.FldByte[30] = (byte)joint.Info_Gst.W.Scallop_FU.Kind;
            jointIn.DoubleFields[46] = (double)joint.Info_Gst.W.Scallop_FU.Radius1;
            jointIn.DoubleFields[47] = joint.Info_Gst.W.Scallop_FU.Radius2;
            jointIn.DoubleFields[48] = (double)joint.Info_Gst.W.Scallop_FU.Angle;
            jointIn.FldByte[31] = (byte)joint.Info_Gst.W.Scallop_FD.Kind;
            jointIn.DoubleFields[49] = (double)joint.Info_Gst.W.Scallop_FD.Radius1;
            jointIn.DoubleFields[50] = joint.Info_Gst.W.Scallop_FD.Radius2;
            jointIn.DoubleFields[51] = (double)joint.Info_Gst.W.Scallop_FD.Angle;
            jointIn.FldByte[32] = (byte)joint.Info_Gst.W.Bolt.Connect;
            jointIn.DoubleFields[52] = joint.Info_Gst.W.Bolt.ConnectWeldLen_H;
            jointIn.DoubleFields[53] = joint.Info_Gst.W.Bolt.ConnectWeldLen_V;
            jointIn.FldByte[33] = (byte)joint.Info_Gst.ConnectFLG.Positon;
            jointIn.FldByte[34] = (byte)joint.Info_Gst.W.EdgePlate.TeiPlateKind;
            // TeiPlate takes FldByte[34] for its kind and IntFields[12] for the material id.
            jointIn.IntFields[12] = joint.Info_Gst.W.EdgePlate.BzMatID_TeiPlate;
            jointIn.FldByte[35] = (byte)joint.Info_Gst.W.HighSkip_Flag;
            // The high-skip weld count goes to an int slot, and its two dimensions go to
            // DoubleFields 54 and 55.
            jointIn.IntFields[13] = (int)joint.Info_Gst.W.HighSkip_Weld.Count;
            jointIn.DoubleFields[54] = joint.Info_Gst.W.HighSkip_Weld.FirstDimension;
            jointIn.DoubleFields[55] = joint.Info_Gst.W.HighSkip_Weld.SecondDimension;
            // These two details, and SupportRib_Pitch_V below, are set as properties of jointIn
            // rather than packed into numbered slots.
            jointIn.ConnectBolt_Detail_H = joint.Info_Gst.W.Bolt.ConnectBolt_Detail_H;
            jointIn.ConnectBolt_Detail_V = joint.Info_Gst.W.Bolt.ConnectBolt_Detail_V;
            jointIn.IntFields[14] = joint.Info_Gst.W.SupportRib_ID;

            jointIn.SupportRib_Pitch_V= joint.Info_Gst.W.SupportRib_Pitch_V;
        }

        /// <summary>
        /// Writes the six common rib values to caller-chosen slots, two kinds as bytes and four
        /// sizes as doubles. Each caller picks indices that fit its own layout; ConvertSupGusset,
        /// for example, uses FldByte 8 and 9 and DoubleFields 18 to 21. An index beyond an array's
        /// length throws IndexOutOfRangeException.
        /// </summary>
        private static void ConvertRib(SteelMaster.Models.JointData.CommonRibData rib, ref SteelMaster.clsJointIn jointIn, int widthKindIndex, int heightKindIndex, int widthIndex, int heightIndex, int tatiHIndex, int tatiVIndex)
        {
            // The kinds pass through byte casts. Under C#'s default unchecked context, a value
            // above 255 keeps only its low 8 bits.
            jointIn.FldByte[widthKindIndex] = (byte)rib.WidthKind;
            jointIn.FldByte[heightKindIndex] = (byte)rib.HeightKind;
            jointIn.DoubleFields[widthIndex] = (double)rib.Width;
            jointIn.DoubleFields[heightIndex] = (double)rib.Height;
            jointIn.DoubleFields[tatiHIndex] = (double)rib.TatiValueH;
            jointIn.DoubleFields[tatiVIndex] = (double)rib.TatiValueV;
        }

        /// <summary>
        /// Web data (Info_SupGusset.Web) fills IntFields 0 and 1, FldByte 0 to 7 and DoubleFields 0
        /// to 17. ConvertRib then appends the rib at FldByte 8 and 9 and DoubleFields 18 to 21,
        /// right after them, so nothing is overwritten.
        /// </summary>
        private static void ConvertSupGusset(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_SupGusset.Web.PLStd;
            jointIn.IntFields[1] = (int)joint.Info_SupGusset.Web.Bolt.Kind;
            jointIn.FldByte[0] = (byte)joint.Info_SupGusset.Web.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_SupGusset.Web.Bolt.V_Count;
            jointIn.FldByte[2] = (byte)joint.Info_SupGusset.Web.Bolt.Plover;
            jointIn.FldByte[3] = (byte)joint.Info_SupGusset.Web.LowerTypePLKind;
            jointIn.FldByte[4] = (byte)joint.Info_SupGusset.Web.ScallopKind;
            // KBolt and RibPosition are assigned without a cast, so they are already byte-typed in
            // the model.
            jointIn.FldByte[5] = joint.Info_SupGusset.Web.KBolt;
            jointIn.FldByte[6] = joint.Info_SupGusset.Web.RibPosition;
            jointIn.FldByte[7] = (byte)joint.Info_SupGusset.Web.RibMake;
            jointIn.DoubleFields[0] = (double)joint.Info_SupGusset.Web.PLThick;
            jointIn.DoubleFields[1] = joint.Info_SupGusset.Web.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_SupGusset.Web.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_SupGusset.Web.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_SupGusset.Web.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = joint.Info_SupGusset.Web.Bolt.V_Dist_Out;
            jointIn.DoubleFields[6] = joint.Info_SupGusset.Web.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[7] = joint.Info_SupGusset.Web.FirstBolt;
            jointIn.DoubleFields[8] = joint.Info_SupGusset.Web.ScallopRad;
            jointIn.DoubleFields[9] = joint.Info_SupGusset.Web.PLThick_Rib;
            jointIn.DoubleFields[10] = joint.Info_SupGusset.Web.TatiValue;
            jointIn.DoubleFields[11] = joint.Info_SupGusset.Web.Bolt.HoleWidth;
            jointIn.DoubleFields[12] = joint.Info_SupGusset.Web.Bolt.DrillDiameter;
            jointIn.DoubleFields[13] = joint.Info_SupGusset.Web.GstLen;
            jointIn.DoubleFields[14] = joint.Info_SupGusset.Web.LowerTatiValue;
            jointIn.DoubleFields[15] = joint.Info_SupGusset.Web.UpperW_Rib;
            jointIn.DoubleFields[16] = joint.Info_SupGusset.Web.LowerW_Rib;
            jointIn.DoubleFields[17] = joint.Info_SupGusset.Web.Scallop_AngR;
            // The rib slots start where the web slots end: FldByte 8 and DoubleFields 18.
            ConvertRib(joint.Info_SupGusset.Web.RibData, ref jointIn, 8, 9, 18, 19, 20, 21);
        }

        /// <summary>
        /// Single-web gusset layout. KBoltD goes to FldByte 5 and KBoltU to FldByte 6,
        /// CutPositionValue to DoubleFields 16, and ConvertRib continues at FldByte 10 and 11 and
        /// DoubleFields 21 to 24, after every slot written here.
        /// </summary>
        private static void ConvertConGusset(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_ConGusset.W.PLStd;
            jointIn.IntFields[1] = (int)joint.Info_ConGusset.W.Bolt.Kind;
            jointIn.FldByte[0] = (byte)joint.Info_ConGusset.W.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_ConGusset.W.Bolt.V_Count;
            jointIn.FldByte[2] = (byte)joint.Info_ConGusset.W.Bolt.Plover;
            jointIn.FldByte[3] = (byte)joint.Info_ConGusset.W.LowerTypePLKind;
            jointIn.FldByte[4] = (byte)joint.Info_ConGusset.W.ScallopKind;
            jointIn.FldByte[5] = joint.Info_ConGusset.W.KBoltD;
            jointIn.FldByte[6] = joint.Info_ConGusset.W.KBoltU;
            jointIn.FldByte[7] = (byte)joint.Info_ConGusset.W.CutPosition;
            jointIn.FldByte[8] = joint.Info_ConGusset.W.RibPosition;
            jointIn.FldByte[9] = (byte)joint.Info_ConGusset.W.RibMake;
            jointIn.DoubleFields[0] = (double)joint.Info_ConGusset.W.PLThick;
            jointIn.DoubleFields[1] = joint.Info_ConGusset.W.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_ConGusset.W.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_ConGusset.W.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_ConGusset.W.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = joint.Info_ConGusset.W.Bolt.V_Dist_Out;
            jointIn.DoubleFields[6] = joint.Info_ConGusset.W.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[7] = joint.Info_ConGusset.W.FirstBolt;
            jointIn.DoubleFields[8] = joint.Info_ConGusset.W.ScallopRad;
            jointIn.DoubleFields[9] = joint.Info_ConGusset.W.PLThick_Rib;
            jointIn.DoubleFields[10] = joint.Info_ConGusset.W.TatiValue;
            jointIn.DoubleFields[11] = joint.Info_ConGusset.W.Bolt.HoleWidth;
            jointIn.DoubleFields[12] = joint.Info_ConGusset.W.Bolt.DrillDiameter;
            jointIn.DoubleFields[13] = joint.Info_ConGusset.W.GstLen;
            jointIn.DoubleFields[14] = joint.Info_ConGusset.W.Bolt.H_Dist_In;
            // In this layout the joint gap is DoubleFields[15], placed after H_Dist_In.
            jointIn.DoubleFields[15] = joint.Gap;
            jointIn.DoubleFields[16] = joint.Info_ConGusset.W.CutPositionValue; //'切断位置
            jointIn.DoubleFields[17] = joint.Info_ConGusset.W.LowerTatiValue;
            jointIn.DoubleFields[18] = joint.Info_ConGusset.W.UpperW_Rib;
            jointIn.DoubleFields[19] = joint.Info_ConGusset.W.LowerW_Rib;
            jointIn.DoubleFields[20] = joint.Info_ConGusset.W.Scallop_AngR;
            ConvertRib(joint.Info_ConGusset.W.DRib, ref jointIn, 10, 11, 21, 22, 23, 24);
        }

        /// <summary>
        /// Web gusset layout that needs no rib helper. The rib thickness and its upper and lower
        /// widths sit in DoubleFields 15 to 17, the weld length in 18, and GapKind in FldByte[3].
        /// </summary>
        private static void ConvertStrutGusset(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            //  Struts ｶﾞｾｯﾄ
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_StrutGusset.W.PLStd;
            jointIn.IntFields[1] = (int)joint.Info_StrutGusset.W.Bolt.Kind;
            jointIn.DoubleFields[0] = (double)joint.Info_StrutGusset.W.PLThick;
            jointIn.DoubleFields[1] = joint.Info_StrutGusset.W.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_StrutGusset.W.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_StrutGusset.W.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_StrutGusset.W.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = joint.Info_StrutGusset.W.Bolt.V_Dist_Out;
            jointIn.DoubleFields[6] = joint.Info_StrutGusset.W.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[7] = joint.Info_StrutGusset.W.Bolt.H_Dist_In;
            jointIn.DoubleFields[8] = joint.Info_StrutGusset.W.FirstBolt;
            jointIn.DoubleFields[9] = joint.Gap;
            jointIn.DoubleFields[10] = joint.Info_StrutGusset.W.TatiValue;
            jointIn.DoubleFields[11] = joint.Info_StrutGusset.W.Bolt.HoleWidth;
            jointIn.DoubleFields[12] = joint.Info_StrutGusset.W.Bolt.DrillDiameter;
            // The distance to the parent center and the height read from BureHeight take
            // DoubleFields 13 and 14, ahead of the rib values.
            jointIn.DoubleFields[13] = joint.Info_StrutGusset.W.Dist_ParentCenter;
            jointIn.DoubleFields[14] = joint.Info_StrutGusset.W.BureHeight;
            jointIn.DoubleFields[15] = joint.Info_StrutGusset.W.PLThick_Rib;
            jointIn.DoubleFields[16] = joint.Info_StrutGusset.W.UpperW_Rib;
            jointIn.DoubleFields[17] = joint.Info_StrutGusset.W.LowerW_Rib;
            jointIn.DoubleFields[18] = (double)joint.Info_StrutGusset.W.WeldLength;
            jointIn.FldByte[0] = (byte)joint.Info_StrutGusset.W.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_StrutGusset.W.Bolt.V_Count;
            jointIn.FldByte[2] = (byte)joint.Info_StrutGusset.W.Bolt.Plover;
            jointIn.FldByte[3] = (byte)joint.Info_StrutGusset.W.GapKind;
            jointIn.FldByte[4] = joint.Info_StrutGusset.W.KBolt;
        }

        /// <summary>
        /// FldByte[3] and FldByte 9 to 12 are not written for this kind, so they keep their earlier
        /// values. ConvertRib places the rib at FldByte 17 and 18 and DoubleFields 25 to 28, just
        /// past the last slots written here.
        /// </summary>
        private static void ConvertSteelBeamGusset(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 仕口継手(鉄骨梁ガセット)
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_WGst.W.PLStd;
            jointIn.IntFields[1] = (int)joint.Info_WGst.W.Bolt.Kind;
            jointIn.IntFields[2] = joint.Info_WGst.W.EdgePlate.PLStd;
            jointIn.FldByte[0] = (byte)joint.Info_WGst.W.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_WGst.W.Bolt.V_Count;
            jointIn.FldByte[2] = (byte)joint.Info_WGst.W.Bolt.Plover;
            jointIn.FldByte[4] = (byte)joint.Info_WGst.W.ScallopKind;
            jointIn.FldByte[5] = joint.Info_WGst.W.RibPosition;
            jointIn.FldByte[6] = (byte)joint.Info_WGst.W.LowerLimit;
            jointIn.FldByte[7] = joint.Info_WGst.W.KBolt;
            jointIn.FldByte[8] = (byte)joint.Info_WGst.W.RibMake;
            jointIn.FldByte[13] = (byte)joint.Info_WGst.W.LowerTypePLKind;
            jointIn.FldByte[14] = (byte)joint.Info_WGst.W.LowerTypePLPos;
            // The edge-plate flag and LowerTatiKind use FldByte 15 and 16, the same slots
            // ConvertGusset uses for those values.
            jointIn.FldByte[15] = (byte)joint.Info_WGst.W.EdgePlate.Exist;
            jointIn.FldByte[16] = (byte)joint.Info_WGst.W.LowerTatiKind;
            jointIn.DoubleFields[0] = (double)joint.Info_WGst.W.PLThick;
            jointIn.DoubleFields[1] = joint.Info_WGst.W.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_WGst.W.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_WGst.W.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_WGst.W.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = joint.Info_WGst.W.Bolt.V_Dist_Out;
            jointIn.DoubleFields[6] = joint.Info_WGst.W.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[7] = joint.Info_WGst.W.Bolt.H_Dist_In;
            jointIn.DoubleFields[8] = joint.Gap;
            jointIn.DoubleFields[9] = joint.Info_WGst.W.Gap_PL;
            jointIn.DoubleFields[10] = joint.Info_WGst.W.GstLen;
            jointIn.DoubleFields[11] = joint.Info_WGst.W.ScallopRad;
            jointIn.DoubleFields[12] = joint.Info_WGst.W.PLThick_Rib;
            jointIn.DoubleFields[13] = joint.Info_WGst.W.TatiValue;
            jointIn.DoubleFields[14] = joint.Info_WGst.W.Bolt.HoleWidth;
            jointIn.DoubleFields[15] = joint.Info_WGst.W.Bolt.DrillDiameter;
            jointIn.DoubleFields[16] = joint.Info_WGst.W.LowerTypeOffset;
            jointIn.DoubleFields[17] = (double)joint.Info_WGst.W.EdgePlate.PLThick;
            jointIn.DoubleFields[18] = joint.Info_WGst.W.EdgePlate.PLWidth;
            jointIn.DoubleFields[19] = joint.Info_WGst.W.EdgePlate.PLHeight;
            // GapFLG takes DoubleFields[20] here but DoubleFields[21] in ConvertGusset, so the
            // same value sits at different slots in the two gusset kinds.
            jointIn.DoubleFields[20] = joint.GapFLG;
            jointIn.DoubleFields[21] = joint.Info_WGst.W.LowerTatiValue;
            jointIn.DoubleFields[22] = joint.Info_WGst.W.UpperW_Rib;
            jointIn.DoubleFields[23] = joint.Info_WGst.W.LowerW_Rib;
            jointIn.DoubleFields[24] = joint.Info_WGst.W.Scallop_AngR;
            ConvertRib(joint.Info_WGst.W.RibData, ref jointIn, 17, 18, 25, 26, 27, 28);
        }

        /// <summary>
        /// Combines a gusset (Gst), a splice (Spl) and a connecting flange (ConnectFLG). After
        /// ConvertRib fills FldByte 16 and 17 and DoubleFields 24 to 27, the weld ids, angle kinds
        /// and scallops follow at IntFields 5 to 7, FldByte 12 and 19 to 22, and DoubleFields 28 to
        /// 33. ConnectFLG.Positon lands in FldByte[23], the first byte slot that SetRecord_JointIn
        /// sends to the extension row.
        /// </summary>
        private static void ConvertGusset2(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 合成梁ガセット2
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_Gs2.Gst.PLStd;
            jointIn.IntFields[1] = joint.Info_Gs2.Spl.PLStd;
            jointIn.IntFields[2] = (int)joint.Info_Gs2.Spl.Bolt.Kind;
            jointIn.IntFields[3] = joint.Info_Gs2.Spl.PLStd_Filler;
            jointIn.IntFields[4] = joint.Info_Gs2.ConnectFLG.PLStd;
            jointIn.FldByte[0] = (byte)joint.Info_Gs2.Spl.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_Gs2.Spl.Bolt.V_Count;
            jointIn.FldByte[2] = (byte)joint.Info_Gs2.Spl.Bolt.Plover;
            jointIn.FldByte[4] = (byte)joint.Info_Gs2.Gst.ScallopKind;
            jointIn.FldByte[5] = joint.Info_Gs2.Spl.KBolt_G;
            jointIn.FldByte[6] = (byte)joint.Info_Gs2.Gst.GstPlateKind;
            jointIn.FldByte[7] = joint.Info_Gs2.Spl.KBolt_Gst;
            jointIn.FldByte[8] = (byte)joint.Info_Gs2.Gst.GstPlateWidthKind;
            jointIn.FldByte[9] = (byte)joint.Info_Gs2.Gst.LowerTatiKind;
            jointIn.FldByte[10] = (byte)joint.Info_Gs2.Gst.RibMake;
            jointIn.FldByte[11] = (byte)joint.Info_Gs2.Gst.WeldFLG;
            jointIn.FldByte[13] = (byte)joint.Info_Gs2.Gst.LowerTypePLKind;
            jointIn.FldByte[14] = (byte)joint.Info_Gs2.Gst.LowerTypePLPos;
            // FldByte[15] is always 1 for this kind instead of being read from the model.
            jointIn.FldByte[15] = (byte)1; // ｶﾞｾｯﾄ ﾎﾞﾙﾄ有無
            jointIn.FldByte[18] = (byte)joint.Info_Gs2.ConnectFLG.Plate_Height;
            jointIn.DoubleFields[0] = (double)joint.Info_Gs2.Gst.PLThick;
            jointIn.DoubleFields[1] = joint.Info_Gs2.Spl.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_Gs2.Spl.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_Gs2.Spl.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_Gs2.Spl.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = joint.Info_Gs2.Spl.Bolt.V_Dist_Out;
            jointIn.DoubleFields[6] = joint.Info_Gs2.Spl.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[7] = joint.Info_Gs2.Spl.Bolt.H_Dist_In;
            jointIn.DoubleFields[8] = joint.Info_Gs2.Spl.FirstBolt;
            jointIn.DoubleFields[9] = joint.Gap;
            jointIn.DoubleFields[10] = (double)joint.Info_Gs2.Spl.PLThick;
            jointIn.DoubleFields[11] = joint.Info_Gs2.Gst.ScallopRad;
            jointIn.DoubleFields[12] = joint.Info_Gs2.Gst.PLThick_Rib;
            jointIn.DoubleFields[13] = joint.Info_Gs2.Gst.PLWidth;
            jointIn.DoubleFields[14] = joint.Info_Gs2.Spl.Bolt.HoleWidth;
            jointIn.DoubleFields[15] = joint.Info_Gs2.Spl.Bolt.DrillDiameter;
            jointIn.DoubleFields[16] = joint.Info_Gs2.Gst.LowerTypeOffset;
            jointIn.DoubleFields[17] = joint.Info_Gs2.Gst.LowerTatiValue;
            jointIn.DoubleFields[18] = joint.Info_Gs2.Gst.UpperW_Rib;
            jointIn.DoubleFields[19] = joint.Info_Gs2.Gst.LowerW_Rib;
            jointIn.DoubleFields[20] = (double)joint.Info_Gs2.ConnectFLG.PLThick;
            jointIn.DoubleFields[21] = joint.Info_Gs2.ConnectFLG.PLWidth;
            jointIn.DoubleFields[22] = joint.Info_Gs2.Gst.Scallop_AngR;
            jointIn.DoubleFields[23] = joint.Info_Gs2.Gst.GstLen;

            // The rib starts right after GstLen at DoubleFields[23], and its kinds take the byte
            // slots 16 and 17, which no other write here uses.
            ConvertRib(joint.Info_Gs2.Gst.DRib, ref jointIn, 16, 17, 24, 25, 26, 27);
            jointIn.IntFields[5] = joint.Info_Gs2.Gst.WeldID_FU;
            jointIn.IntFields[6] = joint.Info_Gs2.Gst.WeldID_FD;
            jointIn.IntFields[7] = joint.Info_Gs2.Gst.WeldID_W;
            jointIn.FldByte[12] = (byte)joint.Info_Gs2.Gst.WeldFLG_Dn;
            jointIn.FldByte[19] = (byte)joint.Info_Gs2.Gst.AngleKind_FU;
            jointIn.FldByte[20] = (byte)joint.Info_Gs2.Gst.AngleKind_FD;
            jointIn.FldByte[21] = (byte)joint.Info_Gs2.Gst.Scallop_FU.Kind;
            jointIn.DoubleFields[28] = (double)joint.Info_Gs2.Gst.Scallop_FU.Radius1;
            jointIn.DoubleFields[29] = joint.Info_Gs2.Gst.Scallop_FU.Radius2;
            jointIn.DoubleFields[30] = (double)joint.Info_Gs2.Gst.Scallop_FU.Angle;
            jointIn.FldByte[22] = (byte)joint.Info_Gs2.Gst.Scallop_FD.Kind;
            jointIn.DoubleFields[31] = (double)joint.Info_Gs2.Gst.Scallop_FD.Radius1;
            jointIn.DoubleFields[32] = joint.Info_Gs2.Gst.Scallop_FD.Radius2;
            jointIn.DoubleFields[33] = (double)joint.Info_Gs2.Gst.Scallop_FD.Angle;
            jointIn.FldByte[23] = (byte)joint.Info_Gs2.ConnectFLG.Positon;
        }

        /// <summary>
        /// Free joint plate layout. Each of the upper and lower scallop sets takes one byte slot
        /// for Kind and three double slots for Radius1, Radius2 and Angle: FU at FldByte 3 and
        /// DoubleFields 3 to 5, FD at FldByte 4 and DoubleFields 6 to 8.
        /// </summary>
        private static void ConvertJoinPlate(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 自由接合PL
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_JoinPL.W.ID_Std;
            jointIn.DoubleFields[0] = (double)joint.Info_JoinPL.W.PLThick;
            jointIn.DoubleFields[1] = joint.Info_JoinPL.W.EdgeX;
            jointIn.DoubleFields[2] = joint.Info_JoinPL.W.EdgeY;
            jointIn.FldByte[0] = (byte)joint.Info_JoinPL.W.GstType;
            // The three weld ids take IntFields 1 to 3, right after the standard id in slot 0.
            jointIn.IntFields[1] = joint.Info_JoinPL.W.WeldID_FU;
            jointIn.IntFields[2] = joint.Info_JoinPL.W.WeldID_FD;
            jointIn.IntFields[3] = joint.Info_JoinPL.W.WeldID_W;
            jointIn.FldByte[1] = (byte)joint.Info_JoinPL.W.AngleKind_FU;
            jointIn.FldByte[2] = (byte)joint.Info_JoinPL.W.AngleKind_FD;
            jointIn.FldByte[3] = (byte)joint.Info_JoinPL.W.Scallop_FU.Kind;
            jointIn.DoubleFields[3] = (double)joint.Info_JoinPL.W.Scallop_FU.Radius1;
            jointIn.DoubleFields[4] = joint.Info_JoinPL.W.Scallop_FU.Radius2;
            jointIn.DoubleFields[5] = (double)joint.Info_JoinPL.W.Scallop_FU.Angle;
            jointIn.FldByte[4] = (byte)joint.Info_JoinPL.W.Scallop_FD.Kind;
            jointIn.DoubleFields[6] = (double)joint.Info_JoinPL.W.Scallop_FD.Radius1;
            jointIn.DoubleFields[7] = joint.Info_JoinPL.W.Scallop_FD.Radius2;
            jointIn.DoubleFields[8] = (double)joint.Info_JoinPL.W.Scallop_FD.Angle;
        }

        /// <summary>
        /// Only three slots are written: ID_Std, PLThick and Edge. All other slots keep their
        /// earlier values.
        /// </summary>
        private static void ConvertScallopPlate(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 継手用ｽｶﾗﾌﾟ
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_SBPL.W.ID_Std;
            jointIn.DoubleFields[0] = (double)joint.Info_SBPL.W.PLThick;
            jointIn.DoubleFields[1] = (double)joint.Info_SBPL.W.Edge;
        }

        /// <summary>
        /// CombinationID needs at least three entries. Entries 0 to 2 go to IntFields 0 to 2, and
        /// any later entries are ignored.
        /// </summary>
        private static void ConvertSrcConvert(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // SRCｺﾝﾊﾞｰﾄ柱
            jointIn.Mark = "";
            jointIn.DoubleFields[0] = joint.Gap;
            jointIn.IntFields[0] = (int)joint.Info_SRCConv.CombinationID[0];
            jointIn.IntFields[1] = (int)joint.Info_SRCConv.CombinationID[1];
            jointIn.IntFields[2] = (int)joint.Info_SRCConv.CombinationID[2];
        }

        /// <summary>
        /// Welded joint layout. DoubleFields[1] is always 1 for this kind, and ID_SidePlate goes to
        /// IntFields[3], as in ConvertGusset.
        /// </summary>
        private static void ConvertWeld(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        { 
            // 仕口継手
            jointIn.Mark = "";
            jointIn.DoubleFields[0] = joint.Info_Weld.W.PLThick_Rib;
            jointIn.FldByte[0] = (byte)joint.Info_Weld.W.AngleKind_FU;
            jointIn.FldByte[1] = (byte)joint.Info_Weld.W.AngleKind_FD;
            jointIn.IntFields[0] = joint.Info_Weld.W.WeldID_FU;
            jointIn.IntFields[1] = joint.Info_Weld.W.WeldID_FD;
            jointIn.IntFields[2] = joint.Info_Weld.W.WeldID_W;
            jointIn.IntFields[3] = joint.ID_SidePlate;
            jointIn.IntFields[4] = joint.Info_Weld.W.PLStd_Rib;
            jointIn.DoubleFields[1] = 1;
            // The two WScNonCt values fill DoubleFields 2 and 3, between the fixed 1 and the
            // scallop values.
            jointIn.DoubleFields[2] = joint.Info_Weld.W.WScNonCtW;
            jointIn.DoubleFields[3] = joint.Info_Weld.W.WScNonCtH;
            // The scallops follow the usual Kind byte plus three doubles: FU at FldByte 2 and
            // DoubleFields 4 to 6, FD at FldByte 3 and DoubleFields 7 to 9.
            jointIn.FldByte[2] = (byte)joint.Info_Weld.W.Scallop_FU.Kind;
            jointIn.DoubleFields[4] = (double)joint.Info_Weld.W.Scallop_FU.Radius1;
            jointIn.DoubleFields[5] = joint.Info_Weld.W.Scallop_FU.Radius2;
            jointIn.DoubleFields[6] = (double)joint.Info_Weld.W.Scallop_FU.Angle;
            jointIn.FldByte[3] = (byte)joint.Info_Weld.W.Scallop_FD.Kind;
            jointIn.DoubleFields[7] = (double)joint.Info_Weld.W.Scallop_FD.Radius1;
            jointIn.DoubleFields[8] = joint.Info_Weld.W.Scallop_FD.Radius2;
            jointIn.DoubleFields[9] = (double)joint.Info_Weld.W.Scallop_FD.Angle;
        }

        /// <summary>
        /// Two bolt groups, W and S, are interleaved. W bolt values sit at DoubleFields 0 to 5 with
        /// hole width at 14 and drill diameter at 16. S bolt values sit at 6 to 11 with hole width
        /// at 15 and drill diameter at 17.
        /// </summary>
        private static void ConvertMaterial(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            //  RC母材
            jointIn.Mark = "";
            // Gap takes DoubleFields[12], between the S bolt values and W's Gap_Mat at 13.
            jointIn.DoubleFields[12] = joint.Gap;
            jointIn.FldByte[5] = (byte)joint.Info_Mat.W.MatPosition;
            jointIn.IntFields[0] = (int)joint.Info_Mat.W.Bolt.Kind;
            jointIn.DoubleFields[0] = joint.Info_Mat.W.Bolt.Diameter;
            jointIn.DoubleFields[1] = (double)joint.Info_Mat.W.Bolt.Length;
            jointIn.DoubleFields[14] = joint.Info_Mat.W.Bolt.HoleWidth;
            jointIn.DoubleFields[16] = joint.Info_Mat.W.Bolt.DrillDiameter;
            jointIn.FldByte[0] = (byte)joint.Info_Mat.W.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_Mat.W.Bolt.V_Count;
            jointIn.DoubleFields[2] = joint.Info_Mat.W.Bolt.H_Dist_Out;
            jointIn.DoubleFields[3] = joint.Info_Mat.W.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[4] = joint.Info_Mat.W.Bolt.V_Dist_Out;
            jointIn.DoubleFields[5] = joint.Info_Mat.W.Bolt.V_Dist_BtoB;
            jointIn.FldByte[4] = (byte)joint.Info_Mat.W.Bolt.Plover;
            jointIn.IntFields[1] = (int)joint.Info_Mat.S.Bolt.Kind;
            jointIn.DoubleFields[6] = joint.Info_Mat.S.Bolt.Diameter;
            jointIn.DoubleFields[7] = (double)joint.Info_Mat.S.Bolt.Length;
            jointIn.DoubleFields[15] = joint.Info_Mat.S.Bolt.HoleWidth;
            jointIn.DoubleFields[17] = joint.Info_Mat.S.Bolt.DrillDiameter;
            jointIn.FldByte[2] = (byte)joint.Info_Mat.S.Bolt.H_Count;
            jointIn.FldByte[3] = (byte)joint.Info_Mat.S.Bolt.V_Count;
            jointIn.DoubleFields[8] = joint.Info_Mat.S.Bolt.H_Dist_Out;
            jointIn.DoubleFields[9] = joint.Info_Mat.S.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[10] = joint.Info_Mat.S.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[11] = joint.Info_Mat.S.Bolt.V_Dist_BtoBCn;
            jointIn.DoubleFields[13] = joint.Info_Mat.W.Gap_Mat;
            jointIn.DoubleFields[18] = joint.Info_Mat.W.PLThick_Rib;
            // KBolt and GstBoltType are assigned without a cast, while BoltInputKind needs a byte
            // cast.
            jointIn.FldByte[6] = joint.Info_Mat.W.KBolt;
            jointIn.FldByte[7] = (byte)joint.Info_Mat.S.BoltInputKind;
            jointIn.FldByte[8] = joint.Info_Mat.W.GstBoltType;
            jointIn.DoubleFields[19] = joint.Info_Mat.W.FirstBolt;
        }

        /// <summary>
        /// Three bolt groups, W, F and S. The bolt kinds go to IntFields 2, 1 and 3 respectively.
        /// Each group's hole width and drill diameter sit in DoubleFields 25 to 27 and 28 to 30, in
        /// W, F, S order.
        /// </summary>
        private static void ConvertSplitTee(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            //  心ｻﾞﾗｽﾌﾟﾘｯﾄ継手
            jointIn.Mark = "";
            // Gap takes DoubleFields[23], as in the splice layouts.
            jointIn.DoubleFields[23] = joint.Gap;
            jointIn.IntFields[0] = joint.Info_SpT.W.PLStd;
            jointIn.DoubleFields[0] = (double)joint.Info_SpT.W.PLThick;
            jointIn.IntFields[2] = (int)joint.Info_SpT.W.Bolt.Kind;
            jointIn.DoubleFields[1] = joint.Info_SpT.W.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_SpT.W.Bolt.Length;
            jointIn.DoubleFields[25] = joint.Info_SpT.W.Bolt.HoleWidth;
            jointIn.DoubleFields[28] = joint.Info_SpT.W.Bolt.DrillDiameter;
            jointIn.FldByte[2] = (byte)joint.Info_SpT.W.Bolt.H_Count;
            jointIn.FldByte[3] = (byte)joint.Info_SpT.W.Bolt.V_Count;
            jointIn.DoubleFields[3] = joint.Info_SpT.W.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_SpT.W.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[19] = joint.Info_SpT.W.Bolt.H_Dist_In;
            jointIn.DoubleFields[5] = joint.Info_SpT.W.Bolt.V_Dist_Out;
            jointIn.DoubleFields[6] = joint.Info_SpT.W.Bolt.V_Dist_BtoB;
            jointIn.FldByte[7] = (byte)joint.Info_SpT.W.Bolt.Plover;
            jointIn.DoubleFields[22] = joint.Info_SpT.W.FirstBolt;
            // The F group's kind is stored before W's in IntFields (slot 1 against slot 2),
            // although W is written first here.
            jointIn.IntFields[1] = (int)joint.Info_SpT.F.Bolt.Kind;
            jointIn.DoubleFields[7] = joint.Info_SpT.F.Bolt.Diameter;
            jointIn.DoubleFields[8] = (double)joint.Info_SpT.F.Bolt.Length;
            jointIn.DoubleFields[26] = joint.Info_SpT.F.Bolt.HoleWidth;
            jointIn.DoubleFields[29] = joint.Info_SpT.F.Bolt.DrillDiameter;
            jointIn.FldByte[0] = (byte)joint.Info_SpT.F.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_SpT.F.Bolt.V_Count;
            jointIn.DoubleFields[9] = joint.Info_SpT.F.Bolt.H_Dist_Out;
            jointIn.DoubleFields[10] = joint.Info_SpT.F.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[11] = joint.Info_SpT.F.Bolt.V_Dist_Out;
            jointIn.DoubleFields[12] = joint.Info_SpT.F.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[20] = joint.Info_SpT.F.Bolt.V_Dist_BtoBCn;
            jointIn.FldByte[6] = (byte)joint.Info_SpT.F.Bolt.Plover;
            jointIn.IntFields[3] = (int)joint.Info_SpT.S.Bolt.Kind;
            jointIn.DoubleFields[13] = joint.Info_SpT.S.Bolt.Diameter;
            jointIn.DoubleFields[14] = (double)joint.Info_SpT.S.Bolt.Length;
            jointIn.DoubleFields[27] = joint.Info_SpT.S.Bolt.HoleWidth;
            jointIn.DoubleFields[30] = joint.Info_SpT.S.Bolt.DrillDiameter;
            jointIn.FldByte[4] = (byte)joint.Info_SpT.S.Bolt.H_Count;
            jointIn.FldByte[5] = (byte)joint.Info_SpT.S.Bolt.V_Count;
            jointIn.DoubleFields[15] = joint.Info_SpT.S.Bolt.H_Dist_Out;
            jointIn.DoubleFields[16] = joint.Info_SpT.S.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[17] = joint.Info_SpT.S.Bolt.V_Dist_Out;
            jointIn.DoubleFields[18] = joint.Info_SpT.S.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[21] = joint.Info_SpT.S.Bolt.V_Dist_BtoBCn;
            // Gap_CT at DoubleFields[24] sits between FirstBolt at 22 and the hole widths starting
            // at 25.
            jointIn.DoubleFields[24] = joint.Info_SpT.W.Gap_CT;
            jointIn.FldByte[8] = (byte)joint.Info_SpT.W.InsideBolt;
            jointIn.FldByte[9] = joint.Info_SpT.F.KBolt;
            jointIn.FldByte[10] = joint.Info_SpT.W.KBolt;
        }

        /// <summary>
        /// Gap is always written to DoubleFields[23]; everything else depends on Info_Sp_PLT being
        /// set. Four bolt groups (FlangeUp, FlangeDown, SectionUp, SectionDown) fill the slots, and
        /// SectionDown's geometry is placed late, at DoubleFields 32 to 38. Name_CT_Up and
        /// Name_CT_Dn are set as separate properties.
        /// </summary>
        private static void ConvertSplitTeePlate(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 反対側心ｻﾞﾗｽﾌﾟﾘｯﾄ
            jointIn.Mark = "";
            jointIn.DoubleFields[23] = joint.Gap;

            // With Info_Sp_PLT null, only Mark and Gap change, and all other slots keep their
            // earlier values.
            if (joint.Info_Sp_PLT != null)
            {
                jointIn.IntFields[0] = joint.Info_Sp_PLT.FlangeUp.Bolt.Kind;
                jointIn.IntFields[1] = joint.Info_Sp_PLT.FlangeDown.Bolt.Kind;
                jointIn.IntFields[2] = joint.Info_Sp_PLT.SectionUp.Bolt.Kind;
                jointIn.IntFields[3] = joint.Info_Sp_PLT.SectionDown.Bolt.Kind;
                // The counts are assigned without a cast, so these properties are already
                // byte-typed.
                jointIn.FldByte[0] = joint.Info_Sp_PLT.FlangeUp.Bolt.H_Count;
                jointIn.FldByte[1] = joint.Info_Sp_PLT.FlangeUp.Bolt.V_Count;
                jointIn.FldByte[2] = joint.Info_Sp_PLT.FlangeDown.Bolt.H_Count;
                jointIn.FldByte[3] = joint.Info_Sp_PLT.FlangeDown.Bolt.V_Count;
                jointIn.FldByte[4] = joint.Info_Sp_PLT.SectionUp.Bolt.H_Count;
                jointIn.FldByte[5] = joint.Info_Sp_PLT.SectionUp.Bolt.V_Count;
                jointIn.FldByte[6] = joint.Info_Sp_PLT.SectionDown.Bolt.H_Count;
                jointIn.FldByte[7] = joint.Info_Sp_PLT.SectionDown.Bolt.V_Count;
                jointIn.FldByte[8] = (byte)joint.Info_Sp_PLT.FlangeUp.Bolt.Plover;
                jointIn.FldByte[9] = (byte)joint.Info_Sp_PLT.FlangeDown.Bolt.Plover;
                jointIn.FldByte[10] = (byte)joint.Info_Sp_PLT.SectionUp.InsideBolt;
                jointIn.FldByte[11] = (byte)joint.Info_Sp_PLT.SectionDown.InsideBolt;
                jointIn.FldByte[12] = joint.Info_Sp_PLT.FlangeUp.KBolt;
                jointIn.FldByte[13] = joint.Info_Sp_PLT.FlangeDown.KBolt;
                jointIn.FldByte[14] = (byte)joint.Info_Sp_PLT.FLGInput;
                jointIn.FldByte[15] = (byte)joint.Info_Sp_PLT.FlangeUp.FLGPlateKind;
                jointIn.FldByte[16] = (byte)joint.Info_Sp_PLT.FlangeDown.FLGPlateKind;
                jointIn.DoubleFields[0] = joint.Info_Sp_PLT.FlangeUp.Bolt.Diameter;
                jointIn.DoubleFields[1] = joint.Info_Sp_PLT.FlangeUp.Bolt.Length;
                jointIn.DoubleFields[2] = joint.Info_Sp_PLT.FlangeUp.Bolt.H_Dist_In;
                jointIn.DoubleFields[3] = joint.Info_Sp_PLT.FlangeUp.Bolt.H_Dist_BtoB;
                jointIn.DoubleFields[4] = joint.Info_Sp_PLT.FlangeUp.Edge;
                jointIn.DoubleFields[5] = joint.Info_Sp_PLT.FlangeUp.Bolt.V_Dist_BtoB;
                jointIn.DoubleFields[6] = joint.Info_Sp_PLT.FlangeUp.Bolt.V_Dist_BtoBCn;
                jointIn.DoubleFields[7] = joint.Info_Sp_PLT.FlangeDown.Bolt.Diameter;
                jointIn.DoubleFields[8] = joint.Info_Sp_PLT.FlangeDown.Bolt.Length;
                jointIn.DoubleFields[9] = joint.Info_Sp_PLT.FlangeDown.Bolt.H_Dist_In;
                jointIn.DoubleFields[10] = joint.Info_Sp_PLT.FlangeDown.Bolt.H_Dist_BtoB;
                jointIn.DoubleFields[11] = joint.Info_Sp_PLT.FlangeDown.Edge;
                jointIn.DoubleFields[12] = joint.Info_Sp_PLT.FlangeDown.Bolt.V_Dist_BtoB;
                jointIn.DoubleFields[13] = joint.Info_Sp_PLT.FlangeDown.Bolt.V_Dist_BtoBCn;
                jointIn.DoubleFields[14] = joint.Info_Sp_PLT.SectionUp.Bolt.Diameter;
                jointIn.DoubleFields[15] = joint.Info_Sp_PLT.SectionUp.Bolt.Length;
                jointIn.DoubleFields[16] = joint.Info_Sp_PLT.SectionUp.Bolt.H_Dist_Out;
                jointIn.DoubleFields[17] = joint.Info_Sp_PLT.SectionUp.Bolt.H_Dist_BtoB;
                jointIn.DoubleFields[18] = joint.Info_Sp_PLT.SectionUp.Bolt.V_Dist_Out;
                jointIn.DoubleFields[19] = joint.Info_Sp_PLT.SectionUp.Bolt.V_Dist_BtoB;
                jointIn.DoubleFields[20] = joint.Info_Sp_PLT.SectionUp.Bolt.V_Dist_BtoBCn;
                // The up and down CT gaps take DoubleFields 21 and 22, just below the Gap at 23.
                jointIn.DoubleFields[21] = joint.Info_Sp_PLT.Gap_CT_Up;
                jointIn.DoubleFields[22] = joint.Info_Sp_PLT.Gap_CT_Dn;
                jointIn.DoubleFields[24] = joint.Info_Sp_PLT.FlangeUp.Bolt.HoleWidth;
                jointIn.DoubleFields[25] = joint.Info_Sp_PLT.FlangeDown.Bolt.HoleWidth;
                jointIn.DoubleFields[26] = joint.Info_Sp_PLT.SectionUp.Bolt.HoleWidth;
                jointIn.DoubleFields[27] = joint.Info_Sp_PLT.SectionDown.Bolt.HoleWidth;
                jointIn.DoubleFields[28] = joint.Info_Sp_PLT.FlangeUp.Bolt.DrillDiameter;
                jointIn.DoubleFields[29] = joint.Info_Sp_PLT.FlangeDown.Bolt.DrillDiameter;
                jointIn.DoubleFields[30] = joint.Info_Sp_PLT.SectionUp.Bolt.DrillDiameter;
                jointIn.DoubleFields[31] = joint.Info_Sp_PLT.SectionDown.Bolt.DrillDiameter;

                // FLｽﾁﾌﾗﾝｼﾞ No.1
                jointIn.DoubleFields[32] = joint.Info_Sp_PLT.SectionDown.Bolt.Diameter;
                jointIn.DoubleFields[33] = joint.Info_Sp_PLT.SectionDown.Bolt.Length;
                jointIn.DoubleFields[34] = joint.Info_Sp_PLT.SectionDown.Bolt.H_Dist_Out;
                jointIn.DoubleFields[35] = joint.Info_Sp_PLT.SectionDown.Bolt.H_Dist_BtoB;
                jointIn.DoubleFields[36] = joint.Info_Sp_PLT.SectionDown.Bolt.V_Dist_Out;
                jointIn.DoubleFields[37] = joint.Info_Sp_PLT.SectionDown.Bolt.V_Dist_BtoB;
                jointIn.DoubleFields[38] = joint.Info_Sp_PLT.SectionDown.Bolt.V_Dist_BtoBCn;
                jointIn.DoubleFields[39] = joint.Info_Sp_PLT.FlangeUp.Bolt.V_Dist_Out;
                jointIn.DoubleFields[40] = joint.Info_Sp_PLT.FlangeDown.Bolt.V_Dist_Out;
                // DoubleFields 38 to 46 (the last SectionDown value, the flange V_Dist_Out values,
                // the cut sizes and the weights) are stored only through the extension row.
                jointIn.DoubleFields[41] = joint.Info_Sp_PLT.FlangeUp.Cut_W;
                jointIn.DoubleFields[42] = joint.Info_Sp_PLT.FlangeDown.Cut_W;
                jointIn.DoubleFields[43] = joint.Info_Sp_PLT.FlangeUp.Cut_F;
                jointIn.DoubleFields[44] = joint.Info_Sp_PLT.FlangeDown.Cut_F;
                jointIn.DoubleFields[45] = joint.Info_Sp_PLT.FlangeUp.Weight;
                jointIn.DoubleFields[46] = joint.Info_Sp_PLT.FlangeDown.Weight;

                // These names are properties of jointIn, outside the numbered arrays, so
                // SetRecord_JointIn does not write them.
                jointIn.Name_CT_Up = joint.Info_Sp_PLT.FlangeUp.Name_CT;
                jointIn.Name_CT_Dn = joint.Info_Sp_PLT.FlangeDown.Name_CT;
            }
        }

        /// <summary>
        /// Single-web stiffener layout. The bolt values, FirstBolt, Gap and the plate sizes fill
        /// DoubleFields 0 to 13, and the counts, kinds and GstPlateWidthKind fill FldByte 0 to 6.
        /// </summary>
        private static void ConvertStiffener(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // ｽﾁﾌﾅｰ仕口
            jointIn.Mark = "";
            jointIn.IntFields[0] = joint.Info_Sti.W.PLStd;
            jointIn.IntFields[1] = (int)joint.Info_Sti.W.Bolt.Kind;
            jointIn.DoubleFields[0] = (double)joint.Info_Sti.W.PLThick;
            jointIn.DoubleFields[1] = joint.Info_Sti.W.Bolt.Diameter;
            jointIn.DoubleFields[2] = (double)joint.Info_Sti.W.Bolt.Length;
            jointIn.DoubleFields[3] = joint.Info_Sti.W.Bolt.H_Dist_Out;
            jointIn.DoubleFields[4] = joint.Info_Sti.W.Bolt.H_Dist_BtoB;
            jointIn.DoubleFields[5] = joint.Info_Sti.W.Bolt.V_Dist_BtoB;
            jointIn.DoubleFields[6] = joint.Info_Sti.W.FirstBolt;
            jointIn.DoubleFields[7] = joint.Gap;
            jointIn.DoubleFields[8] = joint.Info_Sti.W.Bolt.HoleWidth;
            jointIn.DoubleFields[9] = joint.Info_Sti.W.Bolt.DrillDiameter;
            jointIn.DoubleFields[10] = joint.Info_Sti.W.PLThick_Rib;
            jointIn.DoubleFields[11] = joint.Info_Sti.W.ScallopRad;
            jointIn.DoubleFields[12] = joint.Info_Sti.W.PLWidth;
            jointIn.DoubleFields[13] = joint.Info_Sti.W.Scallop_AngR;
            jointIn.FldByte[0] = (byte)joint.Info_Sti.W.Bolt.H_Count;
            jointIn.FldByte[1] = (byte)joint.Info_Sti.W.Bolt.V_Count;
            jointIn.FldByte[2] = (byte)joint.Info_Sti.W.Bolt.Plover;
            jointIn.FldByte[3] = (byte)joint.Info_Sti.W.ScallopKind;
            jointIn.FldByte[4] = joint.Info_Sti.W.GstBoltType;
            jointIn.FldByte[5] = joint.Info_Sti.W.KBolt;
            jointIn.FldByte[6] = (byte)joint.Info_Sti.W.GstPlateWidthKind;
        }

        /// <summary>
        /// Column base layout. It replaces both BzMatInfo and SpBzMatInfo and copies the bolt
        /// coordinates and rib details into new lists, colBaseBoltCoord and colBaseRibDetail, which
        /// have the element types that SetRecord_BaseBolt and SetRecord_BaseRibDetail take.
        /// IntFields 10 to 14 and DoubleFields 38 to 42 fall in the extension-row range of
        /// SetRecord_JointIn.
        /// </summary>
        private static void ConvertBase(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // 柱脚部
            jointIn.Mark = "";
            // This replaces the BzMatInfo set in Convert_OutToIn_ALL with the base's own material
            // info.
            jointIn.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref joint.Info_Base.BzMatInfo);
            jointIn.IntFields[0] = joint.Info_Base.ID_StdBPL;
            jointIn.DoubleFields[0] = (double)joint.Info_Base.PLThick;
            jointIn.DoubleFields[1] = joint.Info_Base.Size.X;
            jointIn.DoubleFields[2] = joint.Info_Base.Size.Y;
            jointIn.DoubleFields[3] = joint.Info_Base.InsideDiameter;
            jointIn.DoubleFields[4] = joint.Info_Base.Alignment.X;
            jointIn.DoubleFields[5] = joint.Info_Base.Alignment.Y;
            jointIn.DoubleFields[6] = joint.Info_Base.DrillDiameter;
            jointIn.FldByte[0] = (byte)joint.Info_Base.RotFlg;
            jointIn.FldByte[1] = (byte)joint.Info_Base.PipeShape;

            // The anchor bolt id, standard id and shape lead the bolt block, followed by diameter,
            // L1 to L3, D and length in DoubleFields 7 to 12.
            jointIn.IntFields[1] = (int)joint.Info_Base.Bolt.BoltID;
            jointIn.IntFields[2] = joint.Info_Base.Bolt.StdID;
            jointIn.FldByte[2] = (byte)joint.Info_Base.Bolt.Shape;
            jointIn.DoubleFields[7] = joint.Info_Base.Bolt.Diameter;
            jointIn.DoubleFields[8] = joint.Info_Base.Bolt.L1;
            jointIn.DoubleFields[9] = joint.Info_Base.Bolt.L2;
            jointIn.DoubleFields[10] = joint.Info_Base.Bolt.L3;
            jointIn.DoubleFields[11] = joint.Info_Base.Bolt.D;
            jointIn.DoubleFields[12] = (double)joint.Info_Base.Bolt.Length;
            jointIn.DoubleFields[32] = joint.Info_Base.Edge1;
            jointIn.DoubleFields[33] = joint.Info_Base.Edge2;

            // A new list is made, so later edits to jointIn's coordinates do not change the
            // model's list object.
            jointIn.colBaseBoltCoord = new List<zDL_Point>(joint.Info_Base.Bolt.Coord);
            jointIn.FldByte[3] = (byte)joint.Info_Base.Bolt.Input.Count;
            jointIn.FldByte[4] = (byte)joint.Info_Base.Bolt.Input.Arr;
            jointIn.DoubleFields[13] = joint.Info_Base.Bolt.Input.ValueA;
            jointIn.DoubleFields[14] = joint.Info_Base.Bolt.Input.ValueB;
            jointIn.DoubleFields[15] = joint.Info_Base.Bolt.Input.ValueC;
            jointIn.DoubleFields[16] = joint.Info_Base.Bolt.Input.ValueD;

            // The rib details are copied into a new list in the same way. The rib input counts and
            // width kinds go to FldByte 5 to 8.
            jointIn.colBaseRibDetail = new List<SteelMaster.Models.BaseRibDetailOne>(joint.Info_Base.RibAll.RibDetail);
            jointIn.IntFields[3] = joint.Info_Base.RibAll.ID_Rib;
            jointIn.FldByte[5] = joint.Info_Base.RibAll.RibInput.Data_V.Count;
            jointIn.FldByte[6] = (byte)joint.Info_Base.RibAll.RibInput.Data_V.WidthKind;
            jointIn.FldByte[7] = joint.Info_Base.RibAll.RibInput.Data_H.Count;
            jointIn.FldByte[8] = (byte)joint.Info_Base.RibAll.RibInput.Data_H.WidthKind;
            jointIn.FldByte[9] = (byte)joint.Info_Base.RibAll.RibInput.SetCorner;
            jointIn.DoubleFields[17] = joint.Info_Base.RibAll.RibInput.Data_V.Pitch;
            jointIn.DoubleFields[18] = joint.Info_Base.RibAll.RibInput.Data_V.WidthValue;
            jointIn.DoubleFields[19] = joint.Info_Base.RibAll.RibInput.Data_H.Pitch;
            jointIn.DoubleFields[20] = joint.Info_Base.RibAll.RibInput.Data_H.WidthValue;
            // SpBzMatInfo is also replaced, here by the support plate's material info.
            jointIn.SpBzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref joint.Info_Base.SupportPlate.MatInfo);

            // The support plate kind passes through a byte cast before landing in an int slot.
            jointIn.IntFields[4] = (byte)joint.Info_Base.SupportPlate.Kind;
            jointIn.FldByte[10] = joint.Info_Base.SupportPlate.Data_V.Count;
            jointIn.FldByte[11] = joint.Info_Base.SupportPlate.Data_H.Count;
            jointIn.FldByte[12] = (byte)joint.Info_Base.SupportPlate.ScallopKind;

            jointIn.DoubleFields[21] = joint.Info_Base.SupportPlate.Data_V.Pitch;
            jointIn.DoubleFields[22] = joint.Info_Base.SupportPlate.Data_H.Pitch;
            jointIn.DoubleFields[23] = joint.Info_Base.SupportPlate.ScallopSize;

            // Each of the four corner cuts takes a Kind byte at FldByte 13 to 16 and a width and
            // height pair at DoubleFields 24 to 31, in the order left upper, right upper, left
            // down, right down.
            jointIn.FldByte[13] = (byte)joint.Info_Base.EdgeCut.LeftUpper.Kind;
            jointIn.FldByte[14] = (byte)joint.Info_Base.EdgeCut.RightUpper.Kind;
            jointIn.FldByte[15] = (byte)joint.Info_Base.EdgeCut.LeftDown.Kind;
            jointIn.FldByte[16] = (byte)joint.Info_Base.EdgeCut.RightDown.Kind;

            jointIn.DoubleFields[24] = joint.Info_Base.EdgeCut.LeftUpper.Width;
            jointIn.DoubleFields[25] = joint.Info_Base.EdgeCut.LeftUpper.Height;
            jointIn.DoubleFields[26] = joint.Info_Base.EdgeCut.RightUpper.Width;
            jointIn.DoubleFields[27] = joint.Info_Base.EdgeCut.RightUpper.Height;
            jointIn.DoubleFields[28] = joint.Info_Base.EdgeCut.LeftDown.Width;
            jointIn.DoubleFields[29] = joint.Info_Base.EdgeCut.LeftDown.Height;
            jointIn.DoubleFields[30] = joint.Info_Base.EdgeCut.RightDown.Width;
            jointIn.DoubleFields[31] = joint.Info_Base.EdgeCut.RightDown.Height;

            // The stiffener standard id and thickness are followed by KBolt, the polar rib count
            // and its rotation angle, and the rib input kind.
            jointIn.IntFields[5] = joint.Info_Base.Stiffener_StdID;
            jointIn.DoubleFields[34] = joint.Info_Base.Stiffener_Thick;
            jointIn.IntFields[6] = joint.Info_Base.KBolt;
            jointIn.IntFields[7] = joint.Info_Base.RibAll.RibInput.Data_P.Count;
            jointIn.DoubleFields[35] = joint.Info_Base.RibAll.RibInput.Data_P.RotAngle;
            jointIn.IntFields[8] = (int)joint.Info_Base.RibAll.InputKind;

            // A plate count of zero or less is stored as 1, so IntFields[9] is never below 1. For
            // example, PLCount 0 gives 1 and PLCount 3 gives 3.
            if (joint.Info_Base.PLCount <= 0)
            {
                jointIn.IntFields[9] = 1;
            }
            else
            {
                jointIn.IntFields[9] = joint.Info_Base.PLCount;
            }

            // 20161008 追加　ｽｶﾗﾌﾟ角度
            jointIn.DoubleFields[36] = joint.Info_Base.SupportPlate.Scallop_AngR;

            // UseBolt_JointMst goes to FldByte[17], still inside the main row, while
            // AnchorBoltID_Joint at IntFields[10] goes to the extension row.
            jointIn.FldByte[17] = (byte)joint.Info_Base.Bolt.UseBolt_JointMst;
            jointIn.IntFields[10] = joint.Info_Base.Bolt.AnchorBoltID_Joint;

            // 20161012
            jointIn.IntFields[11] = joint.Info_Base.WeldID_FU;
            jointIn.IntFields[12] = joint.Info_Base.WeldID_FD;
            jointIn.IntFields[13] = joint.Info_Base.WeldID_W;

            // The scallop sets use FldByte 20 and 21 for their kinds and DoubleFields 37 to 42 for
            // the radii and angles. Only slot 37 of those doubles stays in the main row.
            jointIn.FldByte[18] = (byte)joint.Info_Base.AngleKind_FU;
            jointIn.FldByte[19] = (byte)joint.Info_Base.AngleKind_FD;
            jointIn.FldByte[20] = (byte)joint.Info_Base.Scallop_FU.Kind;
            jointIn.DoubleFields[37] = (double)joint.Info_Base.Scallop_FU.Radius1;
            jointIn.DoubleFields[38] = joint.Info_Base.Scallop_FU.Radius2;
            jointIn.DoubleFields[39] = (double)joint.Info_Base.Scallop_FU.Angle;
            jointIn.FldByte[21] = (byte)joint.Info_Base.Scallop_FD.Kind;
            jointIn.DoubleFields[40] = (double)joint.Info_Base.Scallop_FD.Radius1;
            jointIn.DoubleFields[41] = joint.Info_Base.Scallop_FD.Radius2;
            jointIn.DoubleFields[42] = (double)joint.Info_Base.Scallop_FD.Angle;
            // The TeiPlate kind fills FldByte[22], the last byte slot of the main row, and its
            // material id goes to IntFields[14].
            jointIn.FldByte[22] = (byte)joint.Info_Base.TeiPlateKind;
            jointIn.IntFields[14] = joint.Info_Base.BzMatID_TeiPlate;
        }

        /// <summary>
        /// Round column base layout that leaves Mark and both material infos as they were. Like
        /// ConvertBase, it copies the bolt coordinates and rib details into new lists, but it packs
        /// its values into IntFields 0 to 3, FldByte 0 to 10 and DoubleFields 0 to 18, all within
        /// the main-row limits.
        /// </summary>
        private static void ConvertPipe(SteelMaster.Models.Joint joint, ref SteelMaster.clsJointIn jointIn)
        {
            // (円柱)純ɺ脚部
            //  入力
            jointIn.IntFields[0] = joint.Info_Pipe.PLStd;
            // The bolt id, standard id and rib id follow the plate standard in IntFields 1 to 3.
            jointIn.IntFields[1] = joint.Info_Pipe.Bolt.BoltID;
            jointIn.IntFields[2] = joint.Info_Pipe.Bolt.StdID;
            jointIn.IntFields[3] = joint.Info_Pipe.RibAll.ID_Rib;

            jointIn.FldByte[0] = (byte)joint.Info_Pipe.Bolt.Shape;
            jointIn.FldByte[1] = (byte)joint.Info_Pipe.Bolt.Input.Count;
            jointIn.FldByte[2] = (byte)joint.Info_Pipe.Bolt.Input.Arr;

            jointIn.FldByte[3] = (byte)joint.Info_Pipe.RibAll.RibInput.Data_V.Count;
            jointIn.FldByte[4] = (byte)joint.Info_Pipe.RibAll.RibInput.Data_V.WidthKind;
            jointIn.FldByte[5] = (byte)joint.Info_Pipe.RibAll.RibInput.Data_H.Count;
            jointIn.FldByte[6] = (byte)joint.Info_Pipe.RibAll.RibInput.Data_H.WidthKind;
            jointIn.FldByte[7] = (byte)joint.Info_Pipe.RibAll.RibInput.SetCorner;
            jointIn.FldByte[8] = joint.Info_Pipe.KBolt;
            // The polar rib count and rib input kind take FldByte 9 and 10, which ConvertBase
            // keeps in IntFields 7 and 8 instead.
            jointIn.FldByte[9] = (byte)joint.Info_Pipe.RibAll.RibInput.Data_P.Count;
            jointIn.FldByte[10] = (byte)joint.Info_Pipe.RibAll.InputKind;

            // Only Size.X is stored, at DoubleFields[1]; ConvertBase also keeps Size.Y.
            jointIn.DoubleFields[0] = (double)joint.Info_Pipe.PLThick;
            jointIn.DoubleFields[1] = joint.Info_Pipe.Size.X;
            jointIn.DoubleFields[2] = joint.Info_Pipe.InsideDiameter;
            jointIn.DoubleFields[3] = joint.Info_Pipe.DrillDiameter;

            jointIn.DoubleFields[4] = joint.Info_Pipe.Bolt.Diameter;
            jointIn.DoubleFields[5] = joint.Info_Pipe.Bolt.L1;
            jointIn.DoubleFields[6] = joint.Info_Pipe.Bolt.L2;
            jointIn.DoubleFields[7] = joint.Info_Pipe.Bolt.L3;
            jointIn.DoubleFields[8] = joint.Info_Pipe.Bolt.D;
            jointIn.DoubleFields[9] = (double)joint.Info_Pipe.Bolt.Length;
            jointIn.DoubleFields[10] = joint.Info_Pipe.Bolt.Input.ValueA;
            jointIn.DoubleFields[11] = joint.Info_Pipe.Bolt.Input.ValueB;
            jointIn.DoubleFields[12] = joint.Info_Pipe.Bolt.Input.ValueC;
            jointIn.DoubleFields[13] = joint.Info_Pipe.Bolt.Input.ValueD;

            jointIn.DoubleFields[14] = (double)joint.Info_Pipe.RibAll.RibInput.Data_V.Pitch;
            jointIn.DoubleFields[15] = joint.Info_Pipe.RibAll.RibInput.Data_V.WidthValue;
            jointIn.DoubleFields[16] = (double)joint.Info_Pipe.RibAll.RibInput.Data_H.Pitch;
            jointIn.DoubleFields[17] = joint.Info_Pipe.RibAll.RibInput.Data_H.WidthValue;
            jointIn.DoubleFields[18] = joint.Info_Pipe.RibAll.RibInput.Data_P.RotAngle;

            // New list objects keep the model's coordinate and rib lists separate from jointIn's.
            jointIn.colBaseBoltCoord = new List<zDL_Point>(joint.Info_Pipe.Bolt.Coord);

            jointIn.colBaseRibDetail = new List<SteelMaster.Models.BaseRibDetailOne>(joint.Info_Pipe.RibAll.RibDetail);
        }

        #endregion
    }
}
