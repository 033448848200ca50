/*
 * Looks up steel member master data by ID, by Mark name or as whole lists, and always hands
 * callers copies rather than the stored objects. The GetData overloads only forward to a GetData_*
 * method, chosen by the type of the out parameter. Column, post, SRC column, girder, beam, base,
 * joint, brace, sheet-input and parts lookups run under lock(this) against per-kind dictionaries.
 * On a miss they call a loader and store its outcome; on a hit they rebuild a copy from the stored
 * entry. Connector, ND and KH column lookups scan in-memory lists and copy the first match, and
 * FillComList feeds combo rows from the cached getters.
 */
using System.Collections.Generic;

namespace LN {
    public partial class SteelMaster {
        #region Method

        #region < GetData >

        #region < 部材 >

        /// <summary>
        /// Each ID overload here only forwards to the matching GetData_* method, so caching,
        /// copying and not-found behaviour come from that target. For Beam, Base, Joint and Parts
        /// that is a cached path; for the connector, ND and KH column kinds it is a linear list
        /// scan.
        /// </summary>
        public bool GetData(int vintID, out Models.Beam robjBeam) {
            return GetData_Beam(vintID, out robjBeam);
        }

        public bool GetData(int vintID, out Models.Base robjBase) {
            return GetData_Base(vintID, out robjBase);
        }

        public bool GetData(int vintID, out Models.Joint robjJoint) {
            return GetData_Joint(vintID, out robjJoint);
        }

        public bool GetData(int vintID, out Models.Brace robjBrace) {
            return GetData_Brace(vintID, out robjBrace);
        }

        public bool GetData(int vintID, out Models.Parts robjParts) {
            return GetData_Parts(vintID, out robjParts);
        }

        public bool GetData(int vintID, out Models.FabluxeDS robjFabluxe) {
            return GetData_FabluxeDS(vintID, out robjFabluxe);
        }

        public bool GetData(int vintID, out Models.SmartDia2 robjSmartDia2) {
            return GetData_SmartDia2(vintID, out robjSmartDia2);
        }

        public bool GetData(int vintID, out Models.Fabluxe robjFabluxe) {
            return GetData_Fabluxe(vintID, out robjFabluxe);
        }

        /// <summary>
        /// The Mark overloads find a record by its Mark with string ==, which is an ordinal,
        /// case-sensitive comparison. When several records share a Mark, the first one in list
        /// order is returned.
        /// </summary>
        public bool GetData(string vstrMark, out Models.FabluxeDS robjFabluxe) {
            return GetData_FabluxeDS(vstrMark, out robjFabluxe);
        }

        public bool GetData(string vstrMark, out Models.SmartDia2 robjSmartDia2) {
            return GetData_SmartDia2(vstrMark, out robjSmartDia2);
        }

        public bool GetData(string vstrMark, out Models.Fabluxe robjFabluxe) {
            return GetData_Fabluxe(vstrMark, out robjFabluxe);
        }

        public bool GetData(int vintID, out Models.NDCore robjNDCore) {
            return GetData_NDCore(vintID, out robjNDCore);
        }

        public bool GetData(string vstrMark, out Models.NDCore robjNDCore) {
            return GetData_NDCore(vstrMark, out robjNDCore);
        }

        public bool GetData(int vintID, out Models.KHColumn robjKHColumn) {
            return GetData_KHColumn(vintID, out robjKHColumn);
        }

        public bool GetData(string vstrMark, out Models.KHColumn robjKHColumn) {
            return GetData_KHColumn(vstrMark, out robjKHColumn);
        }

        #endregion

        #region < 部全体 >

        /// <summary>
        /// Each list overload forwards to a GetData_All_* method, so every call builds a new list.
        /// Column, Post, Girder, Beam, Base, Parts, SRCColumn and Brace go to bulk methods that are
        /// not shown here, so their filtering is not set in this document.
        /// </summary>
        public void GetData(out List<Models.Column> rcolColumn) {
            GetData_All_Column(out rcolColumn);
        }

        public void GetData(out List<Models.Post> rcolPost) {
            GetData_All_Post(out rcolPost);
        }

        public void GetData(out List<Models.Girder> rcolGirder) {
            GetData_All_Girder(out rcolGirder);
        }

        public void GetData(out List<Models.Brace> rcolBrace) {
            GetData_All_Brace(out rcolBrace);
        }

        public void GetData(out List<Models.Beam> rcolBeam) {
            GetData_All_Beam(out rcolBeam);
        }

        public void GetData(out List<Models.Base> rcolBase) {
            GetData_All_Base(out rcolBase);
        }

        public void GetData(out List<Models.Parts> rcolParts) {
            GetData_All_Parts(out rcolParts);
        }

