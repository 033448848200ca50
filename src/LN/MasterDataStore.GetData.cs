/*
 * Serves structural part master records from lists held by the store, in two ways. The by-type
 * list methods copy every stored record of one kind into a new list, keeping those whose make flag
 * passes IsMakeFlagOn. They return an empty list while the store is not open. GetData_All
 * dispatches on a MstKind value to the same list methods and widens the results to DataBase. The
 * by-id methods hold a lock on the store, look the id up in a per-kind dictionary and, on a miss,
 * call a Load method and remember both the record and the load result. Later calls for that id
 * return a new instance built from the remembered record together with the same result.
 */
using System.Collections.Generic;
using TempPieceParts = LN.MasterDataStore.Records.TempPieceParts;
using DeckSubPL = LN.MasterDataStore.Records.DeckSubPL;
using Kanzashi = LN.MasterDataStore.Records.Kanzashi;
using PartsEx = LN.MasterDataStore.Records.PartsEx;
using PartsEx_Parts = LN.MasterDataStore.Records.PartsEx_Parts;
using PartsEx_Material2 = LN.MasterDataStore.Records.PartsEx_Material2;
using Sleeve = LN.MasterDataStore.Records.Sleeve;
using RaiseBz = LN.MasterDataStore.Records.RaiseBz;
using RCBeam = LN.MasterDataStore.Records.RCBeam;
using RCBeam_Pore = LN.MasterDataStore.Records.RCBeam_Pore;
using RCGirder = LN.MasterDataStore.Records.RCGirder;
using RCGirder_Pore = LN.MasterDataStore.Records.RCGirder_Pore;
using RCColumn = LN.MasterDataStore.Records.RCColumn;
using RCColumn_LR = LN.MasterDataStore.Records.RCColumn_LR;
using RCColumn_Sep = LN.MasterDataStore.Records.RCColumn_Sep;
using Stud = LN.MasterDataStore.Records.Stud;
using DataBase = LN.MasterDataStore.Records.DataBase;
using MstKind = LN.MasterDataStore.Enums.MstKind;
using Material = SteelFrame.BarModel.BarTypes.Material;

