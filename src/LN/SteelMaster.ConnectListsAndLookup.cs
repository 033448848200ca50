/*
 * Answers three kinds of question about the master data that SteelMaster has already loaded into
 * its member lists (columns, posts, girders, beams, bases, joints, parts, braces, SRC columns and
 * the four sheet-input lists). GetData_ConnectList_List is a reverse lookup: for a kind of record
 * and a list of its IDs, it collects every member record and every sheet-input floor row that
 * points at each ID, pulling the lists through the GetData_All_* and single-record GetData_*
 * accessors. GetListNo turns a kind and an ID into the position of that record in its loaded list,
 * or -1. The two GetData_All overloads wrap the records of one kind in Models.DataBase objects,
 * filtering by floor, by base kind or by joint kind, and for joints can also order children under
 * their parent. The connect lookup returns false when isLoaded is not set; the other methods read
 * the lists directly.
 */
using System.Collections.Generic;

namespace LN
{
    public partial class SteelMaster
    {
        /// <summary>各要素部材の ConnectList を取得</summary>
        public bool GetData_ConnectList_List(Enums.MstKind venmKind,
                                              List<int> vcolID,
                                              List<int> vcolFloorID,
                                         out  List<List<Models.ConnectList>> rcolConnectList_List)
        {
            // ii, jj and kk are shared by every case below: kk walks the requested IDs, ii walks a
            // source list and jj walks the FloorMasterTable rows of one sheet input, so each loop
            // must reset its own counter.
            int ii = 0;
            int jj = 0;
            int kk = 0;
            // Only the SRC column search in the joint case sets and reads this flag, and it is
            // cleared again for each SRC column.
            bool blnFind = false;
            // The result list is created before any check so that the out parameter is assigned on
            // every return path, including the early false return.
            rcolConnectList_List = new List<List<Models.ConnectList>>();
            Models.ConnectList typ;
            Models.Column typColumn;
            Models.Girder typGirder;
            Models.Post typPost;
            Models.Beam typBeam;
            //
            // 部材リストのクリア
            //
            List<Models.Column> colColumn = new List<Models.Column>();
            List<Models.Post> colPost = new List<Models.Post>();
            List<Models.Girder> colGirder = new List<Models.Girder>();
            List<Models.Beam> colBeam = new List<Models.Beam>();
            List<Models.Base> colBase = new List<Models.Base>();
            List<Models.SRCColumn> colSRCColumn = new List<Models.SRCColumn>();
            List<Models.Brace> colBrace = new List<Models.Brace>();
            List<Models.Joint> colJoint = new List<Models.Joint>();
            List<Models.SheetInput> colSheetInpCol = new List<Models.SheetInput>();
            List<Models.SheetInput> colSheetInpGrd = new List<Models.SheetInput>();
            List<Models.SheetInput> colSheetInpPost = new List<Models.SheetInput>();
            List<Models.SheetInput> colSheetInpBeam = new List<Models.SheetInput>();
            //
            // リストの要素数を引数に合わせる
            //
            for (ii = 0; ii < vcolID.Count; ii++)
            {
                // Adding one empty inner list per requested ID keeps the positions aligned: inner
                // list k always belongs to vcolID[k]. For example, vcolID {5, 9} gives two empty
                // lists here, and each case later replaces them by index.
                rcolConnectList_List.Add(new List<Models.ConnectList>());
            }
            //
            // 読込済みチェック
            //
            if (!isLoaded)
            {
                // When nothing is loaded, the caller still receives one empty inner list per ID,
                // as padded above, but together with false.
                return false;
            }
            //
            // 基準リストが空で有ったら抜ける
            //
            if (vcolID.Count == 0)
            {
                // An empty ID list is not an error. The method returns true with an empty outer
                // list, and no source data is read.
                return true;
            }

            //	部材ごとに条件分け
            switch (venmKind)
            {
                //	柱
                case Enums.MstKind.Column:
                    // For a column ID, only the column sheet inputs are searched. A sheet input
                    // contributes an entry when one of its floor rows passes the floor filter and
                    // names this column master directly through MasterId.
                    GetData_All_SheetInp_Col(out colSheetInpCol);
                    for (kk = 0; kk < vcolID.Count; kk++)
                    {
                        // Each requested ID gets a new result list. Because of that, duplicate IDs
                        // in vcolID produce independent, identical lists at their own positions.
                        int intID = vcolID[kk];
                        List<Models.ConnectList> colcolConnectList = new List<Models.ConnectList>();
                        for (ii = 0; ii < colSheetInpCol.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpCol[ii].FloorMasterTable.Count; jj++)
                            {
                                // Both conditions must hold on the same floor row. A row for the
                                // right master on a floor rejected by MatchesFloorFilter does not
                                // count, and the search moves on to the next row of the same
                                // sheet.
                                if (MatchesFloorFilter(colSheetInpCol[ii].FloorMasterTable[jj], vcolFloorID) && colSheetInpCol[ii].FloorMasterTable[jj].MasterId == intID)
                                {
                                    typ = new Models.ConnectList();
                                    typ.UseMstKind = Enums.MstKind.SheetInput_Col;
                                    typ.UseID = colSheetInpCol[ii].ID;
                                    // SheetNo records the row position jj inside FloorMasterTable,
                                    // not a floor ID. For example, if sheet 3 has rows with
                                    // MasterId 7, 5, 5 and the requested ID is 5, the entry gets
                                    // UseID 3 and SheetNo 1.
                                    typ.SheetNo = jj;
                                    colcolConnectList.Add(typ);
                                    // The break leaves only the floor-row loop, so each sheet
                                    // input yields at most one entry per ID: the first matching
                                    // row. The outer loop still goes on to the next sheet input.
                                    break;
                                }
                            }
                        }
                        // This replaces the empty placeholder list added during padding.
                        rcolConnectList_List[kk] = colcolConnectList;
                    }
                    break;
                //	間柱
                case Enums.MstKind.Post:
                    // The post case follows the column case exactly but searches the post sheet
                    // inputs and tags its entries as SheetInput_Post.
                    GetData_All_SheetInp_Post(out colSheetInpPost);
                    for (kk = 0; kk < vcolID.Count; kk++)
                    {
                        int intID = vcolID[kk];
                        List<Models.ConnectList> colcolConnectList = new List<Models.ConnectList>();
                        for (ii = 0; ii < colSheetInpPost.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpPost[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpPost[ii].FloorMasterTable[jj], vcolFloorID) && colSheetInpPost[ii].FloorMasterTable[jj].MasterId == intID)
                                {
                                    typ = new Models.ConnectList();
                                    typ.UseMstKind = Enums.MstKind.SheetInput_Post;
                                    typ.UseID = colSheetInpPost[ii].ID;
                                    typ.SheetNo = jj;
                                    colcolConnectList.Add(typ);
                                    break;
                                }
                            }
                        }
                        rcolConnectList_List[kk] = colcolConnectList;
                    }
                    break;
                //	梁
                case Enums.MstKind.Girder:
                    // The girder case follows the same first-matching-row-per-sheet pattern over
                    // the girder sheet inputs and tags its entries as SheetInput_Grd.
                    GetData_All_SheetInp_Grd(out colSheetInpGrd);
                    for (kk = 0; kk < vcolID.Count; kk++)
                    {
                        int intID = vcolID[kk];
                        List<Models.ConnectList> colcolConnectList = new List<Models.ConnectList>();
                        for (ii = 0; ii < colSheetInpGrd.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpGrd[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpGrd[ii].FloorMasterTable[jj], vcolFloorID) && colSheetInpGrd[ii].FloorMasterTable[jj].MasterId == intID)
                                {
                                    typ = new Models.ConnectList();
                                    typ.UseMstKind = Enums.MstKind.SheetInput_Grd;
                                    typ.UseID = colSheetInpGrd[ii].ID;
                                    typ.SheetNo = jj;
                                    colcolConnectList.Add(typ);
                                    break;
                                }
                            }
                        }
                        rcolConnectList_List[kk] = colcolConnectList;
                    }
                    break;
                //	大梁
                case Enums.MstKind.Beam:
                    // The beam case searches the beam sheet inputs. Its row test is split into two
                    // steps, shown below.
                    GetData_All_SheetInp_Beam(out colSheetInpBeam);
                    for (kk = 0; kk < vcolID.Count; kk++)
                    {
                        int intID = vcolID[kk];
                        List<Models.ConnectList> colcolConnectList = new List<Models.ConnectList>();
                        for (ii = 0; ii < colSheetInpBeam.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpBeam[ii].FloorMasterTable.Count; jj++)
                            {
                                // Like the other sheet searches, this one consults vcolFloorID.
                                // It also skips rows whose MasterId is below 1.
                                if (MatchesFloorFilter(colSheetInpBeam[ii].FloorMasterTable[jj], vcolFloorID) && colSheetInpBeam[ii].FloorMasterTable[jj].MasterId >= 1)
                                {
                                    // Because of the MasterId >= 1 guard above, a requested ID of
                                    // 0 or below never matches in this case. The column, post and
                                    // girder cases would accept a row whose MasterId equals such
                                    // an ID.
                                    if (colSheetInpBeam[ii].FloorMasterTable[jj].MasterId == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Beam;
                                        typ.UseID = colSheetInpBeam[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        // As in the other sheet searches, only the first
                                        // qualifying floor row of each beam sheet is recorded.
                                        break;
                                    }
                                }
                            }
                        }
                        rcolConnectList_List[kk] = colcolConnectList;
                    }
                    break;
                //	脚部
                case Enums.MstKind.Base:
                    // A base is referenced both by members that carry ID_Base directly and by
                    // sheet inputs whose floor rows point at such members. All five source lists
                    // are therefore loaded before the per-ID loop.
                    GetData_All_Column(out colColumn);
                    GetData_All_Post(out colPost);
                    GetData_All_SheetInp_Col(out colSheetInpCol);
                    GetData_All_SheetInp_Post(out colSheetInpPost);
                    GetData_All_SRCColumn(out colSRCColumn);
                    for (kk = 0; kk < vcolID.Count; kk++)
                    {
                        int intID = vcolID[kk];
                        List<Models.ConnectList> colcolConnectList = new List<Models.ConnectList>();
                        //		通常柱
                        for (ii = 0; ii < colColumn.Count; ii++)
                        {
                            // Direct members are not deduplicated by a break: every column whose
                            // ID_Base equals the ID adds its own entry, and no SheetNo is set.
                            if (colColumn[ii].ID_Base == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Column;
                                typ.UseID = colColumn[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		通常間柱
                        for (ii = 0; ii < colPost.Count; ii++)
                        {
                            if (colPost[ii].ID_Base == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Post;
                                typ.UseID = colPost[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		配置図柱
                        for (ii = 0; ii < colSheetInpCol.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpCol[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpCol[ii].FloorMasterTable[jj], vcolFloorID))
                                {
                                    // Sheet rows hold only a column master ID, so each row that
                                    // passes the floor filter is resolved through GetData_Column
                                    // before its ID_Base is compared. Only the first matching row
                                    // of each sheet is recorded.
                                    GetData_Column(colSheetInpCol[ii].FloorMasterTable[jj].MasterId, out typColumn);
                                    if (typColumn.ID_Base == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Col;
                                        typ.UseID = colSheetInpCol[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        break;
                                    }
                                }
                            }
                        }
                        //		配置図間柱
                        for (ii = 0; ii < colSheetInpPost.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpPost[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpPost[ii].FloorMasterTable[jj], vcolFloorID))
                                {
                                    // This works like the column sheet search but resolves each
                                    // row through GetData_Post and compares the post master's
                                    // ID_Base.
                                    GetData_Post(colSheetInpPost[ii].FloorMasterTable[jj].MasterId, out typPost);
                                    if (typPost.ID_Base == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Post;
                                        typ.UseID = colSheetInpPost[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        break;
                                    }
                                }
                            }
                        }
                        //		SRC柱
                        for (ii = 0; ii < colSRCColumn.Count; ii++)
                        {
                            // SRC columns are matched through their own ID_Base field and add one
                            // entry each, with no sheet number.
                            if (colSRCColumn[ii].ID_Base == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.SRCColumn;
                                typ.UseID = colSRCColumn[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        // The order inside one result list follows the search order above:
                        // columns, posts, column sheets, post sheets, then SRC columns.
                        rcolConnectList_List[kk] = colcolConnectList;
                    }
                    break;
                //	接合部
                case Enums.MstKind.Joint:
                    // A joint can be referenced from nearly every member type, so this case loads
                    // eleven lists before the per-ID loop.
                    GetData_All_Column(out colColumn);
                    GetData_All_Post(out colPost);
                    GetData_All_SRCColumn(out colSRCColumn);
                    GetData_All_Girder(out colGirder);
                    GetData_All_Beam(out colBeam);
                    GetData_All_Brace(out colBrace);
                    GetData_All_SheetInp_Col(out colSheetInpCol);
                    GetData_All_SheetInp_Grd(out colSheetInpGrd);
                    GetData_All_SheetInp_Post(out colSheetInpPost);
                    GetData_All_SheetInp_Beam(out colSheetInpBeam);
                    GetData_All_Joint(out colJoint);
                    for (kk = 0; kk < vcolID.Count; kk++)
                    {
                        int intID = vcolID[kk];
                        List<Models.ConnectList> colcolConnectList = new List<Models.ConnectList>();
                        //		通常柱
                        for (ii = 0; ii < colColumn.Count; ii++)
                        {
                            // A column is referenced by the joint if any of its three joint fields
                            // equals the ID. It is added once even when more than one field
                            // matches, because the test is a single OR.
                            if (colColumn[ii].ID_JointF == intID || colColumn[ii].ID_JointW == intID || colColumn[ii].ID_SB == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Column;
                                typ.UseID = colColumn[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		通常間柱
                        for (ii = 0; ii < colPost.Count; ii++)
                        {
                            // Posts are tested the same way on their top, bottom and middle joint
                            // fields.
                            if (colPost[ii].ID_JointT == intID || colPost[ii].ID_JointB == intID || colPost[ii].ID_JointM == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Post;
                                typ.UseID = colPost[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		SRC柱
                        for (ii = 0; ii < colSRCColumn.Count; ii++)
                        {
                            blnFind = false;
                            // An SRC column is linked through its single ID_JointSRCConv field
                            // only.
                            if (colSRCColumn[ii].ID_JointSRCConv == intID)
                            {
                                blnFind = true;
                            }
                            if (blnFind)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.SRCColumn;
                                typ.UseID = colSRCColumn[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		通常梁
                        for (ii = 0; ii < colGirder.Count; ii++)
                        {
                            // A girder matches on its own left, right and middle joint fields, and
                            // also on the column-joint field stored for each end, L and R.
                            if (colGirder[ii].ID_JointL == intID || colGirder[ii].ID_JointR == intID || colGirder[ii].ID_JointM == intID ||
                                colGirder[ii].L.ID_ColumnJoint == intID || colGirder[ii].R.ID_ColumnJoint == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Girder;
                                typ.UseID = colGirder[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		通常大梁
                        for (ii = 0; ii < colBeam.Count; ii++)
                        {
                            // Beams are tested on their left, right and middle joint fields only,
                            // with no end column-joint fields.
                            if (colBeam[ii].ID_JointL == intID || colBeam[ii].ID_JointR == intID || colBeam[ii].ID_JointM == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Beam;
                                typ.UseID = colBeam[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		複合接合部
                        for (ii = 0; ii < colJoint.Count; ii++)
                        {
                            // Joints can reference other joints only when they are of kind SRCCom.
                            // Such a joint is linked when the ID appears in slot 0, 1 or 2 of
                            // Info_SRCConv.CombinationID.
                            if (colJoint[ii].Kind == Enums.Joint.Kind.SRCCom)
                            {
                                // The else-if chain adds at most one entry per composite joint.
                                // For example, CombinationID {4, 4, 9} with ID 4 matches slot 0
                                // and produces a single entry, not two.
                                if (colJoint[ii].Info_SRCConv.CombinationID[0] == intID)
                                {
                                    typ = new Models.ConnectList();
                                    typ.UseMstKind = Enums.MstKind.Joint;
                                    typ.UseID = colJoint[ii].ID;
                                    colcolConnectList.Add(typ);
                                }
                                else if (colJoint[ii].Info_SRCConv.CombinationID[1] == intID)
                                {
                                    typ = new Models.ConnectList();
                                    typ.UseMstKind = Enums.MstKind.Joint;
                                    typ.UseID = colJoint[ii].ID;
                                    colcolConnectList.Add(typ);
                                }
                                else if (colJoint[ii].Info_SRCConv.CombinationID[2] == intID)
                                {
                                    typ = new Models.ConnectList();
                                    typ.UseMstKind = Enums.MstKind.Joint;
                                    typ.UseID = colJoint[ii].ID;
                                    colcolConnectList.Add(typ);
                                }
                            }
                        }
                        //		通常ブレース
                        for (ii = 0; ii < colBrace.Count; ii++)
                        {
                            // A brace matches on any of its three joint fields: ID_Joint,
                            // ID_JointM or ID_JointKM.
                            if (colBrace[ii].ID_Joint == intID || colBrace[ii].ID_JointM == intID || colBrace[ii].ID_JointKM == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Brace;
                                typ.UseID = colBrace[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		配置図柱
                        for (ii = 0; ii < colSheetInpCol.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpCol[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpCol[ii].FloorMasterTable[jj], vcolFloorID))
                                {
                                    // For sheet inputs, each floor row that passes the filter is
                                    // resolved to its column master, and the same three joint
                                    // fields as the direct column search are compared. The search
                                    // stops at the first matching row of each sheet.
                                    GetData_Column(colSheetInpCol[ii].FloorMasterTable[jj].MasterId, out typColumn);
                                    if (typColumn.ID_JointF == intID || typColumn.ID_JointW == intID || typColumn.ID_SB == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Col;
                                        typ.UseID = colSheetInpCol[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        break;
                                    }
                                }
                            }
                        }
                        //		配置図梁
                        for (ii = 0; ii < colSheetInpGrd.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpGrd[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpGrd[ii].FloorMasterTable[jj], vcolFloorID))
                                {
                                    // Girder sheet rows are resolved through GetData_Girder and
                                    // tested with the same five fields as the direct girder
                                    // search.
                                    GetData_Girder(colSheetInpGrd[ii].FloorMasterTable[jj].MasterId, out typGirder);
                                    if (typGirder.ID_JointL == intID || typGirder.ID_JointR == intID || typGirder.ID_JointM == intID ||
                                        typGirder.L.ID_ColumnJoint == intID || typGirder.R.ID_ColumnJoint == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Grd;
                                        typ.UseID = colSheetInpGrd[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        break;
                                    }
                                }
                            }
                        }
                        //		配置図間柱
                        for (ii = 0; ii < colSheetInpPost.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpPost[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpPost[ii].FloorMasterTable[jj], vcolFloorID))
                                {
                                    // Post sheet rows are resolved through GetData_Post. The
                                    // fields are listed in a different order here, which does not
                                    // matter in an OR test.
                                    GetData_Post(colSheetInpPost[ii].FloorMasterTable[jj].MasterId, out typPost);
                                    if (typPost.ID_JointT == intID || typPost.ID_JointM == intID || typPost.ID_JointB == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Post;
                                        typ.UseID = colSheetInpPost[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        break;
                                    }
                                }
                            }
                        }
                        //		配置図大梁
                        for (ii = 0; ii < colSheetInpBeam.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpBeam[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpBeam[ii].FloorMasterTable[jj], vcolFloorID))
                                {
                                    // Beam sheet rows are resolved through GetData_Beam and tested
                                    // on the three beam joint fields. This search does not include
                                    // the MasterId >= 1 guard used in the beam case.
                                    GetData_Beam(colSheetInpBeam[ii].FloorMasterTable[jj].MasterId, out typBeam);
                                    if (typBeam.ID_JointL == intID || typBeam.ID_JointR == intID || typBeam.ID_JointM == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Beam;
                                        typ.UseID = colSheetInpBeam[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        break;
                                    }
                                }
                            }
                        }
                        // Entries appear in the search order of this case: columns, posts, SRC
                        // columns, girders, beams, composite joints, braces, then the four
                        // sheet-input kinds.
                        rcolConnectList_List[kk] = colcolConnectList;
                    }
                    break;
                //	パーツ
                case Enums.MstKind.Parts:
                    // Parts are looked up through edge, filler and rib references. Column and SRC
                    // column lists are not loaded in this case, so only posts, girders, beams,
                    // braces, joints, bases and three sheet-input kinds are searched.
                    GetData_All_Post(out colPost);
                    GetData_All_Girder(out colGirder);
                    GetData_All_Beam(out colBeam);
                    GetData_All_Brace(out colBrace);
                    GetData_All_Joint(out colJoint);
                    GetData_All_Base(out colBase);
                    GetData_All_SheetInp_Grd(out colSheetInpGrd);
                    GetData_All_SheetInp_Post(out colSheetInpPost);
                    GetData_All_SheetInp_Beam(out colSheetInpBeam);
                    for (kk = 0; kk < vcolID.Count; kk++)
                    {
                        int intID = vcolID[kk];
                        List<Models.ConnectList> colcolConnectList = new List<Models.ConnectList>();
                        //		通常間柱
                        for (ii = 0; ii < colPost.Count; ii++)
                        {
                            // A post uses a part when either its edge part or its filler part
                            // equals the ID.
                            if (colPost[ii].PartsID_Edge == intID || colPost[ii].PartsID_Filler == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Post;
                                typ.UseID = colPost[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		通常梁
                        for (ii = 0; ii < colGirder.Count; ii++)
                        {
                            // A girder uses a part through its edge part, its rib part, or the
                            // filler in its body or in either end (L or R). Any one of these five
                            // fields is enough, and the girder is added once.
                            if (colGirder[ii].PartsID_Edge == intID || colGirder[ii].Rib.ID_Parts == intID ||
                                colGirder[ii].BzMatInfo.FillerID == intID || colGirder[ii].L.BzMatInfo.FillerID == intID || colGirder[ii].R.BzMatInfo.FillerID == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Girder;
                                typ.UseID = colGirder[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		通常大梁
                        for (ii = 0; ii < colBeam.Count; ii++)
                        {
                            // Beams use the same two fields as posts: edge part and filler part.
                            if (colBeam[ii].PartsID_Edge == intID || colBeam[ii].PartsID_Filler == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Beam;
                                typ.UseID = colBeam[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		通常ブレース
                        for (ii = 0; ii < colBrace.Count; ii++)
                        {
                            // Braces are tested on their edge part only.
                            if (colBrace[ii].PartsID_Edge == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Brace;
                                typ.UseID = colBrace[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		柱梁接合部リブ
                        for (ii = 0; ii < colJoint.Count; ii++)
                        {
                            // Only joints of kind Base are tested, and the rib ID is read from
                            // Info_Base.RibAll. For other joint kinds that structure is not
                            // consulted.
                            if (colJoint[ii].Kind == Enums.Joint.Kind.Base && colJoint[ii].Info_Base.RibAll.ID_Rib == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Joint;
                                typ.UseID = colJoint[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		脚部リブ
                        for (ii = 0; ii < colBase.Count; ii++)
                        {
                            // Bases are tested on their own RibAll.ID_Rib without any kind filter.
                            if (colBase[ii].RibAll.ID_Rib == intID)
                            {
                                typ = new Models.ConnectList();
                                typ.UseMstKind = Enums.MstKind.Base;
                                typ.UseID = colBase[ii].ID;
                                colcolConnectList.Add(typ);
                            }
                        }
                        //		配置図梁
                        for (ii = 0; ii < colSheetInpGrd.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpGrd[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpGrd[ii].FloorMasterTable[jj], vcolFloorID))
                                {
                                    // Girder sheet rows are resolved to the girder master and
                                    // tested with the same five part fields as the direct girder
                                    // search. Each sheet contributes at most its first matching
                                    // row.
                                    GetData_Girder(colSheetInpGrd[ii].FloorMasterTable[jj].MasterId, out typGirder);
                                    if (typGirder.PartsID_Edge == intID || typGirder.Rib.ID_Parts == intID ||
                                        typGirder.BzMatInfo.FillerID == intID || typGirder.L.BzMatInfo.FillerID == intID || typGirder.R.BzMatInfo.FillerID == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Grd;
                                        typ.UseID = colSheetInpGrd[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        break;
                                    }
                                }
                            }
                        }
                        //		配置図間柱
                        for (ii = 0; ii < colSheetInpPost.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpPost[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpPost[ii].FloorMasterTable[jj], vcolFloorID))
                                {
                                    // Post sheet rows are resolved through GetData_Post and tested
                                    // on edge and filler parts.
                                    GetData_Post(colSheetInpPost[ii].FloorMasterTable[jj].MasterId, out typPost);
                                    if (typPost.PartsID_Edge == intID || typPost.PartsID_Filler == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Post;
                                        typ.UseID = colSheetInpPost[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        break;
                                    }
                                }
                            }
                        }
                        //		配置図大梁
                        for (ii = 0; ii < colSheetInpBeam.Count; ii++)
                        {
                            for (jj = 0; jj < colSheetInpBeam[ii].FloorMasterTable.Count; jj++)
                            {
                                if (MatchesFloorFilter(colSheetInpBeam[ii].FloorMasterTable[jj], vcolFloorID))
                                {
                                    // Beam sheet rows are resolved through GetData_Beam and tested
                                    // on edge and filler parts, again keeping only the first
                                    // matching row per sheet.
                                    GetData_Beam(colSheetInpBeam[ii].FloorMasterTable[jj].MasterId, out typBeam);
                                    if (typBeam.PartsID_Edge == intID || typBeam.PartsID_Filler == intID)
                                    {
                                        typ = new Models.ConnectList();
                                        typ.UseMstKind = Enums.MstKind.SheetInput_Beam;
                                        typ.UseID = colSheetInpBeam[ii].ID;
                                        typ.SheetNo = jj;
                                        colcolConnectList.Add(typ);
                                        break;
                                    }
                                }
                            }
                        }
                        // Each per-ID list replaces the padded placeholder at the same index, so
                        // the outer list keeps the length and order of vcolID.
                        rcolConnectList_List[kk] = colcolConnectList;
                    }
                    break;
            }
            // True is returned for every loaded case, including kinds not handled by the switch
            // and IDs that matched nothing.
            return true;
        }
        
        /// <summary>
        /// This is a linear search of the loaded list for the given kind that returns the position
        /// of the first record whose ID matches. For example, if the posts IDs are {10, 20, 20}, a
        /// search for 20 returns 1. It returns -1 when no record matches or when the kind is not
        /// one of the thirteen handled cases.
        /// </summary>
        private int GetListNo( Enums.MstKind venmKind,
                                int vintID)
        {
            int int_Answer = -1;
            int ii;
            switch (venmKind)
            {
                //	柱
                case Enums.MstKind.Column:
                    for (ii = 0; ii < columns.Count; ii++)
                    {
                        // The break keeps the first match, so a duplicated ID always resolves to
                        // its lowest index.
                        if (columns[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	間柱
                case Enums.MstKind.Post:
                    for (ii = 0; ii < posts.Count; ii++)
                    {
                        if (posts[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	SRC柱
                case Enums.MstKind.SRCColumn:
                    for (ii = 0; ii < srcColumns.Count; ii++)
                    {
                        if (srcColumns[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	梁
                case Enums.MstKind.Girder:
                    for (ii = 0; ii < girders.Count; ii++)
                    {
                        if (girders[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	大梁
                case Enums.MstKind.Beam:
                    for (ii = 0; ii < beams.Count; ii++)
                    {
                        if (beams[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	脚部
                case Enums.MstKind.Base:
                    for (ii = 0; ii < bases.Count; ii++)
                    {
                        if (bases[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	接合部
                case Enums.MstKind.Joint:
                    for (ii = 0; ii < joints.Count; ii++)
                    {
                        if (joints[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	パーツ
                case Enums.MstKind.Parts:
                    for (ii = 0; ii < parts.Count; ii++)
                    {
                        if (parts[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	ブレース
                case Enums.MstKind.Brace:
                    for (ii = 0; ii < braces.Count; ii++)
                    {
                        if (braces[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	配置図柱
                case Enums.MstKind.SheetInput_Col:
                    // The four sheet-input kinds search their own lists, which are separate from
                    // the member lists above. The same ID can therefore give different positions
                    // under different kinds.
                    for (ii = 0; ii < sheetColumns.Count; ii++)
                    {
                        if (sheetColumns[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	配置図梁
                case Enums.MstKind.SheetInput_Grd:
                    for (ii = 0; ii < sheetGirders.Count; ii++)
                    {
                        if (sheetGirders[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	配置図間柱
                case Enums.MstKind.SheetInput_Post:
                    for (ii = 0; ii < sheetPosts.Count; ii++)
                    {
                        if (sheetPosts[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
                //	配置図大梁
                case Enums.MstKind.SheetInput_Beam:
                    for (ii = 0; ii < sheetBeams.Count; ii++)
                    {
                        if (sheetBeams[ii].ID == vintID)
                        {
                            int_Answer = ii;
                            break;
                        }
                    }
                    break;
            }
            // Callers must test for -1 before using the result as an index into the list for the
            // same kind.
            return int_Answer;
        }

        /// <summary>部材種別ごとのデータ一覧を取得</summary>
        private bool GetData_All( Enums.MstKind venmKind,
                                    bool vconFlag,
                                    out List<Models.DataBase> vcolData)
        {
            // This short form passes a joint flag of 0, floor ID 0, and null floor lists. With
            // flag 0, the joint case falls into the parent-grouped ordering rather than either
            // kind filter.
            return GetData_All(venmKind, vconFlag, 0, 0, null, null, out vcolData);
        }
        /// <summary>部材種別ごとのデータ一覧を取得（階のフィルター有り）</summary>
        private bool GetData_All( Enums.MstKind venmKind,
                                    bool vconFlag,
                                    int vinFlrFlag,
                                    int vintFloorID,
                                    List<int> vcolFloorID,
                                    List<string> vcolFloorName,
                                    out List<Models.DataBase> vcolData)
        {
            // A new output list is created on each call. Even when the method returns false for an
            // unknown kind, the caller receives an empty list rather than an unassigned one.
            vcolData = new List<Models.DataBase>();
            Models.DataBase typDataBase;

            switch (venmKind)
            {
                //	柱
                case Enums.MstKind.Column:
                    for (int ii = 0; ii < columns.Count; ii++)
                    {
                        //階のチェック
                        bool blnCk = IsFloorInRange(vintFloorID, vcolFloorID, columns[ii].ID_FloorT, columns[ii].ID_FloorB);

                        if (blnCk)
                        {
                            typDataBase = new Models.DataBase(columns[ii]);
                            vcolData.Add(typDataBase);
                        }
                    }
                    break;
                //	間柱
                case Enums.MstKind.Post:
                    for (int ii = 0; ii < posts.Count; ii++)
                    {
                        //階のチェック
                        bool blnCk = IsFloorInRange(vintFloorID, vcolFloorID, posts[ii].ID_FloorT, posts[ii].ID_FloorB);

                        if (blnCk)
                        {
                            typDataBase = new Models.DataBase(posts[ii]);
                            vcolData.Add(typDataBase);
                        }
                    }
                    break;
                //	ＳＲＣ柱
                case Enums.MstKind.SRCColumn:
                    // SRC columns are returned without any floor check, so the floor arguments
                    // have no effect for this kind.
                    for (int ii = 0; ii < srcColumns.Count; ii++)
                    {
                        typDataBase = new Models.DataBase(srcColumns[ii]);
                        vcolData.Add(typDataBase);
                    }
                    break;
                //	梁
                case Enums.MstKind.Girder:
                    for (int ii = 0; ii < girders.Count; ii++)
                    {
                        //階のチェック
                        bool blnCk = IsFloorInRange(vintFloorID, vcolFloorID, girders[ii].ID_FloorT, girders[ii].ID_FloorB);

                        if (blnCk)
                        {
                            typDataBase = new Models.DataBase(girders[ii]);
                            vcolData.Add(typDataBase);
                        }
                    }
                    break;
                //	大梁
                case Enums.MstKind.Beam:
                    for (int ii = 0; ii < beams.Count; ii++)
                    {
                        //階のチェック
                        bool blnCk = IsFloorInRange(vintFloorID, vcolFloorID, beams[ii].ID_FloorT, beams[ii].ID_FloorB);

                        if (blnCk)
                        {
                            typDataBase = new Models.DataBase(beams[ii]);
                            vcolData.Add(typDataBase);
                        }
                    }
                    break;
                //	脚部
                case Enums.MstKind.Base:
                    // vconFlag decides whether SRC-type bases are included. When it is true, every
                    // base is returned; when it is false, bases of kind SRCBase and SuperHiBaseSRC
                    // are left out.
                    if (vconFlag)
                    {
                        for (int ii = 0; ii < bases.Count; ii++)
                        {
                            typDataBase = new Models.DataBase(bases[ii]);
                            vcolData.Add(typDataBase);
                        }
                    }
                    else
                    {
                        for (int ii = 0; ii < bases.Count; ii++)
                        {
                            if (bases[ii].BaseKind != Enums.Base.Kind.SRCBase && bases[ii].BaseKind != Enums.Base.Kind.SuperHiBaseSRC)
                            {
                                typDataBase = new Models.DataBase(bases[ii]);
                                vcolData.Add(typDataBase);
                            }
                        }
                    }
                    break;
                //	接合部
                case Enums.MstKind.Joint:
                    // vinFlrFlag selects the joint view: 1 returns every joint except SRCCom, 2
                    // returns only SRCCom joints, and any other value returns all joints grouped
                    // under their parents.
                    if (vinFlrFlag == 1)    //SRC複合以外
                    {
                        for (int ii = 0; ii < joints.Count; ii++)
                        {
                            if (joints[ii].Kind != Enums.Joint.Kind.SRCCom)
                            {
                                typDataBase = new Models.DataBase(joints[ii]);
                                vcolData.Add(typDataBase);
                            }
                        }
                    }
                    else if (vinFlrFlag == 2)   //複合
                    {
                        for (int ii = 0; ii < joints.Count; ii++)
                        {
                            if (joints[ii].Kind == Enums.Joint.Kind.SRCCom)
                            {
                                typDataBase = new Models.DataBase(joints[ii]);
                                vcolData.Add(typDataBase);
                            }
                        }
                    }
                    else //親ごとに、parentIDが同じ接合部をまとめて並べる
                    {
                        // Grouping uses two passes. The first pass splits joints into parents and
                        // per-parent child buckets; the second pass emits each parent followed by
                        // its bucket, so the output order follows the parents' order in joints.
                        List<Models.DataBase> vcolJointParentList = new List<Models.DataBase>();
                        Dictionary<int, List<Models.DataBase>> dic = new Dictionary<int, List<Models.DataBase>>();

                        //①複合親をlist入れて、jointidとparentidが一致しないdata項目はすべてDictionaryへ入れる
                        for (int i = 0; i < joints.Count; i++)
                        {
                            var tmpJoi = new Models.DataBase(joints[i]);
                            // A joint counts as a parent when its ID equals its own ParentID.
                            // Every other joint is treated as a child of the joint whose ID
                            // matches its ParentID.
                            if (tmpJoi.ID == tmpJoi.ParentID)
                            {
                                vcolJointParentList.Add(tmpJoi);
                            }
                            else
                            {
                                List<Models.DataBase> vCol;
                                // The bucket for a parent ID is created on first use. Children
                                // keep their original relative order because they are appended as
                                // they are met.
                                if (!dic.TryGetValue(tmpJoi.ParentID, out vCol))
                                {
                                    vCol = new List<Models.DataBase>();
                                    dic.Add(tmpJoi.ParentID, vCol);
                                }
                                vCol.Add(tmpJoi);
                            }
                        }
                        //②Dictionaryから親IDをもとに追加する
                        for (int i = 0; i < vcolJointParentList.Count; i++)
                        {
                            // For example, joints with (ID, ParentID) pairs (1,1), (2,1), (3,3),
                            // (4,1) come out as 1, 2, 4, 3. A child whose ParentID equals no
                            // parent's ID is never emitted, because buckets are read only through
                            // the parent list.
                            var tmpJoi = new Models.DataBase(vcolJointParentList[i]);
                            vcolData.Add(tmpJoi);
                            List<Models.DataBase> vColList;
                            // For a parent, ParentID equals ID, so this looks up the bucket filled
                            // by the children that point at it.
                            if (dic.TryGetValue(tmpJoi.ParentID, out vColList))
                            {
                                for (int j = 0; j < vColList.Count; j++)
                                {
                                    tmpJoi = new Models.DataBase(vColList[j]);
                                    vcolData.Add(tmpJoi);
                                }
                            }
                        }
                    }
                    break;
                //	パーツ
                case Enums.MstKind.Parts:
                    // Parts, braces and the four sheet-input kinds are copied without any filter,
                    // in their stored order.
                    for (int ii = 0; ii < parts.Count; ii++)
                    {
                        typDataBase = new Models.DataBase(parts[ii]);
                        vcolData.Add(typDataBase);
                    }
                    break;
                //	ブレース
                case Enums.MstKind.Brace:
                    for (int ii = 0; ii < braces.Count; ii++)
                    {
                        typDataBase = new Models.DataBase(braces[ii]);
                        vcolData.Add(typDataBase);
                    }
                    break;
                //	配置図柱
                case Enums.MstKind.SheetInput_Col:
                    // Sheet-input columns are not floor-filtered here, even when floor arguments
                    // are given.
                    for (int ii = 0; ii < sheetColumns.Count; ii++)
                    {
                        typDataBase = new Models.DataBase(sheetColumns[ii]);
                        vcolData.Add(typDataBase);
                    }
                    break;
                //	配置図梁
                case Enums.MstKind.SheetInput_Grd:
                    for (int ii = 0; ii < sheetGirders.Count; ii++)
                    {
                        typDataBase = new Models.DataBase(sheetGirders[ii]);
                        vcolData.Add(typDataBase);
                    }
                    break;
                //	配置図間柱
                case Enums.MstKind.SheetInput_Post:
                    for (int ii = 0; ii < sheetPosts.Count; ii++)
                    {
                        typDataBase = new Models.DataBase(sheetPosts[ii]);
                        vcolData.Add(typDataBase);
                    }
                    break;
                //	配置図大梁
                case Enums.MstKind.SheetInput_Beam:
                    for (int ii = 0; ii < sheetBeams.Count; ii++)
                    {
                        typDataBase = new Models.DataBase(sheetBeams[ii]);
                        vcolData.Add(typDataBase);
                    }
                    break;
                // Kinds with no case here return false. The caller gets the empty list created at
                // the start.
                default:
                    return false;
            }
            // True means the kind was handled, even if the filters left the list empty.
            return true;
        }
    }
}
