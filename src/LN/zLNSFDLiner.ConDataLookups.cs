/*
 * Read-only lookups over the liner's index dictionaries and data collections. The index lookups
 * take a material ID or a connection DataInfo and return the IDs of the secondary data attached to
 * it, such as bolt connections, sleeves, studs or sub-plates. Each result is a new list copied
 * from the stored one, or an empty list when the key is absent, so callers can edit it without
 * changing the shared index. Get_SecMaterial_ConData can also narrow its result to entries whose
 * ConMain matches, resolving each entry through msubReference. Get_InpProductName builds a
 * material-code to product-name cache on its first call, under a lock, and reads it on later
 * calls. Get_DataListID routes a DataType to its collection and returns that collection's IDs.
 */
using System;
using System.Collections.Generic;


namespace LN {
    /// <summary>
    /// 鉄骨割付ライナー クラス
    /// </summary>
    public partial class zLNSFDLiner {
        #region プロパティ関係
        // ボルト接合情報取得
        public void Get_BoltConnect_MaterialID(
            int vintMaterialID,
            out List<int> rcolLf_BoltConnectID, out List<int> rcolRg_BoltConnectID, out List<int> rcolEtc_BoltConnectID) {
            // The stored entry holds three separate ID lists for left, right and other bolt
            // connections, and each list is copied on its own below.
            MaterialTypes.BoltConnect_Material objBoltConnect_Material;
            if(mcolEnd_BoltConnect_MaterialID.TryGetValue(vintMaterialID, out objBoltConnect_Material)==true) {
                // Copying with new List<int>(...) means the caller gets its own list, so adding or
                // removing IDs later leaves mcolEnd_BoltConnect_MaterialID unchanged.
                rcolLf_BoltConnectID=new List<int>(objBoltConnect_Material.Lf_BoltConnectID);
                rcolRg_BoltConnectID=new List<int>(objBoltConnect_Material.Rg_BoltConnectID);
                rcolEtc_BoltConnectID=new List<int>(objBoltConnect_Material.Etc_BoltConnectID);
            }
            else {
                // A material with no entry still gets three empty lists rather than null, so
                // callers can loop over all three outputs without a null check.
                rcolLf_BoltConnectID=new List<int>(); rcolRg_BoltConnectID=new List<int>(); rcolEtc_BoltConnectID=new List<int>();
            }
        }

        // 受け持つ他の壁データ情報取得
        public void Get_WallAnother_MaterialID(
            int vintMaterialID,
            out List<int> rcolWallAnotherID) {
            // TryGetValue first writes the stored list, or null on a miss, into the out parameter;
            // either way it is replaced below, so the caller never holds the index's own list or a
            // null.
            if(mcolEnd_WallAnother_MaterialID.TryGetValue(vintMaterialID, out rcolWallAnotherID)==true) {
                rcolWallAnotherID=new List<int>(rcolWallAnotherID);
            }
            else {
                // On a miss the null from TryGetValue is replaced so the method's output is never
                // null.
                rcolWallAnotherID=new List<int>();
            }
        }

        // 貫情報取得
        public void Get_SecKanzashi_MaterialID(
            int vintMaterialID,
            out List<int> rcolSecKanzashiID) {
            // Same copy-or-empty pattern as the other lookups, keyed by material ID in
            // mcolEnd_SecKanzashi_MaterialID.
            if(mcolEnd_SecKanzashi_MaterialID.TryGetValue(vintMaterialID, out rcolSecKanzashiID)==true) {
                rcolSecKanzashiID=new List<int>(rcolSecKanzashiID);
            }
            else {
                rcolSecKanzashiID=new List<int>();
            }
        }

        // スリーブ情報取得
        public void Get_SecSleeve_MaterialID(
            int vintMaterialID,
            out List<int> rcolSecSleeveID,
            out List<int> rcolSecSleevePLComboID) {
            // Sleeve IDs and sleeve-plate combo IDs sit in two separate dictionaries under the
            // same material ID, and each is looked up on its own; one can be empty while the other
            // has entries.
            if(mcolEnd_SecSleeve_MaterialID.TryGetValue(vintMaterialID, out rcolSecSleeveID)==true) {
                rcolSecSleeveID=new List<int>(rcolSecSleeveID);
            }
            else {
                rcolSecSleeveID=new List<int>();
            }

            // A miss here gives an empty combo list even when sleeves were found above.
            if(mcolEnd_SecSleevePLCombo_MaterialID.TryGetValue(vintMaterialID, out rcolSecSleevePLComboID)==true) {
                rcolSecSleevePLComboID=new List<int>(rcolSecSleevePLComboID);
            }
            else {
                rcolSecSleevePLComboID=new List<int>();
            }
        }