namespace LN
{
    /// <summary>
    /// 部材マスター取得クラス
    /// </summary>
    public partial class MasterDataStore
    {
    #region "public"
        /// <summary>
        /// By-id overloads: the out parameter's type alone picks the per-kind lookup, and the bool
        /// it returns is passed straight through. For example, an out DeckSubPL reaches
        /// GetData_DeckSubPL, which caches by id.
        /// </summary>
        public bool GetData(int vintID, out TempPieceParts robjData) { return GetData_TempPiece(vintID, out robjData); } 
        public bool GetData(int vintID, out DeckSubPL        robjData) { return GetData_DeckSubPL(vintID, out robjData); } 
        public bool GetData(int vintID, out Kanzashi         robjData) { return GetData_Kanzashi(vintID, out robjData); } 
        public bool GetData(int vintID, out PartsEx          robjData) { return GetData_PartsEx(vintID, out robjData); } 
        public bool GetData(int vintID, out PartsEx_Parts    robjData) { return GetData_PartsEx_Parts(vintID, out robjData); } 
        /// <summary>
        /// Unlike the single-record overload above, the integer here is the PartsEx id that groups
        /// the rows, and the out type List&lt;PartsEx_Parts&gt; selects the list lookup.
        /// </summary>
        public bool GetData(int vintPartsExID, out List<PartsEx_Parts> rcolData) { return GetData_PartsEx_PartsList(vintPartsExID, out rcolData); } 
        public bool GetData(int vintID, out PartsEx_Material2 robjData) { return GetData_PartsEx_Material2(vintID, out robjData); } 
        /// <summary>
        /// Same pattern as the PartsEx_Parts pair: the single-record and list overloads share the
        /// int parameter but differ in what that id identifies.
        /// </summary>
        public bool GetData(int vintPartsExID, out List<PartsEx_Material2> rcolData) { return GetData_PartsEx_Material2List(vintPartsExID, out rcolData); }
        /// <summary>
        /// List overloads return nothing and simply forward to the matching GetData_All_* method,
        /// so their results carry the same open-store check and make-flag filtering.
        /// </summary>
        public void GetData(out List<Sleeve>             rcolSleeve) { GetData_All_Sleeve(out rcolSleeve); } 
        public void GetData(out List<RaiseBz>            rcolData)   { GetData_All_RaiseBz(out rcolData); } 
        public void GetData(out List<DeckSubPL>          rcolData)   { GetData_All_DeckSubPL(out rcolData); } 
        public void GetData(out List<Kanzashi>           rcolData)   { GetData_All_Kanzashi(out rcolData); } 
        public void GetData(out List<RCBeam>             rcolData)   { GetData_All_RCBeam(out rcolData); } 
        public void GetData(out List<RCBeam_Pore>        rcolData)   { GetData_All_RCBeam_Pore(out rcolData); } 
        public void GetData(out List<RCGirder>           rcolData)   { GetData_All_RCGirder(out rcolData); } 
        public void GetData(out List<RCGirder_Pore>      rcolData)   { GetData_All_RCGirder_Pore(out rcolData); } 
        public void GetData(out List<RCColumn>           rcolData)   { GetData_All_RCColumn(out rcolData); } 
        public void GetData(out List<RCColumn_LR>        rcolData)   { GetData_All_RCColumn_LR(out rcolData); } 
        public void GetData(out List<RCColumn_Sep>       rcolData)   { GetData_All_RCColumn_Sep(out rcolData); } 
        public void GetData(out List<PartsEx>            rcolData)   { GetData_All_PartsEx(out rcolData); } 
        public void GetData(out List<PartsEx_Parts>      rcolData)   { GetData_All_PartsEx_Parts(out rcolData); } 
        public void GetData(out List<PartsEx_Material2>  rcolData)   { GetData_All_PartsEx_Material2(out rcolData); } 
        public void GetData(out List<TempPieceParts>     rcolParts)  { GetData_All_TempPiece(out rcolParts); } 
        #region "Parts"
        /// <summary>
        /// Every GetData_All_* method follows this shape. It always assigns a new list, walks the
        /// store's in-memory list for that kind in index order, builds a new record from each
        /// entry, and keeps it only when its make flag passes.
        /// </summary>
        public void GetData_All_Sleeve(out List<Sleeve> rcolData) {
            rcolData = new List<Sleeve>();
            // While the store is closed the out list is still non-null but empty, so callers
            // cannot tell a closed store from a kind with no flagged records.
            if (this.isOpen) {
                Sleeve objData;
                for (int i = 0; i < this.sleeves.Count; i++) {
                    // The caller receives newly constructed objects, not the entries of
                    // this.sleeves themselves.
                    objData = new Sleeve(this.sleeves[i]);
                    // The flag is read from the newly built object, so whatever MakeFlg the
                    // constructor carries over decides inclusion. With flags 0, 1 and 2, only the
                    // first two records are returned.
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Same copy-and-filter pass over this.raiseBzs.
        /// </summary>
        public void GetData_All_RaiseBz(out List<RaiseBz> rcolData) {
            rcolData = new List<RaiseBz>();
            if (this.isOpen) {
                RaiseBz objData;
                for (int i = 0; i < this.raiseBzs.Count; i++) {
                    objData = new RaiseBz(this.raiseBzs[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Same copy-and-filter pass over this.deckSubPLs. GetData_All uses it for
        /// MstKind.DeckSubPL.
        /// </summary>
        public void GetData_All_DeckSubPL(out List<DeckSubPL> rcolData) {
            rcolData = new List<DeckSubPL>();
            if (this.isOpen) {
                DeckSubPL objData;
                for (int i = 0; i < this.deckSubPLs.Count; i++) {
                    objData = new DeckSubPL(this.deckSubPLs[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Same copy-and-filter pass over this.partsExList.
        /// </summary>
        public void GetData_All_PartsEx(out List<PartsEx> rcolData) {
            rcolData = new List<PartsEx>();
            if (this.isOpen) {
                PartsEx objData;
                for (int i = 0; i < this.partsExList.Count; i++) {
                    objData = new PartsEx(this.partsExList[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Returns every flagged PartsEx_Parts row regardless of which PartsEx it belongs to.
        /// </summary>
        public void GetData_All_PartsEx_Parts(out List<PartsEx_Parts> rcolData) {
            rcolData = new List<PartsEx_Parts>();
            if (this.isOpen) {
                PartsEx_Parts objData;
                for (int i = 0; i < this.partsExParts.Count; i++) {
                    objData = new PartsEx_Parts(this.partsExParts[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Reads this.partsExMaterials. GetData_All reaches it through MstKind.PartsEx_Material.
        /// </summary>
        public void GetData_All_PartsEx_Material2(out List<PartsEx_Material2> rcolData) {
            rcolData = new List<PartsEx_Material2>();
            if (this.isOpen) {
                PartsEx_Material2 objData;
                for (int i = 0; i < this.partsExMaterials.Count; i++) {
                    objData = new PartsEx_Material2(this.partsExMaterials[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Same copy-and-filter pass over this.kanzashiList.
        /// </summary>
        public void GetData_All_Kanzashi(out List<Kanzashi> rcolData) {
            rcolData = new List<Kanzashi>();
            if (this.isOpen) {
                Kanzashi objData;
                for (int i = 0; i < this.kanzashiList.Count; i++) {
                    objData = new Kanzashi(this.kanzashiList[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Same copy-and-filter pass over this.rcBeams.
        /// </summary>
        public void GetData_All_RCBeam(out List<RCBeam> rcolData) {
            rcolData = new List<RCBeam>();
            if (this.isOpen) {
                RCBeam objData;
                for (int i = 0; i < this.rcBeams.Count; i++) {
                    objData = new RCBeam(this.rcBeams[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Returns the flagged pore rows of all beams together, unlike GetData_RCBeam_Pore, which
        /// returns those of a single beam id.
        /// </summary>
        public void GetData_All_RCBeam_Pore(out List<RCBeam_Pore> rcolData) {
            rcolData = new List<RCBeam_Pore>();
            if (this.isOpen) {
                RCBeam_Pore objData;
                for (int i = 0; i < this.rcBeamPores.Count; i++) {
                    objData = new RCBeam_Pore(this.rcBeamPores[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }

        /// <summary>
        /// Same copy-and-filter pass over this.rcColumns.
        /// </summary>
        public void GetData_All_RCColumn(out List<RCColumn> rcolData) {
            rcolData = new List<RCColumn>();
            if (this.isOpen) {
                RCColumn objData;
                for (int i = 0; i < this.rcColumns.Count; i++) {
                    objData = new RCColumn(this.rcColumns[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Returns the flagged separator rows of all columns together. GetData_RCColumn_Sep is the
        /// per-column lookup.
        /// </summary>
        public void GetData_All_RCColumn_Sep(out List<RCColumn_Sep> rcolData) {
            rcolData = new List<RCColumn_Sep>();
            if (this.isOpen) {
                RCColumn_Sep objData;
                for (int i = 0; i < this.rcColumnSeps.Count; i++) {
                    objData = new RCColumn_Sep(this.rcColumnSeps[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Returns the flagged LR rows of all columns together. GetData_RCColumn_LR is the
        /// per-column lookup.
        /// </summary>
        public void GetData_All_RCColumn_LR(out List<RCColumn_LR> rcolData) {
            rcolData = new List<RCColumn_LR>();
            if (this.isOpen) {
                RCColumn_LR objData;
                for (int i = 0; i < this.rcColumnLRs.Count; i++) {
                    objData = new RCColumn_LR(this.rcColumnLRs[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Same copy-and-filter pass over this.rcGirders.
        /// </summary>
        public void GetData_All_RCGirder(out List<RCGirder> rcolData) {
            rcolData = new List<RCGirder>();
            if (this.isOpen) {
                RCGirder objData;
                for (int i = 0; i < this.rcGirders.Count; i++) {
                    objData = new RCGirder(this.rcGirders[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Same copy-and-filter pass over this.rcGirderPores.
        /// </summary>
        public void GetData_All_RCGirder_Pore(out List<RCGirder_Pore> rcolData) {
            rcolData = new List<RCGirder_Pore>();
            if (this.isOpen) {
                RCGirder_Pore objData;
                for (int i = 0; i < this.rcGirderPores.Count; i++) {
                    objData = new RCGirder_Pore(this.rcGirderPores[i]);
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolData.Add(objData);
                }
            }
        }
        /// <summary>
        /// Differs from the other list methods. Each record is built by ResolveTempPiece rather
        /// than a copy constructor, and it then gets a base material before the flag test.
        /// </summary>
        public void GetData_All_TempPiece(out List<TempPieceParts> rcolParts) {
            rcolParts = new List<TempPieceParts>();
            if (this.isOpen) {
                TempPieceParts objData;
                Material objMaterial;
                for (int i = 0; i < this.tempPieces.Count; i++) {
                    // ResolveTempPiece produces objData from the raw entry. The material and flag
                    // steps below then work on that result.
                    ResolveTempPiece(this.tempPieces[i], out objData);

                    // The material comes from the raw entry's BzMat, not from objData. It is set
                    // before the flag test, so it is also built for entries that are then dropped.
                    objMaterial = new Material(this.tempPieces[i].BzMat);
                    objData.BaseMaterial = objMaterial;

                    // The make flag is tested on the resolved object, so the flag ResolveTempPiece
                    // produces decides inclusion.
                    if (IsMakeFlagOn(objData.MakeFlg)) rcolParts.Add(objData);
                }
            }
        }

        /// <summary>
        /// Maps a master kind to its GetData_All_* method and returns the results typed as
        /// DataBase. The list is always created first, so a kind that has no case yields an empty
        /// list rather than null.
        /// </summary>
        public void GetData_All(MstKind venmMstKind, out List<DataBase> rcolDataBase) {
            rcolDataBase = new List<DataBase>();
            switch (venmMstKind) {
            case MstKind.DeckSubPL: {
                List<DeckSubPL> colData;
                this.GetData_All_DeckSubPL(out colData);
                // Declaring the loop variable as DataBase makes foreach convert each concrete
                // record. Every case copies its typed list into the result this way, in the order
                // that list had.
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.Kanzashi: {
                List<Kanzashi> colData;
                this.GetData_All_Kanzashi(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.PartsEx: {
                List<PartsEx> colData;
                this.GetData_All_PartsEx(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.PartsEx_Parts: {
                List<PartsEx_Parts> colData;
                this.GetData_All_PartsEx_Parts(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            // The enum member is PartsEx_Material, but the method called is the Material2 one.
            case MstKind.PartsEx_Material: {
                List<PartsEx_Material2> colData;
                this.GetData_All_PartsEx_Material2(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.RaiseBz: {
                List<RaiseBz> colData;
                this.GetData_All_RaiseBz(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.RCBeam: {
                List<RCBeam> colData;
                this.GetData_All_RCBeam(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.RCBeam_Pore: {
                List<RCBeam_Pore> colData;
                this.GetData_All_RCBeam_Pore(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.RCColumn: {
                List<RCColumn> colData;
                this.GetData_All_RCColumn(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.RCColumn_LR: {
                List<RCColumn_LR> colData;
                this.GetData_All_RCColumn_LR(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.RCColumn_Sep: {
                List<RCColumn_Sep> colData;
                this.GetData_All_RCColumn_Sep(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.RCGirder: {
                List<RCGirder> colData;
                this.GetData_All_RCGirder(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.RCGirder_Pore: {
                List<RCGirder_Pore> colData;
                this.GetData_All_RCGirder_Pore(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.Sleeve: {
                List<Sleeve> colData;
                this.GetData_All_Sleeve(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            // SecStud is served from a Stud list through GetData_All_Stud. That method is not one
            // of the make-flag list methods above.
            case MstKind.SecStud: {
                List<Stud> colData;
                this.GetData_All_Stud(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            case MstKind.TempPiece: {
                List<TempPieceParts> colData;
                this.GetData_All_TempPiece(out colData);
                foreach (DataBase objData in colData) {
                    rcolDataBase.Add(objData);
                }
                break;
            }

            // Any other MstKind value leaves rcolDataBase as the empty list created at the top.
            default: return;
            }
        }

        #endregion

    #endregion
    #region "private"
        /// <summary>
        /// A byte flag counts as on only for 0 or 1. For example, 0 and 1 give true, while 2
        /// through 255 give false and the record is left out of every list method.
        /// </summary>
        private bool IsMakeFlagOn(byte vbytMakeFlg) {
            if (vbytMakeFlg <= 1) return true;
            return false;
        }

        #region "Parts"
        /// <summary>
        /// マスターの取得 Sleeve
        /// </summary>
        /// <param name="vintID">主キー</param>
        /// <param name="robjSleeve">オブジェクト</param>
        /// <returns>正常：true</returns>
        public bool GetData_Sleeve(int vintID, out Sleeve robjSleeve) {
            // The lock on the store instance covers both the lookup and the insert. Two threads
            // asking for the same missing id therefore cannot both load it and both call Add.
            lock (this) {
                SleeveEntry objCache;
                // Cache hit: no load happens, and a new Sleeve is built from the cached record so
                // each caller gets its own instance.
                if (this.sleeveEntriesById.TryGetValue(vintID, out objCache)) {
                    robjSleeve = new Sleeve(ref objCache.objSleeve);
                    // Returns whatever result was stored with the entry. A failed first load is
                    // remembered and reported again on every later call for that id, without a
                    // retry.
                    return objCache.blnError;
                }
                // Cache miss: LoadSleeve fills robjSleeve and its result is kept with the entry
                // whether it succeeded or not.
                bool blnRtn = LoadSleeve(vintID, out robjSleeve);
                objCache = new SleeveEntry(blnRtn, ref robjSleeve);
                // Add cannot hit a duplicate key here because TryGetValue has just found no entry
                // under the same lock.
                this.sleeveEntriesById.Add(vintID, objCache);
                return blnRtn;
            }
        }

        /// <summary>
        /// Same lock, look-up, load-once and cache-result pattern as GetData_Sleeve, keyed by
        /// RaiseBz id in raiseBzEntriesById.
        /// </summary>
        public bool GetData_RaiseBz(int vintID, out RaiseBz robjData) {
            lock (this) {
                RaiseBzEntry objCache;
                if (this.raiseBzEntriesById.TryGetValue(vintID, out objCache)) {
                    robjData = new RaiseBz(ref objCache.objRaiseBz);
                    return objCache.blnError;
                }
                bool blnRtn = LoadRaiseBz(vintID, out robjData);
                objCache = new RaiseBzEntry(blnRtn, ref robjData);
                this.raiseBzEntriesById.Add(vintID, objCache);
                return blnRtn;
            }
        }

        /// <summary>
        /// Same load-once cache, keyed by DeckSubPL id. The DeckSubPL overload of GetData reaches
        /// this method.
        /// </summary>
        public bool GetData_DeckSubPL(int vintID, out DeckSubPL robjData) {
            lock (this) {
                DeckSubPLEntry objCache;
                if (this.deckSubPLEntriesById.TryGetValue(vintID, out objCache)) {
                    robjData = new DeckSubPL(ref objCache.objDeckSubPL);
                    return objCache.blnError;
                }
                bool blnRtn = LoadDeckSubPL(vintID, out robjData);
                objCache = new DeckSubPLEntry(blnRtn, ref robjData);
                this.deckSubPLEntriesById.Add(vintID, objCache);
                return blnRtn;
            }
        }

        // かんざし筋 Kanzashi
        public bool GetData_Kanzashi(int vintID, out Kanzashi robjData) {
            lock (this) {
                KanzashiEntry objCache;
                if (this.kanzashiEntriesById.TryGetValue(vintID, out objCache)) {
                    robjData = new Kanzashi(objCache.objKanzashi);
                    return objCache.blnError;
                }
                bool blnRtn = LoadKanzashi(vintID, out robjData);
                objCache = new KanzashiEntry(blnRtn, ref robjData);
                this.kanzashiEntriesById.Add(vintID, objCache);
                return blnRtn;
            }
        }

        // 継ぎ手x
        public bool GetData_PartsEx(int vintID, out PartsEx robjData) {
            lock (this) {
                PartsExEntry objCache;
                if (this.partsExEntriesById.TryGetValue(vintID, out objCache)) {
                    robjData = new PartsEx(ref objCache.objPartsEx);
                    return objCache.blnError;
                }
                bool blnRtn = LoadPartsEx(vintID, out robjData);
                objCache = new PartsExEntry(blnRtn, ref robjData);
                this.partsExEntriesById.Add(vintID, objCache);
                return blnRtn;
            }
        }
        // 継ぎ手Xを参照している部位を取得する
        public bool GetData_PartsEx_Parts(int vintID, out PartsEx_Parts robjData) {
            lock (this) {
                PartsExPartsEntry objCache;
                if (this.partsExPartsEntriesById.TryGetValue(vintID, out objCache)) {
                    robjData = new PartsEx_Parts(objCache.objPartsEx_Parts);
                    return objCache.blnError;
                }
                bool blnRtn = LoadPartsExParts(vintID, out robjData);
                objCache = new PartsExPartsEntry(blnRtn, ref robjData);
                this.partsExPartsEntriesById.Add(vintID, objCache);
                return blnRtn;
            }
        }

        // 継ぎ手x0 PartsEx_Material
        public bool GetData_PartsEx_Material2(int vintID, out PartsEx_Material2 robjData) {
            lock (this) {
                PartsExMaterial2Entry objCache;
                if (this.partsExMaterial2EntriesById.TryGetValue(vintID, out objCache)) {
                    robjData = new PartsEx_Material2(objCache.objPartsEx_Material2);
                    return objCache.blnError;
                }
                bool blnRtn = LoadPartsExMaterial(vintID, out robjData);
                objCache = new PartsExMaterial2Entry(blnRtn, ref robjData);
                this.partsExMaterial2EntriesById.Add(vintID, objCache);
                return blnRtn;
            }
        }




        // RC梁
        public bool GetData_RCBeam(int vintID, out RCBeam robjData) {
            lock (this) {
                RCBeamEntry objCache;
                if (this.rcBeamEntriesById.TryGetValue(vintID, out objCache)) {
                    robjData = new RCBeam(objCache.objRCBeam);
                    return objCache.blnError;
                }
                bool blnRtn = LoadRCBeam(vintID, out robjData);
                objCache = new RCBeamEntry(blnRtn, ref robjData);
                this.rcBeamEntriesById.Add(vintID, objCache);
                return blnRtn;
            }
        }
        public bool GetData_RCBeam_Pore(int vintRCBeamID, out RCBeam_Pore rcolData) {
            rcolData = new RCBeam_Pore();
            return false;
        }
        /// <summary>
        /// Caches the whole pore list of one beam under the beam id. A later call returns new
        /// RCBeam_Pore objects built from the cached group, together with the stored load result.
        /// </summary>
        public bool GetData_RCBeam_Pore(int vintRCBeamID, out List<RCBeam_Pore> rcolData) {
            lock (this) {
                RCBeamPoreGroup objCache;
                int i;
                RCBeam_Pore objItem;
                // Cache hit: a fresh list is created so the caller never holds the cached group's
                // list.
                if (this.rcBeamPoreGroupsById.TryGetValue(vintRCBeamID, out objCache)) {
                    rcolData = new List<RCBeam_Pore>();
                    // An empty cached group skips the copy loop and returns an empty list with the
                    // stored result. For example, a beam whose load found no pores keeps giving an
                    // empty list and that same result.
                    if (objCache.colRCBeam_Pore.Count > 0) {
                        for (i = 0; i < objCache.colRCBeam_Pore.Count; i++) {
                            objItem = new RCBeam_Pore(objCache.colRCBeam_Pore[i]);
                            rcolData.Add(objItem);
                        }
                        return objCache.blnError;
                    }
                    return objCache.blnError;
                }
                // Cache miss: LoadRCBeamPoreList supplies the caller's list, and its result
                // becomes the group's blnError.
                bool blnRtn = LoadRCBeamPoreList(vintRCBeamID, out rcolData);
                objCache = new RCBeamPoreGroup();
                objCache.blnError = blnRtn;
                // The group is filled with newly built objects, not the ones in rcolData. Changes
                // the caller makes to the returned items therefore do not reach the cached group.
                for (i = 0; i < rcolData.Count; i++) {
                    RCBeam_Pore objCopy = new RCBeam_Pore(rcolData[i]);
                    objCache.colRCBeam_Pore.Add(objCopy);
                }
                // The group is stored even when the load failed, so the failed result is cached
                // for this beam id.
                this.rcBeamPoreGroupsById.Add(vintRCBeamID, objCache);
                return blnRtn;
            }
        }
        // RC柱
        public bool GetData_RCColumn(int vintID, out RCColumn robjData) {
            lock (this) {
                RCColumnEntry objCache;
                if (this.rcColumnEntriesById.TryGetValue(vintID, out objCache)) {
                    robjData = new RCColumn(objCache.objRCColumn);
                    return objCache.blnError;
                }
                bool blnRtn = LoadRCColumn(vintID, out robjData);
                objCache = new RCColumnEntry(blnRtn, ref robjData);
                this.rcColumnEntriesById.Add(vintID, objCache);
                return blnRtn;
            }
        }
        public bool GetData_RCColumn_Sep(int vintRCColumnID, out RCColumn_Sep rcolData) {
            rcolData = new RCColumn_Sep();
            return false;
        }
        /// <summary>
        /// Caches the separator list per column id, like GetData_RCBeam_Pore. A hit always copies
        /// the cached items into a new list, even when there are none.
        /// </summary>
        public bool GetData_RCColumn_Sep(int vintRCColumnID, out List<RCColumn_Sep> rcolData) {
            lock (this) {
                RCColumnSepGroup objCache;
                int i;
                RCColumn_Sep objItem;
                if (this.rcColumnSepGroupsById.TryGetValue(vintRCColumnID, out objCache)) {
                    rcolData = new List<RCColumn_Sep>();
                    for (i = 0; i < objCache.colRCColumn_Sep.Count; i++) {
                        objItem = new RCColumn_Sep(objCache.colRCColumn_Sep[i]);
                        rcolData.Add(objItem);
                    }
                    return objCache.blnError;
                }
                // The list from LoadRCColumnSepList goes to the caller. Copies of its items go
                // into the new group, which is cached under the column id whatever the load
                // result.
                bool blnRtn = LoadRCColumnSepList(vintRCColumnID, out rcolData);
                objCache = new RCColumnSepGroup();
                objCache.blnError = blnRtn;
                for (i = 0; i < rcolData.Count; i++) {
                    RCColumn_Sep objCopy = new RCColumn_Sep(rcolData[i]);
                    objCache.colRCColumn_Sep.Add(objCopy);
                }
                this.rcColumnSepGroupsById.Add(vintRCColumnID, objCache);
                return blnRtn;
            }
        }
        public bool GetData_RCColumn_LR(int vintRCColumnID, out RCColumn_LR rcolData) {
            rcolData = new RCColumn_LR();
            return false;
        }
        /// <summary>
        /// Caches the LR list per column id, like the separator lookup. A hit returns new
        /// RCColumn_LR objects and the stored load result.
        /// </summary>
        public bool GetData_RCColumn_LR(int vintRCColumnID, out List<RCColumn_LR> rcolData) {
            lock (this) {
                RCColumnLRGroup objCache;
                int i;
                RCColumn_LR objItem;
                if (this.rcColumnLRGroupsById.TryGetValue(vintRCColumnID, out objCache)) {
                    rcolData = new List<RCColumn_LR>();
                    for (i = 0; i < objCache.colRCColumn_LR.Count; i++) {
                        objItem = new RCColumn_LR(objCache.colRCColumn_LR[i]);
                        rcolData.Add(objItem);
                    }
                    return objCache.blnError;
                }
                // The list from LoadRCColumnLRList is returned as is, and a separate set of copies
                // is cached. Later calls are served from that cached set without loading again.
                bool blnRtn = LoadRCColumnLRList(vintRCColumnID, out rcolData);
                objCache = new RCColumnLRGroup();
                objCache.blnError = blnRtn;
                for (i = 0; i < rcolData.Count; i++) {
                    RCColumn_LR objCopy = new RCColumn_LR(rcolData[i]);
                    objCache.colRCColumn_LR.Add(objCopy);
                }
                this.rcColumnLRGroupsById.Add(vintRCColumnID, objCache);
                return blnRtn;
            }
        }
        #endregion



        #endregion
    }
}
