/*
 * Looks up master records by ID and hands back records constructed from the stored ones. The RC
 * girder, girder pore list and temp piece getters keep a per-ID dictionary under a lock on this
 * store. They cache each load result, including a false one, so a later call with the same ID is
 * answered from the dictionary without searching again. Each private Load method finds the index
 * with FindIndexById and constructs a record from the matching master list. For a PartsEx of type
 * Parts, LoadPartsEx also computes the member's extents: BuildPartsExGeometry draws the member's
 * plates (via BuildPlate) and materials (placed with AlignPoints) into a scratch 3D document.
 */
namespace LN {

	/// <summary>
	/// 部材マスターが確定している部材を取得するためのメソッドを提供します。
	/// </summary>
	public partial class MasterDataStore {

		/// <summary>
		/// 主キーと型が一致する増打ち梁情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 増打ち梁IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 型が一致する増打ち梁情報を出力します。
		/// </param>
		public bool GetData_RCGirder(int vintID, out Records.RCGirder robjData) {

			// The lock makes the cache check and the insert one step, so two threads asking for
			// the same uncached ID cannot both reach Add, which would throw on the duplicate key.
			lock (this ) {
				
				RCGirderEntry objCache ;
				// On a hit the caller gets a new record constructed from the cached one, not the
				// cached instance itself.
				if (this.rcGirderEntriesById.TryGetValue(vintID, out objCache)) {
					robjData = new Records.RCGirder(objCache.objRCGirder);
					// The stored load result is returned, so an ID that failed to load keeps
					// returning false without another master search.
					return objCache.blnError;
				}

				// A miss loads from the master list and caches the outcome even when it is false;
				// robjData is then the default-constructed record from LoadRCGirder.
				bool   blnTmpReturnValue = this.LoadRCGirder(vintID, out robjData);
				objCache = new RCGirderEntry(blnTmpReturnValue, ref robjData);

				this.rcGirderEntriesById.Add(vintID, objCache);
				return blnTmpReturnValue;
			}
		}
		

		/// <summary>
		/// 主キーと型が一致する部材情報を取得します。
		/// </summary>
		/// <param name="vintRCGirderID">
		/// GetData_RCGirder(int, out Records.RCGirder)で参照するデータベースに対応した
		/// 部材IDを入力します。
		/// </param>
		/// <param name="rcolData">
		/// 空の開口情報を出力します。
		/// </param>
		public bool GetData_RCGirder_Pore(int vintRCGirderID, out Records.RCGirder_Pore rcolData) {
			
			// This single-record overload does no lookup: it always outputs an empty pore record
			// and returns false.
			rcolData = new Records.RCGirder_Pore();

			return false;
		}
		
		/// <summary>
		/// 主キーが一致する開口情報の一覧を取得します。
		/// </summary>
		/// <param name="vintRCGirderID">
		/// GetData_RCGirder(int, out Records.RCGirder)で参照するデータベースに対応した
		/// 部材IDを入力します。
		/// </param>
		/// <param name="rcolData">
		/// vintRCGirderIDに対応する開口情報の一覧を出力します。
		/// </param>
		public bool GetData_RCGirder_Pore(int vintRCGirderID, out System.Collections.Generic.List<Records.RCGirder_Pore> rcolData) {
			
			lock (this) {
				
				RCGirderPoreGroup objCache;
				// Same caching scheme as GetData_RCGirder, keyed by girder ID, with the whole pore
				// list stored per girder.
				if (this.rcGirderPoreGroupsById.TryGetValue(vintRCGirderID, out objCache)) {
					
					// A new list of per-item constructed records is built, so adding to or
					// removing from the returned list does not change the cached group.
					rcolData = new System.Collections.Generic.List<Records.RCGirder_Pore>();
					for (int inti = 0; inti < objCache.colRCGirder_Pore.Count; inti++) {
						Records.RCGirder_Pore objData = new Records.RCGirder_Pore(objCache.colRCGirder_Pore[inti]);
						rcolData.Add(objData);
					}
					return objCache.blnError;
				}

				// LoadRCGirderPoreList returns false when no pores are found, so a girder with
				// zero pores is cached as false with an empty list.
				bool blnTmpReturnValue = this.LoadRCGirderPoreList(vintRCGirderID, out rcolData);
				objCache = new RCGirderPoreGroup();
				objCache.blnError = blnTmpReturnValue;

				// The cache keeps its own list of constructed records, separate from the list
				// handed to the caller.
				for (int inti = 0; inti < rcolData.Count; inti++) {
					Records.RCGirder_Pore objData = new Records.RCGirder_Pore(rcolData[inti]);
					objCache.colRCGirder_Pore.Add(objData);
				}

				this.rcGirderPoreGroupsById.Add(vintRCGirderID, objCache);
				return blnTmpReturnValue;
			}
		}

