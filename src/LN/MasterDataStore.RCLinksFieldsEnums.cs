/*
 * Keeps the working data for many kinds of fabrication record, deletes their working .mst files,
 * maintains link tables between master IDs and RC master IDs, saves those link tables as XML, and
 * converts shape-steel output inside the PartsEx records into PartsEx_Material2 records. Each link
 * table is a forward dictionary from a key to an RC master ID, plus a reverse dictionary from that
 * RC ID to the list of keys that point at it. The Edit_RCLink_* methods change the two together,
 * and passing 0 as the RC ID removes a link. The FileWrite_RCLink_* methods write only the forward
 * dictionary, to a temp file first, and then copy it over the target. The nested Enums and
 * KeyHolder.LinkKey give the value sets and the dictionary key that these methods and the instance
 * fields use.
 */
namespace LN
{
    public partial class MasterDataStore
    {
        #region  削除用メソッド

        /// <summary>
        /// 概要
        ///   作業用の横断歩道橋鉄筋梁配筋加工データ(SFP-RaiseBz.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteRaiseBzMst(string vstrPath)
        {
            // vstrPath is concatenated directly, so it must end with a path separator. File.Delete does
            // nothing when the file is absent but throws if the directory is missing.
            System.IO.File.Delete(vstrPath + "SFP-RaiseBz.mst");
        }
        /// <summary>
        /// 概要
        ///   作業用の面取りデータ(SFP-Kanzashi.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        public void DeleteComMstTempKanzashi(string vstrPath)
        {
            // The path goes to the private deleter unchanged and nothing is added to it, so the
            // caller decides which folder's SFP-Kanzashi.mst is removed.
            this.DeleteKanzashiMst(vstrPath);
        }
        /// <summary>
        /// 概要
        ///   作業用の面取りデータ(SFP-Kanzashi.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteKanzashiMst(string vstrPath)
        {
            // The file name is fixed and only the folder varies, so one folder holds at most one
            // Kanzashi working file, and this call removes it.
            System.IO.File.Delete(vstrPath + "SFP-Kanzashi.mst");
        }
        /// <summary>
        /// 概要
        ///   作業用の鉄筋梁データ(SFP-RCBeam.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteRCBeamMst(string vstrPath)
        {
            // Any IOException or UnauthorizedAccessException that File.Delete raises, such as one
            // for a file held open elsewhere, is not caught here and reaches the caller.
            System.IO.File.Delete(vstrPath + "SFP-RCBeam.mst");
        }
        /// <summary>
        /// 概要
        ///   作業用の鉄筋梁ごとの孔データ(SFP-RCBeam_Pore.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteRCBeamPoreMst(string vstrPath)
        {
            // The per-beam pore data lives in its own file, apart from SFP-RCBeam.mst, so deleting
            // the beam file leaves this one in place and each must be deleted on its own.
            System.IO.File.Delete(vstrPath + "SFP-RCBeam_Pore.mst");
        }
        /// <summary>
        /// 概要
        ///   作業用のSRC鉄筋柱データ(SFP-RCColumn.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteRCColumnMst(string vstrPath)
        {
            // Column data is split over three files (this one, _Sep and _LR), and each has its own
            // deleter, so a full cleanup of column data needs all three calls.
            System.IO.File.Delete(vstrPath + "SFP-RCColumn.mst");
        }
        /// <summary>
        /// 概要
        ///   作業用の鉄筋柱分割データ(SFP-RCColumn_Sep.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteRCColumnSepMst(string vstrPath)
        {
            // Removes only the split data. SFP-RCColumn.mst and SFP-RCColumn_LR.mst in the same
            // folder are left untouched.
            System.IO.File.Delete(vstrPath + "SFP-RCColumn_Sep.mst");
        }
        /// <summary>
        /// 概要
        ///   作業用の鉄筋柱左右ピッチデータ(SFP-RCColumn_LR.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteRCColumnLRMst(string vstrPath)
        {
            // Removes only the left/right pitch file among the three column files.
            System.IO.File.Delete(vstrPath + "SFP-RCColumn_LR.mst");
        }
        /// <summary>
        /// 概要
        ///   作業用の鉄筋桁データ(SFP-RCGirder.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteRCGirderMst(string vstrPath)
        {
            // The girder file and its pore file (SFP-RCGirder_Pore.mst) are separate, and this
            // call removes only the girder one.
            System.IO.File.Delete(vstrPath + "SFP-RCGirder.mst");
        }
        /// <summary>
        /// 概要
        ///   作業用の鉄筋桁ごとの孔データ(SFP-RCGirder_Pore.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteRCGirderPoreMst(string vstrPath)
        {
            // Removes only the per-girder pore file. SFP-RCGirder.mst in the same folder stays.
            System.IO.File.Delete(vstrPath + "SFP-RCGirder_Pore.mst");
        }
        /// <summary>
        /// 概要
        ///  作業用の床版取付け鋼板データ(SFP-DeckSubPL.mst)を削除する
        /// </summary>
        public void DeleteComMstTempDeckSubPL()
        {
            // This overload takes no path and reads SteelFrame.ProjectInfo.Sysp1.Temp each time it
            // is called, so it always targets the current temp folder setting rather than a folder
            // given by the caller.
            this.DeleteDeckSubPLMst(SteelFrame.ProjectInfo.Sysp1.Temp);
        }
        /// <summary>
        /// 概要
        ///   作業用の床版取付け鋼板データ(SFP-DeckSubPL.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        public void DeleteComMstTempDeckSubPL(string vstrPath)
        {
            // The overload with a path lets the caller aim at a folder other than Sysp1.Temp, and
            // both overloads end in the same private deleter.
            this.DeleteDeckSubPLMst(vstrPath);

        }

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工 - 横方向データ(SFP-PartsEx.mst)を削除する
        /// </summary>
        /// <param name="vstrPath">パス</param>
        public void DeleteComMstTempPartsEx(string vstrPath)
        {
            // PartsEx data is kept in three files (SFP-PartsEx.mst, _Parts and _Material2), and
            // this wrapper removes only the first.
            this.DeletePartsExMst(vstrPath);
        }

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工 - 部材データ(SFP-PartsEx_Parts.mst)を削除する
        /// </summary>
        /// <param name="vstrPath">パス</param>
        public void DeleteComMstTempPartsEx_Parts(string vstrPath)
        {
            // Removes only SFP-PartsEx_Parts.mst. The other two PartsEx files need their own
            // calls.
            this.DeletePartsExPartsMst(vstrPath);
        }

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工 - 部材データ(SFP-PartsEx_Material2.mst)を削除する
        /// </summary>
        /// <param name="vstrPath">パス</param>
        public void DeleteComMstTempPartsEx_Material2(string vstrPath)
        {
            // Removes only SFP-PartsEx_Material2.mst, the file that matches the records
            // Convert_PartsEx_Material creates through Add_PartsEx_Material2.
            this.DeletePartsExMaterial2Mst(vstrPath);
        }

        /// <summary>
        /// 概要
        ///   作業用の頭付きスタッド水アゲデータ(SFP-Stud.mst)を削除する
        /// </summary>
        public void DeleteComMstTempStud()
        {
            // Same pattern as the DeckSubPL overload: the folder comes from
            // SteelFrame.ProjectInfo.Sysp1.Temp when the call is made.
            this.DeleteStudMst(SteelFrame.ProjectInfo.Sysp1.Temp);
        }
        /// <summary>
        /// 概要
        ///   作業用の頭付きスタッド水アゲデータ(SFP-Stud.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        public void DeleteComMstTempStud(string vstrPath)
        {
            // The overload with a path takes the folder from the caller, and both overloads end in
            // DeleteStudMst.
            this.DeleteStudMst(vstrPath);
        }
        /// <summary>
        /// 概要
        ///   作業用の床版取付け鋼板データ(SFP-DeckSubPL.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteDeckSubPLMst(string vstrPath)
        {

            // The path is a plain concatenation, so vstrPath needs a trailing separator.
            System.IO.File.Delete(vstrPath + "SFP-DeckSubPL.mst");
        }

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工 - 横方向データ(SFP-PartsEx.mst)を削除する
        /// </summary>
        /// <param name="vstrPath">テンポラリフォルダパス</param>
        private void DeletePartsExMst(string vstrPath)
        {
            // The path is built by plain string concatenation, so vstrPath must already end in a
            // separator, or the file name is glued onto the last folder name.
            System.IO.File.Delete(vstrPath + "SFP-PartsEx.mst");
        }

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工 - 部材データID(SFP-PartsEx_Parts.mst)を削除する
        /// </summary>
        /// <param name="vstrPath">テンポラリパス</param>
        private void DeletePartsExPartsMst(string vstrPath)
        {
            // The same concatenation rule holds: only the fixed name SFP-PartsEx_Parts.mst is
            // appended.
            System.IO.File.Delete(vstrPath + "SFP-PartsEx_Parts.mst");
        }

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工 - 部材データID(SFP-PartsEx_Material2.mst)を削除する
        /// </summary>
        /// <param name="vstrPath">テンポラリパス</param>
        private void DeletePartsExMaterial2Mst(string vstrPath)
        {
            // Deletes the Material2 file by its fixed name in the given folder. A missing file is
            // not an error.
            System.IO.File.Delete(vstrPath + "SFP-PartsEx_Material2.mst");
        }

        /// <summary>
        /// 概要
        ///   作業用の頭付きスタッド水アゲデータ(SFP-Stud.mst)を削除する
        /// </summary>
        /// <param name="vstrPath"></param>
        private void DeleteStudMst(string vstrPath)
        {
            // The fixed name SFP-Stud.mst is appended to vstrPath as given, and no separator is
            // inserted.
            System.IO.File.Delete(vstrPath + "SFP-Stud.mst");
        }
        #endregion 削除用メソッド


