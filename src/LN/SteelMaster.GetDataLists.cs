/*
 * Reads the loaded member master lists of SteelMaster and hands callers new objects built from the
 * stored entries, either one by ID or as whole lists. Single lookups go through FindDataIndex and
 * return false with an empty object when the ID is missing. List getters return an empty list
 * until isLoaded is set; the GetData_All_* forms drop entries that IsMakeFlagVisible rejects,
 * while the Get*_All forms keep every entry. The common-list path runs from GetData_All_Com
 * through BuildComList, GetDataBaseList and FillComList. With floor filtering it also runs
 * ApplyFloorNames, which keeps make-flag 2 entries only for matching floors and puts a floor code
 * in front of their names. Get_BoltInfo is static and turns a joint's bolt settings into the
 * counts and flags of a bolt display record.
 */
using System;
using System.Collections.Generic;
using zDL;
using zR4Language;
using zSF;
using zSF.BridgeCheck;
using zSF.Shape;
using System.Linq;

namespace LN
{
    /// <summary>
    /// 部材マスター保持クラス
    /// </summary>
    public partial class SteelMaster
    {
        /// <summary>
        /// 指定フロアまで含まれるか調べる
        /// </summary>
        /// <param name="floorId">符号</param>
        /// <param name="floorList">フロアデータ</param>
        /// <param name="startId">開始</param>
        /// <param name="endId">終了</param>
        /// <returns>True:含まれる/False:含まれない</returns>
        /// <remarks></remarks>
        private bool IsFloorInRange(int floorId, List<int> floorList, int startId, int endId)
        {
            // With no floor list there is nothing to compare positions against, so the check
            // passes.
            if (floorList == null) 
            {
                return true;
            }

            // Floor id 0 is accepted without any lookup.
            if (floorId == 0) 
            {
                return true;
            }

            // When neither start nor end is set, the range is open and every floor passes.
            if (endId == 0 && startId == 0) 
            {
                return true;
            }

            // The test compares positions in floorList, not the id values themselves. An id
            // missing from the list falls back to position 0, so it passes only when the end
            // position is also 0.
            int intFloorPos = floorList.IndexOf(floorId);

            if (intFloorPos == -1) 
            {
                intFloorPos = 0;
            }

            // A missing end id falls back to position 0, the lowest bound, so only the start bound
            // then limits the range.
            int intEndPos = floorList.IndexOf(endId);

            if (intEndPos == -1) 
            {
                intEndPos = 0;
            }

            // A missing start id falls back to the last position, so only the end bound then
            // limits the range. On an empty list this gives -1 while the floor and end positions
            // are 0, so the check fails.
            int intStartPos = floorList.IndexOf(startId);

            if (intStartPos == -1) 
            {
                intStartPos = floorList.Count - 1;
            }

            // The floor is in range when its position lies between the end and start positions,
            // both inclusive, so the end id must sit at or before the start id in the list.
            // Example: list {10,20,30,40}, floor 30, start 40, end 20 gives 1 <= 2 <= 3, which is
            // true. Floor 10 has position 0, so the result is false.
            if (intEndPos <= intFloorPos && intFloorPos <= intStartPos) 
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 部材の情報を取得
        /// </summary>
        /// <param name="venmMstKind">[I/ ]部材種別</param>
        /// <param name="vintID">[I/ ]So2Clipで選択した　部材のID</param>
        /// <returns>true:成功、false:失敗</returns>
        /// <remarks></remarks>
        public bool CheckDataExist(SteelMaster.Enums.MstKind venmMstKind, int vintID)
        {
            // FindDataIndex gives -1 for an ID not found in the list of that kind. Any other index
            // means the ID exists.
            return this.FindDataIndex(venmMstKind, vintID) != -1;
        }

        /// <summary>
        /// 柱のデータを取得（指定ID）
        /// </summary>
        /// <param name="vintID">[I/ ]柱ID</param> 
        /// <param name="robjColumn">[ /O]柱Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        /// <remarks></remarks>
        private bool TryGetColumn(int vintID, out SteelMaster.Models.Column robjColumn)
        {
            // The out value is set to an empty Column before the lookup, so the caller gets a
            // non-null object even when false is returned.
            robjColumn = new SteelMaster.Models.Column();

            // The index is applied directly to this.columns, so FindDataIndex for the Column kind
            // must search that same list.
            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.Column, vintID);

            if (intIndex == -1) 
            {
                return false;
            }

            // A new Column is built from the stored entry, so the caller does not receive the
            // stored instance itself.
            robjColumn = new SteelMaster.Models.Column(this.columns[intIndex]);

            return true;
        }

        /// <summary>
        /// 間柱のデータを取得（指定ID）
        /// </summary>
        /// <param name="vintID">[I/ ]間柱ID</param> 
        /// <param name="robjPost">[ /O]間柱Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetPost(int vintID, out SteelMaster.Models.Post robjPost)
        {
            // Same pattern as TryGetColumn. An empty Post is the out value on failure, and on
            // success a new Post is built from the entry in this.posts.
            robjPost = new SteelMaster.Models.Post();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.Post, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }

            robjPost = new SteelMaster.Models.Post(this.posts[intIndex]);

            return true;
        }

        /// <summary>
        /// SRC柱のデータを取得（主にアルゴ用）
        /// </summary>
        /// <param name="vintID">[I/ ]SRC柱ID</param> 
        /// <param name="robjSRCColumn">[ /O]SRC柱Get用クラス</param>
        /// <param name="robjSRCColumnDt">[ /O]SRC柱データGet用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool GetData_SRCColumn(int vintID, out SteelMaster.Models.SRCColumn robjSRCColumn, out SteelMaster.Models.SRCColumn_Dt robjSRCColumnDt)
        {
            // The result of the SRC column lookup is the return value.
            bool result = false;
            result = this.GetData_SRCColumn(vintID, out robjSRCColumn);
            // Get_Dt_SRCColumn runs even when the lookup fails, using whatever object the lookup
            // left in robjSRCColumn, so robjSRCColumnDt is always assigned.
            Get_Dt_SRCColumn(ref robjSRCColumn, out robjSRCColumnDt);
            return result;
        }

        /// <summary>
        /// SRCBASEのデータを取得（主にアルゴ用）
        /// </summary>
        /// <param name="vintID">[I/ ]SRC柱ID</param> 
        /// <param name="robjSRCColumn">[ /O]SRC柱Get用クラス</param>
        /// <param name="robjBase">[ /O]基礎Get用クラス</param>
        /// <param name="robjSRCColumnDt">[ /O]集計データGet用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool GetData_SRCBase(int vintID, out SteelMaster.Models.SRCColumn robjSRCColumn, out SteelMaster.Models.Base robjBase, out SteelMaster.Models.SRCColumn_Dt robjSRCColumnDt)
        {
            bool result = false;
            // The column lookup must run first, because its ID_Base is the key of the base lookup
            // on the next line.
            result = this.GetData_SRCColumn(vintID, out robjSRCColumn);
            // This assignment replaces the column lookup's result, so the value returned reflects
            // only the base lookup.
            result = this.GetData_Base(robjSRCColumn.ID_Base, out robjBase);
            // Get_Dt_SRCBase runs whether or not either lookup succeeded, and it takes both
            // objects by ref.
            Get_Dt_SRCBase(ref robjBase, ref robjSRCColumn, out robjSRCColumnDt);
            return result;
        }