		/// <summary>
		/// 主キーと型が一致する設備部材情報を取得します。
		/// </summary>
		/// <param name="vintPartsExID">
		/// GetData(int, out Records.PartsEx)で参照するデータベースに対応した
		/// 設備部材IDを入力します。
		/// </param>
		/// <param name="rcolData">
		/// vintPartsExIDと主キーと型が一致する設備部材情報を出力します。
		/// </param>
		public bool GetData_PartsEx_PartsList(int vintPartsExID, out System.Collections.Generic.List<Records.PartsEx_Parts> rcolData) {
			// Returns true whatever the lookups find; the results of the GetData calls are not
			// inspected.
			rcolData = new System.Collections.Generic.List<Records.PartsEx_Parts>();
			
			Records.PartsEx objData;
			GetData(vintPartsExID, out objData);
			
			// Only entries of type Plate are kept, in the order they appear in the member's Data
			// list; each is fetched by its PartsID.
			for (int inti = 0; inti < objData.Data.Count; inti++) {
				if (objData.Data[inti].PartsType == Enums.PartsEx.PartsType.Plate) {
					
					Records.PartsEx_Parts objParts;
					GetData(objData.Data[inti].PartsID, out objParts);
					
					Records.PartsEx_Parts objClone = new Records.PartsEx_Parts(objParts);
					rcolData.Add(objClone);
				}
			}
			
			return true;
		}

		/// <summary>
		/// 主キーと型が一致する設備部材材料情報を取得します。
		/// </summary>
		/// <param name="vintPartsExID">
		/// GetData(int, out Records.PartsEx)で参照するデータベースに対応した
		/// 設備部材IDを入力します。
		/// </param>
		/// <param name="rcolData">
		/// vintPartsExIDと主キーと型が一致する設備部材材料情報を出力します。
		/// </param>
		public bool GetData_PartsEx_Material2List(int vintPartsExID, out System.Collections.Generic.List<Records.PartsEx_Material2> rcolData) {
			
			rcolData = new System.Collections.Generic.List<Records.PartsEx_Material2>();
			
			Records.PartsEx objData;
			GetData(vintPartsExID, out objData);
			
			// Mirrors GetData_PartsEx_PartsList but keeps Material entries and fetches them as
			// PartsEx_Material2 records.
			for (int inti = 0; inti < objData.Data.Count; inti++) {
				if (objData.Data[inti].PartsType == Enums.PartsEx.PartsType.Material) {
					Records.PartsEx_Material2 objParts;
					GetData(objData.Data[inti].PartsID, out objParts);
					
					Records.PartsEx_Material2 objClone = new Records.PartsEx_Material2(objParts);
					rcolData.Add(objClone);
				}
			}
			return true;
		}
		
		/// <summary>
		///  主キーと型が一致する仮想部材情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 仮想部材IDを入力します。
		/// </param>
		/// <param name="robjParts">
		/// vintIDと主キーと型が一致する仮想部材情報を出力します。
		/// </param>
		public bool GetData_TempPiece(int vintID, out Records.TempPieceParts robjParts) {
			
			lock (this) {
				
				TempPieceEntry objCache = new TempPieceEntry();
				// A hit returns a record constructed from the cached parts together with the
				// stored load result.
				if (this.tempPieceEntriesById.TryGetValue(vintID, out objCache)) {
					robjParts = new Records.TempPieceParts(ref objCache.objParts);
					return objCache.blnError;
				}

				// As with the girder cache, a failed load is cached too, so repeated requests for
				// a missing ID return false from the dictionary.
				bool blnTmpReturnValue = this.LoadTempPiece(vintID, out robjParts);
				objCache = new TempPieceEntry(blnTmpReturnValue, ref robjParts);

				this.tempPieceEntriesById.Add(vintID, objCache);
				return blnTmpReturnValue;
			}
		}