        #region  任意部材加工用メソッド

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工部品情報から任意部材のデータを検索する
        /// </summary>
        /// <param name="venmPartsType">部品の種類</param>
        /// <param name="vintPartsID">部品ID</param>
        /// <param name="robjPartsEx">任意部材レコード</param>
        /// <returns>True:対象データあり,False:対象データ無し</returns>
        public bool CheckPartsExData_Use(Enums.PartsEx.PartsType venmPartsType, int vintPartsID, ref Records.PartsEx robjPartsEx)
        {
            // blnRet is both the result and the signal that tells the outer loop to stop once a
            // match is found in the inner loop.
            bool blnRet;

            blnRet = false;
            // Scans partsExList in list order and, inside each record, its Data entries in order,
            // so the first matching entry wins. Example: if records 0 and 2 both contain
            // (Material, 4), the search returns record 0.
            for (int i = 0; i < this.partsExList.Count; i++)
            {
                // 加工情報を全件検索する
                for (int j = 0; j < this.partsExList[i].Data.Count; j++)
                {
                    // Each raw Data entry is wrapped in a new PartsEx_Data, and only that
                    // wrapper's PartsType and PartsID are compared, so both must match for a hit.
                    Records.PartsEx_Data objParts = new Records.PartsEx_Data(this.partsExList[i].Data[j]);
                    // 検索したい部品の種類で加工内容があれば存在すると判定
                    if ((objParts.PartsType == venmPartsType) && (objParts.PartsID == vintPartsID))
                    {
                        // 任意部材情報の設定
                        robjPartsEx = new Records.PartsEx(this.partsExList[i]);
                        // The hit is recorded before breaking, because the break only leaves the
                        // inner loop and the outer loop checks blnRet to stop as well.
                        blnRet = true;
                        break;
                    }
                }
                // 対象データがあり抜ける
                if (blnRet)
                {
                    // Second break: without it the outer loop would go on to later records and
                    // could overwrite robjPartsEx with a later match.
                    break;
                }
            }
            // On false, robjPartsEx is never assigned, so the caller still holds whatever it
            // passed in, and it should check the return value before using it.
            return blnRet;
        }
        #endregion  任意部材加工用メソッド


        #region 「鉄筋コンクリートの梁加工」用メソッド

        /// <summary>
        /// 概要
        ///  作業用の鉄筋梁連結管理データ(SKP-Link_Beam.Xml)を編集する
        /// </summary>
        /// <param name="vintMstID">編集用加工連結ID</param>
        /// <param name="vintRCBeamMstID">編集用加工連結管理ID</param>
        /// <param name="venmMstKind">編集用加工管理情報</param>
        public void Edit_RCLink_Beam(int vintMstID, int vintRCBeamMstID, SteelMaster.Enums.MstKind venmMstKind)
        {
            // Adds, moves or removes the link for (vintMstID, venmMstKind): 0 as vintRCBeamMstID
            // removes it, and any other value links the key to that RC ID. The kind is
            // SteelMaster.Enums.MstKind, not the nested Enums.MstKind declared below.
            SetBeamLink(vintMstID, vintRCBeamMstID, venmMstKind, ref this.beamLinkIds, ref this.beamLinksByRC);
        }
        #endregion


        #region 「SRCの梁加工（柱フィラープレート用）」用メソッド

        /// <summary>
        /// 概要
        /// 作業用のSRC鉄筋柱連結管理データ(SKP-Link_SRCColumn.Xml)を編集する
        /// </summary>
        /// <param name="vintMstID">編集用加工連結ID</param>
        /// <param name="vintRCColumnMstID">編集用加工連結管理ID</param>
        public void Edit_RCLink_SRCColumn(int vintMstID, int vintRCColumnMstID)
        {
            // The SRC column link is keyed by the master ID alone, with no kind or face, and 0 as
            // vintRCColumnMstID removes the link.
            SetIdLink(vintMstID, vintRCColumnMstID, ref this.srcColumnLinkIds, ref this.srcColumnIdsByRcId);
        }
        #endregion

        #region 鉄筋柱(隔壁フィラープレート用)用メソッド

        /// <summary>
        /// 概要
        /// 作業用の鉄筋柱連結管理データ(SKP-Link_Column.Xml)を編集する
        /// </summary>
        /// <param name="vintMstID">編集対象のRCColumnMstID</param>
        /// <param name="vintColumnMstID">編集対象のRCMstID</param>
        public void Edit_RCLink_Column(int vintMstID, int vintColumnMstID)
        {
            // Same rules as the SRC column edit, applied to the partition-wall column tables
            // columnLinkIds and columnIdsByRcId.
            SetIdLink(vintMstID, vintColumnMstID, ref this.columnLinkIds, ref this.columnIdsByRcId);
        }
        #endregion

        #region 連結情報編集の共通処理

        /// <summary>
        /// 概要
        ///  鉄筋梁の連結管理情報を編集する(連結管理IDが0の場合は削除)
        /// </summary>
        /// <param name="vintMstID">編集用加工連結ID</param>
        /// <param name="vintRCMstID">編集用加工連結管理ID</param>
        /// <param name="venmMstKind">編集用加工管理情報</param>
        /// <param name="rdicLinkIds">連結管理情報</param>
        /// <param name="rdicLinksByRC">連結管理IDごとの一時リスト</param>
        private void SetBeamLink(int vintMstID, int vintRCMstID, SteelMaster.Enums.MstKind venmMstKind, ref System.Collections.Generic.Dictionary<KeyHolder.LinkKey, int> rdicLinkIds, ref System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<KeyHolder.LinkKey>> rdicLinksByRC)
        {
            // Works on the beamLinkIds and beamLinksByRC fields and keeps them in step: the
            // forward map gives each key's RC ID, and the reverse map lists every key linked to an
            // RC ID.
            KeyHolder.LinkKey objKey;
            System.Collections.Generic.List<KeyHolder.LinkKey> objLink;

            // 削除処理
            if (vintRCMstID == 0)
            {
                // Delete path: looks up the key's current RC ID, takes the key out of that RC's
                // list, drops the list when it becomes empty, and then removes the forward entry.
                // A key that is not linked leaves both maps unchanged.
                int intOldRCMstID;
                // The key is built from the master ID and kind, and Link_Gider keeps the LinkKey
                // constructor default of Main.
                objKey = new KeyHolder.LinkKey()
                {
                    MasterId = vintMstID,
                    MstKind = venmMstKind
                };
                if (this.beamLinkIds.TryGetValue(objKey, out intOldRCMstID))
                {
                    if (this.beamLinksByRC.TryGetValue(intOldRCMstID, out objLink) && objLink.Contains(objKey))
                    {
                        objLink.Remove(objKey);
                        // 空になった一時リストは削除
                        if (objLink.Count <= 0)
                        {
                            this.beamLinksByRC.Remove(intOldRCMstID);
                        }
                    }
                    // The forward entry is removed even when the reverse list was missing or did
                    // not hold the key, so the forward map never keeps a deleted link.
                    this.beamLinkIds.Remove(objKey);
                }
                // The early return keeps 0 out of both maps, so 0 is never stored as an RC ID and
                // cannot name a real link target.
                return;
            }

            int intBefore;
            objKey = new KeyHolder.LinkKey()
            {
                MasterId = vintMstID,
                MstKind = venmMstKind
            };
            // Key already linked: the reverse side moves from the old RC ID (intBefore) to the new
            // one, and then the forward value is overwritten.
            if (this.beamLinkIds.TryGetValue(objKey, out intBefore))
            {
                // Removing from the old list first matters. Example: (5, kind) linked to 3 and
                // re-linked to 8 leaves list 3 without the key (and list 3 is dropped if now
                // empty), list 8 holds it, and beamLinkIds[key] is 8.
                if (this.beamLinksByRC.TryGetValue(intBefore, out objLink) && objLink.Contains(objKey))
                {
                    objLink.Remove(objKey);
                    if (objLink.Count <= 0)
                    {
                        this.beamLinksByRC.Remove(intBefore);
                    }
                }

                // Re-linking to the same RC ID also works. Example: 5→3 again removes the key from
                // list 3, possibly deleting that list, and then this branch creates a new list 3
                // holding the key, so the net state is unchanged.
                if (this.beamLinksByRC.TryGetValue(vintRCMstID, out objLink))
                {
                    objLink.Add(objKey);
                }
                else
                {
                    objLink = new System.Collections.Generic.List<KeyHolder.LinkKey>();
                    objLink.Add(objKey);
                    this.beamLinksByRC.Add(vintRCMstID, objLink);
                }

                // The indexer replaces the existing value, whereas Add would throw here because
                // the key is already present.
                this.beamLinkIds[objKey] = vintRCMstID;
            }
            else
            {
                // New key: Add cannot collide, because TryGetValue just reported the key absent.
                this.beamLinkIds.Add(objKey, vintRCMstID);
                // After a failed TryGetValue, intBefore holds default(int), which is 0, so this
                // lookup is the list stored under RC ID 0.
                if (this.beamLinksByRC.TryGetValue(intBefore, out objLink) && objLink.Contains(objKey))
                {
                    objLink.Remove(objKey);
                }

                // Appends the key to the target RC ID's list, or creates that list, so the reverse
                // map holds the key exactly where the forward map points.
                if (this.beamLinksByRC.TryGetValue(vintRCMstID, out objLink))
                {
                    objLink.Add(objKey);
                }
                else
                {
                    objLink = new System.Collections.Generic.List<KeyHolder.LinkKey>();
                    objLink.Add(objKey);
                    this.beamLinksByRC.Add(vintRCMstID, objLink);
                }
            }
        }