        // 主連結材に含まれる小梁情報取得
        // 指定した主連結材を開始点とする小梁情報も含めて取得する
        public void Get_SecMaterial_ConData(
            zLNSFDLiner.Types.DataInfo vobjConData,
            bool vblnConMain,
            out List<int> rcolSecMaterialID) {
            // The key is a DataInfo object, so a match depends on how DataInfo defines equality
            // and hashing, not on reference identity.
            if(mcolEnd_SecMaterial_ConData.TryGetValue(vobjConData, out rcolSecMaterialID)==true) {
                rcolSecMaterialID=new List<int>(rcolSecMaterialID);
            }
            else {
                rcolSecMaterialID=new List<int>();
            }

            // When vblnConMain is true, only secondary materials whose ConMain equals vobjConData
            // are kept. Example: the index gives [10, 11, 12] and only 11 has this connection as
            // its ConMain, so the result is [11]. When it is false, every indexed entry is
            // returned.
            if(vblnConMain==true) {
                // The loop runs from the end so that RemoveAt(i) only shifts entries that have
                // already been checked. A forward loop would skip the entry right after each
                // removal.
                for(var i=rcolSecMaterialID.Count-1; i>=0; i--) {
                    // 指定した主連結材を開始点とするかチェック
                    Types.SecMaterial objSecMaterial;
                    // The ID is resolved to its SecMaterial record in mcolSecMaterial so that its
                    // ConMain can be compared.
                    msubReference(ref mcolSecMaterial, Enums.IDKind.ID, rcolSecMaterialID[i], out objSecMaterial);
                    // The comparison calls Equals on vobjConData with ConMain as the argument.
                    if(vobjConData.Equals(objSecMaterial.ConMain)==false) { rcolSecMaterialID.RemoveAt(i); continue; }
                }
            }
        }

        // 床版下地補強情報取得
        public void Get_SecDeckSubPL_ConData(
            Types.DataInfo vobjConData,
            out List<int> rcolSecDeckSubPLID) {
            // Copy-or-empty lookup keyed by connection DataInfo in mcolEnd_SecDeckSubPL_ConData.
            if(mcolEnd_SecDeckSubPL_ConData.TryGetValue(vobjConData, out rcolSecDeckSubPLID)==true) {
                rcolSecDeckSubPLID=new List<int>(rcolSecDeckSubPLID);
            }
            else {
                rcolSecDeckSubPLID=new List<int>();
            }
        }
    
        // 仮想接合部情報取得
        public void Get_SecTempPiece_ConData(
            Types.DataInfo vobjConData,
            out List<int> rcolSecTempPieceID) {
            // Copy-or-empty lookup keyed by connection DataInfo in mcolEnd_SecTempPiece_ConData.
            if(mcolEnd_SecTempPiece_ConData.TryGetValue(vobjConData, out rcolSecTempPieceID)==true) {
                rcolSecTempPieceID=new List<int>(rcolSecTempPieceID);
            }
            else {
                rcolSecTempPieceID=new List<int>();
            }
        }
    
        // スタッド情報取得
        public void Get_SecStud_MaterialID(
            int vintMaterialID,
            out List<int> rcolSecStudID) {
            // Copy-or-empty lookup keyed by material ID in mcolEnd_SecStud_MaterialID.
            if(mcolEnd_SecStud_MaterialID.TryGetValue(vintMaterialID, out rcolSecStudID)==true) {
                rcolSecStudID=new List<int>(rcolSecStudID);
            }
            else {
                rcolSecStudID=new List<int>();
            }
        }
    
        // その他部材情報取得
        public void Get_SecPartsEx_MaterialID(
            int vintMaterialID,
            out List<int> rcolSecPartsExID) {
            // Copy-or-empty lookup keyed by material ID in mcolEnd_SecPartsEx_MaterialID.
            if(mcolEnd_SecPartsEx_MaterialID.TryGetValue(vintMaterialID, out rcolSecPartsExID)==true) {
                rcolSecPartsExID=new List<int>(rcolSecPartsExID);
            }
            else {
                rcolSecPartsExID=new List<int>();
            }
        }
    