		/// <summary>
		/// 袖壁情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 袖壁IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 袖壁情報を出力します。
		/// </param>
		private bool LoadSleeve(int vintID, out Records.Sleeve robjData) {
			// The out record is assigned before the search so it is set even on failure;
			// FindIndexById returning -1 means the ID is not in the master, and the default record
			// comes back with false.
			robjData = new Records.Sleeve();
			int inti = this.FindIndexById(Enums.MstKind.Sleeve, vintID);
			if (inti == -1) {
				return false;
			}

			// The found index is used directly into the sleeves list, so that list and the Sleeve
			// master kind must share indexing.
			robjData = new Records.Sleeve(this.sleeves[inti]);
			return true;
		}

		/// <summary>
		/// 立ち上がり情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 立ち上がりIDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 立ち上がり情報を出力します。
		/// </param>
		private bool LoadRaiseBz(int vintID, out Records.RaiseBz robjData) {
			robjData = new Records.RaiseBz();
			int inti = this.FindIndexById(Enums.MstKind.RaiseBz, vintID);
			if (inti == -1) {
				return false;
			}

			robjData = new Records.RaiseBz(this.raiseBzs[inti]);
			return true;
		}

		/// <summary>
		/// 床下地鋼板情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 床下地鋼板IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 床下地鋼板情報を出力します。
		/// </param>
		private bool LoadDeckSubPL(int vintID, out Records.DeckSubPL robjData) {
			robjData = new Records.DeckSubPL();
			int inti = this.FindIndexById(Enums.MstKind.DeckSubPL, vintID);
			if (inti == -1) {
				return false;
			}

			robjData = new Records.DeckSubPL(this.deckSubPLs[inti]);
			return true;
		}

		/// <summary>
		/// 設備部材情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 設備部材IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 設備部材情報を出力します。
		/// </param>
		private bool LoadPartsEx(int vintID, out Records.PartsEx robjData) {
			robjData = new Records.PartsEx();
			int inti = this.FindIndexById(Enums.MstKind.PartsEx, vintID);
			if (inti == -1) {
				return false;
			}

			robjData = new Records.PartsEx(this.partsExList[inti]);
			// Only Parts-type members get geometry; BuildPartsExGeometry matches against the whole
			// partsExParts and partsExMaterials lists by RecordId and overwrites Point[0] and
			// Point[1] of this copy with the drawn extents.
			if (robjData.Type == Enums.PartsEx.Type.Parts) {
				this.BuildPartsExGeometry(this.partsExParts, this.partsExMaterials, ref robjData);
			}

			return true;
		}

