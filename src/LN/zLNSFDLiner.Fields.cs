/*
 * Holds the per-instance state of zLNSFDLiner. It has two object references that start null, an
 * int setting and a long run of typed mclsCollection fields. It also has lookup tables that map an
 * int, a long or a Types.DataInfo key to lists of int IDs, and a bool flag. Every collection,
 * dictionary, list and set is created empty when an instance is constructed, so code can add to
 * any of them without a null check. All fields are protected, so derived classes read and change
 * the same per-instance copies, and nothing here synchronizes that access.
 */
using System.Collections.Generic;

namespace LN {
    public partial class zLNSFDLiner {

        /// <summary>
        /// Starts null, like mobjBuildStatus below; reading a member of either before it is
        /// assigned throws NullReferenceException, so they must be set before any code that uses
        /// them runs.
        /// </summary>
        protected zLNMatData MaterialData = null;
        protected Types.BuildStatus mobjBuildStatus = null;
        /// <summary>
        /// The field is a plain int, so any integer can be stored in it; nothing here limits it to
        /// the DefineLN.Anchor_FloorID constants, and an instance that never assigns it keeps
        /// AverageZ.
        /// </summary>
        protected int mintAnchor_FloorID = DefineLN.Anchor_FloorID.AverageZ;

        //--- Collection ---
        protected mclsCollection<Types.Floor> mcolFloor = new mclsCollection<Types.Floor>();
        /// <summary>
        /// Each mclsCollection is built eagerly by its own field initializer, one per Types entry.
        /// An instance therefore allocates every one of them even if a given kind is never filled,
        /// and none of them is ever null.
        /// </summary>
        protected mclsCollection<Types.StreetBase> mcolStreetBase = new mclsCollection<Types.StreetBase>();
        protected mclsCollection<Types.Street> mcolStreet = new mclsCollection<Types.Street>();
        protected mclsCollection<Types.Keyplan> mcolKeyplan = new mclsCollection<Types.Keyplan>();
        protected mclsCollection<Types.Grid> mcolGrid = new mclsCollection<Types.Grid>();
        protected mclsCollection<Types.HideKeyplan> mcolHideKeyplan = new mclsCollection<Types.HideKeyplan>();
        protected mclsCollection<Types.DimStreet> mcolDimStreet = new mclsCollection<Types.DimStreet>();
        protected mclsCollection<Types.Area> mcolArea = new mclsCollection<Types.Area>();
        protected mclsCollection<Types.AreaData> mcolAreaData = new mclsCollection<Types.AreaData>();
        protected mclsCollection<Types.Node> mcolNode = new mclsCollection<Types.Node>();
        protected mclsCollection<Types.NodeData> mcolNodeData = new mclsCollection<Types.NodeData>();
        protected mclsCollection<Types.Group> mcolGroup = new mclsCollection<Types.Group>();
        protected mclsCollection<Types.Paint> mcolPaint = new mclsCollection<Types.Paint>();
        protected mclsCollection<Types.PaintData> mcolPaintData = new mclsCollection<Types.PaintData>();
        protected mclsCollection<Types.Build> mcolBuild = new mclsCollection<Types.Build>();
        protected mclsCollection<Types.BuildData> mcolBuildData = new mclsCollection<Types.BuildData>();
        protected mclsCollection<Types.Ship> mcolShip = new mclsCollection<Types.Ship>();
        protected mclsCollection<Types.ShipData> mcolShipData = new mclsCollection<Types.ShipData>();
        protected mclsCollection<Types.Slope> mcolSlope = new mclsCollection<Types.Slope>();
        protected mclsCollection<Types.Setback> mcolSetback = new mclsCollection<Types.Setback>();
        protected mclsCollection<Types.ColorInfo> mcolColorInfo = new mclsCollection<Types.ColorInfo>();
        protected mclsCollection<Types.Material> mcolMaterial = new mclsCollection<Types.Material>();
        protected mclsCollection<Types.MaterialEdge> mcolMaterialEdge = new mclsCollection<Types.MaterialEdge>();
        protected mclsCollection<Types.PairFiller> mcolPairFiller = new mclsCollection<Types.PairFiller>();
        protected mclsCollection<Types.RipSupport> mcolRipSupport = new mclsCollection<Types.RipSupport>();
        protected mclsCollection<Types.Core> mcolCore = new mclsCollection<Types.Core>();
        protected mclsCollection<Types.RibStiffener> mcolRibStiffener = new mclsCollection<Types.RibStiffener>();
        protected mclsCollection<Types.AnchorBase> mcolAnchorBase = new mclsCollection<Types.AnchorBase>();
        protected mclsCollection<Types.JointI> mcolJointI = new mclsCollection<Types.JointI>();
        protected mclsCollection<Types.JointT> mcolJointT = new mclsCollection<Types.JointT>();
        protected mclsCollection<Types.JointSup> mcolJointSup = new mclsCollection<Types.JointSup>();
        protected mclsCollection<Types.JointLink> mcolJointLink = new mclsCollection<Types.JointLink>();
        protected mclsCollection<Types.JointCombo> mcolJointCombo = new mclsCollection<Types.JointCombo>();
        protected mclsCollection<Types.Pair> mcolPair = new mclsCollection<Types.Pair>();
        protected mclsCollection<Types.RoofFace> mcolRoofFace = new mclsCollection<Types.RoofFace>();

