/*
 * Makes an editor copy of the keyplan-level layout data and gives typed access to every collection
 * this class keeps. xCreateCopy_Keyplan walks the floor, street base, street, keyplan, grid,
 * hidden keyplan and dimension street collections by position and skips null slots. It builds a
 * new entry from each source entry and adds it under that entry's ID, then copies the
 * street-to-key and street-to-grid ID lists, the floor Z list and the hidden end IDs. The Count_
 * properties report collection sizes. Each Get_ lookup passes its collection, an IDKind and an ID
 * to the shared generic msubReference, and success means a non-null result.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;

using static SteelFrame.BarModel;
using static SteelFrame.BarModel.BarTypes;
using static SteelFrame.BarModel.enm;
using SteelFrame.zSFRC.typ;

using SteelFrame.zSF01;
using SteelFrame.zSF001.enm;
using SteelFrame.zSF001;

using SteelFrame.zSFGlb;

using R4.mzR4Language;
#endregion

namespace LN
{
    /// <summary>
    /// Data Class for Unbuilt Model Data.
    /// </summary>
    public partial class zLNSFDLiner
    {
        #region ZOOM

        /// <summary>
        /// [共通Method] Keyplan Copy Instance Create for Editor
        /// </summary>
        /// <returns></returns>
        public LN.zLNSFDLiner xCreateCopy_Keyplan()
        {
            //==========================================================================
            LN.zLNSFDLiner robjLNSFDLiner = new zLNSFDLiner(this.MaterialData);

            // The copy's status is a new BuildStatus built by its ref constructor from this
            // instance's mobjBuildStatus. Whatever that constructor carries over decides which
            // build state the editor copy starts with.
            robjLNSFDLiner.mobjBuildStatus = new Types.BuildStatus(ref mobjBuildStatus);
            //==========================================================================
            robjLNSFDLiner.mintAnchor_FloorID = this.mintAnchor_FloorID;

            // Floors are copied first, and every loop below has the same shape: walk positions 0
            // to Count - 1, skip null slots, build a new entry from the source one and add it
            // under the new entry's ID. Skipping nulls shrinks the copy. A source holding [A,
            // null, B] gives a copy with two floors, so Count_Floor is 2 on the copy and 3 on the
            // source.
            for (int i = 0; i < this.mcolFloor.Count; i++)
            {
                // GetIndex reads by position, not by ID, so every slot is visited whatever ID
                // values the entries carry.
                var data = mcolFloor.GetIndex(i);
                if (data != null)
                { 
                    // data is a local, so anything the ref constructor does to that reference
                    // touches only the local and never the source collection slot.
                    var newInstance = new LN.zLNSFDLiner.Types.Floor(ref data);
                    // The key is newInstance.ID, not the position i. A later Get_Floor on the copy
                    // with IDKind.ID resolves through this key, while IDKind.Index follows the
                    // order of these Add calls.
                    robjLNSFDLiner.mcolFloor.Add(newInstance.ID, newInstance);
                }
            }

            // Street bases come next, walked the same null-skipping way. The loop only reads this
            // instance's collection, so its bound does not change while the copy grows.
            for(int i = 0; i < mcolStreetBase.Count; i++)
            {
                var data = this.mcolStreetBase.GetIndex(i);
                if(data != null)
                {
                    // Built from the local data through the StreetBase ref constructor, so the
                    // source collection slot itself is not passed on.
                    var newInstance = new LN.zLNSFDLiner.Types.StreetBase(ref data);
                    // Stored under the new instance's ID, which is the key Get_StreetBase uses
                    // with IDKind.ID on the copy.
                    robjLNSFDLiner.mcolStreetBase.Add(newInstance.ID, newInstance);
                }
            }

            // Streets are copied here. The street-to-key and street-to-grid maps copied further
            // down are separate collections, so adding a street entry here does not add those map
            // entries.
            for (int i = 0; i < this.mcolStreet.Count; i++)
            {
                var data = this.mcolStreet.GetIndex(i);
                if (data != null)
                {
                    // Each street in the copy is built from the source street by the Street ref
                    // constructor, not shared by reference through this loop.
                    var newInstance = new LN.zLNSFDLiner.Types.Street(ref data);
					robjLNSFDLiner.mcolStreet.Add(newInstance.ID, newInstance);
                }
            }

            // Keyplans are copied with the same position walk. A null slot in the source is
            // dropped, so keyplan positions in the copy can sit lower than in the source.
            for (int i = 0; i < this.mcolKeyplan.Count; i++)
            {
                var data = this.mcolKeyplan.GetIndex(i);
                if (data != null)
                {
                    // Built from the local data; what the Keyplan ref constructor carries over
                    // decides the keyplan content of the copy.
                    var newInstance = new LN.zLNSFDLiner.Types.Keyplan(ref data);
                    robjLNSFDLiner.mcolKeyplan.Add(newInstance.ID, newInstance);
                }
            }

            // Grids are copied the same way, with null slots dropped and entries keyed by their
            // new ID.
            for (int i = 0; i < this.mcolGrid.Count; i++)
            {
                var data = this.mcolGrid.GetIndex(i);
                if (data != null)
                {
                    // The new grid comes from the local data through the Grid ref constructor.
                    var newInstance = new LN.zLNSFDLiner.Types.Grid(ref data);
                    robjLNSFDLiner.mcolGrid.Add(newInstance.ID, newInstance);
                }
            }

            // Hidden keyplans are copied as full entries here. The hidden end grid and keyplan IDs
            // are copied separately at the end of the method.
            for (int i = 0; i < this.mcolHideKeyplan.Count; i++)
            {
                var data = this.mcolHideKeyplan.GetIndex(i);
                if (data != null)
                {
                    var newInstance = new LN.zLNSFDLiner.Types.HideKeyplan(ref data);
                    robjLNSFDLiner.mcolHideKeyplan.Add(newInstance.ID, newInstance);
                }
            }

			// Dimension streets are the last keyed collection copied. Like the others, a source
			// with N slots of which K are null yields N - K entries in the copy.
			for (int i = 0; i < mcolDimStreet.Count; i++)
			{
				var data = this.mcolDimStreet.GetIndex(i);
				if (data != null)
				{
					// Built from the local data through the DimStreet ref constructor and added
					// under its own ID.
					var newInstance = new LN.zLNSFDLiner.Types.DimStreet(ref data);
					robjLNSFDLiner.mcolDimStreet.Add(newInstance.ID, newInstance);
				}
			}


			//==========================================================================

			foreach (var item in this.mcolStreet_KeyID)
			{
				// new List<int>(item.Value) puts the IDs into a fresh list, so editing a copy's
				// street-to-key list leaves this instance's list unchanged, and the reverse also
				// holds. A null list value would make the List constructor throw
				// ArgumentNullException.
				robjLNSFDLiner.mcolStreet_KeyID.Add(item.Key, new List<int>(item.Value));
			}

			//==========================================================================

			foreach (var item in this.mcolStreet_GridID)
			{
				// The street-to-grid map gets the same treatment: keys are carried over as they
				// are, and each ID list becomes a fresh List<int>.
				robjLNSFDLiner.mcolStreet_GridID.Add(item.Key, new List<int>(item.Value));
			}

			//==========================================================================
			//==========================================================================
			if (this.mcolFloorZ != null)
            {
                // The floor Z list is copied only when it is non-null, again into a fresh list.
                // When this instance's list is null, the copy keeps whatever its constructor set.
                robjLNSFDLiner.mcolFloorZ = new List<int>(this.mcolFloorZ);
            }

            // Hidden end grid IDs are appended one at a time to the copy's own collection as its
            // constructor made it. No new collection is created here, so any entries already in it
            // stay.
            foreach (var item in this.mcolEnd_HideGridID)
            {
                robjLNSFDLiner.mcolEnd_HideGridID.Add(item);
            }
            // Hidden end keyplan IDs are appended the same way as the grid IDs above.
            foreach (var item in this.mcolEnd_HideKeyplanID)
            {
                robjLNSFDLiner.mcolEnd_HideKeyplanID.Add(item);
            }

            // The copy carries the anchor floor, the build status, the seven keyed collections,
            // the two street ID maps, the floor Z list and the two hidden-end collections. This
            // method copies none of the area, node, paint, build, joint, roof, wall, section or
            // bolt collections, so in the copy those hold only what the constructor gives them.
            return robjLNSFDLiner;
        }

        #endregion ZOOM


        #region Public Property

        /// <summary>
        /// Status of Builded Parts. (Read Only)
        /// </summary>
        public LN.zLNSFDLiner.Types.BuildStatus BuildStatus
        {
            // There is no setter. The getter returns mobjBuildStatus as stored, and
            // xCreateCopy_Keyplan builds a fresh one for each copy from this field.
            get { return this.mobjBuildStatus; }
        }

        /// <summary>
        /// [変更可] Parameter
        /// </summary>
        public int AnchorFloorID
        {
            // Reads the anchor floor ID that xCreateCopy_Keyplan carries into each copy unchanged.
            get { return this.mintAnchor_FloorID; }
            // Any int is stored as given. Nothing checks that mcolFloor holds a floor with that
            // ID, so Get_Floor with IDKind.ID can still fail for it.
            set { this.mintAnchor_FloorID = value; }
        }



        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Floor { get { return this.mcolFloor.Count; } }
        /// <summary>
        /// Reports the size of mcolStreetBase. After a copy that dropped null slots, this can be
        /// lower on the copy than on the source.
        /// </summary>
        public int Count_StreetBase { get { return mcolStreetBase.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Street { get { return this.mcolStreet.Count; } }

        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Keyplan { get { return this.mcolKeyplan.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Grid { get { return this.mcolGrid.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_HideKeyplan { get { return this.mcolHideKeyplan.Count; } }

		/// <summary>
		/// 総数を返します。
		/// </summary>
		public int Count_DimStreet { get { return this.mcolDimStreet.Count; } }

		/// <summary>
		/// 総数を返します。
		/// </summary>
		public int Count_Area { get { return this.mcolArea.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_AreaData { get { return this.mcolAreaData.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Node { get { return this.mcolNode.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_NodeData { get { return this.mcolNodeData.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Group { get { return this.mcolGroup.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Paint { get { return this.mcolPaint.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_PaintData { get { return this.mcolPaintData.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Build { get { return this.mcolBuild.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_BuildData { get { return this.mcolBuildData.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Ship { get { return this.mcolShip.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_ShipData { get { return this.mcolShipData.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Slope { get { return this.mcolSlope.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Setback { get { return this.mcolSetback.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_ColorInfo { get { return this.mcolColorInfo.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Material { get { return this.mcolMaterial.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_MaterialEdge { get { return this.mcolMaterialEdge.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_PairFiller { get { return this.mcolPairFiller.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_RipSupport { get { return this.mcolRipSupport.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Core { get { return this.mcolCore.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_RibStiffener { get { return this.mcolRibStiffener.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_AnchorBase { get { return this.mcolAnchorBase.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_JointI { get { return this.mcolJointI.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_JointT { get { return this.mcolJointT.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_JointSup { get { return this.mcolJointSup.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_JointLink { get { return this.mcolJointLink.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_JointCombo { get { return this.mcolJointCombo.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Pair { get { return this.mcolPair.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_RoofFace { get { return this.mcolRoofFace.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_RoofPanel { get { return this.mcolRoofPanel.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_RoofPair { get { return this.mcolRoofPair.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_WallFace { get { return this.mcolWallFace.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_WallFaceSec { get { return this.mcolWallFaceSec.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_WallWindow { get { return this.mcolWallWindow.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_WallPanel { get { return this.mcolWallPanel.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_WallPair { get { return this.mcolWallPair.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_WallAnother { get { return this.mcolWallAnother.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecKanzashi { get { return this.mcolSecKanzashi.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecSleeve { get { return this.mcolSecSleeve.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecSleevePLCombo { get { return this.mcolSecSleevePLCombo.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecDeckPlate { get { return this.mcolSecDeckPlate.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecMaterial { get { return this.mcolSecMaterial.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecDeckSubPL { get { return this.mcolSecDeckSubPL.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecNetArea { get { return this.mcolSecNetArea.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecTempPiece { get { return this.mcolSecTempPiece.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecStud { get { return this.mcolSecStud.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecPartsEx { get { return this.mcolSecPartsEx.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecSRCBand { get { return this.mcolSecSRCBand.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecWeatherboard { get { return this.mcolSecWeatherboard.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecHole { get { return this.mcolSecHole.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_SecHoleConnect { get { return this.mcolSecHoleConnect.Count; } }

        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Bolt { get { return this.mcolBolt.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_BoltConnect { get { return this.mcolBoltConnect.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_JointName { get { return this.mcolJointName.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_Product { get { return this.mcolProduct.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_ColGroup { get { return this.mcolColGroup.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_MatCompile { get { return this.mcolMatCompile.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_ProductName { get { return this.mcolProductName.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_CoreName { get { return this.mcolCoreName.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_PatShape { get { return this.mcolPatShape.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_PartsShape { get { return this.mcolPartsShape.Count; } }
        /// <summary>
        /// 総数を返します。
        /// </summary>
        public int Count_PlanBraceCore { get { return this.mcolPlanBraceCore.Count; } }

        #endregion Public Property


        #region Transaction

        // Retrieve Interface
        #region Retrieve Interface

        /// <summary>
        /// BzMatインスタンスを追加します。
        /// </summary>
        /// <param name="vobjMaterial"></param>
        /// <returns></returns>
        public int Add_BzMaterial(ref SteelFrame.BarModel.BarTypes.Material vobjMaterial)
        {
            // Hands the material to MaterialData.Add and returns that call's int unchanged.
            // vobjMaterial is passed by ref but is not reassigned in this method.
            return this.MaterialData.Add(vobjMaterial);
        }


        /// <summary>
        /// Floorを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjFloor"></param>
        /// <returns></returns>
        public bool Get_Floor(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Floor robjFloor)
        {
            // venmIDKind sets how vintID is read. Get_Core_Code passes IDKind.Index with positions
            // 0 to Count - 1, and it passes IDKind.ID with a stored ID, so the same number means a
            // position in one mode and an identifier in the other. mcolFloor is passed by ref, so
            // the helper gets the field itself rather than a copy of the reference.
            msubReference<LN.zLNSFDLiner.Types.Floor>(ref this.mcolFloor, venmIDKind,
                vintID, out robjFloor);
            
            // Success depends only on the out value: a non-null floor gives true and null gives
            // false. Callers should test the bool before using robjFloor.
            if (robjFloor == null)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// StreetBaseを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjStreetBase"></param>
        /// <returns></returns>
        public bool Get_StreetBase(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.StreetBase robjStreetBase)
        {
			// Reads mcolStreetBase, which xCreateCopy_Keyplan fills in a copy, so by-ID lookups on
			// a copy use the IDs the copied street bases were added under.
			msubReference<LN.zLNSFDLiner.Types.StreetBase>(ref this.mcolStreetBase, venmIDKind,
				vintID, out robjStreetBase);
			// A null result, for whatever reason the helper left it null, becomes false, and
			// robjStreetBase stays null for the caller.
			if (robjStreetBase == null)
			{
				return false;
			}

			return true;
        }

        /// <summary>
        /// Streetを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjStreet"></param>
        /// <returns></returns>
        public bool Get_Street(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Street robjStreet)
        {
            // Looks up in mcolStreet through the shared helper. On a keyplan copy this finds only
            // the non-null streets that were copied, keyed by their new IDs.
            msubReference<LN.zLNSFDLiner.Types.Street>(ref this.mcolStreet, venmIDKind,
                vintID, out robjStreet);

            // True only when a street came back, so a false return always pairs with a null
            // robjStreet.
            if (robjStreet == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keyplanを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjKeyplan"></param>
        /// <returns></returns>
        public bool Get_Keyplan(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Keyplan robjKeyplan)
        {
            // Keyplan lookups go through the same helper. With IDKind.Index, positions in a copy
            // can differ from the source because null slots were dropped.
            msubReference<LN.zLNSFDLiner.Types.Keyplan>(ref this.mcolKeyplan, venmIDKind,
                vintID, out robjKeyplan);

            // The bool mirrors whether robjKeyplan is null, and nothing else is checked.
            if (robjKeyplan == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gridを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjGrid"></param>
        /// <returns></returns>
        public bool Get_Grid(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Grid robjGrid)
        {
            // Reads mcolGrid. The street-to-grid map keeps its own ID lists, and this lookup does
            // not consult them.
            msubReference<LN.zLNSFDLiner.Types.Grid>(ref this.mcolGrid, venmIDKind,
                vintID, out robjGrid);

            // A null grid from the helper means false, otherwise true.
            if (robjGrid == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// HideKeyplanを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjHideKeyplan"></param>
        /// <returns></returns>
        public bool Get_HideKeyplan(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.HideKeyplan robjHideKeyplan)
        {
            // Looks up full hidden keyplan entries in mcolHideKeyplan, not the hidden end keyplan
            // IDs kept in mcolEnd_HideKeyplanID.
            msubReference<LN.zLNSFDLiner.Types.HideKeyplan>(ref this.mcolHideKeyplan, venmIDKind,
                vintID, out robjHideKeyplan);

            // Success follows the non-null test, the same as the other lookups.
            if (robjHideKeyplan == null)
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// DimStreetを取得します。(成功時 true)
		/// </summary>
		/// <param name="venmIDKind"></param>
		/// <param name="vintID"></param>
		/// <param name="robjDimStreet"></param>
		/// <returns></returns>
		public bool Get_DimStreet(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
			out LN.zLNSFDLiner.Types.DimStreet robjDimStreet)
		{
			// Reads mcolDimStreet, the last keyed collection xCreateCopy_Keyplan copies.
			msubReference<LN.zLNSFDLiner.Types.DimStreet>(ref this.mcolDimStreet, venmIDKind,
				vintID, out robjDimStreet);

			// A null result gives false, and the caller gets a null robjDimStreet.
			if (robjDimStreet == null)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Areaを取得します。(成功時 true)
		/// </summary>
		/// <param name="venmIDKind"></param>
		/// <param name="vintID"></param>
		/// <param name="robjArea"></param>
		/// <returns></returns>
		public bool Get_Area(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Area robjArea)
        {
            // Area lookups use mcolArea. xCreateCopy_Keyplan does not copy this collection, so on
            // a keyplan copy this finds only what the constructor left there.
            msubReference<LN.zLNSFDLiner.Types.Area>(ref this.mcolArea, venmIDKind,
                vintID, out robjArea);

            // The bool only reports whether the helper produced a non-null area.
            if (robjArea == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AreaDataを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjAreaData"></param>
        /// <returns></returns>
        public bool Get_AreaData(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.AreaData robjAreaData)
        {
            // Reads mcolAreaData through the shared helper, with the same ID or Index choice as
            // every other lookup.
            msubReference<LN.zLNSFDLiner.Types.AreaData>(ref this.mcolAreaData, venmIDKind,
                vintID, out robjAreaData);

            // A null AreaData gives false, otherwise true.
            if (robjAreaData == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nodeを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjNode"></param>
        /// <returns></returns>
        public bool Get_Node(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Node robjNode)
        {
            // Node lookups read mcolNode, which is not copied by xCreateCopy_Keyplan.
            msubReference<LN.zLNSFDLiner.Types.Node>(ref this.mcolNode, venmIDKind,
                vintID, out robjNode);

            // Success is the non-null test on robjNode.
            if (robjNode == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// NodeDataを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjNodeData"></param>
        /// <returns></returns>
        public bool Get_NodeData(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.NodeData robjNodeData)
        {
            // Reads mcolNodeData. An index in 0 to Count_NodeData - 1 is the position range used
            // with IDKind.Index.
            msubReference<LN.zLNSFDLiner.Types.NodeData>(ref this.mcolNodeData, venmIDKind,
                vintID, out robjNodeData);

            // A null result from the helper becomes false.
            if (robjNodeData == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Groupを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjGroup"></param>
        /// <returns></returns>
        public bool Get_Group(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Group robjGroup)
        {
            // Group lookups read mcolGroup through the same generic helper.
            msubReference<LN.zLNSFDLiner.Types.Group>(ref this.mcolGroup, venmIDKind,
                vintID, out robjGroup);

            // True only for a non-null group.
            if (robjGroup == null)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Paintを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjPaint"></param>
        /// <returns></returns>
        public bool Get_Paint(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Paint robjPaint)
        {
            // Reads mcolPaint, which is sized by Count_Paint and is not part of the keyplan copy.
            msubReference<LN.zLNSFDLiner.Types.Paint>(ref this.mcolPaint, venmIDKind,
                vintID, out robjPaint);

            // A null paint result gives false.
            if (robjPaint == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// PaintDataを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjPaintData"></param>
        /// <returns></returns>
        public bool Get_PaintData(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.PaintData robjPaintData)
        {
            // PaintData lookups go through the helper with mcolPaintData passed by ref.
            msubReference<LN.zLNSFDLiner.Types.PaintData>(ref this.mcolPaintData, venmIDKind,
                vintID, out robjPaintData);

            // The bool is derived only from whether robjPaintData is null.
            if (robjPaintData == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Buildを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjBuild"></param>
        /// <returns></returns>
        public bool Get_Build(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Build robjBuild)
        {
            // Reads mcolBuild, which is separate from the BuildStatus object returned by the
            // BuildStatus property.
            msubReference<LN.zLNSFDLiner.Types.Build>(ref this.mcolBuild, venmIDKind,
                vintID, out robjBuild);

            // A null build gives false.
            if (robjBuild == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// BuildDataを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjBuildData"></param>
        /// <returns></returns>
        public bool Get_BuildData(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.BuildData robjBuildData)
        {
            // BuildData lookups use mcolBuildData with the caller's IDKind.
            msubReference<LN.zLNSFDLiner.Types.BuildData>(ref this.mcolBuildData, venmIDKind,
                vintID, out robjBuildData);

            // Success is the non-null test.
            if (robjBuildData == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shipを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjShip"></param>
        /// <returns></returns>
        public bool Get_Ship(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Ship robjShip)
        {
            // Reads mcolShip through the shared helper, and is not copied into keyplan copies.
            msubReference<LN.zLNSFDLiner.Types.Ship>(ref this.mcolShip, venmIDKind,
                vintID, out robjShip);

            // A null ship gives false.
            if (robjShip == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ShipDataを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjShipData"></param>
        /// <returns></returns>
        public bool Get_ShipData(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.ShipData robjShipData)
        {
            // ShipData lookups read mcolShipData with the same ID or Index choice.
            msubReference<LN.zLNSFDLiner.Types.ShipData>(ref this.mcolShipData, venmIDKind,
                vintID, out robjShipData);

            // The bool follows whether robjShipData is null.
            if (robjShipData == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Slopeを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSlope"></param>
        /// <returns></returns>
        public bool Get_Slope(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Slope robjSlope)
        {
            // Reads mcolSlope through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.Slope>(ref this.mcolSlope, venmIDKind,
                vintID, out robjSlope);

            // A null slope gives false.
            if (robjSlope == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Setbackを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSetback"></param>
        /// <returns></returns>
        public bool Get_Setback(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Setback robjSetback)
        {
            // Setback lookups read mcolSetback.
            msubReference<LN.zLNSFDLiner.Types.Setback>(ref this.mcolSetback, venmIDKind,
                vintID, out robjSetback);

            // Success is the non-null test on robjSetback.
            if (robjSetback == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ColorInfoを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjColorInfo"></param>
        /// <returns></returns>
        public bool Get_ColorInfo(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.ColorInfo robjColorInfo)
        {
            // Reads mcolColorInfo through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.ColorInfo>(ref this.mcolColorInfo, venmIDKind,
                vintID, out robjColorInfo);

            // A null ColorInfo gives false.
            if (robjColorInfo == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Materialを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjMaterial"></param>
        /// <returns></returns>
        public bool Get_Material(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Material robjMaterial)
        {
            // Get_Core_Code calls this with IDKind.ID and a core's ColumnDnID, so those values are
            // used as IDs into mcolMaterial. This is the collection of LN material entries,
            // separate from the MaterialData that Add_BzMaterial adds to.
            msubReference<LN.zLNSFDLiner.Types.Material>(ref this.mcolMaterial, venmIDKind,
                vintID, out robjMaterial);

            // A null material gives false, and robjMaterial is null for the caller.
            if (robjMaterial == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// MaterialEdgeを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjMaterialEdge"></param>
        /// <returns></returns>
        public bool Get_MaterialEdge(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.MaterialEdge robjMaterialEdge)
        {
            // Reads mcolMaterialEdge through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.MaterialEdge>(ref this.mcolMaterialEdge, venmIDKind,
                vintID, out robjMaterialEdge);

            // Success follows the non-null test.
            if (robjMaterialEdge == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// PairFillerを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjPairFiller"></param>
        /// <returns></returns>
        public bool Get_PairFiller(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.PairFiller robjPairFiller)
        {
            // PairFiller lookups read mcolPairFiller.
            msubReference<LN.zLNSFDLiner.Types.PairFiller>(ref this.mcolPairFiller, venmIDKind,
                vintID, out robjPairFiller);

            // A null result gives false.
            if (robjPairFiller == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// RipSupportを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjRipSupport"></param>
        /// <returns></returns>
        public bool Get_RipSupport(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.RipSupport robjRipSupport)
        {
            // Reads mcolRipSupport through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.RipSupport>(ref this.mcolRipSupport, venmIDKind,
                vintID, out robjRipSupport);

            // A null result gives false.
            if (robjRipSupport == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Coreを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjCore"></param>
        /// <returns></returns>
        public bool Get_Core(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Core robjCore)
        {
            // Finds a core by ID or position. Get_Core_Code below walks this same collection by
            // position when a code is the search key.
            msubReference<LN.zLNSFDLiner.Types.Core>(ref this.mcolCore, venmIDKind,
                vintID, out robjCore);

            // A null core gives false.
            if (robjCore == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Coreを取得します。(成功時 true)
        /// </summary>
        /// <param name="vlngCode"></param>
        /// <param name="robjCore"></param>
        /// <returns></returns>
        public bool Get_Core_Code(long vlngCode, out LN.zLNSFDLiner.Types.Core robjCore)
        {
            // Gets a core by code rather than by ID. The core's ColumnDnID leads to a material,
            // and that material's code is compared with the requested one.
            long lngTempCode;
            // The requested code is converted once before the scan. Each material code goes
            // through the same Conv_CodeToCode call, so the comparison is made between converted
            // values, not raw ones.
            Conv_CodeToCode(vlngCode, out lngTempCode);
            // Cleared first so that every false return leaves robjCore null.
            robjCore = null;
            // A linear scan over every position, with one material lookup per non-null core. When
            // mcolCore is empty the loop does not run and the method returns false.
            for (int i = 0; i < mcolCore.Count; i++)
            {
                LN.zLNSFDLiner.Types.Core objCore;
                // Reads the core at position i through the same helper the Get_ methods use, in
                // Index mode.
                this.msubReference<LN.zLNSFDLiner.Types.Core>(ref this.mcolCore, LN.zLNSFDLiner.Enums.IDKind.Index,
                i, out objCore);
                // Null slots are skipped and never compared.
                if (objCore != null)
                {
                    Types.Material robjMat;
                    // The match is made through the material that the core's ColumnDnID names, not
                    // through any code stored on the core itself.
                    this.Get_Material(Enums.IDKind.ID, objCore.ColumnDnID, out robjMat);
                    long lngMatCode;
                    Conv_CodeToCode(robjMat.Code , out lngMatCode); 
                    // The first match in position order wins. If the cores at positions 0 and 2
                    // both resolve to the requested converted code, the one at position 0 is
                    // returned and position 2 is never read.
                    if (lngTempCode == lngMatCode)
                    {
                        robjCore = objCore;
                        return true;
                    }
                }
            }

            // Reached only when no core matched; robjCore is still null from the reset above.
            return false;
        }

        /// <summary>
        /// RibStiffenerを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjRibStiffener"></param>
        /// <returns></returns>
        public bool Get_RibStiffener(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.RibStiffener robjRibStiffener)
        {
            // Reads mcolRibStiffener through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.RibStiffener>(ref this.mcolRibStiffener, venmIDKind,
                vintID, out robjRibStiffener);

            // A null result gives false.
            if (robjRibStiffener == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AnchorBaseを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjAnchorBase"></param>
        /// <returns></returns>
        public bool Get_AnchorBase(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.AnchorBase robjAnchorBase)
        {
            // AnchorBase lookups read mcolAnchorBase. This is unrelated to the AnchorFloorID
            // property, which is a single stored ID.
            msubReference<LN.zLNSFDLiner.Types.AnchorBase>(ref this.mcolAnchorBase, venmIDKind,
                vintID, out robjAnchorBase);

            // Success is the non-null test.
            if (robjAnchorBase == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// JointIを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjJointI"></param>
        /// <returns></returns>
        public bool Get_JointI(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.JointI robjJointI)
        {
            // Reads mcolJointI through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.JointI>(ref this.mcolJointI, venmIDKind,
                vintID, out robjJointI);

            // A null result gives false.
            if (robjJointI == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// JointTを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjJointT"></param>
        /// <returns></returns>
        public bool Get_JointT(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.JointT robjJointT)
        {
            // Reads mcolJointT through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.JointT>(ref this.mcolJointT, venmIDKind,
                vintID, out robjJointT);

            // A null result gives false.
            if (robjJointT == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// JointSupを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjJointSup"></param>
        /// <returns></returns>
        public bool Get_JointSup(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.JointSup robjJointSup)
        {
            // Reads mcolJointSup through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.JointSup>(ref this.mcolJointSup, venmIDKind,
                vintID, out robjJointSup);

            // A null result gives false.
            if (robjJointSup == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// JointLinkを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjJointLink"></param>
        /// <returns></returns>
        public bool Get_JointLink(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.JointLink robjJointLink)
        {
            // Reads mcolJointLink through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.JointLink>(ref this.mcolJointLink, venmIDKind,
                vintID, out robjJointLink);

            // A null result gives false.
            if (robjJointLink == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// JointComboを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjJointCombo"></param>
        /// <returns></returns>
        public bool Get_JointCombo(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.JointCombo robjJointCombo)
        {
            // Reads mcolJointCombo through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.JointCombo>(ref this.mcolJointCombo, venmIDKind,
                vintID, out robjJointCombo);

            // A null result gives false.
            if (robjJointCombo == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Pairを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjPair"></param>
        /// <returns></returns>
        public bool Get_Pair(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.Pair robjPair)
        {
            // Reads mcolPair. This is a different collection from mcolRoofPair and mcolWallPair
            // below.
            msubReference<LN.zLNSFDLiner.Types.Pair>(ref this.mcolPair, venmIDKind,
                vintID, out robjPair);

            // A null result gives false.
            if (robjPair == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// RoofFaceを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjRoofFace"></param>
        /// <returns></returns>
        public bool Get_RoofFace(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.RoofFace robjRoofFace)
        {
            // Reads mcolRoofFace through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.RoofFace>(ref this.mcolRoofFace, venmIDKind,
                vintID, out robjRoofFace);

            // A null result gives false.
            if (robjRoofFace == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// RoofPanelを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjRoofPanel"></param>
        /// <returns></returns>
        public bool Get_RoofPanel(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.RoofPanel robjRoofPanel)
        {
            // Reads mcolRoofPanel through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.RoofPanel>(ref this.mcolRoofPanel, venmIDKind,
                vintID, out robjRoofPanel);

            // A null result gives false.
            if (robjRoofPanel == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// RoofPairを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjRoofPair"></param>
        /// <returns></returns>
        public bool Get_RoofPair(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.RoofPair robjRoofPair)
        {
            // Reads mcolRoofPair through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.RoofPair>(ref this.mcolRoofPair, venmIDKind,
                vintID, out robjRoofPair);

            // A null result gives false.
            if (robjRoofPair == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// WallFaceを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjWallFace"></param>
        /// <returns></returns>
        public bool Get_WallFace(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.WallFace robjWallFace)
        {
            // Reads mcolWallFace, which is separate from mcolWallFaceSec read by the next lookup.
            msubReference<LN.zLNSFDLiner.Types.WallFace>(ref this.mcolWallFace, venmIDKind,
                vintID, out robjWallFace);

            // A null result gives false.
            if (robjWallFace == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// WallFaceSecを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjWallFaceSec"></param>
        /// <returns></returns>
        public bool Get_WallFaceSec(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.WallFaceSec robjWallFaceSec)
        {
            // Reads mcolWallFaceSec through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.WallFaceSec>(ref this.mcolWallFaceSec, venmIDKind,
                vintID, out robjWallFaceSec);

            // A null result gives false.
            if (robjWallFaceSec == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// WallWindowを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjWallWindow"></param>
        /// <returns></returns>
        public bool Get_WallWindow(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.WallWindow robjWallWindow)
        {
            // Reads mcolWallWindow through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.WallWindow>(ref this.mcolWallWindow, venmIDKind,
                vintID, out robjWallWindow);

            // A null result gives false.
            if (robjWallWindow == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// WallPanelを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjWallPanel"></param>
        /// <returns></returns>
        public bool Get_WallPanel(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.WallPanel robjWallPanel)
        {
            // Reads mcolWallPanel through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.WallPanel>(ref this.mcolWallPanel, venmIDKind,
                vintID, out robjWallPanel);

            // A null result gives false.
            if (robjWallPanel == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// WallPairを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjWallPair"></param>
        /// <returns></returns>
        public bool Get_WallPair(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.WallPair robjWallPair)
        {
            // Reads mcolWallPair through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.WallPair>(ref this.mcolWallPair, venmIDKind,
                vintID, out robjWallPair);

            // A null result gives false.
            if (robjWallPair == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// WallAnotherを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjWallAnother"></param>
        /// <returns></returns>
        public bool Get_WallAnother(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.WallAnother robjWallAnother)
        {
            // Reads mcolWallAnother through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.WallAnother>(ref this.mcolWallAnother, venmIDKind,
                vintID, out robjWallAnother);

            // A null result gives false.
            if (robjWallAnother == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecKanzashiを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecKanzashi"></param>
        /// <returns></returns>
        public bool Get_SecKanzashi(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecKanzashi robjSecKanzashi)
        {
            // Reads mcolSecKanzashi, the first of the Sec collections, through the same helper.
            msubReference<LN.zLNSFDLiner.Types.SecKanzashi>(ref this.mcolSecKanzashi, venmIDKind,
                vintID, out robjSecKanzashi);

            // A null result gives false.
            if (robjSecKanzashi == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecSleeveを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecSleeve"></param>
        /// <returns></returns>
        public bool Get_SecSleeve(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecSleeve robjSecSleeve)
        {
            // Reads mcolSecSleeve. This is separate from mcolSecSleevePLCombo read by the next
            // lookup.
            msubReference<LN.zLNSFDLiner.Types.SecSleeve>(ref this.mcolSecSleeve, venmIDKind,
                vintID, out robjSecSleeve);

            // A null result gives false.
            if (robjSecSleeve == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecSleevePLComboを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecSleevePLCombo"></param>
        /// <returns></returns>
        public bool Get_SecSleevePLCombo(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecSleevePLCombo robjSecSleevePLCombo)
        {
            // Reads mcolSecSleevePLCombo through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.SecSleevePLCombo>(ref this.mcolSecSleevePLCombo, venmIDKind,
                vintID, out robjSecSleevePLCombo);

            // A null result gives false.
            if (robjSecSleevePLCombo == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecDeckPlateを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecDeckPlate"></param>
        /// <returns></returns>
        public bool Get_SecDeckPlate(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecDeckPlate robjSecDeckPlate)
        {
            // Reads mcolSecDeckPlate. This is separate from mcolSecDeckSubPL, which has its own
            // lookup.
            msubReference<LN.zLNSFDLiner.Types.SecDeckPlate>(ref this.mcolSecDeckPlate, venmIDKind,
                vintID, out robjSecDeckPlate);

            // A null result gives false.
            if (robjSecDeckPlate == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecMaterialを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecMaterial"></param>
        /// <returns></returns>
        public bool Get_SecMaterial(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecMaterial robjSecMaterial)
        {
            // Reads mcolSecMaterial. This is a different collection from mcolMaterial, which
            // Get_Material reads.
            msubReference<LN.zLNSFDLiner.Types.SecMaterial>(ref this.mcolSecMaterial, venmIDKind,
                vintID, out robjSecMaterial);

            // A null result gives false.
            if (robjSecMaterial == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecDeckSubPLを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecDeckSubPL"></param>
        /// <returns></returns>
        public bool Get_SecDeckSubPL(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecDeckSubPL robjSecDeckSubPL)
        {
            // Reads mcolSecDeckSubPL through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.SecDeckSubPL>(ref this.mcolSecDeckSubPL, venmIDKind,
                vintID, out robjSecDeckSubPL);

            // A null result gives false.
            if (robjSecDeckSubPL == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecNetAreaを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecNetArea"></param>
        /// <returns></returns>
        public bool Get_SecNetArea(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecNetArea robjSecNetArea)
        {
            // Reads mcolSecNetArea through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.SecNetArea>(ref this.mcolSecNetArea, venmIDKind,
                vintID, out robjSecNetArea);

            // A null result gives false.
            if (robjSecNetArea == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecTempPieceを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecTempPiece"></param>
        /// <returns></returns>
        public bool Get_SecTempPiece(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecTempPiece robjSecTempPiece)
        {
            // Reads mcolSecTempPiece through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.SecTempPiece>(ref this.mcolSecTempPiece, venmIDKind,
                vintID, out robjSecTempPiece);

            // A null result gives false.
            if (robjSecTempPiece == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecStudを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecStud"></param>
        /// <returns></returns>
        public bool Get_SecStud(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecStud robjSecStud)
        {
            // Reads mcolSecStud through the shared helper.
            msubReference<LN.zLNSFDLiner.Types.SecStud>(ref this.mcolSecStud, venmIDKind,
                vintID, out robjSecStud);

            // A null result gives false.
            if (robjSecStud == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SecPartsExを取得します。(成功時 true)
        /// </summary>
        /// <param name="venmIDKind"></param>
        /// <param name="vintID"></param>
        /// <param name="robjSecPartsEx"></param>
        /// <returns></returns>
        public bool Get_SecPartsEx(LN.zLNSFDLiner.Enums.IDKind venmIDKind, int vintID,
            out LN.zLNSFDLiner.Types.SecPartsEx robjSecPartsEx)
        {
            // Reads mcolSecPartsEx, the last collection with a lookup here. Its Count_SecPartsEx
            // gives the upper bound, exclusive, for IDKind.Index positions.
            msubReference<LN.zLNSFDLiner.Types.SecPartsEx>(ref this.mcolSecPartsEx, venmIDKind,
                vintID, out robjSecPartsEx);

            // A null result gives false, and robjSecPartsEx stays null.
            if (robjSecPartsEx == null)
            {
                return false;
            }

            // Reached only with a non-null entry, the same success rule every lookup here follows.
            return true;
        }

        #endregion Retrieve Interface
        #endregion Transaction
    }
}