		/// <summary>
		/// 設備部材情報を取得します。
		/// </summary>
		/// <param name="vcolParts">
		/// 設備部材図形の情報を入力します。
		/// </param>
		/// <param name="vcolMaterials">
		/// 設備部材材料の情報を入力します。
		/// </param>
		/// <param name="robjPartsEx">
		/// vcolParts、vcolMaterialsを基に設備部材情報を更新して出力します。
		/// </param>
		private void BuildPartsExGeometry(System.Collections.Generic.List<Records.PartsEx_Parts> vcolParts, System.Collections.Generic.List<Records.PartsEx_Material2> vcolMaterials, ref Records.PartsEx robjPartsEx) {
			// Builds a scratch 3D document from the member's plates and materials only to read its
			// extents. The result overwrites robjPartsEx.Point[0] and robjPartsEx.Point[1] with the minimum and
			// maximum corners.
			if (robjPartsEx.Type != Enums.PartsEx.Type.Parts) {
				// Non-Parts members leave robjPartsEx unchanged.
				return;
			}

			// The document is local and discarded at the end; only its extents are kept.
			SteelFrame.Document3D _3d = new SteelFrame.Document3D();

			SteelFrame.DrawingDocument.DocumentTypes.CPallet cpallet = new SteelFrame.DrawingDocument.DocumentTypes.CPallet();
			// A palette and a line style are registered first because the single layer below
			// refers to their IDs, and every plate and material is drawn on that layer.
			int cpalletID = _3d.Real.Add(ref cpallet);

			SteelFrame.DrawingDocument.DocumentTypes.LStyle lstyle = new SteelFrame.DrawingDocument.DocumentTypes.LStyle();
			int lstyleID = _3d.Real.Add(ref lstyle);

			SteelFrame.DrawingDocument.DocumentTypes.Layer layer = new SteelFrame.DrawingDocument.DocumentTypes.Layer();
			layer.CPalletID = cpalletID;
			layer.LStyleID = lstyleID;
			int layerID = _3d.Real.Add(ref layer);

			for (int inti = 0; inti < robjPartsEx.Data.Count; inti++) {
				Records.PartsEx_Data objDataEx = robjPartsEx.Data[inti];

				switch (objDataEx.PartsType) {
				case Enums.PartsEx.PartsType.Plate:
					zLNSFDLiner.Types.Plate plate;
					// When no part record matches the entry's PartsID, BuildPlate returns false
					// and the entry adds nothing to the extents.
					if (this.BuildPlate(objDataEx, vcolParts, out plate)) {
						// Plates built from Dummy entries are flagged Invalid by BuildPlate and
						// are skipped here, so they do not widen the extents.
						if (plate.Flag == zLNSFDLiner.Enums.MaterialFlag.Invalid) continue;		// for invalid parts

						SteelFrame.DrawingDocument.DocumentTypes.FHeader fheader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
						fheader.LayerID = layerID;
						for (int pp = 0; pp < plate.Parts.Count; pp++) {
							zLNSFDLiner.Types.PlateParts blockingParts = plate.Parts[pp];

							// The length stays 0 unless the plate part has exactly one figure and
							// it is a circle or an arc; for example, a single circle gives 10,
							// while a circle plus a line gives 0 and takes the rectangular path.
							double dblLength = 0;
							if (blockingParts.Figure.Count == 1) {
								zLNSFDLiner.Types.Figure2D figure2d = blockingParts.Figure[0];
								if (figure2d.Kind == zLNSFDLiner.Enums.Figure2DKind.Circle || figure2d.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc) {
									dblLength = 10;
								}
							}
							zLNMatDetail3D.Definitions.PosGroup3D matRLin, matRPat;
							// The two groups returned here are paired by index below when a
							// circular plate is drawn as quads.
							zLNMatDetail3D.MakePlateNo3D(plate, pp, dblLength, out matRLin, out matRPat, 0);

							if (dblLength != 0) {
								// 円形板
								if (matRLin.PartData.Count == matRPat.PartData.Count) {
									for (int cnt = 0; cnt < matRLin.PartData.Count; cnt++) {
										Geometry.zDL_3DLine lin1 = (Geometry.zDL_3DLine)(matRLin.PartData[cnt].Data);
										Geometry.zDL_3DLine lin2 = (Geometry.zDL_3DLine)(matRPat.PartData[cnt].Data);
										SteelFrame.Document3D.typ3D.Polyline3D polyline = new SteelFrame.Document3D.typ3D.Polyline3D();
										polyline.Pos.Add(lin1.Ps);
										polyline.Pos.Add(lin2.Ps);
										polyline.Pos.Add(lin2.Pe);
										polyline.Pos.Add(lin1.Pe);
										polyline.Pos.Add(lin1.Ps);

										_3d.Add(ref fheader, ref polyline);
									}
								} else {
									// Groups of unequal size cannot be paired line by line, so
									// they fall back to the same call used for rectangular plates.
									zLNMatDetail3D.SetPlateData3D(matRLin, matRPat, ref fheader, ref _3d);
								}
							} else {
								// 矩形板
								zLNMatDetail3D.SetPlateData3D(matRLin, matRPat, ref fheader, ref _3d);
							}
						}
					}
					break;
				case Enums.PartsEx.PartsType.Material:

					// Every material whose RecordId matches is drawn, so duplicate IDs in vcolMaterials are
					// all added.
					foreach (Records.PartsEx_Material2 objMaterial in vcolMaterials)
					{
						if (objMaterial.RecordId == objDataEx.PartsID)
						{
							// AlignPoints works only when the entry has exactly three points;
							// otherwise it returns false and the material's coordinates are drawn
							// untransformed.
							Geometry.zDL_3DPoint[] theP = new Geometry.zDL_3DPoint[objDataEx.Point.Length];
							for (int count = 0; count < theP.Length; count++)
							{
								theP[count] = objDataEx.Point[count];
							}
							zLNSFDLiner.Types.MaterialParts parts = Make_MaterialParts(objMaterial);

							Geometry.zDLAffine3D affine;
							// The inverse of the alignment transform is applied to the centre,
							// core and four frame corners of the material coordinates.
							if (AlignPoints(theP, out affine)) {
								affine.CreateInverseMatrix();
								zLNSFDLiner.Types.MaterialCoord coord = (zLNSFDLiner.Types.MaterialCoord)parts.Coord;
								affine.ConvertDirectInverse(ref coord.Center);
								affine.ConvertDirectInverse(ref coord.Core);
								affine.ConvertDirectInverse(ref coord.FrameLU);
								affine.ConvertDirectInverse(ref coord.FrameRU);
								affine.ConvertDirectInverse(ref coord.FrameLD);
								affine.ConvertDirectInverse(ref coord.FrameRD);
							}

							// The draw length is 30 for every shape except ZDI and TSA, which use
							// 5.
							double dblLength = 30;
							if (objMaterial.BaseMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.ZDI || objMaterial.BaseMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.TSA)
							{
								dblLength = 5;
							}
							// Each material is drawn on the shared layer and palette, so it
							// contributes to the same extents as the plates.
							zLNMatDetail3D.DrawMatDetail_Straight(parts, ref objMaterial.BaseMaterial, layerID, true, "1", 1L, dblLength, ref _3d, cpalletID);
						}
					}
					break;
				}
			}

			// Extents are read only after every entry has been drawn; this needs Point to have at
			// least two elements.
			robjPartsEx.Point[0] = new Geometry.zDL_3DPoint(_3d.prpFMin);
			robjPartsEx.Point[1] = new Geometry.zDL_3DPoint(_3d.prpFMax);
		}