        protected mclsCollection<Types.RoofPanel> mcolRoofPanel = new mclsCollection<Types.RoofPanel>();
        protected mclsCollection<Types.RoofPair> mcolRoofPair = new mclsCollection<Types.RoofPair>();
        protected mclsCollection<Types.WallFace> mcolWallFace = new mclsCollection<Types.WallFace>();
        protected mclsCollection<Types.WallFaceSec> mcolWallFaceSec = new mclsCollection<Types.WallFaceSec>();
        protected mclsCollection<Types.WallWindow> mcolWallWindow = new mclsCollection<Types.WallWindow>();
        protected mclsCollection<Types.WallPanel> mcolWallPanel = new mclsCollection<Types.WallPanel>();
        protected mclsCollection<Types.WallPair> mcolWallPair = new mclsCollection<Types.WallPair>();
        protected mclsCollection<Types.WallAnother> mcolWallAnother = new mclsCollection<Types.WallAnother>();
        protected mclsCollection<Types.SecKanzashi> mcolSecKanzashi = new mclsCollection<Types.SecKanzashi>();
        protected mclsCollection<Types.SecSleeve> mcolSecSleeve = new mclsCollection<Types.SecSleeve>();
        protected mclsCollection<Types.SecSleevePLCombo> mcolSecSleevePLCombo = new mclsCollection<Types.SecSleevePLCombo>();
        protected mclsCollection<Types.SecDeckPlate> mcolSecDeckPlate = new mclsCollection<Types.SecDeckPlate>();
        protected mclsCollection<Types.SecMaterial> mcolSecMaterial = new mclsCollection<Types.SecMaterial>();
        protected mclsCollection<Types.SecDeckSubPL> mcolSecDeckSubPL = new mclsCollection<Types.SecDeckSubPL>();
        protected mclsCollection<Types.SecNetArea> mcolSecNetArea = new mclsCollection<Types.SecNetArea>();
        protected mclsCollection<Types.SecTempPiece> mcolSecTempPiece = new mclsCollection<Types.SecTempPiece>(); //添え木
        protected mclsCollection<Types.SecStud> mcolSecStud = new mclsCollection<Types.SecStud>();  //スタッド
        protected mclsCollection<Types.SecPartsEx> mcolSecPartsEx = new mclsCollection<Types.SecPartsEx>();
        protected mclsCollection<Types.SecSRCBand> mcolSecSRCBand = new mclsCollection<Types.SecSRCBand>();
        protected mclsCollection<Types.SecWeatherboard> mcolSecWeatherboard = new mclsCollection<Types.SecWeatherboard>();
        protected mclsCollection<Types.SecHole> mcolSecHole = new mclsCollection<Types.SecHole>();
        protected mclsCollection<Types.SecHoleConnect> mcolSecHoleConnect = new mclsCollection<Types.SecHoleConnect>();
        /// <summary>
        /// Bolt and BoltConnect are kept as separate collections. The three mcolEnd_BoltConnect
        /// maps further down are keyed by int, DataInfo and int respectively, so the same data can
        /// be looked up three different ways.
        /// </summary>
        protected mclsCollection<Types.Bolt> mcolBolt = new mclsCollection<Types.Bolt>();
        protected mclsCollection<Types.BoltConnect> mcolBoltConnect = new mclsCollection<Types.BoltConnect>();
        protected mclsCollection<Types.JointName> mcolJointName = new mclsCollection<Types.JointName>();
        protected mclsCollection<Types.Product> mcolProduct = new mclsCollection<Types.Product>();          //LNBZ 施工図ファイル用
        protected mclsCollection<Types.ColGroup> mcolColGroup = new mclsCollection<Types.ColGroup>();
        protected mclsCollection<Types.MatCompile> mcolMatCompile = new mclsCollection<Types.MatCompile>();
        protected mclsCollection<Types.ProductName> mcolProductName = new mclsCollection<Types.ProductName>();
        protected mclsCollection<Types.CoreName> mcolCoreName = new mclsCollection<Types.CoreName>();
        protected mclsCollection<Types.PatShape> mcolPatShape = new mclsCollection<Types.PatShape>();
        protected mclsCollection<Types.PartsShape> mcolPartsShape = new mclsCollection<Types.PartsShape>();
        protected mclsCollection<Types.PlanBraceCore> mcolPlanBraceCore = new mclsCollection<Types.PlanBraceCore>();