        // SRC形状帯鉄筋情報取得
        public void Get_SecSRCBand_MaterialID(
            int vintMaterialID,
            out List<int> rcolSecSRCBandID) {
            // Copy-or-empty lookup keyed by material ID in mcolEnd_SecSRCBand_MaterialID.
            if(mcolEnd_SecSRCBand_MaterialID.TryGetValue(vintMaterialID, out rcolSecSRCBandID)==true) {
                rcolSecSRCBandID=new List<int>(rcolSecSRCBandID);
            }
            else {
                rcolSecSRCBandID=new List<int>();
            }
        }


        // 間柱を含む意匠面材情報
        public void Get_SecWeatherboard_ConData(
            Types.DataInfo vobjConData,
            out List<int> rcolSecWeatherboardID) {
            // Copy-or-empty lookup keyed by connection DataInfo in
            // mcolEnd_SecWeatherboard_ConData.
            if(mcolEnd_SecWeatherboard_ConData.TryGetValue(vobjConData, out rcolSecWeatherboardID)==true) {
                rcolSecWeatherboardID=new List<int>(rcolSecWeatherboardID);
            }
            else {
                rcolSecWeatherboardID=new List<int>();
            }
        }

        // 通し孔
        public void Get_SecHoleConnect_ConData(
            Types.DataInfo vobjConData,
            out List<int> rcolSecHoleConnectID) {
            // Copy-or-empty lookup keyed by connection DataInfo in mcolEnd_SecHoleConnect_ConData.
            if(mcolEnd_SecHoleConnect_ConData.TryGetValue(vobjConData, out rcolSecHoleConnectID)==true) {
                rcolSecHoleConnectID=new List<int>(rcolSecHoleConnectID);
            }
            else {
                rcolSecHoleConnectID=new List<int>();
            }
        }


        // 製品略称
        public string Get_InpProductName(long vlngCode) {
            // The lock on the instance covers both the one-time cache build and the lookup, so
            // concurrent first calls do not build mcolInp_MatProductNameID at the same time. The
            // cache is built only while the field is null and is reused on every later call.
            lock(this) {
                // 製品略称ID
                if(mcolInp_MatProductNameID==null) {
                    // objKey maps a product's ID to the ID of its product-name record, found by
                    // scanning mcolProductName by index. Dictionary.Add throws if two product-name
                    // records share a ProductID.
                    var objKey=new Dictionary<int, int>();
                    for(var i=0; i<mcolProductName.Count; i++) {
                        Types.ProductName objProductName;
                        msubReference(ref mcolProductName, Enums.IDKind.Index, i, out objProductName);
                        // Index slots that resolve to null are skipped.
                        if(objProductName!=null) { objKey.Add(objProductName.ProductID, objProductName.ID); }
                    }
                    // The cache maps a material Code (long) to a product-name ID, combining the
                    // product-name records with each product's member materials.
                    mcolInp_MatProductNameID=new Dictionary<long, int>();
                    for(var i=0; i<mcolProduct.Count; i++) {
                        Types.Product objProduct;
                        msubReference(ref mcolProduct, Enums.IDKind.Index, i, out objProduct);

                        int intProductNameID;
                        // Products with no product-name record in objKey add nothing to the cache.
                        if(objProduct!=null && objKey.TryGetValue(objProduct.ID, out intProductNameID)==true) {
                            // The loop runs one step past the end of MaterialID, and that extra
                            // step uses the product's MainID. Example: MaterialID [5, 6] with
                            // MainID 9 visits materials 5, 6 and then 9.
                            for(var j=0; j<=objProduct.MaterialID.Count; j++) {
                                int intMatID;
                                if(j==objProduct.MaterialID.Count) { intMatID=objProduct.MainID; }
                                else { intMatID=objProduct.MaterialID[j]; }
                                Types.Material objMaterial;
                                msubReference(ref mcolMaterial, Enums.IDKind.ID, intMatID, out objMaterial);

                                // When several products contain materials with the same Code, the
                                // first product scanned wins and later ones are ignored. Materials
                                // that resolve to null are skipped.
                                if(objMaterial != null && mcolInp_MatProductNameID.ContainsKey(objMaterial.Code)==false) { mcolInp_MatProductNameID.Add(objMaterial.Code, intProductNameID); }
                            }
                        }
                    }
                }

                // An empty string is returned when the code is not in the cache or its
                // product-name record resolves to null.
                var strProductName="";

                int intProductNameID2;
                if(mcolInp_MatProductNameID.TryGetValue(vlngCode, out intProductNameID2)==true) {
                    Types.ProductName objProductName;
                    // The cache stores only the product-name ID, so the name is read from
                    // mcolProductName at each call.
                    msubReference(ref mcolProductName, Enums.IDKind.ID, intProductNameID2, out objProductName);
                    if(objProductName!=null) { strProductName=objProductName.Name; }
                }

                return strProductName;
            }
        }
        #endregion