		/// <summary>
		/// 板情報を取得します。
		/// </summary>
		/// <param name="vobjData">
		/// 設備部材データの情報を入力します。
		/// </param>
		/// <param name="vcolParts">
		/// 設備部材図形の情報を入力します。
		/// </param>
		/// <param name="robjPlate">
		/// 板情報を出力します。
		/// </param>
		private bool BuildPlate(Records.PartsEx_Data vobjData, System.Collections.Generic.List<Records.PartsEx_Parts> vcolParts, out zLNSFDLiner.Types.Plate robjPlate) {
			// robjPlate stays null when returning false, so callers must check the result before using the
			// plate.
			robjPlate = null;

			Records.PartsEx_Parts obj_tmpPartsParts = null;

			// The first part with a matching RecordId is used; any later duplicates are ignored.
			foreach (Records.PartsEx_Parts obj_tmpPartsEx in vcolParts) {
				if (obj_tmpPartsEx.RecordId == vobjData.PartsID) {
					obj_tmpPartsParts = obj_tmpPartsEx;
					break;
				}
			}

			if (obj_tmpPartsParts == null) {
				return false;
			}

			robjPlate = new zLNSFDLiner.Types.Plate();
			// Plate thickness comes from the part's BzMat.WH value.
			robjPlate.Thick = obj_tmpPartsParts.BzMat.WH;

			zLNSFDLiner.Types.PlateParts obj_tmpPlateParts = new zLNSFDLiner.Types.PlateParts();

			obj_tmpPlateParts.Figure = obj_tmpPartsParts.Figure;
			foreach (Geometry.zDL_3DPoint point in obj_tmpPartsParts.Hole) {
				zLNSFDLiner.Types.PlateHole hole = new zLNSFDLiner.Types.PlateHole();
				// Each hole is stored as a 3D point whose Z holds half the diameter, so Z = 11
				// gives a 22 diameter at (X, Y).
				hole.Dia = point.Z * 2;
				hole.Pos.X = point.X;
				hole.Pos.Y = point.Y;
				obj_tmpPlateParts.Hole.Add(hole);
			}

			// Pos3D refers to the same array as vobjData.Point, so the default axes written below also
			// change vobjData's points.
			obj_tmpPlateParts.Pos3D = vobjData.Point;
			// Equal first and second points give no usable axis, so a default frame is written:
			// origin (0,0,0), X point (1,0,0), Y point (0,1,0); Pos3D must therefore hold at least
			// three points.
			if (Geometry.zDL_3DPoint.Comp(ref obj_tmpPlateParts.Pos3D[0], ref obj_tmpPlateParts.Pos3D[1])) {
				obj_tmpPlateParts.Pos3D[0].X = 0;
				obj_tmpPlateParts.Pos3D[0].Y = 0;
				obj_tmpPlateParts.Pos3D[0].Z = 0;

				obj_tmpPlateParts.Pos3D[1].X = 1;
				obj_tmpPlateParts.Pos3D[1].Y = 0;
				obj_tmpPlateParts.Pos3D[1].Z = 0;

				obj_tmpPlateParts.Pos3D[2].X = 0;
				obj_tmpPlateParts.Pos3D[2].Y = 1;
				obj_tmpPlateParts.Pos3D[2].Z = 0;
			}

			robjPlate.Parts.Add(obj_tmpPlateParts);

			// Dummy entries become Invalid plates, which BuildPartsExGeometry skips.
			if (vobjData.Kind == Enums.PartsEx.Kind.Dummy) {
				robjPlate.Flag = zLNSFDLiner.Enums.MaterialFlag.Invalid;
			}

			// Only Center, Bottom and Top are copied; any other basis leaves the plate's Basis at
			// its default value.
			switch (obj_tmpPartsParts.PlateBasis) {
			case zLNSFDLiner.Enums.PlateBasis.Center:
				robjPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Center;
				break;
			case zLNSFDLiner.Enums.PlateBasis.Bottom:
				robjPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Bottom;
				break;
			case zLNSFDLiner.Enums.PlateBasis.Top:
				robjPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Top;
				break;
			}
			return true;
		}