        /// <summary>
        /// Both Street maps pair an int key with a List&lt;int&gt;. A new key has no list until one
        /// is created and stored. Reading a missing key through the indexer throws
        /// KeyNotFoundException, so use TryGetValue or ContainsKey first.
        /// </summary>
        protected Dictionary<int, List<int>> mcolStreet_KeyID = new Dictionary<int, List<int>>();
        protected Dictionary<int, List<int>> mcolStreet_GridID = new Dictionary<int, List<int>>();
        /// <summary>
        /// A plain List&lt;int&gt;: it keeps insertion order and accepts duplicates, and nothing
        /// here sorts it or removes repeats.
        /// </summary>
        protected List<int> mcolFloorZ = new List<int>();
        /// <summary>
        /// Keyed by long rather than int. Add with an existing key throws ArgumentException,
        /// whereas assigning through the indexer silently replaces the earlier ID.
        /// </summary>
        protected Dictionary<long, int> mcolInp_MatProductNameID = new Dictionary<long, int>();  //ProductNameID new

        /// <summary>
        /// As a HashSet, adding an ID that is already present keeps a single copy and Add returns
        /// false. Membership checks therefore do not depend on how often or in what order IDs were
        /// added.
        /// </summary>
        protected HashSet<int> mcolEnd_HideGridID = new HashSet<int>();

        protected HashSet<int> mcolEnd_HideKeyplanID = new HashSet<int>();
        /// <summary>
        /// The key is a Types.DataInfo, so lookups match by its Equals and GetHashCode. If it is a
        /// class without overrides, only the very instance used on insert finds the entry, and
        /// changing a key's fields after insertion can make its entry unreachable.
        /// </summary>
        protected Dictionary<Types.DataInfo, List<Types.JointConnect>> mcolEnd_Material_ConData = new Dictionary<Types.DataInfo, List<Types.JointConnect>>();
        protected Dictionary<Types.DataInfo, List<int>> mcolEnd_JointT_ConData = new Dictionary<Types.DataInfo, List<int>>();        //Pairの[1]部下のMaterialID
        protected Dictionary<Types.DataInfo, List<int>> mcolEnd_JointLink_ConData = new Dictionary<Types.DataInfo, List<int>>();      //Pairの[1]部下のMaterialID
        protected Dictionary<Types.DataInfo, List<int>> mcolEnd_JointCombo_ConData = new Dictionary<Types.DataInfo, List<int>>();      //Pairの[1]部下のMaterialID
        /// <summary>
        /// From here most maps switch to int keys. The same rules as the Street maps apply: create
        /// the list for a new key before adding to it, and use TryGetValue for reads.
        /// </summary>
        protected Dictionary<int, List<int>> mcolEnd_RibStiffener_MaterialID = new Dictionary<int, List<int>>();                //Pairの[1]部下のMaterialID
        protected Dictionary<int, List<int>> mcolEnd_JointSup_MaterialID = new Dictionary<int, List<int>>();                    //Pairの[1]部下のMaterialID
        protected Dictionary<int, List<int>> mcolEnd_BoltConnect_BoltID = new Dictionary<int, List<int>>();                    //BoltIDの部下のMaterialID

