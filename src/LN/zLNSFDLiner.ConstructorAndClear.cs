/*
 * Builds and resets the working state of zLNSFDLiner. The constructor keeps the supplied
 * zLNMatData and creates a BuildStatus, one empty mclsCollection for each element type in
 * zLNSFDLiner.Types, and a set of dictionaries and hash sets that map int IDs or Types.DataInfo
 * keys to related IDs. Clear resets the same fields: it empties each collection in place, nulls
 * the two fields the constructor leaves null, and sets the anchor floor ID back to 0, so one
 * instance can be reused for another build. MaterialData and highSkip are set only at construction
 * and are not touched by Clear. A field added to the constructor needs a matching line in Clear,
 * or its contents from the previous build stay behind.
 */
using System.Collections.Generic;


namespace LN
{
    /// <summary>
    /// SFD構造線画作成クラス
    /// </summary>
    public partial class zLNSFDLiner
    {
        #region コンストラクター
        /// <summary>
        /// コンストラクター
        /// Constructor
        /// </summary>
        /// <param name="vobj_zLNBzMatData">SD_MtlからさせるzLNMatDataクラス</param>
        public zLNSFDLiner(zLNMatData vobj_zLNBzMatData)
        {
            // The material data is stored as passed, with no null check here, and Clear never
            // reassigns it, so the same material source stays attached across every reset.
            MaterialData = vobj_zLNBzMatData;

            // The constructor is the only place a BuildStatus is created; Clear resets this object
            // through its own Clear method instead of replacing it, so the instance keeps the same
            // status object for its whole life.
            mobjBuildStatus = new zLNSFDLiner.Types.BuildStatus();
            // The anchor floor ID starts at 0, and Clear writes the same 0 back, so a new instance
            // and a cleared instance hold the same value.
            mintAnchor_FloorID = 0;
            // Each element collection is created empty once here; Clear empties the same objects
            // instead of allocating new ones, and its list of calls follows this list entry for
            // entry, so both must be edited together.
            mcolFloor = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Floor>();
            mcolStreetBase = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.StreetBase>();
            mcolStreet = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Street>();
            mcolKeyplan = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Keyplan>();
            mcolGrid = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Grid>();
            mcolHideKeyplan = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.HideKeyplan>();
            mcolDimStreet = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.DimStreet>();
            mcolArea = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Area>();
            mcolAreaData = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.AreaData>();
            mcolNode = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Node>();
            mcolNodeData = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.NodeData>();
            mcolGroup = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Group>();
            mcolPaint = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Paint>();
            mcolPaintData = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.PaintData>();
            mcolBuild = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Build>();
            mcolBuildData = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.BuildData>();
            mcolShip = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Ship>();
            mcolShipData = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.ShipData>();
            mcolSlope = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Slope>();
            mcolSetback = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Setback>();
            mcolColorInfo = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.ColorInfo>();
            mcolMaterial = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Material>();
            mcolMaterialEdge = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.MaterialEdge>();
            mcolPairFiller = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.PairFiller>();
            mcolRipSupport = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.RipSupport>();
            mcolCore = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Core>();
            mcolRibStiffener = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.RibStiffener>();
            mcolAnchorBase = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.AnchorBase>();
            mcolJointI = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.JointI>();
            mcolJointT = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.JointT>();
            mcolJointSup = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.JointSup>();
            mcolJointLink = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.JointLink>();
            mcolJointCombo = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.JointCombo>();
            mcolPair = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Pair>();
            mcolRoofFace = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.RoofFace>();
            mcolRoofPanel = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.RoofPanel>();
            mcolRoofPair = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.RoofPair>();
            mcolWallFace = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.WallFace>();
            mcolWallFaceSec = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.WallFaceSec>();
            mcolWallWindow = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.WallWindow>();
            mcolWallPanel = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.WallPanel>();
            mcolWallPair = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.WallPair>();
            mcolWallAnother = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.WallAnother>();
            mcolSecKanzashi = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecKanzashi>();
            mcolSecSleeve = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecSleeve>();
            mcolSecSleevePLCombo = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecSleevePLCombo>();
            mcolSecDeckPlate = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecDeckPlate>();
            mcolSecMaterial = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecMaterial>();
            mcolSecDeckSubPL = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecDeckSubPL>();
            mcolSecNetArea = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecNetArea>();
            mcolSecTempPiece = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecTempPiece>();
            mcolSecStud = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecStud>();
            mcolSecPartsEx = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecPartsEx>();
            mcolSecSRCBand = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecSRCBand>();
            mcolSecWeatherboard = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecWeatherboard>();
            mcolSecHole = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecHole>();
            mcolSecHoleConnect = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.SecHoleConnect>();
            mcolBolt = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Bolt>();
            mcolBoltConnect = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.BoltConnect>();
            mcolJointName = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.JointName>();
            mcolProduct = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.Product>();
            mcolColGroup = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.ColGroup>();
            mcolMatCompile = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.MatCompile>();
            mcolProductName = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.ProductName>();
            mcolCoreName = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.CoreName>();
            mcolPatShape = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.PatShape>();
            mcolPartsShape = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.PartsShape>();
            mcolPlanBraceCore = new zLNSFDLiner.mclsCollection<zLNSFDLiner.Types.PlanBraceCore>();

            // These maps use an int key with a List<int> value, so one key can gather several IDs;
            // the lists belong to the dictionary and Clear discards them along with their keys.
            mcolStreet_KeyID = new Dictionary<int, List<int>>();
            mcolStreet_GridID = new Dictionary<int, List<int>>();
            // These two fields start as null, not as empty collections, and Clear sets them back
            // to null; until some other code assigns them, any read gets null, so code that uses
            // them must assign them or check for null first.
            mcolFloorZ = null;
            mcolInp_MatProductNameID = null;
            // The hidden-ID sets are HashSet<int>: recording the same ID twice keeps a single
            // entry, so a membership test gives the same answer however often an ID was added.
            mcolEnd_HideGridID = new HashSet<int>();
            mcolEnd_HideKeyplanID = new HashSet<int>();
            // Maps keyed by Types.DataInfo find entries through that type's Equals and
            // GetHashCode, so two DataInfo values that compare equal share one entry; this map
            // holds JointConnect lists, while the later ConData maps hold plain int lists.
            mcolEnd_Material_ConData = new Dictionary<Types.DataInfo, List<Types.JointConnect>>();
            mcolEnd_JointT_ConData = new Dictionary<Types.DataInfo, List<int>>();
            mcolEnd_JointLink_ConData = new Dictionary<Types.DataInfo, List<int>>();
            mcolEnd_JointCombo_ConData = new Dictionary<Types.DataInfo, List<int>>();
            mcolEnd_RibStiffener_MaterialID = new Dictionary<int, List<int>>();
            mcolEnd_JointSup_MaterialID = new Dictionary<int, List<int>>();
            mcolEnd_BoltConnect_ConData = new Dictionary<Types.DataInfo, List<int>>();
            // Unlike its neighbours, this map stores one MaterialTypes.BoltConnect_Material per
            // int key rather than a list; Dictionary.Add with a key already present throws
            // ArgumentException, so a second value for the same key has to be written through the
            // indexer.
            mcolEnd_BoltConnect_MaterialID = new Dictionary<int, MaterialTypes.BoltConnect_Material>();
            mcolEnd_BoltConnect_BoltID = new Dictionary<int, List<int>>();
            mcolEnd_WallAnother_MaterialID = new Dictionary<int, List<int>>();
            mcolEnd_SecKanzashi_MaterialID = new Dictionary<int, List<int>>();
            mcolEnd_SecSleeve_MaterialID = new Dictionary<int, List<int>>();
            mcolEnd_SecSleevePLCombo_MaterialID = new Dictionary<int, List<int>>();
            mcolEnd_SecMaterial_ConData = new Dictionary<Types.DataInfo, List<int>>();
            mcolEnd_SecDeckSubPL_ConData = new Dictionary<Types.DataInfo, List<int>>();
            mcolEnd_SecTempPiece_ConData = new Dictionary<Types.DataInfo, List<int>>();
            mcolEnd_SecStud_MaterialID = new Dictionary<int, List<int>>();
            mcolEnd_SecPartsEx_MaterialID = new Dictionary<int, List<int>>();
            mcolEnd_SecSRCBand_MaterialID = new Dictionary<int, List<int>>();
            mcolEnd_SecWeatherboard_ConData = new Dictionary<Types.DataInfo, List<int>>();
            mcolEnd_SecHoleConnect_ConData = new Dictionary<Types.DataInfo, List<int>>();
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// データをクリア
        /// </summary>
        public virtual void Clear()
        {
            // Clear is virtual, so an override that does not call this base version leaves every
            // field below holding data from the previous build. The build status is reset through
            // its own Clear, keeping the object made by the constructor.
            mobjBuildStatus.Clear();
            mintAnchor_FloorID = 0;
            // Each collection is emptied rather than replaced, so a reference to one of them taken
            // before Clear still points at the live, now empty, collection.
            mcolFloor.Clear();
            mcolStreetBase.Clear();
            mcolStreet.Clear();
            mcolKeyplan.Clear();
            mcolGrid.Clear();
            mcolHideKeyplan.Clear();
            mcolDimStreet.Clear();
            mcolArea.Clear();
            mcolAreaData.Clear();
            mcolNode.Clear();
            mcolNodeData.Clear();
            mcolGroup.Clear();
            mcolPaint.Clear();
            mcolPaintData.Clear();
            mcolBuild.Clear();
            mcolBuildData.Clear();
            mcolShip.Clear();
            mcolShipData.Clear();
            mcolSlope.Clear();
            mcolSetback.Clear();
            mcolColorInfo.Clear();
            mcolMaterial.Clear();
            mcolMaterialEdge.Clear();
            mcolPairFiller.Clear();
            mcolRipSupport.Clear();
            mcolCore.Clear();
            mcolRibStiffener.Clear();
            mcolAnchorBase.Clear();
            mcolJointI.Clear();
            mcolJointT.Clear();
            mcolJointSup.Clear();
            mcolJointLink.Clear();
            mcolJointCombo.Clear();
            mcolPair.Clear();
            mcolRoofFace.Clear();
            mcolRoofPanel.Clear();
            mcolRoofPair.Clear();
            mcolWallFace.Clear();
            mcolWallFaceSec.Clear();
            mcolWallWindow.Clear();
            mcolWallPanel.Clear();
            mcolWallPair.Clear();
            mcolWallAnother.Clear();
            mcolSecKanzashi.Clear();
            mcolSecSleeve.Clear();
            mcolSecSleevePLCombo.Clear();
            mcolSecDeckPlate.Clear();
            mcolSecMaterial.Clear();
            mcolSecDeckSubPL.Clear();
            mcolSecNetArea.Clear();
            mcolSecTempPiece.Clear();
            mcolSecStud.Clear();
            mcolSecPartsEx.Clear();
            mcolSecSRCBand.Clear();
            mcolSecWeatherboard.Clear();
            mcolSecHole.Clear();
            mcolSecHoleConnect.Clear();
            mcolBolt.Clear();
            mcolBoltConnect.Clear();
            mcolJointName.Clear();
            mcolProduct.Clear();
            mcolColGroup.Clear();
            mcolMatCompile.Clear();
            mcolProductName.Clear();
            mcolCoreName.Clear();
            mcolPatShape.Clear();
            mcolPartsShape.Clear();
            mcolPlanBraceCore.Clear();

            // The lookup maps are cleared after the element collections. Each call works only on
            // its own field, so the order of these calls has no effect on the result.
            mcolStreet_KeyID.Clear();
            mcolStreet_GridID.Clear();
            // These two are set back to null, matching the constructor, instead of being cleared;
            // after Clear they hold no object until something assigns them again.
            mcolFloorZ = null;
            mcolInp_MatProductNameID = null;
            // The hash sets and the DataInfo- and int-keyed maps are emptied in place here, so the
            // same objects the constructor created are reused by the next build and none of their
            // keys or lists remain.
            mcolEnd_HideGridID.Clear();
            mcolEnd_HideKeyplanID.Clear();
            mcolEnd_Material_ConData.Clear();
            mcolEnd_JointT_ConData.Clear();
            mcolEnd_JointLink_ConData.Clear();
            mcolEnd_JointCombo_ConData.Clear();
            mcolEnd_RibStiffener_MaterialID.Clear();
            mcolEnd_JointSup_MaterialID.Clear();
            mcolEnd_BoltConnect_BoltID.Clear();
            mcolEnd_BoltConnect_ConData.Clear();
            mcolEnd_BoltConnect_MaterialID.Clear();
            mcolEnd_WallAnother_MaterialID.Clear();
            mcolEnd_SecKanzashi_MaterialID.Clear();
            mcolEnd_SecSleeve_MaterialID.Clear();
            mcolEnd_SecSleevePLCombo_MaterialID.Clear();
            mcolEnd_SecMaterial_ConData.Clear();
            mcolEnd_SecDeckSubPL_ConData.Clear();
            mcolEnd_SecTempPiece_ConData.Clear();
            mcolEnd_SecStud_MaterialID.Clear();
            mcolEnd_SecPartsEx_MaterialID.Clear();
            mcolEnd_SecSRCBand_MaterialID.Clear();
            mcolEnd_SecWeatherboard_ConData.Clear();
            mcolEnd_SecHoleConnect_ConData.Clear();
        }
        #endregion

        /// <summary>
        /// This field is set by its initializer, which runs before the constructor body. Neither
        /// the constructor nor Clear touches it afterwards, so whatever it holds carries over from
        /// one build to the next.
        /// </summary>
        private HighSkipTable highSkip = new HighSkipTable();
    }
}