		/// <summary>
		/// 3つの座標点でなす面を基準とする変換情報を取得します。
		/// </summary>
		/// <param name="varyPoints">
		/// 3つの座標点を入力します。
		/// </param>
		/// <param name="robjAffine">
		/// Geometry.zDLAffine3Dクラスのインスタンスを出力します。
		/// </param>
		private static bool AlignPoints(Geometry.zDL_3DPoint[] varyPoints, out Geometry.zDLAffine3D robjAffine) {
			// The transform is created before the length check so the out value is set even when
			// false is returned.
			robjAffine = new Geometry.zDLAffine3D();

			if (varyPoints.Length != 3) return false;

			// Rotation is done on newly constructed points, so the caller's array entries are not
			// moved.
			Geometry.zDL_3DPoint[] pnt = new Geometry.zDL_3DPoint[3];
			pnt[0] = new Geometry.zDL_3DPoint(varyPoints[0]);
			pnt[1] = new Geometry.zDL_3DPoint(varyPoints[1]);
			pnt[2] = new Geometry.zDL_3DPoint(varyPoints[2]);

			// The translation puts the first point at the origin; every later step measures angles
			// relative to it.
			robjAffine.Move_Minus(ref pnt[0]);

			// Working copies of the points are kept in step with robjAffine, so each angle is measured on
			// points that have already been rotated.
			for (int inti = 0; inti < pnt.Length; inti++) {
				robjAffine.ConvertDirect(ref pnt[inti]);
			}

			//--------------
			// XY平面
			//--------------
			double dblKakudo = Geometry.Geometry3D.Angle.Line(ref pnt[0], ref pnt[1], Geometry.Geometry3D.enm.ConvPlane.e_XYplus);
			if (Geometry.zDLCAD.Comp.DEG(dblKakudo, 0) == false) {
				robjAffine.RotateZ(-dblKakudo);

				// A separate transform holding only this rotation updates the working points,
				// because robjAffine now holds the translation as well.
				Geometry.zDLAffine3D objZXplus = new Geometry.zDLAffine3D();
				objZXplus.RotateZ(-dblKakudo);
				for (int intj = 0; intj < pnt.Length; intj++) {
					objZXplus.ConvertDirect(ref pnt[intj]);
				}
			}

			//--------------
			// ZX平面
			//--------------
			double dblKakudo2 = Geometry.Geometry3D.Angle.Line(ref pnt[0], ref pnt[1], Geometry.Geometry3D.enm.ConvPlane.e_ZXminus);
			if (Geometry.zDLCAD.Comp.DEG(dblKakudo2, 0) == false) {
				robjAffine.RotateY(dblKakudo2);

				Geometry.zDLAffine3D objYZplus = new Geometry.zDLAffine3D();
				objYZplus.RotateY(dblKakudo2);
				for (int intj = 0; intj < pnt.Length; intj++) {
					objYZplus.ConvertDirect(ref pnt[intj]);
				}
			}

			//--------------
			// YZ平面
			//--------------
			double dblKakudo3 = Geometry.Geometry3D.Angle.Line(ref pnt[0], ref pnt[2], Geometry.Geometry3D.enm.ConvPlane.e_YZminus);
			if (Geometry.zDLCAD.Comp.DEG(dblKakudo3, 0) == false) {
				robjAffine.RotateX(-dblKakudo3);

				Geometry.zDLAffine3D objZXminus = new Geometry.zDLAffine3D();
				objZXminus.RotateX(-dblKakudo3);
				for (int intj = 0; intj < pnt.Length; intj++) {
					objZXminus.ConvertDirect(ref pnt[intj]);
				}
			}
			// Any three-point input returns true, including points that needed no rotation at all.
			return true;
		}