        /// <summary>
        /// 概要
        ///  ID同士の連結管理情報を編集する(連結管理IDが0の場合は削除)
        /// </summary>
        /// <param name="vintMstID">編集用加工連結ID</param>
        /// <param name="vintRCMstID">編集用加工連結管理ID</param>
        /// <param name="rdicLinkIds">連結管理情報</param>
        /// <param name="rdicIdsByRC">連結管理IDごとの一時リスト</param>
        private void SetIdLink(int vintMstID, int vintRCMstID, ref System.Collections.Generic.Dictionary<int, int> rdicLinkIds, ref System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> rdicIdsByRC)
        {
            // Generic form for int-keyed links, and it works on the dictionaries passed in by ref.
            // Unlike SetBeamLink, it leaves a reverse list in place even after its last ID is
            // removed.
            System.Collections.Generic.List<int> objLink;

            // 削除処理
            if (vintRCMstID == 0)
            {
                int intOldRCMstID;
                // Delete path. Example: with 7→4 stored, calling with (7, 0) removes 7 from list 4
                // (an empty list 4 stays) and removes key 7 from rdicLinkIds. With no entry for 7,
                // nothing changes.
                if (rdicLinkIds.TryGetValue(vintMstID, out intOldRCMstID))
                {
                    if (rdicIdsByRC.TryGetValue(intOldRCMstID, out objLink) && objLink.Contains(vintMstID))
                    {
                        objLink.Remove(vintMstID);
                    }
                    // The forward entry goes regardless of whether the reverse list held the ID.
                    rdicLinkIds.Remove(vintMstID);
                }
                // Returning here keeps 0 from being stored as an RC ID, the same rule as in
                // SetBeamLink.
                return;
            }

            int intBefore;
            // Existing link: the ID is taken out of the old RC's list and added to the new one.
            // Example: 7→3 then (7, 4) gives list 3 without 7, list 4 with 7, and rdicLinkIds[7] =
            // 4.
            if (rdicLinkIds.TryGetValue(vintMstID, out intBefore))
            {
                if (rdicIdsByRC.TryGetValue(intBefore, out objLink) && objLink.Contains(vintMstID))
                {
                    objLink.Remove(vintMstID);
                }

                // If the new RC ID has no list yet, one is created holding just this ID.
                if (rdicIdsByRC.TryGetValue(vintRCMstID, out objLink))
                {
                    objLink.Add(vintMstID);
                }
                else
                {
                    objLink = new System.Collections.Generic.List<int>();
                    objLink.Add(vintMstID);
                    rdicIdsByRC.Add(vintRCMstID, objLink);
                }

                // The indexer overwrites the old value, because the key is known to exist in this
                // branch.
                rdicLinkIds[vintMstID] = vintRCMstID;
            }
            else
            {
                // First link for this ID, so Add is safe here.
                rdicLinkIds.Add(vintMstID, vintRCMstID);
                // intBefore is 0 at this point, because TryGetValue sets its out value to default
                // on a miss.
                if (rdicIdsByRC.TryGetValue(intBefore, out objLink) && objLink.Contains(vintMstID))
                {
                    objLink.Remove(vintMstID);
                }

                // Appends the ID to the target RC ID's list, or creates that list, completing the
                // reverse side of the new link.
                if (rdicIdsByRC.TryGetValue(vintRCMstID, out objLink))
                {
                    objLink.Add(vintMstID);
                }
                else
                {
                    objLink = new System.Collections.Generic.List<int>();
                    objLink.Add(vintMstID);
                    rdicIdsByRC.Add(vintRCMstID, objLink);
                }
            }
        }
        #endregion

        #region 「鉄筋コンクリートの桁加工」用メソッド

        /// <summary>
        /// 概要
        ///  作業用の鉄筋桁連結管理データ(SKP-Link_Girder.Xml)を編集する
        /// </summary>
        /// <param name="venmType">面(主桁,縦桁(左)/主桁,縦桁(右))</param>
        /// <param name="vintMstID">編集用加工連結ID</param>
        /// <param name="vintRCMstID">編集用加工連結管理ID</param>
        public void Edit_RCLink_Girder(Enums.Link_Gider venmType, int vintMstID, int vintRCMstID)
        {
            // クラス宣言
            KeyHolder.LinkKey objKey;
            // intOldRCMstID is only meaningful after TryGetValue returns true. The key is built
            // inside the TryGetValue call, and objKey is reused for the later Contains and Remove.
            int intOldRCMstID;
            // 鉄筋桁用一時リスト
            System.Collections.Generic.List<KeyHolder.LinkKey> objLink;

            // 削除処理
            if (vintRCMstID == 0)
            {
                // 削除対象の一時ディクショナリが存在するかチェック
                if (this.girderLinkIds.TryGetValue(objKey = new KeyHolder.LinkKey()
                {
                    MasterId = vintMstID,
                    Link_Gider = venmType
                }, out intOldRCMstID))
                {
                    // 削除対象の一時リストが存在するかチェック
                    if (this.girderLinksByRC.TryGetValue(intOldRCMstID, out objLink))
                    {
                        // 一時リストに削除対象がある場合は一時リストからデータを削除
                        if (objLink.Contains(objKey))
                        {
                            // The key leaves the list, but an emptied list stays in
                            // girderLinksByRC here, unlike the beam delete path, which drops empty
                            // lists.
                            objLink.Remove(objKey);
                        }
                    }
                    // The forward entry is removed whether or not the reverse list held the key.
                    this.girderLinkIds.Remove(objKey);
                }
                // Passing 0 only deletes, so 0 never appears as a girder RC ID.
                return;
            }

            // intBefore receives the previous RC ID when the key is already linked, and 0
            // otherwise.
            int intBefore;
            // The girder key is made from the master ID and the face (Main, L or R), and MstKind
            // keeps the LinkKey constructor default, so the same master ID can hold one link for
            // each face.
            if (this.girderLinkIds.TryGetValue(objKey = new KeyHolder.LinkKey()
            {
                MasterId = vintMstID,
                Link_Gider = venmType
            }, out intBefore))
            {
                // Moves the key off its old RC ID's list. An old list emptied by this stays in the
                // dictionary.
                if (this.girderLinksByRC.TryGetValue(intBefore, out objLink))
                {
                    if (objLink.Contains(objKey))
                    {
                        objLink.Remove(objKey);
                    }
                }

                // Puts the key on the new RC ID's list, creating the list when this is the first
                // key for that ID.
                if (this.girderLinksByRC.TryGetValue(vintRCMstID, out objLink))
                {
                    objLink.Add(objKey);
                }
                else
                {
                    objLink = new System.Collections.Generic.List<KeyHolder.LinkKey>();
                    objLink.Add(objKey);
                    this.girderLinksByRC.Add(vintRCMstID, objLink);
                }

                // The indexer overwrites the previous RC ID for this key.
                this.girderLinkIds[objKey] = vintRCMstID;
            }
            else
            {

                // New link: Add is safe because the lookup just missed. Example: (MasterId 5, L)
                // with RC 12 gives girderLinkIds[(5, L)] = 12 and list 12 containing that key.
                this.girderLinkIds.Add(objKey, vintRCMstID);
                // intBefore is 0 here after the failed lookup, so this checks the list stored
                // under RC ID 0.
                if (this.girderLinksByRC.TryGetValue(intBefore, out objLink))
                {
                    if (objLink.Contains(objKey))
                    {
                        objLink.Remove(objKey);
                    }
                }


                // Adds the key to the target RC ID's list, or creates that list, so the reverse
                // map matches the forward entry just added.
                if (this.girderLinksByRC.TryGetValue(vintRCMstID, out objLink))
                {
                    objLink.Add(objKey);
                }
                else
                {
                    objLink = new System.Collections.Generic.List<KeyHolder.LinkKey>();
                    objLink.Add(objKey);
                    this.girderLinksByRC.Add(vintRCMstID, objLink);
                }
            }
        }
        #endregion

        #region 鉄筋梁連結情報(SKP-Link_Beam)保存

        /// <summary>
        /// 概要
        /// 作業用の鉄筋梁連結管理データ(SKP-Link_Beam.mst)を保存する
        /// </summary>
        /// <param name="vstrPath">保存パス</param>
        /// <returns>保存の成否 true:正常終了 false:エラー</returns>
        public bool FileWrite_RCLink_Beam(string vstrPath)
        {
            // Starts as true and becomes false only if something in the try block throws.
            bool blnRet = true;

            string strPath = "";

            // The target is vstrPath plus the fixed name SKP-Link_Beam.mst, and the content is XML
            // even though the extension is .mst.
            strPath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-Link_Beam.mst";
            // The document is built in a fixed-name file inside Sysp1.Temp first, so the target is
            // replaced only once a full document has been written.
            string strTempFile = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-Link_BeamTemp.Xml";

            // XMLライター作成
            System.Xml.XmlWriter w;

            try
            {
                // Create with no settings uses the XmlWriter defaults, and it throws if the temp
                // folder is missing, which the catch turns into false.
                w = System.Xml.XmlWriter.Create(strTempFile);
                // ドキュメント開始
                w.WriteStartDocument();
                // 要素開始
                w.WriteStartElement("Root");
                // Layout: Root > Link > one Data element per entry of beamLinkIds. The reverse map
                // beamLinksByRC is not written, so a reader has to rebuild it from these pairs.
                w.WriteStartElement("Link");

                // 連結情報
                foreach (System.Collections.Generic.KeyValuePair<KeyHolder.LinkKey, int> objKVP in this.beamLinkIds)
                {
                    // 単体情報設定
                    w.WriteStartElement("Data");

                    // 単体情報設定(MstID)
                    w.WriteStartElement("MstID");
                    // The key's MasterId becomes MstID.
                    w.WriteValue(objKVP.Key.MasterId);
                    w.WriteEndElement();
                    // 単体情報設定(MstID_RC)
                    w.WriteStartElement("MstID_RC");
                    // The dictionary value, the RC master ID, becomes MstID_RC.
                    w.WriteValue(objKVP.Value);
                    w.WriteEndElement();
                    // 単体情報設定(MstKind)
                    w.WriteStartElement("MstKind");
                    // The kind is stored as its integer value, so a reader must cast the number
                    // back to SteelMaster.Enums.MstKind. The key's Link_Gider is not written for
                    // beam links.
                    w.WriteValue((int)objKVP.Key.MstKind);
                    w.WriteEndElement();

                    // 単体情報設定(終了(Data))
                    w.WriteEndElement();
                }

                // 連結情報終了(Link)
                w.WriteEndElement();

                // 要素終了
                w.WriteEndElement();

                // ドキュメント終了
                w.WriteEndDocument();

                // Close flushes the writer and releases the temp file, and it must come before
                // File.Copy, or the copy could read an incomplete or still-open file.
                w.Close();


                // overwrite = true replaces any existing target. The temp file is left in the temp
                // folder after the copy.
                System.IO.File.Copy(strTempFile, strPath, true);

            }
            catch
            {
                // Every exception, whether from creating the writer, writing or copying, is turned
                // into false, and the reason is not kept.
                blnRet = false;
            }
            // true means the target now holds the full current beamLinkIds contents.
            return blnRet;
        }
        #endregion