        public void GetData(out List<Models.SRCColumn> rcolSRCColumn) {
            GetData_All_SRCColumn(out rcolSRCColumn);
        }

        public void GetData(out List<Models.Joint> rcolJoint) {
            GetData_All_Joint(out rcolJoint);
        }

        public void GetData(out List<Models.FabluxeDS> rcolFabluxe) {
            GetData_All_FabluxeDS(out rcolFabluxe);
        }

        public void GetData(out List<Models.SmartDia2> rcolFabluxe) {
            GetData_All_SmartDia2(out rcolFabluxe);
        }

        public void GetData(out List<Models.Fabluxe> rcolFabluxe) {
            GetData_All_Fabluxe(out rcolFabluxe);
        }

        public void GetData(out List<Models.NDCore> rcolNDCore) {
            GetData_All_NDCore(out rcolNDCore);
        }

        public void GetData(out List<Models.KHColumn> rcolKHColumn) {
            GetData_All_KHColumn(out rcolKHColumn);
        }

        #endregion

        #region < 個別部材@GetData_*: 外部用 >
        /// <summary>
        /// 柱データの取得
        /// </summary>
        /// <param name="vintID">柱ID</param>
        /// <param name="robjColumn">柱データ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Column(int vintID, out Models.Column robjColumn) {
            // キャッシュからの取得
            lock (this) {
                // キャッシュにあれば、コピーして返す
                // なければ、内部メソッド TryGetColumn から取得してキャッシュに入れる
                ColumnEntry res;
                // A hit returns the stored outcome without calling TryGetColumn again, and that
                // includes a stored false. So an ID that failed once keeps failing here until its
                // entry leaves ColumnCache.
                if (ColumnCache.TryGetValue(vintID, out res)) {
                    // The caller gets a new Column built from the cached one, so the copy
                    // constructor decides how deep the copy goes.
                    robjColumn = new Models.Column(ref res.objColumn);  
                    return res.blnError;
                }
            
                // キャッシュになかった場合
                var result = TryGetColumn(vintID, out robjColumn);
                // Both outcomes are cached, success and failure. robjColumn is whatever
                // TryGetColumn left in the out parameter, and when the lookup failed that may be
                // an empty object.
                res = new ColumnEntry(result, ref robjColumn);
                // Add throws if the key already exists. TryGetValue missed on this key within the
                // same lock block just before, so the key is expected to be absent here.
                ColumnCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// 間柱データの取得
        /// </summary>
        /// <param name="vintID">間柱ID</param>
        /// <param name="robjPost">間柱データ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Post(int vintID, out Models.Post robjPost) {
            // キャッシュからの取得
            lock (this) {
                // キャッシュにあれば、コピーして返す
                // なければ、内部メソッド TryGetPost から取得してキャッシュに入れる
                PostEntry res;
                // This is the same cache-or-load pattern as GetData_Column, keyed by post ID in
                // PostCache with TryGetPost as the loader. Failed lookups are cached as well.
                if (PostCache.TryGetValue(vintID, out res)) {
                    robjPost = new Models.Post(ref res.objPost);
                    return res.blnError;
                }

                // キャッシュになかった場合
                var result = TryGetPost(vintID, out robjPost);
                res = new PostEntry(result, ref robjPost);
                PostCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// SRC柱データの取得
        /// </summary>
        /// <param name="vintID">ID</param>
        /// <param name="robjSRCColumn">データ構造</param>
        /// <returns>取得結果</returns>
        public bool GetData_SRCColumn(int vintID, out Models.SRCColumn robjSRCColumn) {
            // キャッシュからの取得
            lock (this) {
                // キャッシュにあれば、コピーして返す
                // なければ、内部メソッド TryGetSrcColumn から取得してキャッシュに入れる
                SRCColumnEntry res;
                // This uses the same pattern with SRCColumnCache and TryGetSrcColumn. A hit hands
                // back a new SRCColumn and the stored outcome.
                if (SRCColumnCache.TryGetValue(vintID, out res)) {
                    robjSRCColumn = new Models.SRCColumn(ref res.objSRCColumn);
                    return res.blnError;
                }

                // キャッシュになかった場合
                var result = TryGetSrcColumn(vintID, out robjSRCColumn);
                res = new SRCColumnEntry(result, ref robjSRCColumn);
                SRCColumnCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// 大梁データの取得
        /// </summary>
        /// <param name="vintID">大梁ID</param>
        /// <param name="robjGirder">大梁データ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Girder(int vintID, out Models.Girder robjGirder) {
            // Locking on this instance serialises this method with the other cached getters in the
            // class. A recursive call from FillComList on the same thread can enter again, because
            // Monitor locks are re-entrant.
            lock (this) {
                GirderEntry res;
                // On a hit a Girder copy is rebuilt from the entry, so changes the caller makes
                // never reach GirderCache.
                if (GirderCache.TryGetValue(vintID, out res)) {
                    robjGirder = new Models.Girder(ref res.objGirder);
                    return res.blnError;
                }

                var result = TryGetGirder(vintID, out robjGirder);
                res = new GirderEntry(result, ref robjGirder);
                GirderCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// 小梁データの取得
        /// </summary>
        /// <param name="vintID">小梁ID</param>
        /// <param name="robjBeam">小梁データ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Beam(int vintID, out Models.Beam robjBeam) {
            lock (this) {
                BeamEntry res;
                // The beam lookup follows the same rules through BeamCache and TryGetBeam, and it
                // caches failures too.
                if (BeamCache.TryGetValue(vintID, out res)) {
                    robjBeam = new Models.Beam(ref res.objBeam);
                    return res.blnError;
                }

                var result = TryGetBeam(vintID, out robjBeam);
                res = new BeamEntry(result, ref robjBeam);
                BeamCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// 基礎データの取得
        /// </summary>
        /// <param name="vintID">基礎ID</param>
        /// <param name="robjBase">基礎データ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Base(int vintID, out Models.Base robjBase) {
            lock (this) {
                BaseEntry res;
                // Only successful base lookups are ever stored, because of the check below. So a
                // hit here always returns true.
                if (BaseCache.TryGetValue(vintID, out res)) {
                    robjBase = new Models.Base(ref res.objBase);
                    return res.blnError;
                }

                var result = TryGetBase(vintID, out robjBase);
                // Unlike the column, girder and beam getters, a failed TryGetBase is not cached.
                // The next call for the same ID runs TryGetBase again, so a base that becomes
                // available later can still be found.
                if (result) {
                    res = new BaseEntry(result, ref robjBase);
                    BaseCache.Add(vintID, res);
                }
                return result;
            };
        }

        /// <summary>
        /// 継手データの取得
        /// </summary>
        /// <param name="vintID">継手ID</param>
        /// <param name="robjJoint">継手データ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Joint(int vintID, out Models.Joint robjJoint) {
            lock (this) {
                JointEntry res;
                // Joint entries hold converted Joint objects built by LoadJoint, which means
                // materialData has already been applied to them.
                if (JointCache.TryGetValue(vintID, out res)) {
                    robjJoint = new Models.Joint(ref res.objJoint);
                    return res.blnError;
                }

                // LoadJoint returns false with an empty Joint for an unknown ID, and that failed
                // result is cached like a success.
                var result = LoadJoint(vintID, out robjJoint);
                res = new JointEntry(result, ref robjJoint);
                JointCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// 筋交いデータの取得
        /// </summary>
        /// <param name="vintID">筋交いID</param>
        /// <param name="robjBrace">筋交いデータ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Brace(int vintID, out Models.Brace robjBrace) {
            lock (this) {
                BraceEntry res;
                if (BraceCache.TryGetValue(vintID, out res)) {
                    // This copy constructor takes the cached Brace without ref, unlike the other
                    // kinds, but it still returns a new object to the caller.
                    robjBrace = new Models.Brace(res.objBrace);
                    return res.blnError;
                }

                var result = TryGetBrace(vintID, out robjBrace);
                res = new BraceEntry(result, ref robjBrace);
                BraceCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// This is the sheet-input lookup for columns. It uses its own cache, SheetInputColCache,
        /// so the same ID can map to different SheetInput data for each member kind.
        /// </summary>
        public bool GetData_SheetInp_Col(int vintID, out Models.SheetInput robjSheetInput)
        {
            lock (this)
            {
                SheetInputEntry res;
                // A hit copies the cached SheetInput and returns the stored outcome, and a failure
                // is cached here as well.
                if (SheetInputColCache.TryGetValue(vintID, out res))
                {
                    robjSheetInput = new Models.SheetInput(ref res.objSheetInput);
                    return res.blnError;
                }

                var result = TryGetSheetInputColumn(vintID, out robjSheetInput);
                res = new SheetInputEntry(result, ref robjSheetInput);
                SheetInputColCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// This is the girder variant of the sheet-input lookup. It is kept separate in
        /// SheetInputGrdCache and loaded by TryGetSheetInputGirder.
        /// </summary>
        public bool GetData_SheetInp_Grd(int vintID, out Models.SheetInput robjSheetInput)
        {
            lock (this)
            {
                SheetInputEntry res;
                if (SheetInputGrdCache.TryGetValue(vintID, out res))
                {
                    robjSheetInput = new Models.SheetInput(ref res.objSheetInput);
                    return res.blnError;
                }

                var result = TryGetSheetInputGirder(vintID, out robjSheetInput);
                res = new SheetInputEntry(result, ref robjSheetInput);
                SheetInputGrdCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// This is the post variant of the sheet-input lookup, with SheetInputPostCache as its
        /// cache and TryGetSheetInputPost as its loader.
        /// </summary>
        public bool GetData_SheetInp_Post(int vintID, out Models.SheetInput robjSheetInput)
        {
            lock (this)
            {
                SheetInputEntry res;
                if (SheetInputPostCache.TryGetValue(vintID, out res))
                {
                    robjSheetInput = new Models.SheetInput(ref res.objSheetInput);
                    return res.blnError;
                }

                var result = TryGetSheetInputPost(vintID, out robjSheetInput);
                res = new SheetInputEntry(result, ref robjSheetInput);
                SheetInputPostCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// This is the beam variant of the sheet-input lookup, with SheetInputBeamCache as its
        /// cache and TryGetSheetInputBeam as its loader.
        /// </summary>
        public bool GetData_SheetInp_Beam(int vintID, out Models.SheetInput robjSheetInput)
        {
            lock (this)
            {
                SheetInputEntry res;
                if (SheetInputBeamCache.TryGetValue(vintID, out res))
                {
                    robjSheetInput = new Models.SheetInput(ref res.objSheetInput);
                    return res.blnError;
                }

                var result = TryGetSheetInputBeam(vintID, out robjSheetInput);
                res = new SheetInputEntry(result, ref robjSheetInput);
                SheetInputBeamCache.Add(vintID, res);
                return result;
            };
        }

        /// <summary>
        /// その他部材データの取得
        /// </summary>
        /// <param name="vintID">その他部材ID</param>
        /// <param name="robjParts">その他部材データ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Parts(int vintID, out Models.Parts robjParts) {
            lock (this) {
                PartsEntry res;
                // Hits always carry true, because only successful parts lookups are stored below.
                if (PartsCache.TryGetValue(vintID, out res)) {
                    robjParts = new Models.Parts(ref res.objParts);
                    return res.blnError;
                }

                var result = TryGetParts(vintID, out robjParts);
                // As with bases, a failed TryGetParts is left out of PartsCache, so a missing ID
                // is looked up again on every call.
                if (result) {
                    res = new PartsEntry(result, ref robjParts);
                    PartsCache.Add(vintID, res);
                }
                return result;
            };
        }

        /// <summary>
        /// ARS_SRコネクターデータの取得
        /// </summary>
        /// <param name="vintID">ARS_SRコネクターID</param>
        /// <param name="robjParts">ARS_SRコネクターデータ</param>
        /// <returns>取得結果</returns>
        public bool GetData_FabluxeDS(int vintID, out Models.FabluxeDS robjParts) {
            // The out parameter starts as an empty FabluxeDS, so a caller that ignores a false
            // result still receives a non-null object. This lookup uses neither a cache nor the
            // lock.
            robjParts = new Models.FabluxeDS();

            bool blnResult = false;
            // This is a linear scan costing O(n) per call. The break keeps the first record whose
            // ID matches, so any later duplicates are never returned.
            for (int i = 0; i < FabluxeDataSets.Count; i++) {
                if (FabluxeDataSets[i].ID == vintID) {
                    robjParts = new Models.FabluxeDS(FabluxeDataSets[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// SMARTデータの取得
        /// </summary>
        /// <param name="vintID">SMARTのID</param>
        /// <param name="robjParts">SMARTデータ</param>
        /// <returns>取得結果</returns>
        public bool GetData_SmartDia2(int vintID, out Models.SmartDia2 robjParts) {
            // This follows the same scan-and-copy rule over SmartDiaRecords. It returns an empty
            // SmartDia2 and false when no ID matches.
            robjParts = new Models.SmartDia2();

            bool blnResult = false;
            for (int i = 0; i < SmartDiaRecords.Count; i++) {
                if (SmartDiaRecords[i].ID == vintID) {
                    robjParts = new Models.SmartDia2(SmartDiaRecords[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// アルファテックコネクタデータの取得
        /// </summary>
        /// <param name="vintID">アルファテックコネクタＩＤ</param>
        /// <param name="robjParts">アルファテックコネクタデータ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Fabluxe(int vintID, out Models.Fabluxe robjParts) {
            // This scans Fabluxes in the same way. An empty Fabluxe plus false means the ID was
            // not present.
            robjParts = new Models.Fabluxe();

            bool blnResult = false;
            for (int i = 0; i < Fabluxes.Count; i++) {
                if (Fabluxes[i].ID == vintID) {
                    robjParts = new Models.Fabluxe(Fabluxes[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// Mark名でのARS_SRコネクターデータの取得
        /// </summary>
        /// <param name="vstrMark">ARS_SRコネクターMark名</param>
        /// <param name="robjParts">ARS_SRコネクターデータ</param>
        /// <returns>取得結果</returns>
        public bool GetData_FabluxeDS(string vstrMark, out Models.FabluxeDS robjParts) {
            // This is the Mark-based form of the FabluxeDS lookup. A null vstrMark matches only a
            // record whose Mark is also null.
            robjParts = new Models.FabluxeDS();

            bool blnResult = false;
            for (int i = 0; i < FabluxeDataSets.Count; i++) {
                // The == used here is ordinal and case-sensitive, so "a1" does not match "A1".
                if (FabluxeDataSets[i].Mark == vstrMark) {
                    robjParts = new Models.FabluxeDS(FabluxeDataSets[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// Mark名でのデータの取得
        /// </summary>
        /// <param name="vstrMark">SMARTのMark名</param>
        /// <param name="robjParts">SMARTデータ</param>
        /// <returns>取得結果</returns>
        public bool GetData_SmartDia2(string vstrMark, out Models.SmartDia2 robjParts) {
            // This is the Mark-based SmartDia2 lookup. It returns a copy of the first record whose
            // Mark matches, or an empty object and false.
            robjParts = new Models.SmartDia2();

            bool blnResult = false;
            for (int i = 0; i < SmartDiaRecords.Count; i++) {
                if (SmartDiaRecords[i].Mark == vstrMark) {
                    robjParts = new Models.SmartDia2(SmartDiaRecords[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// Mark名でのアルファテックコネクタデータの取得
        /// </summary>
        /// <param name="vstrMark">アルファテックコネクタMark名</param>
        /// <param name="robjParts">アルファテックコネクタデータ</param>
        /// <returns>取得結果</returns>
        public bool GetData_Fabluxe(string vstrMark, out Models.Fabluxe robjParts) {
            // This is the Mark-based Fabluxe lookup, with the same first-match and empty-on-miss
            // rules.
            robjParts = new Models.Fabluxe();

            bool blnResult = false;
            for (int i = 0; i < Fabluxes.Count; i++) {
                if (Fabluxes[i].Mark == vstrMark) {
                    robjParts = new Models.Fabluxe(Fabluxes[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// NDデータの取得
        /// </summary>
        /// <param name="vintID">NDのID</param>
        /// <param name="robjParts">NDデータ</param>
        /// <returns>取得結果</returns>
        public bool GetData_NDCore(int vintID, out Models.NDCore robjParts) {
            // This scans NDCores by ID. On a miss it returns false with a freshly constructed
            // empty NDCore.
            robjParts = new Models.NDCore();

            bool blnResult = false;
            for (int i = 0; i < NDCores.Count; i++) {
                if (NDCores[i].ID == vintID) {
                    robjParts = new Models.NDCore(NDCores[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// NDデフォルト長さ取得
        /// </summary>
        /// <param name="robjParts">NDデータ</param>
        /// <returns>デフォルト長さ</returns>
        public double GetNDCoreDefLength(Models.NDCore robjParts) {

            // Every type other than Peri_Non keeps its own Length4. For Peri_Non, the search below
            // may replace it.
            double ret = robjParts.Length4;
            // For a Peri_Non core the default length is taken from a Std core of the same Breadth.
            // Say the input has Breadth 200 and Length4 0, and NDCores holds a Std record with
            // Breadth 200 and Length4 350: the result is then 350.
            if (robjParts.Type == (int)Enums.ND.Type.Peri_Non)
            {
                for (int i = 0; i < NDCores.Count; i++)
                {
                    // Breadth is compared with exact ==, so the two values must be identical to
                    // match. If no Std core matches, ret stays as the input's own Length4.
                    if (robjParts.Breadth == NDCores[i].Breadth && (int)NDCores[i].Type == (int)Enums.ND.Type.Std)
                    {
                        ret = NDCores[i].Length4;
                        break;
                    }
                }
            }


            return ret;
        }

        /// <summary>
        /// Mark名でのNDデータの取得
        /// </summary>
        /// <param name="vstrMark">NDのMark名</param>
        /// <param name="robjParts">NDデータ</param>
        /// <returns>取得結果</returns>
        public bool GetData_NDCore(string vstrMark, out Models.NDCore robjParts) {
            // This looks up an NDCore by Mark, returning the first match in list order, or an
            // empty NDCore and false.
            robjParts = new Models.NDCore();

            bool blnResult = false;
            for (int i = 0; i < NDCores.Count; i++) {
                if (NDCores[i].Mark == vstrMark) {
                    robjParts = new Models.NDCore(NDCores[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// KH柱データの取得
        /// </summary>
        /// <param name="vintID">KH柱ID</param>
        /// <param name="robjParts">KH柱データ</param>
        /// <returns>取得結果</returns>
        public bool GetData_KHColumn(int vintID, out Models.KHColumn robjParts) {
            // This scans KHColumns by ID and returns a copy of the first match, or an empty
            // KHColumn and false.
            robjParts = new Models.KHColumn();

            bool blnResult = false;
            for (int i = 0; i < KHColumns.Count; i++) {
                if (KHColumns[i].ID == vintID) {
                    robjParts = new Models.KHColumn(KHColumns[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// Mark名でのKH柱データの取得
        /// </summary>
        /// <param name="vstrMark">KH柱Mark名</param>
        /// <param name="robjParts">KH柱データ</param>
        /// <returns>取得結果</returns>
        public bool GetData_KHColumn(string vstrMark, out Models.KHColumn robjParts) {
            // This is the Mark-based KH column lookup, with the same ordinal comparison and
            // first-match rule.
            robjParts = new Models.KHColumn();

            bool blnResult = false;
            for (int i = 0; i < KHColumns.Count; i++) {
                if (KHColumns[i].Mark == vstrMark) {
                    robjParts = new Models.KHColumn(KHColumns[i]);
                    blnResult = true;
                    break;
                }
            }
            return blnResult;
        }

        #endregion

        #region < 個別部別@GetData_All_*: 外部用 >

        /// <summary>
        /// すべての継手データを取得　変換後データ
        /// </summary>
        /// <param name="rcolJoint">変換後データ</param>
        public void GetData_All_Joint(out List<Models.Joint> rcolJoint) {
            // The list is created before the isLoaded check, so callers get an empty list rather
            // than null when nothing is loaded.
            rcolJoint = new List<Models.Joint>();
            // While isLoaded is false the joints list is not read at all, and the result stays
            // empty.
            if (this.isLoaded == false) return;

            Models.Joint objWork;
            for (int i = 0; i < joints.Count; i++) {
                zLNBzMst_Joint.SetStructure_Joint(joints[i], ref materialData, out objWork);
                // Joints whose MakeFlg does not pass IsMakeFlagVisible are dropped. This is the
                // difference from GetDataJoint_All, which returns every joint.
                if (!IsMakeFlagVisible(objWork.MakeFlg)) continue;
                rcolJoint.Add(objWork);
            }
        }

        /// <summary>
        /// すべてのアルファテックコネクタデータを取得
        /// </summary>
        /// <param name="rcolFabluxe">アルファテックコネクタデータ</param>
        public void GetData_All_Fabluxe(out List<Models.Fabluxe> rcolFabluxe) {
            // Each element is a new Fabluxe copied from the stored one, so changing the returned
            // list leaves Fabluxes unchanged. An empty source gives an empty list.
            rcolFabluxe = new List<Models.Fabluxe>();
            for (int i = 0; i < Fabluxes.Count; i++) {
                Models.Fabluxe objWork = new Models.Fabluxe(Fabluxes[i]);
                rcolFabluxe.Add(objWork);
            }
        }

        /// <summary>
        /// すべてのARS_SRコネクタデータを取得
        /// </summary>
        /// <param name="rcolFabluxeDS">ARS_SRコネクタデータ</param>
        public void GetData_All_FabluxeDS(out List<Models.FabluxeDS> rcolFabluxeDS) {
            // This copies every FabluxeDataSets entry in order, without any filtering.
            rcolFabluxeDS = new List<Models.FabluxeDS>();
            for (int i = 0; i < FabluxeDataSets.Count; i++) {
                Models.FabluxeDS objWork = new Models.FabluxeDS(FabluxeDataSets[i]);
                rcolFabluxeDS.Add(objWork);
            }
        }

        /// <summary>
        /// すべてのSMARTデータを取得
        /// </summary>
        /// <param name="rcolSmartDia2">SMARTデータ</param>
        public void GetData_All_SmartDia2(out List<Models.SmartDia2> rcolSmartDia2) {
            // This copies every SmartDiaRecords entry into a new list, in the same order as the
            // source.
            rcolSmartDia2 = new List<Models.SmartDia2>();
            for (int i = 0; i < SmartDiaRecords.Count; i++) {
                Models.SmartDia2 objWork = new Models.SmartDia2(SmartDiaRecords[i]);
                rcolSmartDia2.Add(objWork);
            }
        }

        /// <summary>
        /// すべてのNDデータを取得
        /// </summary>
        /// <param name="rcolNDCore">NDデータ</param>
        public void GetData_All_NDCore(out List<Models.NDCore> rcolNDCore) {
            // This copies every NDCores entry in order, without any filtering.
            rcolNDCore = new List<Models.NDCore>();
            for (int i = 0; i < NDCores.Count; i++) {
                Models.NDCore objWork = new Models.NDCore(NDCores[i]);
                rcolNDCore.Add(objWork);
            }
        }

        /// <summary>
        /// すべてのKH柱データを取得
        /// </summary>
        /// <param name="rcolKHColumn">KH柱データ</param>
        public void GetData_All_KHColumn(out List<Models.KHColumn> rcolKHColumn) {
            // This copies every KHColumns entry in order, without any filtering.
            rcolKHColumn = new List<Models.KHColumn>();
            for (int i = 0; i < KHColumns.Count; i++) {
                Models.KHColumn objWork = new Models.KHColumn(KHColumns[i]);
                rcolKHColumn.Add(objWork);
            }
        }

        #endregion
        #endregion

        #region < GetDataJoint_* >

        #region < Joint >

        /// <summary>
        /// すべての継手データを取得　変換前データ
        /// </summary>
        /// <param name="rcolJoint">変換前データ</param>
        public void GetDataJoint_All(out List<Models.Joint> rcolJoint) {
            // Like GetData_All_Joint, this returns an empty list while isLoaded is false, but it
            // includes every joint whatever its MakeFlg.
            rcolJoint = new List<Models.Joint>();
            if (this.isLoaded == false) return;

            Models.Joint objWork;
            for (int i = 0; i < joints.Count; i++) {
                // Each raw joint is converted with materialData passed by ref. The conversion
                // builds a fresh Joint into objWork, so each list entry is a separate object.
                zLNBzMst_Joint.SetStructure_Joint(joints[i], ref materialData, out objWork);
                rcolJoint.Add(objWork);
            }
        }

        /// <summary>
        /// 継手データの取得
        /// </summary>
        /// <param name="vintID">継手ID</param>
        /// <param name="robjJoint">継手データ</param>
        /// <returns>取得結果</returns>
        private bool LoadJoint(int vintID, out Models.Joint robjJoint) {
            robjJoint = new Models.Joint();

            // FindDataIndex gives -1 for an unknown ID. The caller then gets an empty Joint and
            // false, and GetData_Joint caches that failure.
            int intIndex = FindDataIndex(Enums.MstKind.Joint, vintID);
            if (intIndex == -1) return false;

            // The raw entry is wrapped in a new clsJointIn before conversion, so the conversion
            // works on that copy rather than directly on joints[intIndex].
            clsJointIn objJointIn = new clsJointIn(joints[intIndex]);
            zLNBzMst_Joint.SetStructure_Joint(objJointIn, ref materialData, out robjJoint);

            return true;
        }

        #endregion

        #region < ComList >

        /// <summary>
        /// コンボデータ作成用のデータ取得
        /// </summary>
        /// <param name="Kind">部材種別区分</param>
        /// <param name="DataBase">部材の共通データ</param>
        /// <param name="rcomList">コンボデータ作成用のデータ</param>
        private void FillComList(Enums.MstKind Kind, Models.DataBase DataBase, out Models.ComList rcomList) {
            // The common fields are copied first, so even when the per-kind lookup below fails,
            // the row still carries ID, ParentID, MakeFlg, OrderNo, Name, NickName and DMemo.
            rcomList = new Models.ComList();

            rcomList.ID = DataBase.ID;
            rcomList.ParentID = DataBase.ParentID;
            rcomList.MakeFlg = DataBase.MakeFlg;
            rcomList.OrderNo = DataBase.OrderNo;
            rcomList.Name = DataBase.Name;
            rcomList.NickName = DataBase.NickName;
            rcomList.DMemo = DataBase.DMemo;

            Models.Column objColumn;
            Models.Post objPost;
            Models.SRCColumn objSRCColumn;
            Models.Girder objGirder;
            Models.Beam objBeam;
            Models.Base objBase;
            Models.Joint objJoint;
            Models.Parts objParts;
            Models.Brace objBrace;
            // Each case fetches the member through the cached GetData overloads and copies its
            // material ID and info, creating a new MaterialInfo each time. For column-like kinds a
            // failed lookup breaks out, leaving only the common fields set.
            switch (Kind) {
                case Enums.MstKind.Column:
                    // Column and post fill only slot 1. SRC column and girder also fill slots 2
                    // and 3, from the T1/T2 materials and the L/R ends respectively.
                    if (this.GetData(DataBase.ID, out objColumn) == false) break;
                    rcomList.BzMatID1 = objColumn.BzMatID;
                    rcomList.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objColumn.BzMatInfo);
                    return;
                case Enums.MstKind.Post:
                    if (this.GetData(DataBase.ID, out objPost) == false) break;
                    rcomList.BzMatID1 = objPost.BzMatID;
                    rcomList.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objPost.BzMatInfo);
                    return;
                case Enums.MstKind.SRCColumn:
                    if (this.GetData(DataBase.ID, out objSRCColumn) == false) break;
                    rcomList.SRCKind = objSRCColumn.Kind;
                    rcomList.BzMatID1 = objSRCColumn.HBzMatID;
                    rcomList.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objSRCColumn.HBzMatInfo);
                    rcomList.BzMatID2 = objSRCColumn.T1BzMatID;
                    rcomList.BzMatInfo2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objSRCColumn.T1BzMatInfo);
                    rcomList.BzMatID3 = objSRCColumn.T2BzMatID;
                    rcomList.BzMatInfo3 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objSRCColumn.T2BzMatInfo);
                    return;
                case Enums.MstKind.Girder:
                    if (this.GetData(DataBase.ID, out objGirder) == false) break;
                    rcomList.GirderKind = objGirder.Kind;
                    rcomList.BzMatID1 = objGirder.BzMatID;
                    rcomList.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objGirder.BzMatInfo);
                    rcomList.BzMatID2 = objGirder.L.BzMatID;
                    rcomList.BzMatInfo2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objGirder.L.BzMatInfo);
                    rcomList.BzMatID3 = objGirder.R.BzMatID;
                    rcomList.BzMatInfo3 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objGirder.R.BzMatInfo);
                    return;
                case Enums.MstKind.Beam:
                    if (this.GetData(DataBase.ID, out objBeam) == false) break;
                    rcomList.BeamKind = objBeam.Kind;
                    rcomList.BzMatID1 = objBeam.BzMatID;
                    rcomList.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objBeam.BzMatInfo);
                    return;
                case Enums.MstKind.Base:
                    if (this.GetData(DataBase.ID, out objBase) == false) break;
                    rcomList.BaseKind = objBase.BaseKind;
                    rcomList.BaseKey = objBase.BaseKey;
                    rcomList.BzMatID1 = objBase.BzMatID;
                    rcomList.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objBase.BzMatInfo);
                    return;
                case Enums.MstKind.Joint:
                    if (this.GetData(DataBase.ID, out objJoint) == false) break;
                    rcomList.ConType = objJoint.ConType;
                    rcomList.JointKind = objJoint.Kind;
                    rcomList.BzMatID1 = objJoint.BzMatID;
                    rcomList.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objJoint.BzMatInfo);
                    rcomList.DrawJointConnect = objJoint.DrawJointConnect;
                    // Only SRCCom joints copy their three CombinationID values, and every other
                    // joint kind gets 0 in all three slots. This relies on both CombinationID
                    // arrays holding at least three elements.
                    if (objJoint.Kind == Enums.Joint.Kind.SRCCom) {
                        rcomList.CombinationID[0] = objJoint.Info_SRCConv.CombinationID[0];
                        rcomList.CombinationID[1] = objJoint.Info_SRCConv.CombinationID[1];
                        rcomList.CombinationID[2] = objJoint.Info_SRCConv.CombinationID[2];
                    } else {
                        rcomList.CombinationID[0] = 0;
                        rcomList.CombinationID[1] = 0;
                        rcomList.CombinationID[2] = 0;
                    }
                    return;
                case Enums.MstKind.Parts:
                    if (this.GetData(DataBase.ID, out objParts) == false) break;
                    rcomList.PartsKind = objParts.Kind;
                    rcomList.BzMatID1 = objParts.MaterialId;
                    rcomList.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objParts.BzMatInfo);
                    return;
                case Enums.MstKind.Brace:
                    // This case ends with break rather than return, but nothing runs after the
                    // switch, so the outcome matches the other cases: the fields are filled on
                    // success and only the common fields are set on failure.
                    if (this.GetData(DataBase.ID, out objBrace)) {
                        rcomList.BraceKind = objBrace.Kind;
                        rcomList.BzMatID1 = objBrace.MaterialId;
                        rcomList.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(objBrace.BzMatInfo);
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region < Parts >

        /// <summary>
        /// 部材データから変換後データを取得
        /// </summary>
        /// <param name="vobjPartsIn">変換前データ</param>
        /// <param name="robjParts">変換後データ</param>
        private void ConvertPartsIn(clsPartsIn vobjPartsIn, out Models.Parts robjParts) {
            // The input is copied before ApplyMaterial writes into it by ref, so the caller's
            // vobjPartsIn is left unchanged.
            clsPartsIn objWork = new clsPartsIn(vobjPartsIn);
            // ApplyMaterial runs before CopyPartsInput, so the output Parts already carries the
            // material that materialData resolved for BzMatID.
            this.ApplyMaterial(ref objWork);
            this.CopyPartsInput(ref objWork, out robjParts);
        }

        /// <summary>
        /// 工法材料の取得
        /// </summary>
        /// <param name="objPartsIn">部材情報</param>
        private void ApplyMaterial(ref clsPartsIn objPartsIn) {
            // When materialData is null the step is skipped, and BzMatInfo.Material keeps whatever
            // value the input already had.
            if (this.materialData != null) {
                this.materialData.Get(objPartsIn.BzMatID, out objPartsIn.BzMatInfo.Material);
            }
        }

        #endregion

        #endregion
        #endregion

    }
}