		/// <summary>
		/// 設備部材図形情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 設備部材図形IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 設備部材図形情報を出力します。
		/// </param>
		private bool LoadPartsExParts(int vintID, out Records.PartsEx_Parts robjData) {
			robjData = new Records.PartsEx_Parts();
			int inti = this.FindIndexById(Enums.MstKind.PartsEx_Parts, vintID);
			if (inti == -1) {
				return false;
			}

			robjData = new Records.PartsEx_Parts(this.partsExParts[inti]);
			return true;
		}

		/// <summary>
		/// 設備部材材料情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 設備部材材料IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 設備部材材料情報を出力します。
		/// </param>
		private bool LoadPartsExMaterial(int vintID, out Records.PartsEx_Material2 robjData) {
			robjData = new Records.PartsEx_Material2();
			int inti = this.FindIndexById(Enums.MstKind.PartsEx_Material, vintID);
			if (inti == -1) {
				return false;
			}

			robjData = new Records.PartsEx_Material2(this.partsExMaterials[inti]);
			return true;
		}

		/// <summary>
		/// 簪情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 簪IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 簪情報を出力します。
		/// </param>
		private bool LoadKanzashi(int vintID, out Records.Kanzashi robjData) {
			robjData = new Records.Kanzashi();
			int inti = this.FindIndexById(Enums.MstKind.Kanzashi, vintID);
			if (inti == -1) {
				return false;
			}

			robjData = new Records.Kanzashi(this.kanzashiList[inti]);
			return true;
		}

		/// <summary>
		/// 梁情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 梁IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 梁情報を出力します。
		/// </param>
		private bool LoadRCBeam(int vintID, out Records.RCBeam robjData) {
			robjData = new Records.RCBeam();
			int inti = this.FindIndexById(Enums.MstKind.RCBeam, vintID);
			if (inti == -1) {
				return false;
			}

			robjData = new Records.RCBeam(this.rcBeams[inti]);
			return true;
		}