        #region SRC鉄筋柱(柱フィラープレート用)連結情報(SKP-Link_SRCColumn)保存

        /// <summary>
        /// 概要
        /// 作業用のSRC鉄筋柱連結管理データ(SKP-Link_SRCColumn.Xml)を保存する
        /// </summary>
        /// <param name="vstrPath">保存パス</param>
        /// <returns>保存の成否 true:正常終了 false:エラー</returns>
        public bool FileWrite_RCLink_SRCColumn(string vstrPath)
        {
            // Starts as true and becomes false only if writing or copying throws.
            bool blnRet = true;

            string strPath = "";

            // The target name is SKP-Link_SRCColumn.mst in vstrPath. The doc summary says .Xml,
            // but the code writes .mst.
            strPath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-Link_SRCColumn.mst";
            // The temp file name is distinct from the beam, column and girder temp names, so these
            // saves do not overwrite each other's temp files.
            string strTempFile = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-Link_SRCColumnTemp.Xml";

            // XMLライター作成
            System.Xml.XmlWriter w;

            try
            {
                // The writer opens the temp file, and a failure here is caught below and returned
                // as false.
                w = System.Xml.XmlWriter.Create(strTempFile);
                // ドキュメント開始
                w.WriteStartDocument();
                // 要素開始
                w.WriteStartElement("Root");
                // Same Root > Link > Data layout as the beam file, but each Data element holds
                // only MstID and MstID_RC, because these keys are plain ints.
                w.WriteStartElement("Link");

                // 連結情報
                foreach (System.Collections.Generic.KeyValuePair<int, int> objKVP in this.srcColumnLinkIds)
                {
                    // 単体情報設定
                    w.WriteStartElement("Data");

                    // 単体情報設定(MstID)
                    w.WriteStartElement("MstID");
                    // The int key is the master ID.
                    w.WriteValue(objKVP.Key);
                    w.WriteEndElement();
                    // 単体情報設定(MstID_RC)
                    w.WriteStartElement("MstID_RC");
                    // The value is the linked RC column ID. Example: srcColumnLinkIds {7: 4} gives
                    // <Data><MstID>7</MstID><MstID_RC>4</MstID_RC></Data>.
                    w.WriteValue(objKVP.Value);
                    w.WriteEndElement();

                    // 単体情報設定(終了(Data))
                    w.WriteEndElement();
                }

                // 連結情報終了(Link)
                w.WriteEndElement();

                // 要素終了
                w.WriteEndElement();

                // ドキュメント終了
                w.WriteEndDocument();

                // Closing before the copy ensures the temp file is complete and no longer held
                // open.
                w.Close();


                // Overwrites any existing SKP-Link_SRCColumn.mst in vstrPath with the finished
                // temp file.
                System.IO.File.Copy(strTempFile, strPath, true);

            }
            catch
            {
                // Any failure anywhere in the sequence gives false, with no detail about which
                // step failed.
                blnRet = false;
            }
            // Returns the result flag.
            return blnRet;
        }
        #endregion

        #region 鉄筋柱(隔壁フィラープレート用)連結情報(SKP-Link_Column)保存
        /// <summary>
        /// 概要
        /// 作業用の鉄筋柱連結管理データ(SKP-Link_Column.Xml)を保存する
        /// </summary>
        /// <param name="vstrPath">保存パス</param>
        /// <returns>保存の成否 true:正常終了 false:エラー</returns>
        public bool FileWrite_RCLink_Column(string vstrPath)
        {
            // Starts as true and becomes false only on an exception.
            bool blnRet = true;

            string strPath = "";

            // Target SKP-Link_Column.mst, built from vstrPath.
            strPath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-Link_Column.mst";
            // Temp copy of the column links in Sysp1.Temp.
            string strTempFile = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-Link_ColumnTemp.Xml";

            // XMLライター作成
            System.Xml.XmlWriter w;

            try
            {
                // The writer opens the temp file, and errors here surface as a false return.
                w = System.Xml.XmlWriter.Create(strTempFile);
                // ドキュメント開始
                w.WriteStartDocument();
                // 要素開始
                w.WriteStartElement("Root");
                // Same two-field Data layout as the SRC column file, filled from columnLinkIds.
                w.WriteStartElement("Link");

                // 連結情報
                foreach (System.Collections.Generic.KeyValuePair<int, int> objKVP in this.columnLinkIds)
                {
                    // 単体情報設定
                    w.WriteStartElement("Data");

                    // 単体情報設定(MstID)
                    w.WriteStartElement("MstID");
                    // The master ID of the partition-wall link.
                    w.WriteValue(objKVP.Key);
                    w.WriteEndElement();
                    // 単体情報設定(MstID_RC)
                    w.WriteStartElement("MstID_RC");
                    // The RC column ID it is linked to.
                    w.WriteValue(objKVP.Value);
                    w.WriteEndElement();

                    // 単体情報設定(終了(Data))
                    w.WriteEndElement();
                }

                // 連結情報終了(Link)
                w.WriteEndElement();

                // 要素終了
                w.WriteEndElement();

                // ドキュメント終了
                w.WriteEndDocument();

                // Must run before the copy, so that the temp file is flushed and closed.
                w.Close();


                // The finished temp file replaces the target, and an existing target is
                // overwritten.
                System.IO.File.Copy(strTempFile, strPath, true);

            }
            catch
            {
                // Any exception gives false.
                blnRet = false;
            }
            // Returns the result flag.
            return blnRet;
        }
        #endregion

        #region 鉄筋桁連結情報(SKP-Link_Girder)保存

        /// <summary>
        /// 概要
        /// 作業用の鉄筋桁連結管理データ(SKP-Link_Girder.mst)を保存する
        /// </summary>
        /// <param name="vstrPath">保存パス</param>
        /// <returns>保存の成否 true:正常終了 false:エラー</returns>
        public bool FileWrite_RCLink_Girder(string vstrPath)
        {
            // Starts as true and becomes false only on an exception.
            bool blnRet = true;

            // Placeholder, overwritten on the next line.
            string strPath = "";

            // Target SKP-Link_Girder.mst in vstrPath.
            strPath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-Link_Girder.mst";
            // Temp copy of the girder links in Sysp1.Temp.
            string strTempFile = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-Link_GirderTemp.Xml";

            // XMLライター作成
            System.Xml.XmlWriter w;

            try
            {
                // The writer opens the temp file, and a failure is caught and returned as false.
                w = System.Xml.XmlWriter.Create(strTempFile);
                // ドキュメント開始
                w.WriteStartDocument();
                // 要素開始
                w.WriteStartElement("Root");
                // Each Data element here has three children in the order MstID, Link_Gider,
                // MstID_RC, which differs from the beam file's MstID, MstID_RC, MstKind.
                w.WriteStartElement("Link");

                // 加工管理情報(主桁,縦桁(左)/主桁,縦桁(右))情報
                foreach (System.Collections.Generic.KeyValuePair<KeyHolder.LinkKey, int> objKVP in this.girderLinkIds)
                {
                    // 単体情報設定
                    w.WriteStartElement("Data");

                    // 単体情報設定(MstID)
                    w.WriteStartElement("MstID");
                    // The master ID from the key.
                    w.WriteValue(objKVP.Key.MasterId);
                    w.WriteEndElement();
                    // 単体情報設定(Link_Gider)
                    w.WriteStartElement("Link_Gider");
                    // The face is stored as its number: Main 1, L 2, R 3. Example: (MasterId 5, R)
                    // → 12 is written as MstID 5, Link_Gider 3, MstID_RC 12.
                    w.WriteValue((int)objKVP.Key.Link_Gider);
                    w.WriteEndElement();
                    // 単体情報設定(MstID_RC)
                    w.WriteStartElement("MstID_RC");
                    // The RC girder ID from the dictionary value.
                    w.WriteValue(objKVP.Value);
                    w.WriteEndElement();
                    // 単体情報設定(終了(Data))
                    w.WriteEndElement();
                }

                // 連結情報終了(Link)
                w.WriteEndElement();

                // 要素終了
                w.WriteEndElement();

                // ドキュメント終了
                w.WriteEndDocument();

                // Flushes and releases the temp file before it is copied.
                w.Close();


                // Replaces the target with the temp file.
                System.IO.File.Copy(strTempFile, strPath, true);

            }
            catch
            {
                // Any exception gives false.
                blnRet = false;
            }
            // Returns the result flag.
            return blnRet;
        }
        #endregion


        #region 部材加工 変換用メソッド