        /// <summary>
        /// Nothing in this class keeps this DataInfo-keyed map consistent with the int-keyed
        /// BoltConnect maps around it, so code that changes one must update the others itself.
        /// </summary>
        protected Dictionary<Types.DataInfo, List<int>> mcolEnd_BoltConnect_ConData = new Dictionary<Types.DataInfo, List<int>>();  //BoltConnect.conDataの部下のMaterialID

        /// <summary>
        /// Unlike its siblings, this map holds one MaterialTypes.BoltConnect_Material per int key
        /// rather than a list. A second value for the same key replaces the first or is rejected;
        /// it cannot be appended.
        /// </summary>
        protected Dictionary<int, MaterialTypes.BoltConnect_Material> mcolEnd_BoltConnect_MaterialID =
                                                                        new Dictionary<int, MaterialTypes.BoltConnect_Material>();       //BoltConnect.MaterialID側の束縛チェック用
        protected Dictionary<int, List<int>> mcolEnd_WallAnother_MaterialID = new Dictionary<int, List<int>>();              //間柱その他の部下のMaterialID
        protected Dictionary<int, List<int>> mcolEnd_SecKanzashi_MaterialID = new Dictionary<int, List<int>>();              //間柱その他の部下のMaterialID

        protected Dictionary<int, List<int>> mcolEnd_SecSleeve_MaterialID = new Dictionary<int, List<int>>();              //スリーブ部下のMaterialID
        protected Dictionary<int, List<int>> mcolEnd_SecSleevePLCombo_MaterialID = new Dictionary<int, List<int>>();              //スリーブPL組込部下のMaterialID

        protected Dictionary<Types.DataInfo, List<int>> mcolEnd_SecMaterial_ConData = new Dictionary<Types.DataInfo, List<int>>();              //間柱材料部下のMaterialID.
        protected Dictionary<Types.DataInfo, List<int>> mcolEnd_SecDeckSubPL_ConData = new Dictionary<Types.DataInfo, List<int>>();              //間柱下PL部下のMaterialID.  2012/06/18
        protected Dictionary<Types.DataInfo, List<int>> mcolEnd_SecTempPiece_ConData = new Dictionary<Types.DataInfo, List<int>>();              //添え木部下のMaterialID.  2012/06/18
        protected Dictionary<int, List<int>> mcolEnd_SecStud_MaterialID = new Dictionary<int, List<int>>();              //スタッド部下のMaterialID
        protected Dictionary<int, List<int>> mcolEnd_SecPartsEx_MaterialID = new Dictionary<int, List<int>>();              //間柱追加部品部下のMaterialID
        protected Dictionary<int, List<int>> mcolEnd_SecSRCBand_MaterialID = new Dictionary<int, List<int>>();              //SRC帯筋部下のMaterialID
        protected Dictionary<Types.DataInfo, List<int>> mcolEnd_SecWeatherboard_ConData = new Dictionary<Types.DataInfo, List<int>>();    //水切り部下のMaterialID

        /// <summary>
        /// Only this DataInfo-keyed map exists for hole connections; there is no int-keyed
        /// companion of the kind BoltConnect has.
        /// </summary>
        protected Dictionary<Types.DataInfo, List<int>> mcolEnd_SecHoleConnect_ConData = new Dictionary<Types.DataInfo, List<int>>();            //間柱穴孔の部下のMaterialID  End_SecHoleConnect.conDataがBoltConnect.IDだったので、
                                                                                                                                   //Boltは管理していない。

        protected bool mblnFileReadErr = false;
    }
}