		/// <summary>
		/// すべての梁開口情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 梁IDを入力します。
		/// </param>
		/// <param name="rcolData">
		/// 梁開口情報を出力します。
		/// </param>
		private bool LoadRCBeamPoreList(int vintID, out System.Collections.Generic.List<Records.RCBeam_Pore> rcolData) {
			rcolData = new System.Collections.Generic.List<Records.RCBeam_Pore>();
			// An empty result is reported as false, so a beam with no pores cannot be told apart
			// from a failed lookup.
			this.GetRcBeamPores(Enums.MstKind.RCBeam_Pore, vintID, out rcolData);
			if (rcolData.Count <= 0) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// 柱情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 柱IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 柱情報を出力します。
		/// </param>
		private bool LoadRCColumn(int vintID, out Records.RCColumn robjData) {
			robjData = new Records.RCColumn();
			int inti = this.FindIndexById(Enums.MstKind.RCColumn, vintID);
			if (inti == -1) {
				return false;
			}

			robjData = new Records.RCColumn(this.rcColumns[inti]);
			return true;
		}

		/// <summary>
		/// すべての柱分割情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 柱IDを入力します。
		/// </param>
		/// <param name="rcolData">
		/// 柱分割情報を出力します。
		/// </param>
		private bool LoadRCColumnSepList(int vintID, out System.Collections.Generic.List<Records.RCColumn_Sep> rcolData) {
			rcolData = new System.Collections.Generic.List<Records.RCColumn_Sep>();
			// As with beam pores, zero split entries for the column is reported as false.
			this.GetRcColumnSeps(Enums.MstKind.RCColumn_Sep, vintID, out rcolData);
			if (rcolData.Count <= 0) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// すべての柱左右情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 柱IDを入力します。
		/// </param>
		/// <param name="rcolData">
		/// 柱左右情報を出力します。
		/// </param>
		private bool LoadRCColumnLRList(int vintID, out System.Collections.Generic.List<Records.RCColumn_LR> rcolData) {
			rcolData = new System.Collections.Generic.List<Records.RCColumn_LR>();
			// Zero left and right entries for the column is likewise reported as false.
			this.GetRcColumnLRs(Enums.MstKind.RCColumn_LR, vintID, out rcolData);
			if (rcolData.Count <= 0) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// 増打ち梁情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 増打ち梁IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 増打ち梁情報を出力します。
		/// </param>
		private bool LoadRCGirder(int vintID, out Records.RCGirder robjData) {
			robjData = new Records.RCGirder();
			int inti = this.FindIndexById(Enums.MstKind.RCGirder, vintID);
			if (inti == -1) {
				return false;
			}

			robjData = new Records.RCGirder(this.rcGirders[inti]);
			return true;
		}

		/// <summary>
		/// 増打ち梁開口情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 増打ち梁IDを入力します。
		/// </param>
		/// <param name="rcolData">
		/// 増打ち梁開口情報を出力します。
		/// </param>
		private bool LoadRCGirderPoreList(int vintID, out System.Collections.Generic.List<Records.RCGirder_Pore> rcolData) {
			rcolData = new System.Collections.Generic.List<Records.RCGirder_Pore>();
			// Zero pores for the girder returns false; GetData_RCGirder_Pore caches that result.
			this.GetRcGirderPores(Enums.MstKind.RCGirder_Pore, vintID, out rcolData);
			if (rcolData.Count <= 0) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// 仮想部材情報を取得します。
		/// </summary>
		/// <param name="vintID">
		/// 仮想部材IDを入力します。
		/// </param>
		/// <param name="robjData">
		/// 仮想部材情報を出力します。
		/// </param>
		private bool LoadTempPiece(int vintID, out Records.TempPieceParts robjData) {
			robjData = new Records.TempPieceParts();
			int inti = this.FindIndexById(Enums.MstKind.TempPiece, vintID);
			if (inti == -1) {
				return false;
			}

			// The master entry is wrapped in clsPartsIn and converted directly; unlike
			// ResolveTempPiece, no material lookup is done on this path.
			clsPartsIn objPartsIn = new clsPartsIn(this.tempPieces[inti]);
			this.ConvertTempPiecePart(ref objPartsIn, out robjData);
			return true;
		}

		/// <summary>
		/// 抽象仮想部材情報から仮想部材情報を取得します。
		/// </summary>
		/// <param name="vobjPartsIn">
		/// 抽象仮想部材情報を入力します。
		/// </param>
		/// <param name="robjParts">
		/// 仮想部材情報を出力します。
		/// </param>
		private void ResolveTempPiece(clsPartsIn vobjPartsIn, out Records.TempPieceParts robjParts) {
			// The input is wrapped in a new clsPartsIn, so the material set next is written to
			// this copy and not to the caller's instance.
			clsPartsIn objPartsIn = new clsPartsIn(vobjPartsIn);
			this.LoadTempPieceMaterial(ref objPartsIn);
			this.ConvertTempPiecePart(ref objPartsIn, out robjParts);
		}

		/// <summary>
		/// 抽象仮想部材情報に部材の材料情報を設定します。
		/// </summary>
		/// <param name="robjPartsIn">
		/// 抽象仮想部材情報を入力し、材料情報を設定して出力します。
		/// </param>
		private void LoadTempPieceMaterial(ref clsPartsIn robjPartsIn) {
			// The material is looked up by the piece's BzMatID and written into its BzMat field.
			this.materialData.Get(robjPartsIn.BzMatID, out robjPartsIn.BzMat);
		}

	}

}