        /// <summary>
        /// 概要
        ///   パターン出力と形鋼出力に別れた情報を取得する
        ///   形鋼出力は部材加工へ変換
        /// </summary>
        /// <param name="vstrFolderPath">プロジェクト情報ファイル保存フォルダ</param>
        /// <param name="vblnComMode">コンポーネントから開かれたか true:コンポーネント</param>
        public void Convert_PartsEx_Material(string vstrFolderPath, bool vblnComMode)
        {
            // Walks every PartsEx record by index. Only records with at least one PartsMaterial
            // entry are converted, and the others are left as they are.
            for (int ilp = 0; ilp < this.partsExList.Count; ilp++)
            {
                // objParts refers to the list element, and it is passed by ref to Edit_PartsEx
                // after its PartsMaterial list has been cleared.
                Records.PartsEx objParts = this.partsExList[ilp];

                // 形鋼の出力の場合
                if (objParts.PartsMaterial.Count >= 1)
                {
                    // Maps each old PartsMaterial ID to the RecordId that Add_PartsEx_Material2
                    // assigns to its new Material2 record.
                    var objPartsMaterialIDSet = new System.Collections.Generic.Dictionary<int, int>();
                    // Maps each new RecordId to the GUID of its new Material2 record, so that Data
                    // entries can carry the matching GUID.
                    var objPartsMaterialGuidSet = new System.Collections.Generic.Dictionary<int, string>();

                    // 形鋼出力を部材加工へ変換
                    int i = 0;

                    Records.PartsEx_Material objtemp;
                    Records.PartsEx_Material2 objTemp2;

                    // First pass: builds one PartsEx_Material2 for each PartsMaterial entry,
                    // copying the parent's PSID, Company and Owner and the entry's own shape
                    // fields.
                    for (i = 0; i < objParts.PartsMaterial.Count; i++)
                    {
                        objtemp = objParts.PartsMaterial[i];
                        objTemp2 = new Records.PartsEx_Material2();

                        // Guid振りなおし
                        if (!string.IsNullOrEmpty(objParts.GUID))
                        {
                            // A fresh GUID is made only when the parent record has one. Otherwise
                            // objTemp2.GUID keeps whatever the PartsEx_Material2 constructor sets.
                            objTemp2.GUID = System.Guid.NewGuid().ToString("D");
                        }

                        objTemp2.MakeFlg = 1;// 製作フラグは仮設材のため1をセット
                        // PSID, Company and Owner come from the parent PartsEx record, not from
                        // the material entry.
                        objTemp2.PSID = objParts.PSID;
                        objTemp2.Company = objParts.Company;
                        objTemp2.Owner = objParts.Owner;
                        objTemp2.Name = objtemp.Name;
                        // The base material is wrapped in a new Material built from the source
                        // entry's BaseMaterial, rather than assigned by reference.
                        objTemp2.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(objtemp.BaseMaterial);
                        objTemp2.BzMatID = objtemp.BzMatID;
                        objTemp2.Length = objtemp.Length;
                        objTemp2.SlantStartF = objtemp.SlantStartF;
                        objTemp2.SlantStartW = objtemp.SlantStartW;
                        objTemp2.SlantEndF = objtemp.SlantEndF;
                        objTemp2.SlantEndW = objtemp.SlantEndW;
                        objTemp2.MatBasis = objtemp.MatBasis;
                        objTemp2.Set = objtemp.Set;

                        // IDs are recorded only when the add succeeds. A failed add leaves its old
                        // ID unmapped, so Data entries that point at it keep their old PartsID in
                        // the second pass.
                        if (Add_PartsEx_Material2(ref objTemp2))
                        {
                            // If two PartsMaterial entries share an ID, the first successful
                            // mapping is kept and the later one is ignored.
                            if (!objPartsMaterialIDSet.ContainsKey(objtemp.ID))
                            {
                                objPartsMaterialIDSet.Add(objtemp.ID, objTemp2.RecordId);
                            }
                            // RecordId guards the GUID map the same way, so a repeated RecordId
                            // keeps its first GUID.
                            if (!objPartsMaterialGuidSet.ContainsKey(objTemp2.RecordId))
                            {
                                objPartsMaterialGuidSet.Add(objTemp2.RecordId, objTemp2.GUID);
                            }
                        }
                    }

                    // 形鋼出力を形鋼加工へ変換
                    int j = 0;
                    Records.PartsEx_Data objPartsEx;
                    // Second pass: rewrites Data entries that refer to a converted shape-steel
                    // entry so that they point at the new Material2 record instead.
                    for (j = 0; j < objParts.Data.Count; j++)
                    {
                        objPartsEx = objParts.Data[j];
                        // Only Material-type entries are remapped. Plate entries keep their
                        // PartsID.
                        if (objPartsEx.PartsType == Enums.PartsEx.PartsType.Material)
                        {
                            if (objPartsMaterialIDSet.ContainsKey(objPartsEx.PartsID))
                            {
                                objPartsEx.PartsID = objPartsMaterialIDSet[objPartsEx.PartsID];
                                objPartsEx.PartsGUID = objPartsMaterialGuidSet[objPartsEx.PartsID];
                                // Sends the rewritten entry, with its parent's RecordId, to
                                // Edit_PartsEx_Data.
                                Edit_PartsEx_Data(objParts.RecordId, objPartsEx);
                            }
                        }
                    }

                    // 変換が済んだら、リストをクリア及び削除文の実施
                    objParts.PartsMaterial.Clear();
                    // With PartsMaterial now empty, the record fails the Count >= 1 test if this
                    // list is converted again, so each record's shape-steel entries are converted
                    // once.
                    Edit_PartsEx(ref objParts);

                }

            }
        }
        #endregion 部材加工 変換用メソッド


        #region インスタンスメンバ
        /// <summary>
        /// 概要
        ///   作業用のフランジ下桁パイプ押さえスリーブ(SFP-Sleeve.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.Sleeve> sleeves = new System.Collections.Generic.List<Records.Sleeve>();

        /// <summary>
        /// 概要
        ///   作業用の横断歩道橋鉄筋梁配筋加工データ(SFP-RaiseBz.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.RaiseBz> raiseBzs = new System.Collections.Generic.List<Records.RaiseBz>();

        /// <summary>
        /// 概要
        /// 作業用の床版受取付け鋼板データ(SFP-DeckSubPL.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.DeckSubPL> deckSubPLs = new System.Collections.Generic.List<Records.DeckSubPL>();

        /// <summary>
        /// 概要
        ///   作業用のフック・足場吊り金具・道路用L形つなぎ梁吊り金具データ
        /// </summary>
        private System.Collections.Generic.List<clsPartsIn> tempPieces = new System.Collections.Generic.List<clsPartsIn>();