        /// <summary>
        /// SRCColumnのデータを取得（指定ID）
        /// </summary>
        /// <param name="vintID">[I/ ]柱ID</param> 
        /// <param name="robjSRCColumn">[ /O]SRCColumn柱Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetSrcColumn(int vintID, out SteelMaster.Models.SRCColumn robjSRCColumn)
        {
            // An empty SRCColumn stays as the out value when the ID is not found. On success the
            // new object is built from this.srcColumns at the found index.
            robjSRCColumn = new SteelMaster.Models.SRCColumn();
            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.SRCColumn, vintID);
            if (intIndex == -1) 
            {
                return false;
            }

            robjSRCColumn = new SteelMaster.Models.SRCColumn(this.srcColumns[intIndex]);

            return true;
        }

        /// <summary>
        /// 大梁のデータを取得（指定ID）
        /// </summary>
        /// <param name="vintID">[I/ ]大梁ID</param> 
        /// <param name="robjGirder">[ /O]大梁Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetGirder(int vintID, out SteelMaster.Models.Girder robjGirder)
        {
            // An empty Girder is the out value on failure. The index found for the Girder kind is
            // applied to this.girders.
            robjGirder = new SteelMaster.Models.Girder();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.Girder, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }

            robjGirder = new SteelMaster.Models.Girder(this.girders[intIndex]);

            return true;
        }

        /// <summary>
        /// 小梁のデータを取得（指定ID）
        /// </summary>
        /// <param name="vintID">[I/ ]小梁ID</param>  
        /// <param name="robjBeam">[ /O]小梁Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetBeam(int vintID, out SteelMaster.Models.Beam robjBeam)
        {
            // An empty Beam is the out value on failure. The index found for the Beam kind is
            // applied to this.beams.
            robjBeam = new SteelMaster.Models.Beam();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.Beam, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }

            robjBeam = new SteelMaster.Models.Beam(this.beams[intIndex]);

            return true;
        }

        /// <summary>
        /// 基礎のデータを取得（指定ID）
        /// </summary>
        /// <param name="vintID">[I/ ]SRC柱ID</param>
        /// <param name="robjBase">[ /O]基礎Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetBase(int vintID, out SteelMaster.Models.Base robjBase)
        {
            // An empty Base is the out value on failure. The index found for the Base kind is
            // applied to this.bases.
            robjBase = new SteelMaster.Models.Base();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.Base, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }

            robjBase = new SteelMaster.Models.Base(this.bases[intIndex]);

            return true;
        }

        /// <summary>
        /// パーツのデータを取得（指定ID）
        /// </summary>
        /// <param name="vintID">[I/ ]パーツID</param> 
        /// <param name="robjParts">[ /O]パーツGet用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetParts(int vintID, out SteelMaster.Models.Parts robjParts)
        {
            // An empty Parts object is returned when the ID is missing.
            robjParts = new SteelMaster.Models.Parts();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.Parts, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }

            // Parts entries are not copied with a constructor. The stored entry is wrapped in a
            // clsPartsIn, and CopyPartsInput turns that into the Parts model given to the caller.
            clsPartsIn clsPartsIn = new clsPartsIn(this.parts[intIndex]);
            this.CopyPartsInput(ref clsPartsIn, out robjParts);

            return true;
        }

        /// <summary>
        /// 筋交いのデータを取得（指定ID）
        /// </summary>
        /// <param name="vintID">[I/ ]筋交いID</param> 
        /// <param name="robjBrace">[ /O]筋交いGet用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetBrace(int vintID, out SteelMaster.Models.Brace robjBrace)
        {
            // An empty Brace is the out value on failure. The index found for the Brace kind is
            // applied to this.braces.
            robjBrace = new SteelMaster.Models.Brace();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.Brace, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }
            robjBrace = new SteelMaster.Models.Brace(this.braces[intIndex]);

            return true;
        }

        /// <summary>
        /// シート入力サイズのデータを取得（指定ID＋部材種別）
        /// </summary>
        /// <param name="vintID">[I/ ]シート入力ID</param>
        /// <param name="robjSheetInput">[ /O]シート入力Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetSheetInputColumn(int vintID, out SteelMaster.Models.SheetInput robjSheetInput)
        {
            // The four sheet-input getters share the SheetInput model, but each searches its own
            // kind and reads its own list. Here SheetInput_Col is paired with sheetColumns, so the
            // kind and the list must stay matched.
            robjSheetInput = new SteelMaster.Models.SheetInput();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.SheetInput_Col, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }

            robjSheetInput = new SteelMaster.Models.SheetInput(this.sheetColumns[intIndex]);

            return true;
        }

        /// <summary>
        /// シート入力サイズのデータを取得（指定ID＋部材種別）
        /// </summary>
        /// <param name="vintID">[I/ ]シート入力ID</param>
        /// <param name="robjSheetInput">[ /O]シート入力Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetSheetInputGirder(int vintID, out SteelMaster.Models.SheetInput robjSheetInput)
        {
            // The index from the SheetInput_Grd search is applied to sheetGirders, so the two must
            // stay paired.
            robjSheetInput = new SteelMaster.Models.SheetInput();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.SheetInput_Grd, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }

            robjSheetInput = new SteelMaster.Models.SheetInput(this.sheetGirders[intIndex]);

            return true;
        }

        /// <summary>
        /// シート入力サイズのデータを取得（指定ID＋部材種別）
        /// </summary>
        /// <param name="vintID">[I/ ]シート入力ID</param>
        /// <param name="robjSheetInput">[ /O]シート入力Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetSheetInputPost(int vintID, out SteelMaster.Models.SheetInput robjSheetInput)
        {
            // The index from the SheetInput_Post search is applied to sheetPosts, so the two must
            // stay paired.
            robjSheetInput = new SteelMaster.Models.SheetInput();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.SheetInput_Post, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }

            robjSheetInput = new SteelMaster.Models.SheetInput(this.sheetPosts[intIndex]);

            return true;
        }

        /// <summary>
        /// シート入力サイズのデータを取得（指定ID＋部材種別）
        /// </summary>
        /// <param name="vintID">[I/ ]シート入力ID</param>
        /// <param name="robjSheetInput">[ /O]シート入力Get用クラス</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool TryGetSheetInputBeam(int vintID, out SteelMaster.Models.SheetInput robjSheetInput)
        {
            // The index from the SheetInput_Beam search is applied to sheetBeams, so the two must
            // stay paired.
            robjSheetInput = new SteelMaster.Models.SheetInput();

            int intIndex = this.FindDataIndex(SteelMaster.Enums.MstKind.SheetInput_Beam, vintID);

            // 入っている部材情報ではない
            if (intIndex == -1) 
            {
                return false;
            }

            robjSheetInput = new SteelMaster.Models.SheetInput(this.sheetBeams[intIndex]);

            return true;
        }

        /// <summary>
        /// 共通リストを取得（全部材）
        /// </summary>
        /// <param name="venmKind">[I/ ]部材種別</param> 
        /// <param name="rcolList">[ /O]共通リスト</param>
        public void GetData_All_Com(SteelMaster.Enums.MstKind venmKind, out List<SteelMaster.Models.ComList> rcolList)
        {
            // This is the shortest form: mode 0, make-flag filtering rather than floor filtering,
            // and no floor data.
            this.GetData_All_Com(venmKind, 0, out rcolList);
        }

        /// <summary>
        /// 共通リストを取得（全部材）
        /// </summary>
        /// <param name="venmKind">[I/ ]部材種別</param> 
        /// <param name="vintMode">[I/ ]0:全部／1柱同志接続／2梁同志接続／3柱梁接続</param>
        /// <param name="rcolList">[ /O]共通リスト</param>
        public void GetData_All_Com(SteelMaster.Enums.MstKind venmKind, int vintMode, out List<SteelMaster.Models.ComList> rcolList)
        {
            // This takes the make-flag filtering path with no floor selection. Only the connection
            // mode is passed through.
            this.BuildComList(venmKind, vintMode, false, 0, null, null, out rcolList);
        }

        /// <summary>
        /// 共通リストを取得（全部材）
        /// </summary>
        /// <param name="venmKind">[I/ ]部材種別</param> 
        /// <param name="vblnGetFlag">[I/ ]True：フロア指定で絞込みを行う／False：作成フラグ分フィルタリングを行う</param>
        /// <param name="rcolList">[ /O]共通リスト</param>
        public void GetData_All_Com(SteelMaster.Enums.MstKind venmKind, bool vblnGetFlag, out List<SteelMaster.Models.ComList> rcolList)
        {
            // Mode 0 with no floor data. With vblnGetFlag true, the floor lists are null, so
            // ApplyFloorNames is skipped and no make-flag test runs either; every entry
            // GetDataBaseList returns is listed.
            this.BuildComList(venmKind, 0, vblnGetFlag, 0, null, null, out rcolList);
        }

        /// <summary>
        /// 共通リストを取得（全部材）
        /// </summary>
        /// <param name="venmKind">[I/ ]部材種別</param> 
        /// <param name="vblnGetFlag">[I/ ]True：フロア指定で絞込みを行う／False：作成フラグ分フィルタリングを行う</param>
        /// <param name="vintSelectFloorID">[I/ ]対象フロアID</param> 
        /// <param name="vcolFloorZ">[I/ ]フロアZ寸法</param> 
        /// <param name="vcolFloorCode">[I/ ]フロアコード</param> 
        /// <param name="rcolList">[ /O]共通リスト</param>
        public void GetData_All_Com(SteelMaster.Enums.MstKind venmKind, bool vblnGetFlag, int vintSelectFloorID, List<int> vcolFloorZ, List<string> vcolFloorCode, out List<SteelMaster.Models.ComList> rcolList)
        {
            // This is the full form. With vblnGetFlag true and non-null floor lists, Column, Post,
            // Girder and Beam entries are narrowed to the selected floor and renamed by
            // ApplyFloorNames.
            this.BuildComList(venmKind, 0, vblnGetFlag, vintSelectFloorID, vcolFloorZ, vcolFloorCode, out rcolList);
        }

        /// <summary>
        /// 共通リストを取得
        /// </summary>
        /// <param name="venmKind">[I/ ]部材種別</param> 
        /// <param name="vintMode">[I/ ]0:全部／1柱同志接続／2梁同志接続／3柱梁接続</param>
        /// <param name="vblnGetFlag">[I/ ]True：フロア指定で絞込みを行う／False：作成フラグ分フィルタリングを行う</param>
        /// <param name="vintSelectFloorID">[I/ ]対象フロアID</param> 
        /// <param name="vcolFloorZ">[I/ ]フロアZ寸法</param> 
        /// <param name="vcolFloorCode">[I/ ]フロアコード</param> 
        /// <param name="rcolList">[ /O]共通リスト</param>
        private void BuildComList(SteelMaster.Enums.MstKind venmKind, int vintMode, bool vblnGetFlag, int vintSelectFloorID, List<int> vcolFloorZ, List<string> vcolFloorCode, out List<SteelMaster.Models.ComList> rcolList)
        {
            // The out list is created first, so callers always get a list. It stays empty when
            // data is not loaded or the base list cannot be built.
            rcolList = new List<SteelMaster.Models.ComList>();
            if (!this.isLoaded)
            {
                return;
            }
            List<SteelMaster.Models.DataBase> list;
            // GetDataBaseList receives the mode and floor arguments too, so any narrowing it does
            // happens before the filtering below.
            if (!this.GetDataBaseList(venmKind, false, vintMode, vintSelectFloorID, vcolFloorZ, vcolFloorCode, out list))
            {
                return;
            }

            int ii;
            SteelMaster.Models.ComList comList;
            // The two paths never mix. The floor path applies no make-flag test, and the make-flag
            // path never calls ApplyFloorNames.
            if (vblnGetFlag)
            {
                if (vcolFloorZ != null)
                {
                    // Only these four kinds have sheet-input lists to map floors from. Entries of
                    // other kinds pass through unchanged.
                    switch (venmKind)
                    {
                        case SteelMaster.Enums.MstKind.Column:
                        case SteelMaster.Enums.MstKind.Post:
                        case SteelMaster.Enums.MstKind.Girder:
                        case SteelMaster.Enums.MstKind.Beam:
                            this.ApplyFloorNames(venmKind, vintSelectFloorID, vcolFloorZ, vcolFloorCode, ref list);
                            break;
                    }
                }

                // No make-flag test runs on this path. Entries that IsMakeFlagVisible would
                // reject, such as flag 2 entries ApplyFloorNames kept, or flag 3 outside ncMode,
                // are still listed.
                for (ii = 0; ii < list.Count; ii++)
                {
                    comList = new SteelMaster.Models.ComList();
                    this.FillComList(venmKind, list[ii], out comList);
                    rcolList.Add(comList);
                }
                return;
            }
            // The ComList is filled before the test, because the test reads comList.MakeFlg as
            // FillComList leaves it. Flags 0 and 1 pass, and flag 3 passes only in ncMode.
            for (ii = 0; ii < list.Count; ii++)
            {
                comList = new SteelMaster.Models.ComList();
                this.FillComList(venmKind, list[ii], out comList);
                if (this.IsMakeFlagVisible(comList.MakeFlg))
                {
                    rcolList.Add(comList);
                }
            }
        }

        /// <summary>
        /// 指定方向要素がある対象のみ返す
        /// </summary>
        /// <param name="venmKind">[I/O]部材種別</param>
        /// <param name="vintSelectFloorID">[I/ ]対象フロアID</param> 
        /// <param name="vcolFloorZ">[I/ ]フロアZ寸法</param> 
        /// <param name="vcolFloorCode">[I/ ]フロアコード</param> 
        /// <param name="rcolList">[I/ ]共通リスト</param>
        private void ApplyFloorNames(SteelMaster.Enums.MstKind venmKind, int vintSelectFloorID, List<int> vcolFloorZ, List<string> vcolFloorCode, ref List<SteelMaster.Models.DataBase> rcolList)
        {
            // Each of the four kinds uses its own sheet-input list. For any other kind colSheetInput stays
            // null, and no floor map is built.
            List<SteelMaster.Models.SheetInput> colSheetInput = null;
            switch (venmKind)
            {
                case SteelMaster.Enums.MstKind.Column:
                    colSheetInput = this.sheetColumns;
                    break;
                case SteelMaster.Enums.MstKind.Post:
                    colSheetInput = this.sheetPosts;
                    break;
                case SteelMaster.Enums.MstKind.Girder:
                    colSheetInput = this.sheetGirders;
                    break;
                case SteelMaster.Enums.MstKind.Beam:
                    colSheetInput = this.sheetBeams;
                    break;
            }
            // blnHasFloorCode records whether both floor lists were given. Without both, no name
            // gets a prefix, though the make-flag 2 filtering below still runs.
            bool blnHasFloorCode = false;
            Dictionary<int, string> dicFloorCodeByZ = new Dictionary<int, string>();
            int ii;
            if (vcolFloorZ != null && vcolFloorCode != null)
            {
                blnHasFloorCode = true;
                // The two lists are read as parallel, so vcolFloorZ[ii] maps to vcolFloorCode[ii].
                // Dictionary.Add throws on a repeated Z value, and vcolFloorCode must be at least
                // as long as vcolFloorZ.
                for (ii = 0; ii < vcolFloorZ.Count; ii++)
                {
                    dicFloorCodeByZ.Add(vcolFloorZ[ii], vcolFloorCode[ii]);
                }
            }
            // For each member id, this collects the distinct Z values at which any sheet input
            // places that member. It decides which make-flag 2 entries survive.
            Dictionary<int, List<int>> dicFloorZsByMemberID = new Dictionary<int, List<int>>();
            // This holds one ID_Floor per master id and is used only to pick the name prefix.
            Dictionary<int, int> dicFloorByMasterID = new Dictionary<int, int>();
            int jj;
            List<int> colMemberID;
            int kk;
            List<int> colFloorZ;
            if (colSheetInput != null)
            {
                for (jj = 0; jj < colSheetInput.Count; jj++)
                {
                    for (ii = 0; ii < colSheetInput[jj].FloorMasterTable.Count; ii++)
                    {
                        // Master ids below 1 are skipped. Only the first floor found for a master
                        // id is kept, in sheet-input order and then table order; later rows with
                        // the same id do not overwrite it.
                        if (colSheetInput[jj].FloorMasterTable[ii].MasterId >= 1 && !dicFloorByMasterID.ContainsKey(colSheetInput[jj].FloorMasterTable[ii].MasterId))
                        {
                            dicFloorByMasterID.Add(colSheetInput[jj].FloorMasterTable[ii].MasterId, colSheetInput[jj].FloorMasterTable[ii].ID_Floor);
                        }
                    }
                    // Make_OrderData fills colMemberID with one member id per entry of vcolFloorZ. The
                    // loop below indexes colMemberID by that count and relies on it being at least as
                    // long. vcolFloorZ is not null-checked here, so callers must pass a list.
                    colSheetInput[jj].Make_OrderData(vcolFloorZ, out colMemberID);
                    // Each Z is added at most once per member id, so a member that several sheet
                    // inputs place on the same Z still lists that Z once. Example: Z {3000, 6000}
                    // with member ids {5, 5} gives 5 -> {3000, 6000}.
                    for (kk = 0; kk < vcolFloorZ.Count; kk++)
                    {
                        if (dicFloorZsByMemberID.TryGetValue(colMemberID[kk], out colFloorZ))
                        {
                            if (!colFloorZ.Contains(vcolFloorZ[kk]))
                            {
                                colFloorZ.Add(vcolFloorZ[kk]);
                            }
                        }
                        else
                        {
                            colFloorZ = new List<int>();
                            colFloorZ.Add(vcolFloorZ[kk]);
                            dicFloorZsByMemberID.Add(colMemberID[kk], colFloorZ);
                        }
                    }
                }
            }
            // Entries are copied out before rcolList is cleared, because the same list is refilled
            // in place and the caller sees it through ref.
            List<SteelMaster.Models.DataBase> colOriginal = new List<SteelMaster.Models.DataBase>();
            for (ii = 0; ii < rcolList.Count; ii++)
            {
                colOriginal.Add(new SteelMaster.Models.DataBase(rcolList[ii]));
            }
            rcolList.Clear();
            for (ii = 0; ii < colOriginal.Count; ii++)
            {
                // Each entry is rebuilt as a new DataBase before its name may change, so the
                // rename alters only the result and not the copies in colOriginal.
                SteelMaster.Models.DataBase dataBase = new SteelMaster.Models.DataBase(colOriginal[ii]);
                bool blnKeep;
                // Only make-flag 2 entries are tested against the floor map. Every other flag is
                // kept as is.
                if (dataBase.MakeFlg == 2)
                {
                    List<int> colMemberFloorZ;
                    // An entry whose ID no sheet input produced is dropped. With vintSelectFloorID
                    // 0, any mapped entry is kept; otherwise vintSelectFloorID must equal one of
                    // the Z values collected for that member.
                    if (dicFloorZsByMemberID.TryGetValue(dataBase.ID, out colMemberFloorZ))
                    {
                        if (vintSelectFloorID == 0)
                        {
                            blnKeep = true;
                        }
                        else if (colMemberFloorZ.Contains(vintSelectFloorID))
                        {
                            blnKeep = true;
                        }
                        else
                        {
                            blnKeep = false;
                        }
                    }
                    else
                    {
                        blnKeep = false;
                    }
                }
                else
                {
                    blnKeep = true;
                }
                if (blnKeep)
                {
                    if (dataBase.MakeFlg == 2)
                    {
                        int intFloor;
                        string strFloorCode;
                        // The prefix needs three things: both floor lists given, a floor recorded
                        // for this ID as a master id, and that floor value present as a key of the
                        // Z-to-code map. Example: ID 5 with floor 3000, where Z 3000 has code A,
                        // turns the name X into AX.
                        if (blnHasFloorCode && dicFloorByMasterID.TryGetValue(dataBase.ID, out intFloor) && dicFloorCodeByZ.TryGetValue(intFloor, out strFloorCode))
                        {
                            dataBase.Name = strFloorCode + dataBase.Name;
                        }
                    }
                    // A further copy is added, so the stored list holds objects separate from the
                    // local dataBase.
                    rcolList.Add(new SteelMaster.Models.DataBase(dataBase));
                }
            }
        }

        /// <summary>
        /// Finds one entry of the given kind by ID and converts it with FillComList. Unlike the
        /// list getters, it applies no make-flag filter here, so a hidden entry is still returned.
        /// The first entry with a matching ID wins, and a false result leaves an empty ComList.
        /// </summary>
        public bool GetData_Com(SteelMaster.Enums.MstKind venmKind, int vintID, out SteelMaster.Models.ComList robjList)
        {
            robjList = new SteelMaster.Models.ComList();

            List<SteelMaster.Models.DataBase> list;
            // This GetDataBaseList overload takes no mode or floor arguments, so the whole list of
            // the kind is searched.
            if (!this.GetDataBaseList(venmKind, false, out list))
            {
                return false;
            }

            int intIndex = -1;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ID == vintID)
                {
                    intIndex = i;
                    break;
                }
            }

            // 入っている部材情報ではない
            if (intIndex == -1)
            {
                return false;
            }

            this.FillComList(venmKind, list[intIndex], out robjList);

            return true;
        }

        /// <summary>
        /// 柱リストを取得（全部材）
        /// </summary>
        /// <param name="rcolColumn">[ /O]柱リスト</param>
        public void GetData_All_Column(out List<SteelMaster.Models.Column> rcolColumn)
        {
            // This is the filtered form. Only columns whose MakeFlg passes IsMakeFlagVisible are
            // returned, each as a new object built from the stored entry.
            rcolColumn = new List<SteelMaster.Models.Column>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.columns.Count; i < intCount; i++)
            {
                SteelMaster.Models.Column column = new SteelMaster.Models.Column(this.columns[i]);
                if (this.IsMakeFlagVisible(column.MakeFlg))
                {
                    rcolColumn.Add(column);
                }
            }
        }

        /// <summary>
        /// 柱リストを取得（全部材）
        /// </summary>
        /// <param name="rcolColumn">[ /O]柱リスト</param>
        public void GetDataColumn_All(out List<SteelMaster.Models.Column> rcolColumn)
        {
            // This is the unfiltered counterpart of GetData_All_Column. Every stored column is
            // returned, including those with flag 2, or flag 3 outside ncMode.
            rcolColumn = new List<SteelMaster.Models.Column>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.columns.Count; i < intCount; i++)
            {
                SteelMaster.Models.Column column = new SteelMaster.Models.Column(this.columns[i]);
                rcolColumn.Add(column);
            }
        }

        /// <summary>
        /// 間柱リストを取得（全部材）
        /// </summary>
        /// <param name="rcolPost">[ /O]間柱リスト</param>
        public void GetData_All_Post(out List<SteelMaster.Models.Post> rcolPost)
        {
            // Filtered posts: entries rejected by IsMakeFlagVisible are left out. The list is
            // empty when nothing is loaded.
            rcolPost = new List<SteelMaster.Models.Post>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.posts.Count; i < intCount; i++)
            {
                SteelMaster.Models.Post post = new SteelMaster.Models.Post(this.posts[i]);
                if (this.IsMakeFlagVisible(post.MakeFlg))
                {
                    rcolPost.Add(post);
                }
            }
        }

        /// <summary>
        /// 間柱リストを取得（全部材）
        /// </summary>
        /// <param name="rcolPost">[ /O]間柱リスト</param>
        public void GetDataPost_All(out List<SteelMaster.Models.Post> rcolPost)
        {
            // Unfiltered posts: every stored post is copied, whatever its make flag.
            rcolPost = new List<SteelMaster.Models.Post>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.posts.Count; i < intCount; i++)
            {
                SteelMaster.Models.Post post = new SteelMaster.Models.Post(this.posts[i]);
                rcolPost.Add(post);
            }
        }

        /// <summary>
        /// 大梁リストを取得（全部材）
        /// </summary>
        /// <param name="rcolGirder">[ /O]大梁リスト</param>
        public void GetData_All_Girder(out List<SteelMaster.Models.Girder> rcolGirder)
        {
            // Filtered girders, using the same make-flag rule as the other GetData_All_* getters.
            rcolGirder = new List<SteelMaster.Models.Girder>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.girders.Count; i < intCount; i++)
            {
                SteelMaster.Models.Girder girder = new SteelMaster.Models.Girder(this.girders[i]);
                if (this.IsMakeFlagVisible(girder.MakeFlg))
                {
                    rcolGirder.Add(girder);
                }
            }
        }

        /// <summary>
        /// 大梁リストを取得（全部材）
        /// </summary>
        /// <param name="rcolGirder">[ /O]大梁リスト</param>
        public void GetDataGirder_All(out List<SteelMaster.Models.Girder> rcolGirder)
        {
            // Unfiltered girders: every stored girder is copied, whatever its make flag.
            rcolGirder = new List<SteelMaster.Models.Girder>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.girders.Count; i < intCount; i++)
            {
                SteelMaster.Models.Girder girder = new SteelMaster.Models.Girder(this.girders[i]);
                rcolGirder.Add(girder);
            }
        }

        /// <summary>
        /// 筋交いリストを取得（全部材）
        /// </summary>
        /// <param name="rcolBrace">[ /O]筋交いリスト</param>
        public void GetData_All_Brace(out List<SteelMaster.Models.Brace> rcolBrace)
        {
            // Filtered braces: only entries with make flag 0 or 1, or 3 in ncMode, are returned.
            rcolBrace = new List<SteelMaster.Models.Brace>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.braces.Count; i < intCount; i++)
            {
                SteelMaster.Models.Brace brace = new SteelMaster.Models.Brace(this.braces[i]);
                if (this.IsMakeFlagVisible(brace.MakeFlg))
                {
                    rcolBrace.Add(brace);
                }
            }
        }

        /// <summary>
        /// 筋交いリストを取得（全部材）
        /// </summary>
        /// <param name="rcolBrace">[ /O]筋交いリスト</param>
        public void GetDataBrace_All(out List<SteelMaster.Models.Brace> rcolBrace)
        {
            // Unfiltered braces: every stored brace is copied, whatever its make flag.
            rcolBrace = new List<SteelMaster.Models.Brace>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.braces.Count; i < intCount; i++)
            {
                SteelMaster.Models.Brace brace = new SteelMaster.Models.Brace(this.braces[i]);
                rcolBrace.Add(brace);
            }
        }

        /// <summary>
        /// シート入力（柱）のリストを取得（全部材）
        /// </summary>
        /// <param name="rcolSheetInput">[ /O]シート入力リスト</param>
        public void GetData_All_SheetInp_Col(out List<SteelMaster.Models.SheetInput> rcolSheetInput)
        {
            // Column sheet inputs from sheetColumns, filtered by make flag. There is no unfiltered
            // variant for sheet inputs.
            rcolSheetInput = new List<SteelMaster.Models.SheetInput>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.sheetColumns.Count; i < intCount; i++)
            {
                SteelMaster.Models.SheetInput sheetInput = new SteelMaster.Models.SheetInput(this.sheetColumns[i]);
                if (this.IsMakeFlagVisible(sheetInput.MakeFlg))
                {
                    rcolSheetInput.Add(sheetInput);
                }
            }
        }

        /// <summary>
        /// シート入力（大梁）のリストを取得（全部材）
        /// </summary>
        /// <param name="rcolSheetInput">[ /O]シート入力リスト</param>
        public void GetData_All_SheetInp_Grd(out List<SteelMaster.Models.SheetInput> rcolSheetInput)
        {
            // Girder sheet inputs from sheetGirders, filtered by make flag.
            rcolSheetInput = new List<SteelMaster.Models.SheetInput>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.sheetGirders.Count; i < intCount; i++)
            {
                SteelMaster.Models.SheetInput sheetInput = new SteelMaster.Models.SheetInput(this.sheetGirders[i]);
                if (this.IsMakeFlagVisible(sheetInput.MakeFlg))
                {
                    rcolSheetInput.Add(sheetInput);
                }
            }
        }

        /// <summary>
        /// シート入力（間柱）のリストを取得（全部材）
        /// </summary>
        /// <param name="rcolSheetInput">[ /O]シート入力リスト</param>
        public void GetData_All_SheetInp_Post(out List<SteelMaster.Models.SheetInput> rcolSheetInput)
        {
            // Post sheet inputs from sheetPosts, filtered by make flag.
            rcolSheetInput = new List<SteelMaster.Models.SheetInput>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.sheetPosts.Count; i < intCount; i++)
            {
                SteelMaster.Models.SheetInput sheetInput = new SteelMaster.Models.SheetInput(this.sheetPosts[i]);
                if (this.IsMakeFlagVisible(sheetInput.MakeFlg))
                {
                    rcolSheetInput.Add(sheetInput);
                }
            }
        }

        /// <summary>
        /// シート入力（小梁）のリストを取得（全部材）
        /// </summary>
        /// <param name="rcolSheetInput">[ /O]シート入力リスト</param>
        public void GetData_All_SheetInp_Beam(out List<SteelMaster.Models.SheetInput> rcolSheetInput)
        {
            // Beam sheet inputs from sheetBeams, filtered by make flag.
            rcolSheetInput = new List<SteelMaster.Models.SheetInput>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.sheetBeams.Count; i < intCount; i++)
            {
                SteelMaster.Models.SheetInput sheetInput = new SteelMaster.Models.SheetInput(this.sheetBeams[i]);
                if (this.IsMakeFlagVisible(sheetInput.MakeFlg))
                {
                    rcolSheetInput.Add(sheetInput);
                }
            }
        }

        /// <summary>
        /// 小梁リストを取得（全部材）
        /// </summary>
        /// <param name="rcolBeam">[ /O]小梁リスト</param>
        public void GetData_All_Beam(out List<SteelMaster.Models.Beam> rcolBeam)
        {
            // Filtered beams: entries rejected by IsMakeFlagVisible are left out.
            rcolBeam = new List<SteelMaster.Models.Beam>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.beams.Count; i < intCount; i++)
            {
                SteelMaster.Models.Beam beam = new SteelMaster.Models.Beam(this.beams[i]);
                if (this.IsMakeFlagVisible(beam.MakeFlg))
                {
                    rcolBeam.Add(beam);
                }
            }
        }

        /// <summary>
        /// 小梁リストを取得（全部材）
        /// </summary>
        /// <param name="rcolBeam">[ /O]小梁リスト</param>
        public void GetDataBeam_All(out List<SteelMaster.Models.Beam> rcolBeam)
        {
            // Unfiltered beams: every stored beam is copied, whatever its make flag.
            rcolBeam = new List<SteelMaster.Models.Beam>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.beams.Count; i < intCount; i++)
            {
                SteelMaster.Models.Beam beam = new SteelMaster.Models.Beam(this.beams[i]);
                rcolBeam.Add(beam);
            }
        }

        /// <summary>
        /// 基礎リストを取得（全部材）
        /// </summary>
        /// <param name="rcolBase">[ /O]基礎リスト</param>
        public void GetData_All_Base(out List<SteelMaster.Models.Base> rcolBase)
        {
            // Filtered bases, using the same make-flag rule as the other list getters.
            rcolBase = new List<SteelMaster.Models.Base>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.bases.Count; i < intCount; i++)
            {
                SteelMaster.Models.Base @base = new SteelMaster.Models.Base(this.bases[i]);
                if (this.IsMakeFlagVisible(@base.MakeFlg))
                {
                    rcolBase.Add(@base);
                }
            }
        }

        /// <summary>
        /// 基礎リストを取得（全部材）
        /// </summary>
        /// <param name="rcolBase">[ /O]基礎リスト</param>
        public void GetDataBase_All(out List<SteelMaster.Models.Base> rcolBase)
        {
            // Unfiltered bases: every stored base is copied.
            rcolBase = new List<SteelMaster.Models.Base>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.bases.Count; i < intCount; i++)
            {
                SteelMaster.Models.Base @base = new SteelMaster.Models.Base(this.bases[i]);
                rcolBase.Add(@base);
            }
        }

        /// <summary>
        /// パーツリストを取得（全部材）
        /// </summary>
        /// <param name="rcolParts">[ /O]パーツリスト</param>
        public void GetData_All_Parts(out List<SteelMaster.Models.Parts> rcolParts)
        {
            // Parts are converted with ConvertPartsIn instead of a copy constructor. The make-flag
            // test reads the converted object's MakeFlg.
            rcolParts = new List<SteelMaster.Models.Parts>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.parts.Count; i < intCount; i++)
            {
                SteelMaster.Models.Parts partsData;
                this.ConvertPartsIn(this.parts[i], out partsData);
                if (this.IsMakeFlagVisible(partsData.MakeFlg))
                {
                    rcolParts.Add(partsData);
                }
            }
        }

        /// <summary>
        /// パーツリストを取得（全部材）
        /// </summary>
        /// <param name="rcolParts">[ /O]パーツリスト</param>
        public void GetDataParts_All(out List<SteelMaster.Models.Parts> rcolParts)
        {
            // Unfiltered parts: each stored entry is converted with ConvertPartsIn and listed.
            rcolParts = new List<SteelMaster.Models.Parts>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.parts.Count; i < intCount; i++)
            {
                SteelMaster.Models.Parts partsData;
                this.ConvertPartsIn(this.parts[i], out partsData);
                rcolParts.Add(partsData);
            }
        }

        /// <summary>
        /// SRC柱リストを取得（全部材）
        /// </summary>
        /// <param name="rcolSRCColumn">[ /O]SRC柱リスト</param>
        public void GetData_All_SRCColumn(out List<SteelMaster.Models.SRCColumn> rcolSRCColumn)
        {
            // Filtered SRC columns, using the same make-flag rule as the other list getters.
            rcolSRCColumn = new List<SteelMaster.Models.SRCColumn>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.srcColumns.Count; i < intCount; i++)
            {
                SteelMaster.Models.SRCColumn sRCColumn = new SteelMaster.Models.SRCColumn(this.srcColumns[i]);
                if (this.IsMakeFlagVisible(sRCColumn.MakeFlg))
                {
                    rcolSRCColumn.Add(sRCColumn);
                }
            }
        }

        /// <summary>
        /// SRC柱リストを取得（全部材）
        /// </summary>
        /// <param name="rcolSRCColumn">[ /O]SRC柱リスト</param>
        public void GetDataSRCColumn_All(out List<SteelMaster.Models.SRCColumn> rcolSRCColumn)
        {
            // Unfiltered SRC columns: every stored entry is copied, whatever its make flag.
            rcolSRCColumn = new List<SteelMaster.Models.SRCColumn>();
            if (!this.isLoaded)
            {
                return;
            }
            for (int i = 0, intCount = this.srcColumns.Count; i < intCount; i++)
            {
                SteelMaster.Models.SRCColumn sRCColumn = new SteelMaster.Models.SRCColumn(this.srcColumns[i]);
                rcolSRCColumn.Add(sRCColumn);
            }
        }

        /// <summary>
        /// 特定の要素だけ返す
        /// </summary>
        /// <param name="vbytMakeFlg">[I/ ]作成フラグ</param>
        /// <returns>True:出力する／False:しない</returns>
        /// <remarks></remarks>
        private bool IsMakeFlagVisible(byte vbytMakeFlg)
        {
            // Flags 0 and 1 are always listed.
            if (vbytMakeFlg <= 1)
            {
                return true;
            }
            // Flag 3 is listed only while ncMode is set. Flag 2 and any value above 3 fall through
            // to false. Example: flag 3 with ncMode false gives false, and flag 2 gives false in
            // either mode.
            if (vbytMakeFlg == 3)
            {
                if (this.ncMode)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Picks a web bolt, an optional second web bolt, a flange bolt and an optional second
        /// flange bolt from the joint's info block for its Kind. It then copies their counts and
        /// Plover into a new display record. It is static, so it reads no instance state.
        /// </summary>
        public static void Get_BoltInfo(ref SteelMaster.Models.Joint vobjJoint, out SteelMaster.Models.JointBoltDisp robjJointBoltDisp)
        {
            // The web and flange bolts start as default Bolt objects, so kinds that set neither
            // still give counts from a default Bolt. The second bolts start null, and their
            // layouts stay untouched unless a kind sets them.
            SteelMaster.Models.JointData.Bolt sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt();
            SteelMaster.Models.JointData.Bolt sPL_W_Bolt2 = null;
            SteelMaster.Models.JointData.Bolt sPL_F_Bolt = new SteelMaster.Models.JointData.Bolt();
            SteelMaster.Models.JointData.Bolt sPL_F_Bolt2 = null;
            robjJointBoltDisp = new SteelMaster.Models.JointBoltDisp();

            switch (vobjJoint.Kind)
            {
                // Splice joints fill both the web and the flange bolts and mark both layouts as
                // splice type.
                case SteelMaster.Enums.Joint.Kind.Spl:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Spl.W.Bolt);
                    robjJointBoltDisp.WebLayout1.TypeSPL = true;
                    sPL_F_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Spl.F.Bolt);
                    robjJointBoltDisp.FlangeLayout.TypeSPL = true;

                    break;

                // Gst and CornerPiece share the Info_Gst web bolt, and no TypeSPL flag is set.
                case SteelMaster.Enums.Joint.Kind.Gst:
                case SteelMaster.Enums.Joint.Kind.CornerPiece:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Gst.W.Bolt);
                    break;

                // WGs takes its web bolt from Info_WGst, with no TypeSPL flag.
                case SteelMaster.Enums.Joint.Kind.WGs:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_WGst.W.Bolt);
                    break;

                // Gs2 reads the Spl bolt of Info_Gs2 into the web layout and marks it as splice
                // type.
                case SteelMaster.Enums.Joint.Kind.Gs2:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Gs2.Spl.Bolt);
                    robjJointBoltDisp.WebLayout1.TypeSPL = true;
                    break;

                // SpT fills both the web and the flange bolts but sets no TypeSPL flag on either
                // layout.
                case SteelMaster.Enums.Joint.Kind.SpT:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_SpT.W.Bolt);
                    sPL_F_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_SpT.F.Bolt);
                    break;

                // Stiffner takes only a web bolt, from Info_Sti.
                case SteelMaster.Enums.Joint.Kind.Stiffner:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Sti.W.Bolt);
                    break;

                // Material takes only a web bolt, from Info_Mat.
                case SteelMaster.Enums.Joint.Kind.Material:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Mat.W.Bolt);
                    break;

                // BrcSplSheet reads the SPL bolt nested under Info_BrcSplSheet.W and marks the web
                // layout as splice type.
                case SteelMaster.Enums.Joint.Kind.BrcSplSheet:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_BrcSplSheet.W.SPL.Bolt);
                    robjJointBoltDisp.WebLayout1.TypeSPL = true;
                    break;

                // StrutGusset takes only a web bolt, from Info_StrutGusset.
                case SteelMaster.Enums.Joint.Kind.StrutGusset:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_StrutGusset.W.Bolt);
                    break;

                // SupGusset and SupPiece share the Web bolt of Info_SupGusset.
                case SteelMaster.Enums.Joint.Kind.SupGusset:
                case SteelMaster.Enums.Joint.Kind.SupPiece:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_SupGusset.Web.Bolt);
                    break;

                // ConGusset and ConPiece share the Info_ConGusset web bolt and mark the web layout
                // as splice type.
                case SteelMaster.Enums.Joint.Kind.ConGusset:
                case SteelMaster.Enums.Joint.Kind.ConPiece:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_ConGusset.W.Bolt);
                    robjJointBoltDisp.WebLayout1.TypeSPL = true;
                    break;

                // The FBolt bolt of Info_ConMatMat feeds the web layout, which is marked
                // blnBoltOnly rather than TypeSPL.
                case SteelMaster.Enums.Joint.Kind.ConMatMat:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_ConMatMat.FBolt.Bolt);
                    robjJointBoltDisp.WebLayout1.blnBoltOnly = true;
                    break;

                // SRCH is the only kind with a second web bolt, taken from Info_Spl.SRC.Bolt2 into
                // WebLayout2. The flange also comes from Info_Spl.
                case SteelMaster.Enums.Joint.Kind.SRCH:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Spl.W.Bolt);
                    robjJointBoltDisp.WebLayout1.TypeSPL = true;
                    sPL_W_Bolt2 = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Spl.SRC.Bolt2);
                    robjJointBoltDisp.WebLayout2.TypeSPL = true;
                    sPL_F_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Spl.F.Bolt);
                    robjJointBoltDisp.FlangeLayout.TypeSPL = true;
                    break;

                // SRCT reads the same Info_Spl web and flange bolts as Spl and marks both layouts
                // as splice type.
                case SteelMaster.Enums.Joint.Kind.SRCT:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Spl.W.Bolt);
                    robjJointBoltDisp.WebLayout1.TypeSPL = true;
                    sPL_F_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Spl.F.Bolt);
                    robjJointBoltDisp.FlangeLayout.TypeSPL = true;

                    break;

                // SRCPLT uses only the Info_Spl web bolt, so the flange layout keeps the default
                // Bolt's values.
                case SteelMaster.Enums.Joint.Kind.SRCPLT:
                    sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Spl.W.Bolt);
                    robjJointBoltDisp.WebLayout1.TypeSPL = true;
                    break;

                // Sp_PLT uses no web bolt, and a fresh default Bolt replaces it. The upper and
                // lower flange bolts go to FlangeLayout and FlangeLayout2. If Info_Sp_PLT is null,
                // the defaults set above remain.
                case SteelMaster.Enums.Joint.Kind.Sp_PLT:
                    if (vobjJoint.Info_Sp_PLT != null)
                    {
                        sPL_W_Bolt = new SteelMaster.Models.JointData.Bolt();
                        sPL_F_Bolt = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Sp_PLT.FlangeUp.Bolt);
                        sPL_F_Bolt2 = new SteelMaster.Models.JointData.Bolt(ref vobjJoint.Info_Sp_PLT.FlangeDown.Bolt);
                    }
                    break;

                // These kinds, and any kind not listed, set no bolt and leave the defaults.
                case SteelMaster.Enums.Joint.Kind.Erp:
                    break;
                case SteelMaster.Enums.Joint.Kind.Base:
                    break;
                case SteelMaster.Enums.Joint.Kind.JoinPlate:
                    break;
                case SteelMaster.Enums.Joint.Kind.Weld:
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcSheet:
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcReady:
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcCrossPLT:
                    break;
                case SteelMaster.Enums.Joint.Kind.SBPlate:
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcKm:
                    break;
                case SteelMaster.Enums.Joint.Kind.ErpReady:
                    break;
                case SteelMaster.Enums.Joint.Kind.BrcBolt1:
                    break;
                case SteelMaster.Enums.Joint.Kind.Pipe:
                    break;
                default:
                    break;
            }

            // Only the web bolt can use Bolt_Detail. In that case the counts come from
            // Get_Bolt_Detail's horizontal and vertical detail, instead of H_Count and V_Count.
            if (sPL_W_Bolt.Connect == SteelMaster.Enums.Joint.Connect.Bolt_Detail)
            {
                bool blnColumn;
                // Column and Post connections are passed to Get_Bolt_Detail as the column case;
                // every other ConType is not.
                if (vobjJoint.ConType == SteelMaster.Enums.Joint.ConType.Column || vobjJoint.ConType == SteelMaster.Enums.Joint.ConType.Post)
                {
                    blnColumn = true;
                }
                else
                {
                    blnColumn = false;
                }
                int intCountX;
                double dblEdgeOutX;
                List<double> colPitchX;
                double dblEdgeInX;
                int intCountY;
                double dblEdgeUpY;
                List<double> colPitchY;
                double dblEdgeDnY;
                // Only the two counts are used here. The edge and pitch outputs are discarded.
                Get_Bolt_Detail(sPL_W_Bolt.ConnectBolt_Detail_H, sPL_W_Bolt.ConnectBolt_Detail_V, blnColumn, out intCountX, out dblEdgeOutX, out colPitchX, out dblEdgeInX, out intCountY, out dblEdgeUpY, out colPitchY, out dblEdgeDnY);
                robjJointBoltDisp.WebLayout1.CountH = intCountX;
                robjJointBoltDisp.WebLayout1.CountV = intCountY;
            }
            else
            {
                robjJointBoltDisp.WebLayout1.CountH = sPL_W_Bolt.H_Count;
                robjJointBoltDisp.WebLayout1.CountV = sPL_W_Bolt.V_Count;
            }

            // Plover is copied whichever count path was taken.
            robjJointBoltDisp.WebLayout1.Plover = sPL_W_Bolt.Plover;
            // WebLayout2 is filled only for SRCH, the one kind that sets the second web bolt.
            if (sPL_W_Bolt2 != null)
            {
                robjJointBoltDisp.WebLayout2.CountH = sPL_W_Bolt2.H_Count;
                robjJointBoltDisp.WebLayout2.CountV = sPL_W_Bolt2.V_Count;
                robjJointBoltDisp.WebLayout2.Plover = sPL_W_Bolt2.Plover;
            }

            // The flange layout is always filled from H_Count and V_Count, never from detail. For
            // kinds without a flange bolt, these come from the default Bolt.
            robjJointBoltDisp.FlangeLayout.CountH = sPL_F_Bolt.H_Count;
            robjJointBoltDisp.FlangeLayout.CountV = sPL_F_Bolt.V_Count;
            robjJointBoltDisp.FlangeLayout.Plover = sPL_F_Bolt.Plover;
            // FlangeLayout2 is filled only for Sp_PLT with a non-null Info_Sp_PLT.
            if (sPL_F_Bolt2 != null)
            {
                robjJointBoltDisp.FlangeLayout2.CountH = sPL_F_Bolt2.H_Count;
                robjJointBoltDisp.FlangeLayout2.CountV = sPL_F_Bolt2.V_Count;
                robjJointBoltDisp.FlangeLayout2.Plover = sPL_F_Bolt2.Plover;
            }
        }
    }
}
