/*
 * Builds a second zLNSFDLiner whose containers are new objects holding copies of this instance's
 * elements, ID maps and lists, so the two can be edited apart. The copy is created from
 * MaterialData, and the build status and anchor floor ID are carried over. Each keyed element
 * collection is then walked by index: null entries are skipped, and every other entry is rebuilt
 * through its type's ref copy constructor and stored under the new object's ID. The ID maps, the
 * floor Z list, the product-name dictionary and the end-information maps are then rebuilt with new
 * lists, new DataInfo keys and copied values.
 */
using System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// Only the returned object is written to; the code here only reads this instance's
        /// collections. Nothing catches exceptions, so if any copy constructor, List constructor or
        /// Add throws, the exception reaches the caller and the partly filled copy is lost.
        /// </summary>
        public zLNSFDLiner xCreateCopy()
        {
            // MaterialData is handed to the constructor as it stands. Everything after this line
            // calls Add on the copy's collections without creating them first, so it depends on
            // this constructor having set up each element collection, each ID map and each
            // end-information collection.
            zLNSFDLiner objCopyLNData = new LN.zLNSFDLiner(this.MaterialData);

            // BuildStatus is passed by ref, so its constructor's parameter is this instance's own
            // field rather than a local alias. The object it builds goes to the copy, so the two
            // instances end up holding different BuildStatus objects.
            objCopyLNData.mobjBuildStatus = new LN.zLNSFDLiner.Types.BuildStatus(ref this.mobjBuildStatus);
            // Assigned directly, so the copy starts with the same anchor floor ID. It names the
            // matching floor in the copy's mcolFloor only when the floor copies below keep their
            // source IDs.
            objCopyLNData.mintAnchor_FloorID = this.mintAnchor_FloorID;

            // 主要部材・補助部材
            {
                //----------床
                for (int i = 0; i < this.mcolFloor.Count; i++)
                {
                    // Entries are read by position, from 0 up to Count - 1, so the copy receives
                    // them in the source's index order. On an empty collection the loop body never
                    // runs, and the copy's collection stays exactly as the constructor made it.
                    Types.Floor objThis = this.mcolFloor.GetIndex(i);
                    // A null slot is passed over, not copied, so the copy can hold fewer entries
                    // than the source. Example: with three floors where index 1 is null, only the
                    // copies of indices 0 and 2 are added, in that order.
                    if (objThis != null)
                    {
                        // The ref argument aliases the local objThis, not the collection slot. So
                        // even if the constructor reassigned its parameter, the entry stored in
                        // this instance's mcolFloor would stay where it is.
                        Types.Floor objNew = new LN.zLNSFDLiner.Types.Floor(ref objThis);
                        // The key is read from the new object's ID, not from the key the source
                        // used. The copy's keys therefore always match its elements' IDs, and two
                        // copies reporting the same ID would both reach Add under one key.
                        objCopyLNData.mcolFloor.Add(objNew.ID, objNew);
                    }
                }
                //----------通り基準
                for (int i = 0; i < this.mcolStreetBase.Count; i++)
                {
                    // The loop bound is read from Count on every pass. The body adds only to the
                    // copy and never to mcolStreetBase, so the bound stays fixed for the whole
                    // loop.
                    Types.StreetBase objThis = this.mcolStreetBase.GetIndex(i);
                    if (objThis != null)
                    {
                        Types.StreetBase objNew = new LN.zLNSFDLiner.Types.StreetBase(ref objThis);
                        objCopyLNData.mcolStreetBase.Add(objNew.ID, objNew);
                    }
                }
                //----------通り
                for (int i = 0; i < this.mcolStreet.Count; i++)
                {
                    Types.Street objThis = this.mcolStreet.GetIndex(i);
                    if (objThis != null)
                    {
                        // Only the Street elements are copied here. The street-to-keyplan and
                        // street-to-grid ID maps are separate members, rebuilt in the block after
                        // all element loops, so this loop leaves them untouched.
                        Types.Street objNew = new LN.zLNSFDLiner.Types.Street(ref objThis);
                        objCopyLNData.mcolStreet.Add(objNew.ID, objNew);
                    }
                }
                //----------キープラン
                for (int i = 0; i < this.mcolKeyplan.Count; i++)
                {
                    // Keyplans and hidden keyplans live in different collections and go through
                    // different loops. An object found in both would be copied twice, once into
                    // each collection, as two unrelated new objects.
                    Types.Keyplan objThis = this.mcolKeyplan.GetIndex(i);
                    if (objThis != null)
                    {
                        Types.Keyplan objNew = new LN.zLNSFDLiner.Types.Keyplan(ref objThis);
                        objCopyLNData.mcolKeyplan.Add(objNew.ID, objNew);
                    }
                }
                //----------グリッド
                for (int i = 0; i < this.mcolGrid.Count; i++)
                {
                    Types.Grid objThis = this.mcolGrid.GetIndex(i);
                    if (objThis != null)
                    {
                        // The grid copies go into mcolGrid only. The end-information list of
                        // hidden grid IDs is copied later as plain ints, and nothing here checks
                        // that those ints match keys in this collection.
                        Types.Grid objNew = new LN.zLNSFDLiner.Types.Grid(ref objThis);
                        objCopyLNData.mcolGrid.Add(objNew.ID, objNew);
                    }
                }
                //----------非表示キープラン
                for (int i = 0; i < this.mcolHideKeyplan.Count; i++)
                {
                    Types.HideKeyplan objThis = this.mcolHideKeyplan.GetIndex(i);
                    if (objThis != null)
                    {
                        // Fills only mcolHideKeyplan. The plain-int list of hidden keyplan IDs
                        // near the end is copied on its own and is never checked against these
                        // keys.
                        Types.HideKeyplan objNew = new LN.zLNSFDLiner.Types.HideKeyplan(ref objThis);
                        objCopyLNData.mcolHideKeyplan.Add(objNew.ID, objNew);
                    }
                }
                //----------寸法線
                for (int i = 0; i < this.mcolDimStreet.Count; i++)
                {
                    Types.DimStreet objThis = this.mcolDimStreet.GetIndex(i);
                    if (objThis != null)
                    {
                        // Reads nothing from the street collections of the copy, so this loop
                        // would give the same result whether it ran before or after the street
                        // loop.
                        Types.DimStreet objNew = new LN.zLNSFDLiner.Types.DimStreet(ref objThis);
                        objCopyLNData.mcolDimStreet.Add(objNew.ID, objNew);
                    }
                }
                //----------エリア
                for (int i = 0; i < this.mcolArea.Count; i++)
                {
                    Types.Area objThis = this.mcolArea.GetIndex(i);
                    if (objThis != null)
                    {
                        // Areas and their AreaData entries are copied by separate loops, and
                        // nothing here pairs an AreaData with its Area. Any tie between them has
                        // to be carried by the copied objects themselves.
                        Types.Area objNew = new LN.zLNSFDLiner.Types.Area(ref objThis);
                        objCopyLNData.mcolArea.Add(objNew.ID, objNew);
                    }
                }
                //----------エリア加工情報
                for (int i = 0; i < this.mcolAreaData.Count; i++)
                {
                    Types.AreaData objThis = this.mcolAreaData.GetIndex(i);
                    if (objThis != null)
                    {
                        // Copied independently of mcolArea. An AreaData whose matching Area was a
                        // null slot in the source still gets copied, because each loop tests only
                        // its own entries for null.
                        Types.AreaData objNew = new LN.zLNSFDLiner.Types.AreaData(ref objThis);
                        objCopyLNData.mcolAreaData.Add(objNew.ID, objNew);
                    }
                }
                //----------節点
                for (int i = 0; i < this.mcolNode.Count; i++)
                {
                    Types.Node objThis = this.mcolNode.GetIndex(i);
                    if (objThis != null)
                    {
                        // Node copies are made one by one, with no lookup into other collections
                        // of the copy, so a node's references to other elements are whatever its
                        // copy constructor transfers.
                        Types.Node objNew = new LN.zLNSFDLiner.Types.Node(ref objThis);
                        objCopyLNData.mcolNode.Add(objNew.ID, objNew);
                    }
                }
                //----------節点加工情報
                for (int i = 0; i < this.mcolNodeData.Count; i++)
                {
                    Types.NodeData objThis = this.mcolNodeData.GetIndex(i);
                    if (objThis != null)
                    {
                        // NodeData goes through its own loop, just as AreaData does. A null Node
                        // does not stop a NodeData from being copied, and a null NodeData does not
                        // stop a Node.
                        Types.NodeData objNew = new LN.zLNSFDLiner.Types.NodeData(ref objThis);
                        objCopyLNData.mcolNodeData.Add(objNew.ID, objNew);
                    }
                }
                //----------グループ
                for (int i = 0; i < this.mcolGroup.Count; i++)
                {
                    Types.Group objThis = this.mcolGroup.GetIndex(i);
                    if (objThis != null)
                    {
                        // Groups are copied as single elements. This loop rebuilds no membership,
                        // so whatever a Group refers to comes across only through the Group copy
                        // constructor.
                        Types.Group objNew = new LN.zLNSFDLiner.Types.Group(ref objThis);
                        objCopyLNData.mcolGroup.Add(objNew.ID, objNew);
                    }
                }
                //----------塗装
                for (int i = 0; i < this.mcolPaint.Count; i++)
                {
                    Types.Paint objThis = this.mcolPaint.GetIndex(i);
                    if (objThis != null)
                    {
                        // A paint entry that is null in the source leaves no key in the copy's
                        // mcolPaint. Code that expects a key for every source index would find
                        // gaps there.
                        Types.Paint objNew = new LN.zLNSFDLiner.Types.Paint(ref objThis);
                        objCopyLNData.mcolPaint.Add(objNew.ID, objNew);
                    }
                }
                //----------塗装加工情報
                for (int i = 0; i < this.mcolPaintData.Count; i++)
                {
                    Types.PaintData objThis = this.mcolPaintData.GetIndex(i);
                    if (objThis != null)
                    {
                        // Each PaintData is rebuilt by its own copy constructor, so later edits to
                        // a PaintData in the copy do not go through the object held by this
                        // instance.
                        Types.PaintData objNew = new LN.zLNSFDLiner.Types.PaintData(ref objThis);
                        objCopyLNData.mcolPaintData.Add(objNew.ID, objNew);
                    }
                }
                //----------ビルド
                for (int i = 0; i < this.mcolBuild.Count; i++)
                {
                    Types.Build objThis = this.mcolBuild.GetIndex(i);
                    if (objThis != null)
                    {
                        // Build elements are a different member from the BuildStatus copied at the
                        // top; this loop leaves that status alone.
                        Types.Build objNew = new LN.zLNSFDLiner.Types.Build(ref objThis);
                        objCopyLNData.mcolBuild.Add(objNew.ID, objNew);
                    }
                }
                //----------ビルド加工情報
                for (int i = 0; i < this.mcolBuildData.Count; i++)
                {
                    Types.BuildData objThis = this.mcolBuildData.GetIndex(i);
                    if (objThis != null)
                    {
                        // BuildData copies are added in source index order. Like every loop here,
                        // this one neither sorts nor deduplicates.
                        Types.BuildData objNew = new LN.zLNSFDLiner.Types.BuildData(ref objThis);
                        objCopyLNData.mcolBuildData.Add(objNew.ID, objNew);
                    }
                }
                //----------船体
                for (int i = 0; i < this.mcolShip.Count; i++)
                {
                    Types.Ship objThis = this.mcolShip.GetIndex(i);
                    if (objThis != null)
                    {
                        // Ship copies start from the local objThis; the same null check and ID
                        // keying apply as in every other element loop.
                        Types.Ship objNew = new LN.zLNSFDLiner.Types.Ship(ref objThis);
                        objCopyLNData.mcolShip.Add(objNew.ID, objNew);
                    }
                }
                //----------船体加工情報
                for (int i = 0; i < this.mcolShipData.Count; i++)
                {
                    Types.ShipData objThis = this.mcolShipData.GetIndex(i);
                    if (objThis != null)
                    {
                        // Copied after mcolShip, but nothing in this loop uses the ship copies, so
                        // swapping the two loops would change nothing in the result.
                        Types.ShipData objNew = new LN.zLNSFDLiner.Types.ShipData(ref objThis);
                        objCopyLNData.mcolShipData.Add(objNew.ID, objNew);
                    }
                }
                //----------勾配
                for (int i = 0; i < this.mcolSlope.Count; i++)
                {
                    Types.Slope objThis = this.mcolSlope.GetIndex(i);
                    if (objThis != null)
                    {
                        // An empty slope collection leaves the copy's mcolSlope as the constructor
                        // left it; nothing is cleared or replaced.
                        Types.Slope objNew = new LN.zLNSFDLiner.Types.Slope(ref objThis);
                        objCopyLNData.mcolSlope.Add(objNew.ID, objNew);
                    }
                }
                //----------壁さがり
                for (int i = 0; i < this.mcolSetback.Count; i++)
                {
                    Types.Setback objThis = this.mcolSetback.GetIndex(i);
                    if (objThis != null)
                    {
                        // Each Setback is copied by value through its constructor, so the copy and
                        // this instance hold different Setback objects under matching IDs.
                        Types.Setback objNew = new LN.zLNSFDLiner.Types.Setback(ref objThis);
                        objCopyLNData.mcolSetback.Add(objNew.ID, objNew);
                    }
                }
                //----------色情報
                for (int i = 0; i < this.mcolColorInfo.Count; i++)
                {
                    Types.ColorInfo objThis = this.mcolColorInfo.GetIndex(i);
                    if (objThis != null)
                    {
                        // ColorInfo entries are copied like any other element. Whether colour
                        // values inside them are shared or duplicated depends only on the
                        // ColorInfo copy constructor.
                        Types.ColorInfo objNew = new LN.zLNSFDLiner.Types.ColorInfo(ref objThis);
                        objCopyLNData.mcolColorInfo.Add(objNew.ID, objNew);
                    }
                }
                //----------材
                for (int i = 0; i < this.mcolMaterial.Count; i++)
                {
                    Types.Material objThis = this.mcolMaterial.GetIndex(i);
                    if (objThis != null)
                    {
                        // mcolMaterial is the collection of Types.Material elements. It is a
                        // separate member from the MaterialData handed to the constructor at the
                        // top, and is copied entry by entry here.
                        Types.Material objNew = new LN.zLNSFDLiner.Types.Material(ref objThis);
                        objCopyLNData.mcolMaterial.Add(objNew.ID, objNew);
                    }
                }
                //----------材端部
                for (int i = 0; i < this.mcolMaterialEdge.Count; i++)
                {
                    Types.MaterialEdge objThis = this.mcolMaterialEdge.GetIndex(i);
                    if (objThis != null)
                    {
                        // MaterialEdge copies are keyed by their own IDs. Nothing ties them to the
                        // Material copies in this method.
                        Types.MaterialEdge objNew = new LN.zLNSFDLiner.Types.MaterialEdge(ref objThis);
                        objCopyLNData.mcolMaterialEdge.Add(objNew.ID, objNew);
                    }
                }
                //----------充腹板
                for (int i = 0; i < this.mcolPairFiller.Count; i++)
                {
                    Types.PairFiller objThis = this.mcolPairFiller.GetIndex(i);
                    if (objThis != null)
                    {
                        // PairFiller entries go through the same index walk, null skip and copy
                        // constructor as the rest.
                        Types.PairFiller objNew = new LN.zLNSFDLiner.Types.PairFiller(ref objThis);
                        objCopyLNData.mcolPairFiller.Add(objNew.ID, objNew);
                    }
                }
                //----------段違い底上げ材
                for (int i = 0; i < this.mcolRipSupport.Count; i++)
                {
                    Types.RipSupport objThis = this.mcolRipSupport.GetIndex(i);
                    if (objThis != null)
                    {
                        // RipSupport objects are copied without consulting any other collection of
                        // the copy.
                        Types.RipSupport objNew = new LN.zLNSFDLiner.Types.RipSupport(ref objThis);
                        objCopyLNData.mcolRipSupport.Add(objNew.ID, objNew);
                    }
                }
                //----------構造コア
                for (int i = 0; i < this.mcolCore.Count; i++)
                {
                    Types.Core objThis = this.mcolCore.GetIndex(i);
                    if (objThis != null)
                    {
                        // Core elements are copied here. The core-name entries are a different
                        // collection, copied further down by their own loop.
                        Types.Core objNew = new LN.zLNSFDLiner.Types.Core(ref objThis);
                        objCopyLNData.mcolCore.Add(objNew.ID, objNew);
                    }
                }
                //----------リブ補剛材
                for (int i = 0; i < this.mcolRibStiffener.Count; i++)
                {
                    Types.RibStiffener objThis = this.mcolRibStiffener.GetIndex(i);
                    if (objThis != null)
                    {
                        // Fills only mcolRibStiffener. The end map with the matching name,
                        // mcolEnd_RibStiffener_MaterialID, is copied as int lists later, and
                        // nothing checks the two against each other.
                        Types.RibStiffener objNew = new LN.zLNSFDLiner.Types.RibStiffener(ref objThis);
                        objCopyLNData.mcolRibStiffener.Add(objNew.ID, objNew);
                    }
                }
                //----------アンカーベース
                for (int i = 0; i < this.mcolAnchorBase.Count; i++)
                {
                    Types.AnchorBase objThis = this.mcolAnchorBase.GetIndex(i);
                    if (objThis != null)
                    {
                        // AnchorBase copies are keyed by ID. The anchor floor ID set at the top is
                        // an independent value and is not derived from these entries.
                        Types.AnchorBase objNew = new LN.zLNSFDLiner.Types.AnchorBase(ref objThis);
                        objCopyLNData.mcolAnchorBase.Add(objNew.ID, objNew);
                    }
                }
                //----------継手（日）
                for (int i = 0; i < this.mcolJointI.Count; i++)
                {
                    Types.JointI objThis = this.mcolJointI.GetIndex(i);
                    if (objThis != null)
                    {
                        // Each joint type has its own collection and its own loop. A JointI is
                        // only ever copied into mcolJointI.
                        Types.JointI objNew = new LN.zLNSFDLiner.Types.JointI(ref objThis);
                        objCopyLNData.mcolJointI.Add(objNew.ID, objNew);
                    }
                }
                //----------継手（Ｔ）
                for (int i = 0; i < this.mcolJointT.Count; i++)
                {
                    Types.JointT objThis = this.mcolJointT.GetIndex(i);
                    if (objThis != null)
                    {
                        // Only mcolJointT is filled. mcolEnd_JointT_ConData, with its DataInfo
                        // keys, is copied on its own in the last block.
                        Types.JointT objNew = new LN.zLNSFDLiner.Types.JointT(ref objThis);
                        objCopyLNData.mcolJointT.Add(objNew.ID, objNew);
                    }
                }
                //----------継手（サポート）
                for (int i = 0; i < this.mcolJointSup.Count; i++)
                {
                    Types.JointSup objThis = this.mcolJointSup.GetIndex(i);
                    if (objThis != null)
                    {
                        // The JointSup copies live here. The end map mcolEnd_JointSup_MaterialID
                        // holds plain int lists and is rebuilt later without reference to these
                        // objects.
                        Types.JointSup objNew = new LN.zLNSFDLiner.Types.JointSup(ref objThis);
                        objCopyLNData.mcolJointSup.Add(objNew.ID, objNew);
                    }
                }
                //----------継手（スリーヴリンク）
                for (int i = 0; i < this.mcolJointLink.Count; i++)
                {
                    Types.JointLink objThis = this.mcolJointLink.GetIndex(i);
                    if (objThis != null)
                    {
                        // JointLink copies carry whatever their constructor copies. The matching
                        // end map mcolEnd_JointLink_ConData is rebuilt separately near the end.
                        Types.JointLink objNew = new LN.zLNSFDLiner.Types.JointLink(ref objThis);
                        objCopyLNData.mcolJointLink.Add(objNew.ID, objNew);
                    }
                }
                //----------継手（コンビネーション）
                for (int i = 0; i < this.mcolJointCombo.Count; i++)
                {
                    Types.JointCombo objThis = this.mcolJointCombo.GetIndex(i);
                    if (objThis != null)
                    {
                        // Same for JointCombo: its end map, mcolEnd_JointCombo_ConData, is rebuilt
                        // in the last block with new DataInfo keys.
                        Types.JointCombo objNew = new LN.zLNSFDLiner.Types.JointCombo(ref objThis);
                        objCopyLNData.mcolJointCombo.Add(objNew.ID, objNew);
                    }
                }
                //----------継手（組）
                for (int i = 0; i < this.mcolPair.Count; i++)
                {
                    Types.Pair objThis = this.mcolPair.GetIndex(i);
                    if (objThis != null)
                    {
                        // Pair entries are copied by index order, so a consumer iterating the copy
                        // by position sees them in the source's order, minus any null slots.
                        Types.Pair objNew = new LN.zLNSFDLiner.Types.Pair(ref objThis);
                        objCopyLNData.mcolPair.Add(objNew.ID, objNew);
                    }
                }
                //----------陸屋根Face
                for (int i = 0; i < this.mcolRoofFace.Count; i++)
                {
                    Types.RoofFace objThis = this.mcolRoofFace.GetIndex(i);
                    if (objThis != null)
                    {
                        // Roof faces, panels and face pairs sit in three collections. Each is
                        // copied by its own loop, and none of the three loops reads the others.
                        Types.RoofFace objNew = new LN.zLNSFDLiner.Types.RoofFace(ref objThis);
                        objCopyLNData.mcolRoofFace.Add(objNew.ID, objNew);
                    }
                }
                //----------陸屋根パネル
                for (int i = 0; i < this.mcolRoofPanel.Count; i++)
                {
                    Types.RoofPanel objThis = this.mcolRoofPanel.GetIndex(i);
                    if (objThis != null)
                    {
                        // RoofPanel copies are added under their own IDs. Nothing here re-links a
                        // panel to a RoofFace in the copy.
                        Types.RoofPanel objNew = new LN.zLNSFDLiner.Types.RoofPanel(ref objThis);
                        objCopyLNData.mcolRoofPanel.Add(objNew.ID, objNew);
                    }
                }
                //----------陸屋根フェースペア
                for (int i = 0; i < this.mcolRoofPair.Count; i++)
                {
                    Types.RoofPair objThis = this.mcolRoofPair.GetIndex(i);
                    if (objThis != null)
                    {
                        // RoofPair entries are copied as whole objects; any face IDs they hold are
                        // copied only if the RoofPair constructor does so.
                        Types.RoofPair objNew = new LN.zLNSFDLiner.Types.RoofPair(ref objThis);
                        objCopyLNData.mcolRoofPair.Add(objNew.ID, objNew);
                    }
                }
                //----------壁仕上面
                for (int i = 0; i < this.mcolWallFace.Count; i++)
                {
                    Types.WallFace objThis = this.mcolWallFace.GetIndex(i);
                    if (objThis != null)
                    {
                        // The wall face collections, mcolWallFace and mcolWallFaceSec, are filled
                        // by separate loops with no cross-check between them.
                        Types.WallFace objNew = new LN.zLNSFDLiner.Types.WallFace(ref objThis);
                        objCopyLNData.mcolWallFace.Add(objNew.ID, objNew);
                    }
                }
                //----------壁仕上面（見え）
                for (int i = 0; i < this.mcolWallFaceSec.Count; i++)
                {
                    Types.WallFaceSec objThis = this.mcolWallFaceSec.GetIndex(i);
                    if (objThis != null)
                    {
                        // A WallFaceSec that is null in the source is skipped even when its
                        // WallFace counterpart was copied.
                        Types.WallFaceSec objNew = new LN.zLNSFDLiner.Types.WallFaceSec(ref objThis);
                        objCopyLNData.mcolWallFaceSec.Add(objNew.ID, objNew);
                    }
                }
                //----------壁窓
                for (int i = 0; i < this.mcolWallWindow.Count; i++)
                {
                    Types.WallWindow objThis = this.mcolWallWindow.GetIndex(i);
                    if (objThis != null)
                    {
                        // WallWindow copies are independent objects; changes to a window in the
                        // copy leave the window held by this instance unchanged.
                        Types.WallWindow objNew = new LN.zLNSFDLiner.Types.WallWindow(ref objThis);
                        objCopyLNData.mcolWallWindow.Add(objNew.ID, objNew);
                    }
                }
                //----------壁パネル
                for (int i = 0; i < this.mcolWallPanel.Count; i++)
                {
                    Types.WallPanel objThis = this.mcolWallPanel.GetIndex(i);
                    if (objThis != null)
                    {
                        // WallPanel entries follow the usual walk: index order, null skip, copy
                        // constructor, Add under the new ID.
                        Types.WallPanel objNew = new LN.zLNSFDLiner.Types.WallPanel(ref objThis);
                        objCopyLNData.mcolWallPanel.Add(objNew.ID, objNew);
                    }
                }
                //----------壁仕上面ペア
                for (int i = 0; i < this.mcolWallPair.Count; i++)
                {
                    Types.WallPair objThis = this.mcolWallPair.GetIndex(i);
                    if (objThis != null)
                    {
                        // WallPair copies do not look up the wall face copies made above.
                        Types.WallPair objNew = new LN.zLNSFDLiner.Types.WallPair(ref objThis);
                        objCopyLNData.mcolWallPair.Add(objNew.ID, objNew);
                    }
                }
                //----------壁開口
                for (int i = 0; i < this.mcolWallAnother.Count; i++)
                {
                    Types.WallAnother objThis = this.mcolWallAnother.GetIndex(i);
                    if (objThis != null)
                    {
                        // Fills mcolWallAnother only. The end map mcolEnd_WallAnother_MaterialID
                        // is copied later as int lists.
                        Types.WallAnother objNew = new LN.zLNSFDLiner.Types.WallAnother(ref objThis);
                        objCopyLNData.mcolWallAnother.Add(objNew.ID, objNew);
                    }
                }
                //----------断面かんざし
                for (int i = 0; i < this.mcolSecKanzashi.Count; i++)
                {
                    Types.SecKanzashi objThis = this.mcolSecKanzashi.GetIndex(i);
                    if (objThis != null)
                    {
                        // The cross-section collections from here on follow the same loop shape.
                        // Kanzashi end data is copied separately as
                        // mcolEnd_SecKanzashi_MaterialID.
                        Types.SecKanzashi objNew = new LN.zLNSFDLiner.Types.SecKanzashi(ref objThis);
                        objCopyLNData.mcolSecKanzashi.Add(objNew.ID, objNew);
                    }
                }
                //----------断面スリーブ
                for (int i = 0; i < this.mcolSecSleeve.Count; i++)
                {
                    Types.SecSleeve objThis = this.mcolSecSleeve.GetIndex(i);
                    if (objThis != null)
                    {
                        // Sleeve copies go to mcolSecSleeve. The sleeve end map is rebuilt later
                        // from the source's int lists, not from these copies.
                        Types.SecSleeve objNew = new LN.zLNSFDLiner.Types.SecSleeve(ref objThis);
                        objCopyLNData.mcolSecSleeve.Add(objNew.ID, objNew);
                    }
                }
                //----------断面スリーブ・プレートコンビ
                for (int i = 0; i < this.mcolSecSleevePLCombo.Count; i++)
                {
                    Types.SecSleevePLCombo objThis = this.mcolSecSleevePLCombo.GetIndex(i);
                    if (objThis != null)
                    {
                        // SecSleevePLCombo is a different collection from SecSleeve; an entry is
                        // copied only by the loop for its own collection.
                        Types.SecSleevePLCombo objNew = new LN.zLNSFDLiner.Types.SecSleevePLCombo(ref objThis);
                        objCopyLNData.mcolSecSleevePLCombo.Add(objNew.ID, objNew);
                    }
                }
                //----------断面デッキプレート
                for (int i = 0; i < this.mcolSecDeckPlate.Count; i++)
                {
                    Types.SecDeckPlate objThis = this.mcolSecDeckPlate.GetIndex(i);
                    if (objThis != null)
                    {
                        // Deck plate copies are independent of the deck sub-plate copies made a
                        // few loops below.
                        Types.SecDeckPlate objNew = new LN.zLNSFDLiner.Types.SecDeckPlate(ref objThis);
                        objCopyLNData.mcolSecDeckPlate.Add(objNew.ID, objNew);
                    }
                }
                //----------断面部材
                for (int i = 0; i < this.mcolSecMaterial.Count; i++)
                {
                    Types.SecMaterial objThis = this.mcolSecMaterial.GetIndex(i);
                    if (objThis != null)
                    {
                        // SecMaterial copies are keyed by ID; the DataInfo-keyed end map
                        // mcolEnd_SecMaterial_ConData is handled in the last block.
                        Types.SecMaterial objNew = new LN.zLNSFDLiner.Types.SecMaterial(ref objThis);
                        objCopyLNData.mcolSecMaterial.Add(objNew.ID, objNew);
                    }
                }
                //----------断面デッキ補剛用プレート
                for (int i = 0; i < this.mcolSecDeckSubPL.Count; i++)
                {
                    Types.SecDeckSubPL objThis = this.mcolSecDeckSubPL.GetIndex(i);
                    if (objThis != null)
                    {
                        // SecDeckSubPL entries are copied here. Their end map,
                        // mcolEnd_SecDeckSubPL_ConData, is copied separately.
                        Types.SecDeckSubPL objNew = new LN.zLNSFDLiner.Types.SecDeckSubPL(ref objThis);
                        objCopyLNData.mcolSecDeckSubPL.Add(objNew.ID, objNew);
                    }
                }
                //----------断面網状鉄筋
                for (int i = 0; i < this.mcolSecNetArea.Count; i++)
                {
                    Types.SecNetArea objThis = this.mcolSecNetArea.GetIndex(i);
                    if (objThis != null)
                    {
                        // SecNetArea copies take part in no end-information map in this method.
                        Types.SecNetArea objNew = new LN.zLNSFDLiner.Types.SecNetArea(ref objThis);
                        objCopyLNData.mcolSecNetArea.Add(objNew.ID, objNew);
                    }
                }
                //----------断面仮設材
                for (int i = 0; i < this.mcolSecTempPiece.Count; i++)
                {
                    Types.SecTempPiece objThis = this.mcolSecTempPiece.GetIndex(i);
                    if (objThis != null)
                    {
                        // SecTempPiece copies are paired with no end data here.
                        // mcolEnd_SecTempPiece_ConData is copied on its own later.
                        Types.SecTempPiece objNew = new LN.zLNSFDLiner.Types.SecTempPiece(ref objThis);
                        objCopyLNData.mcolSecTempPiece.Add(objNew.ID, objNew);
                    }
                }
                //----------断面間柱
                for (int i = 0; i < this.mcolSecStud.Count; i++)
                {
                    Types.SecStud objThis = this.mcolSecStud.GetIndex(i);
                    if (objThis != null)
                    {
                        // Stud copies are keyed by ID; mcolEnd_SecStud_MaterialID, copied later,
                        // is independent of them here.
                        Types.SecStud objNew = new LN.zLNSFDLiner.Types.SecStud(ref objThis);
                        objCopyLNData.mcolSecStud.Add(objNew.ID, objNew);
                    }
                }
                //----------断面部分体
                for (int i = 0; i < this.mcolSecPartsEx.Count; i++)
                {
                    Types.SecPartsEx objThis = this.mcolSecPartsEx.GetIndex(i);
                    if (objThis != null)
                    {
                        // SecPartsEx copies follow the same keying rule: the new object's ID, not
                        // the source key.
                        Types.SecPartsEx objNew = new LN.zLNSFDLiner.Types.SecPartsEx(ref objThis);
                        objCopyLNData.mcolSecPartsEx.Add(objNew.ID, objNew);
                    }
                }
                //----------断面SRC帯鉄筋
                for (int i = 0; i < this.mcolSecSRCBand.Count; i++)
                {
                    Types.SecSRCBand objThis = this.mcolSecSRCBand.GetIndex(i);
                    if (objThis != null)
                    {
                        // SRC band copies are added in index order; mcolEnd_SecSRCBand_MaterialID
                        // is copied later as int lists.
                        Types.SecSRCBand objNew = new LN.zLNSFDLiner.Types.SecSRCBand(ref objThis);
                        objCopyLNData.mcolSecSRCBand.Add(objNew.ID, objNew);
                    }
                }
                //----------断面目地板
                for (int i = 0; i < this.mcolSecWeatherboard.Count; i++)
                {
                    Types.SecWeatherboard objThis = this.mcolSecWeatherboard.GetIndex(i);
                    if (objThis != null)
                    {
                        // Weatherboard copies are made here; their DataInfo-keyed end map is
                        // handled in the last block.
                        Types.SecWeatherboard objNew = new LN.zLNSFDLiner.Types.SecWeatherboard(ref objThis);
                        objCopyLNData.mcolSecWeatherboard.Add(objNew.ID, objNew);
                    }
                }
                //----------断面穴
                for (int i = 0; i < this.mcolSecHole.Count; i++)
                {
                    Types.SecHole objThis = this.mcolSecHole.GetIndex(i);
                    if (objThis != null)
                    {
                        // SecHole and SecHoleConnect are separate collections. A hole's connected
                        // material is copied only by the next loop.
                        Types.SecHole objNew = new LN.zLNSFDLiner.Types.SecHole(ref objThis);
                        objCopyLNData.mcolSecHole.Add(objNew.ID, objNew);
                    }
                }
                //----------断面穴の充填材
                for (int i = 0; i < this.mcolSecHoleConnect.Count; i++)
                {
                    Types.SecHoleConnect objThis = this.mcolSecHoleConnect.GetIndex(i);
                    if (objThis != null)
                    {
                        // SecHoleConnect copies do not look up the hole copies above.
                        // mcolEnd_SecHoleConnect_ConData is rebuilt later.
                        Types.SecHoleConnect objNew = new LN.zLNSFDLiner.Types.SecHoleConnect(ref objThis);
                        objCopyLNData.mcolSecHoleConnect.Add(objNew.ID, objNew);
                    }
                }
                //----------ボルト
                for (int i = 0; i < this.mcolBolt.Count; i++)
                {
                    Types.Bolt objThis = this.mcolBolt.GetIndex(i);
                    if (objThis != null)
                    {
                        // Bolt copies are keyed by ID. The two bolt-connect end maps later hold
                        // int lists that this loop does not update.
                        Types.Bolt objNew = new LN.zLNSFDLiner.Types.Bolt(ref objThis);
                        objCopyLNData.mcolBolt.Add(objNew.ID, objNew);
                    }
                }
                //----------ボルト連結
                for (int i = 0; i < this.mcolBoltConnect.Count; i++)
                {
                    Types.BoltConnect objThis = this.mcolBoltConnect.GetIndex(i);
                    if (objThis != null)
                    {
                        // BoltConnect copies are the elements. Their material pairs, held as
                        // BoltConnect_Material values, are copied separately near the end.
                        Types.BoltConnect objNew = new LN.zLNSFDLiner.Types.BoltConnect(ref objThis);
                        objCopyLNData.mcolBoltConnect.Add(objNew.ID, objNew);
                    }
                }
                //----------継手名
                for (int i = 0; i < this.mcolJointName.Count; i++)
                {
                    Types.JointName objThis = this.mcolJointName.GetIndex(i);
                    if (objThis != null)
                    {
                        // JointName entries are copied like any element, with no link made to the
                        // joint collections above.
                        Types.JointName objNew = new LN.zLNSFDLiner.Types.JointName(ref objThis);
                        objCopyLNData.mcolJointName.Add(objNew.ID, objNew);
                    }
                }
                //----------製品
                for (int i = 0; i < this.mcolProduct.Count; i++)
                {
                    Types.Product objThis = this.mcolProduct.GetIndex(i);
                    if (objThis != null)
                    {
                        // Product copies are added under their IDs; product-name entries are a
                        // different collection, copied a few loops later.
                        Types.Product objNew = new LN.zLNSFDLiner.Types.Product(ref objThis);
                        objCopyLNData.mcolProduct.Add(objNew.ID, objNew);
                    }
                }
                //----------セットグループ
                for (int i = 0; i < this.mcolColGroup.Count; i++)
                {
                    Types.ColGroup objThis = this.mcolColGroup.GetIndex(i);
                    if (objThis != null)
                    {
                        // ColGroup copies are made without rebuilding any membership, just as for
                        // Group.
                        Types.ColGroup objNew = new LN.zLNSFDLiner.Types.ColGroup(ref objThis);
                        objCopyLNData.mcolColGroup.Add(objNew.ID, objNew);
                    }
                }
                //----------材コンパイル状態
                for (int i = 0; i < this.mcolMatCompile.Count; i++)
                {
                    Types.MatCompile objThis = this.mcolMatCompile.GetIndex(i);
                    if (objThis != null)
                    {
                        // MatCompile entries are copied as elements. The int lists in the end maps
                        // that mention compile state are copied separately.
                        Types.MatCompile objNew = new LN.zLNSFDLiner.Types.MatCompile(ref objThis);
                        objCopyLNData.mcolMatCompile.Add(objNew.ID, objNew);
                    }
                }
                //----------製品名ID
                for (int i = 0; i < this.mcolProductName.Count; i++)
                {
                    Types.ProductName objThis = this.mcolProductName.GetIndex(i);
                    if (objThis != null)
                    {
                        // ProductName elements are copied here. The long-to-int dictionary
                        // mcolInp_MatProductNameID is a separate member, handled in its own block.
                        Types.ProductName objNew = new LN.zLNSFDLiner.Types.ProductName(ref objThis);
                        objCopyLNData.mcolProductName.Add(objNew.ID, objNew);
                    }
                }
                //----------核名ID
                for (int i = 0; i < this.mcolCoreName.Count; i++)
                {
                    Types.CoreName objThis = this.mcolCoreName.GetIndex(i);
                    if (objThis != null)
                    {
                        // CoreName copies are independent of the Core copies made earlier.
                        Types.CoreName objNew = new LN.zLNSFDLiner.Types.CoreName(ref objThis);
                        objCopyLNData.mcolCoreName.Add(objNew.ID, objNew);
                    }
                }
                //----------割付形状
                for (int i = 0; i < this.mcolPatShape.Count; i++)
                {
                    Types.PatShape objThis = this.mcolPatShape.GetIndex(i);
                    if (objThis != null)
                    {
                        // PatShape entries follow the standard index walk and null skip.
                        Types.PatShape objNew = new LN.zLNSFDLiner.Types.PatShape(ref objThis);
                        objCopyLNData.mcolPatShape.Add(objNew.ID, objNew);
                    }
                }
                //----------部材形状
                for (int i = 0; i < this.mcolPartsShape.Count; i++)
                {
                    Types.PartsShape objThis = this.mcolPartsShape.GetIndex(i);
                    if (objThis != null)
                    {
                        // PartsShape copies are keyed by their own IDs, like every element
                        // collection in this block.
                        Types.PartsShape objNew = new LN.zLNSFDLiner.Types.PartsShape(ref objThis);
                        objCopyLNData.mcolPartsShape.Add(objNew.ID, objNew);
                    }
                }
                //----------平面筋かい用中子
                for (int i = 0; i < this.mcolPlanBraceCore.Count; i++)
                {
                    Types.PlanBraceCore objThis = this.mcolPlanBraceCore.GetIndex(i);
                    if (objThis != null)
                    {
                        // This is the last element loop. A newly added element collection needs
                        // its own loop of this shape; otherwise the copy keeps that collection as
                        // the constructor built it.
                        Types.PlanBraceCore objNew = new LN.zLNSFDLiner.Types.PlanBraceCore(ref objThis);
                        objCopyLNData.mcolPlanBraceCore.Add(objNew.ID, objNew);
                    }
                }
            }

            // コレクション項目（ネストがKeyValuePairになっているコレクション）
            {
                //-----通り：キープランのID
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolStreet_KeyID)
                {
                    // new List<int> copies the ints into a list the source does not share, so
                    // editing one street's list in the copy leaves the source untouched. A null
                    // list value would make the List constructor throw.
                    objCopyLNData.mcolStreet_KeyID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //-----通り：グリッドのID
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolStreet_GridID)
                {
                    // Keys and values are ints, so this map shares no object with the source. The
                    // IDs still point at the copied grids only if the grid copies keep their
                    // source IDs.
                    objCopyLNData.mcolStreet_GridID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
            }

            // コレクション項目（Listコレクション）
            {
                //-----フロア情報：Z座標　※無かったらNothing
                if (this.mcolFloorZ != null)
                {
                    // A non-null source gets a new list with the same values in the same order; 0,
                    // 3000 and 6000 come out as 0, 3000 and 6000. When the source is null, the
                    // copy's field is left as the constructor set it.
                    objCopyLNData.mcolFloorZ = new List<int>(this.mcolFloorZ);
                }
            }

            // コレクション項目（Dictionaryコレクション）
            {
                //-----入力情報：製品名ID（[図形ID + 製品名]で一意。同一文字と同一図形は同一参照）　※無かったらNothing
                if (this.mcolInp_MatProductNameID == null)
                {
                    // The null is written explicitly, so the copy's field is always null here,
                    // whatever the constructor set.
                    objCopyLNData.mcolInp_MatProductNameID = null;
                }
                else
                {
                    // The Dictionary copy constructor takes every long-to-int pair into a new
                    // dictionary. Later edits to either dictionary do not show in the other.
                    objCopyLNData.mcolInp_MatProductNameID = new Dictionary<long, int>(this.mcolInp_MatProductNameID);
                }
            }

            // 附属情報項目（コレクション項目）
            {
                //--------- 終了情報：隠し「グリッド」のID
                foreach (int intItem in this.mcolEnd_HideGridID)
                {
                    // The ints are appended one by one to the copy's collection, which therefore
                    // must already exist. Any values the constructor placed there would stay in
                    // front of the copied ones.
                    objCopyLNData.mcolEnd_HideGridID.Add(intItem);
                }
                //--------- 終了情報：隠し「キープラン」のID
                foreach (int intItem in this.mcolEnd_HideKeyplanID)
                {
                    // Hidden keyplan IDs are copied as plain ints, in the source's enumeration
                    // order, with nothing checked against mcolHideKeyplan.
                    objCopyLNData.mcolEnd_HideKeyplanID.Add(intItem);
                }
                //----------終了情報：部材２つ組の情報（取合い条件で交差した相手の部材の参照用）
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<LN.zLNSFDLiner.Types.JointConnect>> objColItem in this.mcolEnd_Material_ConData)
                {
                    // A new list is built for each key. This is the only end map here whose list
                    // items are objects, so each JointConnect is copied on its own rather than the
                    // list being copied in one step.
                    System.Collections.Generic.List<LN.zLNSFDLiner.Types.JointConnect> objList = new System.Collections.Generic.List<LN.zLNSFDLiner.Types.JointConnect>();
                    // Walks the source list by index, so the order of the JointConnect entries is
                    // kept. An empty list still yields an empty list, added under its key.
                    for (int i=0;i<objColItem.Value.Count;i++)
                    {
                        // This copy constructor takes its argument without ref, unlike the element
                        // constructors above.
                        objList.Add(new LN.zLNSFDLiner.Types.JointConnect(objColItem.Value[i]));
                    }
                    // The key is a new DataInfo made from the source key, so the two maps hold
                    // different key objects. Looking up the copy with a source key finds the entry
                    // only if DataInfo compares by content.
                    objCopyLNData.mcolEnd_Material_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), objList);
                }
                //----------終了情報：部材Ｔ面繋がり情報（取合い条件でのスプライス部材と継手（Ｔ）とで繋がっている部材の参照用）
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_JointT_ConData)
                {
                    // Both the DataInfo key and the int list are new objects, so nothing in this
                    // entry is shared with the source map.
                    objCopyLNData.mcolEnd_JointT_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), new List<int>(objColItem.Value));
                }
                //----------終了情報：部材スリーブリンク繋がり情報（取合い条件でのスプライス部材と継手（スリーブリンク）とで繋がっている部材の参照用）
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_JointLink_ConData)
                {
                    // Same rebuild as the JointT map: a new key object plus a fresh int list. A
                    // null list in the source would make the List constructor throw.
                    objCopyLNData.mcolEnd_JointLink_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), new List<int>(objColItem.Value));
                }
                //----------終了情報：部材コンビネーション繋がり情報（取合い条件でのスプライス部材と継手（コンビネーション）とで繋がっている部材の参照用）
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_JointCombo_ConData)
                {
                    // The combination links are copied as plain ints; they still name the
                    // JointCombo copies only while those copies keep their IDs.
                    objCopyLNData.mcolEnd_JointCombo_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), new List<int>(objColItem.Value));
                }
                //----------終了情報：リブ補剛材：リブ（腹板）材ー[族]の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_RibStiffener_MaterialID)
                {
                    // Int keys with new int lists; e.g. a key 5 holding 12 and 14 becomes key 5
                    // holding a new list of 12 and 14.
                    objCopyLNData.mcolEnd_RibStiffener_MaterialID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //----------終了情報：継手サポート：受け材ー従属部材[族]の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_JointSup_MaterialID)
                {
                    // Each key of the JointSup map gets its own new list, so adding an ID to one
                    // list in the copy never shows up in the source.
                    objCopyLNData.mcolEnd_JointSup_MaterialID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //----------終了情報：ボルト連結・ボルトのID[2つ組]の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_BoltConnect_BoltID)
                {
                    // The bolt IDs are copied in list order, so the first and second entries of
                    // each pair stay first and second.
                    objCopyLNData.mcolEnd_BoltConnect_BoltID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //----------終了情報：ボルト・ボルト連結の組のID[1つ]の参照用
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_BoltConnect_ConData)
                {
                    // The key is rebuilt from the source DataInfo. Duplicate keys cannot come from
                    // one source map unless two new DataInfo objects compare equal.
                    objCopyLNData.mcolEnd_BoltConnect_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), new List<int>(objColItem.Value));
                }
                //----------終了情報：ボルト連結：材１・材２情報[ボルト連結IDで一意]の参照用　※断面リストの[n]カ所
                foreach (System.Collections.Generic.KeyValuePair<int, LN.zLNSFDLiner.MaterialTypes.BoltConnect_Material> objColItem in this.mcolEnd_BoltConnect_MaterialID)
                {
                    // Each BoltConnect_Material value is rebuilt through its copy constructor, so
                    // the copy holds its own material-pair objects keyed by the same ints.
                    objCopyLNData.mcolEnd_BoltConnect_MaterialID.Add(objColItem.Key, new LN.zLNSFDLiner.MaterialTypes.BoltConnect_Material(objColItem.Value));
                }
                //----------終了情報：壁・開口・開口端の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_WallAnother_MaterialID)
                {
                    // Wall opening links are copied as fresh int lists keyed by the same ints.
                    objCopyLNData.mcolEnd_WallAnother_MaterialID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //----------終了情報：[かんざし][材株状態[2]]の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecKanzashi_MaterialID)
                {
                    // Kanzashi entries keep their int keys; their lists are new objects holding
                    // the same values.
                    objCopyLNData.mcolEnd_SecKanzashi_MaterialID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //-----------終了情報：[スリーブ][材株状態[2]]の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecSleeve_MaterialID)
                {
                    // The sleeve lists are copied whole, whatever their length, including empty
                    // ones.
                    objCopyLNData.mcolEnd_SecSleeve_MaterialID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //-----------終了情報：スリーブプレートコンビ：材株状態[1..2/4] の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecSleevePLCombo_MaterialID)
                {
                    // The list length is kept as it is, so lists of different lengths come across
                    // unchanged.
                    objCopyLNData.mcolEnd_SecSleevePLCombo_MaterialID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //---------- 終了情報：断面：部材基板情報（取合い条件で交差した相手の部材の参照用）
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecMaterial_ConData)
                {
                    // SecMaterial end data gets new DataInfo keys and fresh int lists, just as the
                    // joint maps do.
                    objCopyLNData.mcolEnd_SecMaterial_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), new List<int>(objColItem.Value));
                }
                //---------- 終了情報：断面：デッキ補剛用プレート情報
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecDeckSubPL_ConData)
                {
                    // Deck sub-plate links are rebuilt the same way; an empty list stays empty in
                    // the copy.
                    objCopyLNData.mcolEnd_SecDeckSubPL_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), new List<int>(objColItem.Value));
                }
                //----------終了情報：断面：仮設材情報（断面仮設材基本情報）
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecTempPiece_ConData)
                {
                    // Temporary-piece end data is copied with new key objects. Finding an entry
                    // with a source DataInfo depends on how DataInfo compares.
                    objCopyLNData.mcolEnd_SecTempPiece_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), new List<int>(objColItem.Value));
                }
                //---------終了情報：[間柱}[材コンパイル材株状態[2]]の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecStud_MaterialID)
                {
                    // Stud links keep their int keys, and each list is rebuilt in order.
                    objCopyLNData.mcolEnd_SecStud_MaterialID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //----------終了情報：[部分体][材コンパイル材株状態[2]]の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecPartsEx_MaterialID)
                {
                    // Parts entries are copied as new lists holding the same ints.
                    objCopyLNData.mcolEnd_SecPartsEx_MaterialID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //----------終了情報：[SRC帯鉄筋][材コンパイル材株状態[m~n]]の参照用
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecSRCBand_MaterialID)
                {
                    // The lists are copied as they stand, whatever their length, so a list holding
                    // several IDs keeps them all in order.
                    objCopyLNData.mcolEnd_SecSRCBand_MaterialID.Add(objColItem.Key, new List<int>(objColItem.Value));
                }
                //----------終了情報：[目地板]情報（取合い条件で交差した相手の部材の参照用）
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecWeatherboard_ConData)
                {
                    // Weatherboard end data gets the same treatment: a new DataInfo key and a new
                    // int list for each entry.
                    objCopyLNData.mcolEnd_SecWeatherboard_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), new List<int>(objColItem.Value));
                }
                //----------終了情報：[穴の充填材]-[(対象)材コンパイル材株状態[2]]の参照用
                foreach (System.Collections.Generic.KeyValuePair<LN.zLNSFDLiner.Types.DataInfo, System.Collections.Generic.List<int>> objColItem in this.mcolEnd_SecHoleConnect_ConData)
                {
                    // This is the last end map. Every entry gets its own key and list, so no list
                    // object is shared between the two instances.
                    objCopyLNData.mcolEnd_SecHoleConnect_ConData.Add(new LN.zLNSFDLiner.Types.DataInfo(objColItem.Key), new List<int>(objColItem.Value));
                }
            }

            // The copy is returned only after every block has run, so the caller never sees a
            // half-filled object.
            return objCopyLNData;
        }
    }
}