        /// <summary>
        /// 概要
        ///   作業用の頭付きスタッド水アゲ加工データ(SFP-Stud.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.Stud> studs = new System.Collections.Generic.List<Records.Stud>();

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工データ(SFP-PartsEx.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.PartsEx> partsExList = new System.Collections.Generic.List<Records.PartsEx>();

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工 - 部材データ(SFP-PartsEx_Parts.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.PartsEx_Parts> partsExParts = new System.Collections.Generic.List<Records.PartsEx_Parts>();

        /// <summary>
        /// 概要
        ///   作業用の任意部材の加工 - 部材データ(SFP-PartsEx_Material2.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.PartsEx_Material2> partsExMaterials = new System.Collections.Generic.List<Records.PartsEx_Material2>();

        /// <summary>
        /// 概要
        ///  作業用の面取りデータ(SFP-Kanzashi.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.Kanzashi> kanzashiList = new System.Collections.Generic.List<Records.Kanzashi>();
        /// <summary>
        /// 概要
        ///  作業用の鉄筋梁データ(SFP-RCBeam.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.RCBeam> rcBeams = new System.Collections.Generic.List<Records.RCBeam>();
        /// <summary>
        /// 概要
        ///   作業用の鉄筋梁ごとの孔データ(SFP-RCBeam_Pore.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.RCBeam_Pore> rcBeamPores = new System.Collections.Generic.List<Records.RCBeam_Pore>();
        /// <summary>
        /// 概要
        /// 作業用のSRC鉄筋柱データ(SFP-RCColumn.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.RCColumn> rcColumns = new System.Collections.Generic.List<Records.RCColumn>();
        /// <summary>
        /// 概要
        /// 作業用の鉄筋柱分割データ(SFP-RCColumn_Sep.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.RCColumn_Sep> rcColumnSeps = new System.Collections.Generic.List<Records.RCColumn_Sep>();
        /// <summary>
        /// 概要
        /// 作業用の鉄筋柱左右ピッチデータ(SFP-RCColumn_LR.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.RCColumn_LR> rcColumnLRs = new System.Collections.Generic.List<Records.RCColumn_LR>();
        /// <summary>
        /// 概要
        ///   作業用の鉄筋桁データ(SFP-RCGirder.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.RCGirder> rcGirders = new System.Collections.Generic.List<Records.RCGirder>();
        /// <summary>
        /// 概要
        ///   作業用の鉄筋桁ごとの孔データ(SFP-RCGirder_Pore.mst)
        /// </summary>
        private System.Collections.Generic.List<Records.RCGirder_Pore> rcGirderPores = new System.Collections.Generic.List<Records.RCGirder_Pore>();

        private System.Collections.Generic.List<Records.SlvPlEntry> slvPlates = new System.Collections.Generic.List<Records.SlvPlEntry>();

        /// <summary>
        /// 概要
        ///  作業用のフック・足場吊り金具・道路用L形つなぎ梁吊り金具ボルト組合せ情報
        /// </summary>
        private System.Collections.Generic.List<Records.TempPiecePartsData.HoleSetGroup> holeSetGroups = new System.Collections.Generic.List<Records.TempPiecePartsData.HoleSetGroup>();

        /// <summary>
        /// 概要
        ///   作業用の任意部材グループ
        /// </summary>
        private System.Collections.Generic.List<Records.PartsEx_Group> partsExGroups = new System.Collections.Generic.List<Records.PartsEx_Group>();

        /// <summary>
        /// 概要
        ///   鉄筋梁の連結管理情報
        /// </summary>
        private System.Collections.Generic.Dictionary<KeyHolder.LinkKey, int> beamLinkIds = new System.Collections.Generic.Dictionary<KeyHolder.LinkKey, int>();
        /// <summary>
        /// Reverse index of beamLinkIds: RC master ID → keys linked to it. SetBeamLink keeps the
        /// two in step and removes lists that become empty, and FileWrite_RCLink_Beam does not save
        /// this map.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<KeyHolder.LinkKey>> beamLinksByRC = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<KeyHolder.LinkKey>>();

        /// <summary>
        /// 概要
        ///   SRC柱用フィラープレートの連結管理情報
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> srcColumnLinkIds = new System.Collections.Generic.Dictionary<int, int>();
        /// <summary>
        /// Reverse index of srcColumnLinkIds: RC ID → master IDs. Lists emptied by SetIdLink stay
        /// here.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> srcColumnIdsByRcId = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();

        /// <summary>
        /// 概要
        ///   鉄筋桁の連結管理情報
        /// </summary>
        private System.Collections.Generic.Dictionary<KeyHolder.LinkKey, int> girderLinkIds = new System.Collections.Generic.Dictionary<KeyHolder.LinkKey, int>();
        /// <summary>
        /// Reverse index of girderLinkIds: RC ID → girder keys. Edit_RCLink_Girder leaves emptied
        /// lists in place.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<KeyHolder.LinkKey>> girderLinksByRC = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<KeyHolder.LinkKey>>();

        /// <summary>
        /// 概要
        ///   隔壁フィラープレートの連結管理情報
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> columnLinkIds = new System.Collections.Generic.Dictionary<int, int>();
        /// <summary>
        /// Reverse index of columnLinkIds, maintained by SetIdLink through its ref parameters.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> columnIdsByRcId = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();

        private zLNBzMst2_ReadyMade readyMade = new zLNBzMst2_ReadyMade();

        private System.Collections.Generic.Dictionary<int, SleeveEntry> sleeveEntriesById = new System.Collections.Generic.Dictionary<int, SleeveEntry>();
        private System.Collections.Generic.Dictionary<int, RaiseBzEntry> raiseBzEntriesById = new System.Collections.Generic.Dictionary<int, RaiseBzEntry>();
        private System.Collections.Generic.Dictionary<int, DeckSubPLEntry> deckSubPLEntriesById = new System.Collections.Generic.Dictionary<int, DeckSubPLEntry>();
        private System.Collections.Generic.Dictionary<int, TempPieceEntry> tempPieceEntriesById = new System.Collections.Generic.Dictionary<int, TempPieceEntry>();
        private System.Collections.Generic.Dictionary<int, StudEntry> studEntriesById = new System.Collections.Generic.Dictionary<int, StudEntry>();
        private System.Collections.Generic.Dictionary<int, PartsExEntry> partsExEntriesById = new System.Collections.Generic.Dictionary<int, PartsExEntry>();
        private System.Collections.Generic.Dictionary<int, PartsExPartsEntry> partsExPartsEntriesById = new System.Collections.Generic.Dictionary<int, PartsExPartsEntry>();
        private System.Collections.Generic.Dictionary<int, PartsExMaterial2Entry> partsExMaterial2EntriesById = new System.Collections.Generic.Dictionary<int, PartsExMaterial2Entry>();
        private System.Collections.Generic.Dictionary<int, KanzashiEntry> kanzashiEntriesById = new System.Collections.Generic.Dictionary<int, KanzashiEntry>();
        private System.Collections.Generic.Dictionary<int, RCBeamEntry> rcBeamEntriesById = new System.Collections.Generic.Dictionary<int, RCBeamEntry>();
        private System.Collections.Generic.Dictionary<int, RCBeamPoreGroup> rcBeamPoreGroupsById = new System.Collections.Generic.Dictionary<int, RCBeamPoreGroup>();
        private System.Collections.Generic.Dictionary<int, RCColumnEntry> rcColumnEntriesById = new System.Collections.Generic.Dictionary<int, RCColumnEntry>();
        private System.Collections.Generic.Dictionary<int, RCColumnSepGroup> rcColumnSepGroupsById = new System.Collections.Generic.Dictionary<int, RCColumnSepGroup>();
        private System.Collections.Generic.Dictionary<int, RCColumnLRGroup> rcColumnLRGroupsById = new System.Collections.Generic.Dictionary<int, RCColumnLRGroup>();
        private System.Collections.Generic.Dictionary<int, RCGirderEntry> rcGirderEntriesById = new System.Collections.Generic.Dictionary<int, RCGirderEntry>();
        private System.Collections.Generic.Dictionary<int, RCGirderPoreGroup> rcGirderPoreGroupsById = new System.Collections.Generic.Dictionary<int, RCGirderPoreGroup>();

        /// <summary>
        /// Static, so a single flag is shared by every MasterDataStore instance in the process. It
        /// starts as false.
        /// </summary>
        private static bool isLoaded = false;

        /// <summary>
        /// 概要
        ///   形鋼の集計情報/管理情報から作成したものを格納する
        /// </summary>
        private static System.Collections.Generic.List<SteelFrame.zSFComMaterial.CommonMaterialTypes.Material> materialCache = new System.Collections.Generic.List<SteelFrame.zSFComMaterial.CommonMaterialTypes.Material>();

        /// <summary>
        /// Static, so all instances see the same value. It starts as an empty string.
        /// </summary>
        private static string basePath = "";
        #endregion インスタンスメンバ


        #region 列挙型

        /// <summary>
        /// 概要
        ///   列挙型
        /// </summary>
        public static class Enums
        {
            /// <summary>
            /// Each nested class groups enums for one kind of record, so short names such as Kind,
            /// Type and Use can repeat without clashing (Enums.Sleeve.Kind versus
            /// Enums.RizeBz.Kind).
            /// </summary>
            public class Sleeve
            {
                /// <summary>
                ///   種類
                /// </summary>
                public enum Kind
                {
                    /// <summary>
                    /// Values start at 1, so default(Kind), which is 0, matches no named member.
                    /// </summary>
                    Sleeve = 1,
                    HiRing = 2,
                    FD = 3,
                    OSRing = 4,
                    EGRing = 5,
                    DiaRing = 6,
                }

                /// <summary>
                ///   加工形状
                /// </summary>
                public enum Shape : byte
                {
                    /// <summary>
                    /// Backed by byte, not int, so casts to and from stored values use byte.
                    /// </summary>
                    Circle = 1,
                    Angle = 2,
                    Octagon = 3,
                }

                /// <summary>
                ///   片面／両面スリーブ設定方式
                /// </summary>
                public enum Side : byte
                {
                    /// <summary>
                    ///  なし
                    /// </summary>
                    None = 0,

                    /// <summary>
                    /// 片面スリーブ
                    /// </summary>
                    Single = 1,

                    /// <summary>
                    /// 両面スリーブ
                    /// </summary>
                    Double = 2,
                }

                /// <summary>
                ///   片面／両面スリーブ設定方式 幅・スリットの設定方法
                /// </summary>
                public enum Type : byte
                {
                    /// <summary>
                    /// None is 0, which is also the default value of a field of this type.
                    /// </summary>
                    None = 0,
                    Auto = 1,
                    Set = 2,
                }

                /// <summary>
                ///   PLスリーブ使用有無
                /// </summary>
                public enum Use : int
                {
                    /// <summary>
                    /// Backed by int, unlike Side and Type above, which are backed by byte. Here
                    /// OFF is 0, while some other enums in this class use 1 for OFF.
                    /// </summary>
                    OFF = 0,
                    ON = 1,
                }
            }

            public class RizeBz
            {
                /// <summary>
                ///   鉄筋梁配筋 - 種類
                /// </summary>
                public enum Kind
                {
                    /// <summary>
                    /// Starts at 1, so 0 is not a named kind.
                    /// </summary>
                    RizeBz = 1,
                    CovPL = 2,
                }

                /// <summary>
                ///   鉄筋梁配筋 - 取り付け用PL設定
                /// </summary>
                public enum PLLenType : int
                {
                    /// <summary>
                    /// Values are 1 and 2, so a zero-initialised field matches neither.
                    /// </summary>
                    Weld = 1,
                    Len = 2,
                }

                /// <summary>
                ///   鉄筋梁配筋 - 取り付け用PL使用有無
                /// </summary>
                public enum Use : int
                {
                    /// <summary>
                    /// OFF is 0, so an uninitialised field of this type reads as OFF.
                    /// </summary>
                    OFF = 0,
                    ON = 1,
                }
            }

            public class DeckSubPL
            {
                /// <summary>
                ///   床版取付け鋼板の方向
                /// </summary>
                public enum Direct : int
                {
                    /// <summary>
                    /// X is 1 and Y is 2, so there is no zero member.
                    /// </summary>
                    X = 1,
                    Y = 2,
                }

                /// <summary>
                ///   床版取付け鋼板の種類
                /// </summary>
                public enum Kind : int
                {
                    /// <summary>
                    /// Three kinds numbered 1 to 3.
                    /// </summary>
                    Joint = 1,
                    Core = 2,
                    Deck = 3,
                }

                /// <summary>
                ///   床版取付け鋼板の長さ
                /// </summary>
                public enum Len : int
                {
                    /// <summary>
                    /// Span is 1 and Length is 2.
                    /// </summary>
                    Span = 1,
                    Length = 2,
                }

                /// <summary>
                ///   床版取付け鋼板の出力方式
                /// </summary>
                public enum OutputMode : int
                {
                    /// <summary>
                    /// PartsPat (3) equals Parts (1) | PatOut (2) numerically, but the enum has no
                    /// Flags attribute, so the values are meant to be compared as whole numbers
                    /// rather than tested bit by bit.
                    /// </summary>
                    Parts = 1,
                    PatOut = 2,
                    PartsPat = 3,
                }

                /// <summary>
                ///   床版取付け鋼板の形
                /// </summary>
                public enum Type : int
                {
                    /// <summary>
                    /// Single is 1, and the two multi forms are 2 and 3.
                    /// </summary>
                    Single = 1,
                    MultiType1 = 2,
                    MultiType2 = 3,
                }
            }

            public class Kanzashi
            {
                #region 面取り表示

                /// <summary>
                ///   面取り面基準
                /// </summary>
                public enum Basis : int
                {
                    /// <summary>
                    ///  非表示
                    /// </summary>
                    Non = 0,

                    /// <summary>
                    /// Non is 0, so the default value means the chamfer face is not shown, and 1
                    /// and 2 pick the reference.
                    /// </summary>
                    Center = 1,
                    Edge = 2,
                }

                /// <summary>
                ///   面取り - 方向
                /// </summary>
                public enum Face : int
                {
                    /// <summary>
                    ///  正面図
                    /// </summary>
                    Intact = 1,

                    /// <summary>
                    ///  展開図
                    /// </summary>
                    Invert = 2,
                }

                /// <summary>
                ///   面取り - 加工図形
                /// </summary>
                public enum Type : int
                {
                    /// <summary>
                    /// Single is 1, and the two combined shapes are 2 and 3.
                    /// </summary>
                    Single = 1,
                    Combo1 = 2,
                    Combo2 = 3,
                }
                #endregion
            }

            /// <summary>
            /// 概要
            ///　フック・足場吊り金具・道路用L形つなぎ梁吊り金具
            /// </summary>
            public class TempPiece
            {
                #region フック・足場吊り金具・道路用L形つなぎ梁吊り金具

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具のボルトLの入力方式
                /// </summary>
                public enum BoltLInput : int
                {
                    /// <summary>
                    /// 手動
                    /// </summary>
                    OFF = 1,

                    /// <summary>
                    ///自動
                    /// </summary>
                    ON = 2
                }

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具のボルトの種類
                /// </summary>
                public enum BoltShape : byte
                {
                    J = 1,
                    L = 2,
                    I = 3,
                }

                /// <summary>
                ///フック・足場吊り金具・道路用L形つなぎ梁吊り金具の落下防止策
                /// </summary>
                public enum FallStopKind : int
                {
                    /// <summary>
                    /// Girder is 1 and Column is 2.
                    /// </summary>
                    Girder = 1,
                    Column = 2,
                }

                /// <summary>
                ///フック・足場吊り金具・道路用L形つなぎ梁吊り金具のかご型吊り金具の配置　
                /// </summary>
                public enum HangBuiltArrange : int
                {
                    /// <summary>
                    /// Center is 1 and Edge is 2.
                    /// </summary>
                    Center = 1,
                    Edge = 2
                }

                /// <summary>
                ///フック・足場吊り金具・道路用L形つなぎ梁吊り金具のかご型吊り金具の種類
                /// </summary>
                public enum HangBuiltKind : int
                {
                    /// <summary>
                    /// 鉄筋(D16)
                    /// </summary>
                    Ready = 1,
                    /// <summary>
                    /// プレート(PL-9)
                    /// </summary>
                    PL1 = 2,
                }

                /// <summary>
                ///フック・足場吊り金具・道路用L形つなぎ梁吊り金具の 縦リブスリットの有無
                /// </summary>
                public enum HangBuiltSlit : int
                {
                    /// <summary>
                    /// 無し
                    /// </summary>
                    None2 = 1,
                    /// <summary>
                    /// 有り
                    /// </summary>
                    Arched = 2,
                }

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具のボルト用孔の配置
                /// </summary>
                public enum HangHoleGBoltPos : int
                {
                    /// <summary>
                    /// Two layouts numbered 1 and 2, with no zero member.
                    /// </summary>
                    Type1 = 1,
                    Type2 = 2,
                }

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具の取り付け孔の種類
                /// </summary>
                public enum HangHoleKind : int
                {
                    /// <summary>
                    /// 桁用
                    /// </summary>
                    Girder = 1,
                    /// <summary>
                    /// 鋼製橋脚用
                    /// </summary>
                    Post = 2,
                }

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具の鋼製橋脚用のボルト用孔の配置
                /// </summary>
                public enum HangHolePBoltPos : int
                {
                    /// <summary>
                    /// Same numbering as HangHoleGBoltPos, but a separate type, so values of the
                    /// two cannot be assigned to each other without a cast.
                    /// </summary>
                    Type1 = 1,
                    Type2 = 2,
                }

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具の孔の配置
                /// </summary>
                public enum HangHolePoint : int
                {
                    /// <summary>
                    /// Two layouts numbered 1 and 2.
                    /// </summary>
                    Type1 = 1,
                    Type2 = 2
                }

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具ボルト組合せ情報の種類
                /// </summary>
                public enum HoleSetKind : int
                {
                    /// <summary>
                    /// Hole, Bolt and AnchorBolt numbered 1 to 3.
                    /// </summary>
                    Hole = 1,
                    Bolt = 2,
                    AnchorBolt = 3,
                }

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具ボルト組合せ情報のボルト孔形状
                /// </summary>
                public enum HoleShape : int
                {
                    /// <summary>
                    ///円
                    /// </summary>
                    Circ = 1,

                    /// <summary>
                    /// 長孔
                    /// </summary>
                    Long = 2,

                    /// <summary>
                    /// 楕円
                    /// </summary>
                    Ellipse = 3,

                    /// <summary>
                    ///矩形
                    /// </summary>
                    Rect = 4,
                }

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具の種類
                /// </summary>
                public enum Kind : int
                {
                    /// <summary>
                    /// Eight kinds numbered 1 to 8, and 0 is not a member.
                    /// </summary>
                    NetHook = 1,
                    HangPiece = 2,
                    HangHole = 3,
                    BuiltPiece = 4,
                    LifelinePiece = 5,
                    FallStop = 6,
                    HoleSet = 7,
                    HighStage = 8,
                }

                /// <summary>
                /// フック・足場吊り金具・道路用L形つなぎ梁吊り金具の親桁地際吊り金具の種類
                /// </summary>
                public enum LifelineKind : int
                {
                    /// <summary>
                    /// フック
                    /// </summary>
                    Hook = 1,

                    /// <summary>
                    /// U形ボルト
                    /// </summary>
                    U = 2,
                }

                /// <summary>
                /// ネットフックボルトの向き
                /// </summary>
                public enum NetHookBoltDirection : int
                {
                    /// <summary>
                    /// Top is 1 and Bottom is 2.
                    /// </summary>
                    Top = 1,
                    Bottom = 2,
                }

                /// <summary>
                /// ネットフックの種類
                /// </summary>
                public enum NetHookKind : int
                {
                    /// <summary>
                    /// Three kinds numbered 1 to 3.
                    /// </summary>
                    Vertical2 = 1,
                    Bolt = 2,
                    UShape = 3,
                }

                /// <summary>
                /// ボルト取付け孔形状
                /// </summary>
                public enum TeiPlateKind : int
                {
                    /// <summary>
                    /// 円形
                    /// </summary>
                    Circ = 1,

                    /// <summary>
                    /// 矩形
                    /// </summary>
                    Rect = 2,
                }

                /// <summary>
                /// 出力様式
                /// </summary>
                public enum OutputMode : int
                {
                    /// <summary>
                    ///集計出力
                    /// </summary>
                    Parts = 1,

                    /// <summary>
                    /// パターン出力
                    /// </summary>
                    PatOut = 2,

                    /// <summary>
                    /// 集計 + パターン出力
                    /// </summary>
                    PartsPat = 3
                }
                #endregion
            }

            /// <summary>
            /// 概要
            /// 頭付きスタッド水アゲ
            /// </summary>
            public class Stud
            {
                #region 頭付きスタッド水アゲ

                /// <summary>
                /// Backed by byte, with OFF = 1 and ON = 2, so unlike Sleeve.Use a zero value is
                /// neither OFF nor ON.
                /// </summary>
                public enum BoltRotated : byte
                {
                    OFF = 1,
                    ON = 2
                }

                /// <summary>
                /// 柱フランジ・フランジ腹板
                /// </summary>
                public enum InputColFW : byte
                {
                    /// <summary>
                    ///フランジのみ
                    /// </summary>
                    FLG = 1,

                    /// <summary>
                    /// フランジwebとも
                    /// </summary>
                    FLGWEB = 2
                }

                /// <summary>
                /// 鋼桁形状
                /// </summary>
                public enum Kind : byte
                {
                    /// <summary>
                    /// Backed by byte, with Column, Beam and Beam_Web numbered 1 to 3.
                    /// </summary>
                    Column = 1,
                    Beam = 2,
                    Beam_Web = 3
                }

                /// <summary>
                /// 鋼桁部材種類
                /// </summary>
                public enum MatKind : byte
                {
                    /// <summary>
                    /// Backed by byte, with H, Col and Pipe numbered 1 to 3.
                    /// </summary>
                    H = 1,
                    Col = 2,
                    Pipe = 3
                }

                /// <summary>
                /// Backed by byte, where None is 1 rather than 0, so a zero-initialised field is
                /// not None.
                /// </summary>
                public enum Plover : byte
                {
                    None = 1,
                    Type1 = 2,
                    Type2 = 3
                }
                #endregion
            }

            /// <summary>
            /// 概要
            /// 任意部材の加工
            /// </summary>
            public class PartsEx
            {
                #region 任意部材の加工

                /// <summary>
                /// 概要
                /// 孔形状
                /// </summary>
                public enum HoleShape : int
                {
                    /// <summary>
                    /// Numbered from 0, so Circle is the default. TempPiece.HoleShape numbers from
                    /// 1 with a different order, so the two must not be cast into each other.
                    /// </summary>
                    Circle = 0,   //円形
                    Oval = 1,     //長孔
                    Ellipse = 2,  //楕円
                    Rectangle = 3 //矩形
                }

                /// <summary>
                /// 概要
                /// 種類
                /// </summary>
                public enum Kind : int
                {
                    Normal = 1,  //通常部材
                    Dummy = 2    //ダミー部材
                }

                /// <summary>
                /// 概要
                /// 形鋼の出力基準
                /// </summary>
                public enum MatBasis : int
                {
                    CenterCenter = 1,  //代表点に対して、形鋼の中央がセット
                    CenterUp = 2,  //代表点に対して、形鋼の上部がセット
                    CenterDown = 3,  //代表点に対して、形鋼の下部がセット
                    LeftCenter = 4,  //代表点に対して、形鋼の左部の中央がセット
                    LeftUp = 5,  //代表点に対して、形鋼の左部の上部がセット
                    LeftDown = 6,  //代表点に対して、形鋼の左部の下部がセット
                    RightCenter = 7,  //代表点に対して、形鋼の右部の中央がセット
                    RightUp = 8,  //代表点に対して、形鋼の右部の上部がセット
                    RightDown = 9   //代表点に対して、形鋼の右部の下部がセット
                }

                /// <summary>
                /// 概要
                /// 出力方向
                /// </summary>
                public enum MatStraightDir : int
                {
                    /// <summary>
                    /// Vertical is 0 and is the default.
                    /// </summary>
                    Vertical = 0,
                    Horizontal = 1
                }

                /// <summary>
                /// 概要
                /// 部材データ・パターンデータ区分
                /// </summary>
                public enum PartsType : int
                {
                    /// <summary>
                    /// Plate is 0 and is the default. CheckPartsExData_Use compares this value, and
                    /// Convert_PartsEx_Material remaps only Material entries.
                    /// </summary>
                    Plate = 0,  //Plateデータ
                    Material = 1    //形鋼データ
                }

                /// <summary>
                /// 概要
                /// パターン出力の有無
                /// </summary>
                public enum PartsExPattern : int
                {
                    /// <summary>
                    /// Pat is 1 and PatNot is 2, so 0 is neither.
                    /// </summary>
                    Pat = 1,    //パターン出力あり
                    PatNot = 2  //パターン出力なし
                }

                /// <summary>
                /// 概要
                /// 部材 or パターン
                /// </summary>
                public enum Type : int
                {
                    /// <summary>
                    /// Parts is 1 and Figure is 2.
                    /// </summary>
                    Parts = 1,  //部材帳票
                    Figure = 2  //パターン帳票
                }

                /// <summary>
                /// 概要
                /// XYZ方向
                /// </summary>
                public enum XYZ : int
                {
                    /// <summary>
                    /// Axes numbered 1 to 3, with no zero member.
                    /// </summary>
                    X = 1,
                    Y = 2,
                    Z = 3
                }

                #endregion
            }

            /// <summary>
            /// 概要
            ///   鉄筋コンクリートの梁加工
            /// </summary>
            public class RCBeam
            {
                #region 鉄筋コンクリートの梁加工

                /// <summary>
                /// 概要
                ///   孔加工の入力方式
                /// </summary>
                public enum PoreInput : int
                {
                    /// <summary>
                    /// Pattern is 1 and Individual is 2.
                    /// </summary>
                    Pattern = 1,     //一括入力
                    Individual = 2    //個別入力
                }

                #endregion 鉄筋コンクリートの梁加工
            }

            /// <summary>
            /// 概要
            ///  鉄筋コンクリートの桁加工
            /// </summary>
            public class RCGirder
            {
                #region 鉄筋コンクリートの桁加工

                /// <summary>
                /// 概要
                ///   基準
                /// </summary>
                public enum Basis : int
                {
                    /// <summary>
                    /// Four corners numbered 1 to 4, with no zero member.
                    /// </summary>
                    LUp = 1,     //上フランジ左端
                    LDn = 2,     //下フランジ左端
                    RUp = 3,     //上フランジ右端
                    RDn = 4     //下フランジ右端
                }

                /// <summary>
                /// 概要
                ///   方向
                /// </summary>
                public enum Direct : int
                {
                    /// <summary>
                    /// X is 1 and Y is 2.
                    /// </summary>
                    X = 1,     //X方向
                    Y = 2     //Y方向
                }
                #endregion 鉄筋コンクリートの桁加工
            }


            #region 「鉄筋コンクリートの梁・桁加工」

            /// <summary>
            /// ON is 1 and OFF is 2. This is a separate type from Kanzashi.Basis and
            /// RCGirder.Basis, though all three share the short name Basis.
            /// </summary>
            public enum Basis : int
            {
                ON = 1,
                OFF = 2,
            }

            /// <summary>
            /// 概要
            ///   加工タイプ
            /// </summary>
            public enum FramKind
            {
                /// <summary>
                /// Type1 is 1 and Type2 is 2.
                /// </summary>
                Type1 = 1,
                Type2 = 2,
            }

            /// <summary>
            /// 概要
            ///   面(主桁,縦桁(左)/主桁,縦桁(右))
            /// </summary>
            public enum Link_Gider : int
            {
                /// <summary>
                /// Used in girder LinkKeys and written as its number by FileWrite_RCLink_Girder:
                /// Main 1, L 2, R 3.
                /// </summary>
                Main = 1,
                L = 2,
                R = 3,
            }

            /// <summary>
            /// 概要
            ///   加工管理情報の種類
            /// </summary>
            public enum MstKind : int
            {
                /// <summary>
                /// 概要
                /// なし
                /// </summary>
                None = 0,
                /// <summary>
                ///   フランジ下桁のパイプ押さえスリーブ
                /// </summary>
                Sleeve = 1,
                /// <summary>
                /// 概要
                ///   横断歩道橋パイプ受け鉄筋梁配筋加工
                /// </summary>
                RaiseBz = 2,

                /// <summary>
                /// 概要
                ///  床版取付け鋼板
                /// </summary>
                DeckSubPL = 3,

                /// <summary>
                /// 概要
                ///   フック・足場吊り金具・道路用L形つなぎ梁吊り金具
                /// </summary>
                TempPiece = 4,

                /// <summary>
                /// 概要
                ///   頭付きスタッド水アゲ
                /// </summary>
                SecStud = 5,

                /// <summary>
                /// 概要
                ///   任意部材の加工
                /// </summary>
                PartsEx = 6,
                /// <summary>
                /// Numbered 7, between PartsEx (6) and Kanzashi (8).
                /// </summary>
                PartsEx_Parts = 7,

                /// <summary>
                /// 概要
                /// 作業用の面取りデータ(SFP-Kanzashi.mst)
                /// </summary>
                Kanzashi = 8,

                /// <summary>
                /// 概要
                /// 作業用の鉄筋梁データ(SFP-RCBeam.mst)
                /// </summary>
                RCBeam = 9,

                /// <summary>
                /// 概要
                ///  作業用の鉄筋梁ごとの孔データ(SFP-RCBeam_Pore.mst)
                /// </summary>
                RCBeam_Pore = 10,

                /// <summary>
                /// 概要
                ///  作業用のSRC鉄筋柱データ(SFP-RCColumn.mst)
                /// </summary>
                RCColumn = 11,

                /// <summary>
                /// 概要
                ///  作業用の鉄筋柱分割データ(SFP-RCColumn_Sep.mst)
                /// </summary>
                RCColumn_Sep = 12,

                /// <summary>
                /// 概要
                ///  作業用の鉄筋柱左右ピッチデータ(SFP-RCColumn_LR.mst)
                /// </summary>
                RCColumn_LR = 13,

                /// <summary>
                /// 概要
                ///  作業用の鉄筋桁データ(SFP-RCGirder.mst)
                /// </summary>
                RCGirder = 14,

                /// <summary>
                /// 概要
                ///  作業用の鉄筋桁ごとの孔データ(SFP-RCGirder_Pore.mst)
                /// </summary>
                RCGirder_Pore = 15,

                /// <summary>
                /// The highest value, 16, comes after RCGirder_Pore (15) in this list.
                /// </summary>
                PartsEx_Material = 16,
            }

            /// <summary>
            /// 概要
            ///   鉄筋の表示方向
            /// </summary>
            public enum RebarView : int
            {
                /// <summary>
                /// UR is 1 and DL is 2.
                /// </summary>
                UR = 1,
                DL = 2,
            }
            #endregion  「鉄筋コンクリートの梁・桁加工」
        }
        #endregion 列挙型


        private static partial class KeyHolder
        {
            public partial class LinkKey
            {
                /// <summary>
                /// The public, mutable master ID. The link methods fill it in before using the key,
                /// and the save methods write it as MstID.
                /// </summary>
                public int MasterId;
                /// <summary>
                /// Set to 0 by the constructor. The link methods here keep the RC ID as the
                /// dictionary value rather than in this field.
                /// </summary>
                public int MstIDRC;
                /// <summary>
                /// Set only for girder keys. Beam keys keep the constructor default Main.
                /// </summary>
                public Enums.Link_Gider Link_Gider;
                /// <summary>
                /// Set only for beam keys. Girder keys keep the constructor default RCBeam.
                /// </summary>
                public SteelMaster.Enums.MstKind MstKind;

                /// <summary>
                /// These defaults fill the fields that each link kind leaves untouched, so every
                /// beam key has Link_Gider Main and every girder key has MstKind RCBeam.
                /// </summary>
                public LinkKey()
                {
                    this.MasterId = 0;
                    this.MstIDRC = 0;
                    this.Link_Gider = Enums.Link_Gider.Main;
                    this.MstKind = SteelMaster.Enums.MstKind.RCBeam;
                }

                /// <summary>
                /// Every LinkKey returns the same hash code, so Dictionary places all keys in one
                /// bucket and tells them apart only by equality comparison.
                /// </summary>
                public override int GetHashCode()
                {
                    // This constant is the value for every key, whatever its fields hold.
                    return 0;
                }
            }
        }
    }
}