        #region BZファイル情報取得
        // 部材情報をBZファイル上から取得
        public bool Get_BzMaterial(int vintID, out SteelFrame.BarModel.BarTypes.Material robjMaterial) {
            // The material is read through MaterialData.Get, and the method returns true whatever
            // that call produced.
            MaterialData.Get(vintID, out robjMaterial);

            return true;
        }
        #endregion


        #region DataType問い合わせ
        // 各TypeのコレクションのID情報をリストで返却
        public void Get_DataListID(Enums.DataType venmType, out List<int> rcolDataID) {
            // Each case passes the matching collection by ref to msubGet_DataListID, which fills
            // rcolDataID with that collection's IDs and then returns.
            switch(venmType) {
            case Enums.DataType.Floor : msubGet_DataListID(ref mcolFloor, out rcolDataID); return;
            case Enums.DataType.StreetBase : msubGet_DataListID(ref mcolStreetBase, out rcolDataID); return;
            case Enums.DataType.Street : msubGet_DataListID(ref mcolStreet, out rcolDataID); return;
            case Enums.DataType.Keyplan : msubGet_DataListID(ref mcolKeyplan, out rcolDataID); return;
            case Enums.DataType.Grid : msubGet_DataListID(ref mcolGrid, out rcolDataID); return;
            case Enums.DataType.HideKeyplan : msubGet_DataListID(ref mcolHideKeyplan, out rcolDataID); return;
            case Enums.DataType.DimStreet : msubGet_DataListID(ref mcolDimStreet, out rcolDataID); return;
            case Enums.DataType.Area : msubGet_DataListID(ref mcolArea, out rcolDataID); return;
            case Enums.DataType.AreaData : msubGet_DataListID(ref mcolAreaData, out rcolDataID); return;
            case Enums.DataType.Node : msubGet_DataListID(ref mcolNode, out rcolDataID); return;
            case Enums.DataType.NodeData : msubGet_DataListID(ref mcolNodeData, out rcolDataID); return;
            case Enums.DataType.Group : msubGet_DataListID(ref mcolGroup, out rcolDataID); return;
            case Enums.DataType.Paint : msubGet_DataListID(ref mcolPaint, out rcolDataID); return;
            case Enums.DataType.PaintData : msubGet_DataListID(ref mcolPaintData, out rcolDataID); return;
            case Enums.DataType.Build : msubGet_DataListID(ref mcolBuild, out rcolDataID); return;
            case Enums.DataType.BuildData : msubGet_DataListID(ref mcolBuildData, out rcolDataID); return;
            case Enums.DataType.Ship : msubGet_DataListID(ref mcolShip, out rcolDataID); return;
            case Enums.DataType.ShipData : msubGet_DataListID(ref mcolShipData, out rcolDataID); return;
            case Enums.DataType.Slope : msubGet_DataListID(ref mcolSlope, out rcolDataID); return;
            case Enums.DataType.Setback : msubGet_DataListID(ref mcolSetback, out rcolDataID); return;
            case Enums.DataType.ColorInfo : msubGet_DataListID(ref mcolColorInfo, out rcolDataID); return;
            case Enums.DataType.Material : msubGet_DataListID(ref mcolMaterial, out rcolDataID); return;
            case Enums.DataType.MaterialEdge : msubGet_DataListID(ref mcolMaterialEdge, out rcolDataID); return;
            case Enums.DataType.PairFiller : msubGet_DataListID(ref mcolPairFiller, out rcolDataID); return;
            case Enums.DataType.RipSupport : msubGet_DataListID(ref mcolRipSupport, out rcolDataID); return;
            case Enums.DataType.Core : msubGet_DataListID(ref mcolCore, out rcolDataID); return;
            case Enums.DataType.RibStiffener : msubGet_DataListID(ref mcolRibStiffener, out rcolDataID); return;
            case Enums.DataType.AnchorBase : msubGet_DataListID(ref mcolAnchorBase, out rcolDataID); return;
            case Enums.DataType.JointI : msubGet_DataListID(ref mcolJointI, out rcolDataID); return;
            case Enums.DataType.JointT : msubGet_DataListID(ref mcolJointT, out rcolDataID); return;
            case Enums.DataType.JointSup : msubGet_DataListID(ref mcolJointSup, out rcolDataID); return;
            case Enums.DataType.JointLink : msubGet_DataListID(ref mcolJointLink, out rcolDataID); return;
            case Enums.DataType.JointCombo : msubGet_DataListID(ref mcolJointCombo, out rcolDataID); return;
            case Enums.DataType.Bolt : msubGet_DataListID(ref mcolBolt, out rcolDataID); return;
            case Enums.DataType.BoltConnect : msubGet_DataListID(ref mcolBoltConnect, out rcolDataID); return;
            case Enums.DataType.Pair : msubGet_DataListID(ref mcolPair, out rcolDataID); return;
            case Enums.DataType.RoofFace : msubGet_DataListID(ref mcolRoofFace, out rcolDataID); return;
            case Enums.DataType.RoofPanel : msubGet_DataListID(ref mcolRoofPanel, out rcolDataID); return;
            case Enums.DataType.RoofPair : msubGet_DataListID(ref mcolRoofPair, out rcolDataID); return;
            case Enums.DataType.WallFace : msubGet_DataListID(ref mcolWallFace, out rcolDataID); return;
            case Enums.DataType.WallFaceSec : msubGet_DataListID(ref mcolWallFaceSec, out rcolDataID); return;
            case Enums.DataType.WallWindow : msubGet_DataListID(ref mcolWallWindow, out rcolDataID); return;
            case Enums.DataType.WallPanel : msubGet_DataListID(ref mcolWallPanel, out rcolDataID); return;
            case Enums.DataType.WallPair : msubGet_DataListID(ref mcolWallPair, out rcolDataID); return;
            case Enums.DataType.WallAnother : msubGet_DataListID(ref mcolWallAnother, out rcolDataID); return;
            case Enums.DataType.SecSleeve : msubGet_DataListID(ref mcolSecSleeve, out rcolDataID); return;
            case Enums.DataType.SecSleevePLCombo : msubGet_DataListID(ref mcolSecSleevePLCombo, out rcolDataID); return;
            case Enums.DataType.SecDeckPlate : msubGet_DataListID(ref mcolSecDeckPlate, out rcolDataID); return;
            case Enums.DataType.SecMaterial : msubGet_DataListID(ref mcolSecMaterial, out rcolDataID); return;
            case Enums.DataType.SecDeckSubPL : msubGet_DataListID(ref mcolSecDeckSubPL, out rcolDataID); return;
            case Enums.DataType.SecNetArea : msubGet_DataListID(ref mcolSecNetArea, out rcolDataID); return;
            case Enums.DataType.SecTempPiece : msubGet_DataListID(ref mcolSecTempPiece, out rcolDataID); return;
            case Enums.DataType.SecStud : msubGet_DataListID(ref mcolSecStud, out rcolDataID); return;
            case Enums.DataType.SecWeatherboard : msubGet_DataListID(ref mcolSecWeatherboard, out rcolDataID); return;
            case Enums.DataType.SecPartsEx : msubGet_DataListID(ref mcolSecPartsEx, out rcolDataID); return;
            case Enums.DataType.SecHole : msubGet_DataListID(ref mcolSecHole, out rcolDataID); return;
            case Enums.DataType.SecHoleConnect : msubGet_DataListID(ref mcolSecHoleConnect, out rcolDataID); return;
            case Enums.DataType.JointName : msubGet_DataListID(ref mcolJointName, out rcolDataID); return;
            case Enums.DataType.Product : msubGet_DataListID(ref mcolProduct, out rcolDataID); return;
            case Enums.DataType.ColGroup : msubGet_DataListID(ref mcolColGroup, out rcolDataID); return;
            case Enums.DataType.MatCompile : msubGet_DataListID(ref mcolMatCompile, out rcolDataID); return;
            case Enums.DataType.ProductName : msubGet_DataListID(ref mcolProductName, out rcolDataID); return;
            case Enums.DataType.CoreName : msubGet_DataListID(ref mcolCoreName, out rcolDataID); return;
            case Enums.DataType.PatShape : msubGet_DataListID(ref mcolPatShape, out rcolDataID); return;
            case Enums.DataType.PartsShape : msubGet_DataListID(ref mcolPartsShape, out rcolDataID); return;
            case Enums.DataType.PlanBraceCore : msubGet_DataListID(ref mcolPlanBraceCore, out rcolDataID); return;
            // A DataType with no case here gives an empty list rather than null.
            default: rcolDataID=new List<int>(); return;
            }
        }
        #endregion
    }
}
