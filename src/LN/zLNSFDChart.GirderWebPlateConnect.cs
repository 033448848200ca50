/*
 * Merges a special-shape girder with the girder webs joined to its ends by special-shape joints,
 * and provides a reusable routine that joins two plate outlines into one. MergeGirderWebs first
 * brings the body web's figures into a frame whose origin is the girder axis start and whose X
 * axis runs along that axis. It then calls psubPlateConnect once per joined web to splice that
 * web's outline into the body web. Next it copies the joined members' other plates and outer end
 * connections onto the body and builds a material record for the merged web. psubPlateConnect
 * wraps msubPlateConnect_Normal, which trims the joined plate's connecting edge, cuts the
 * receiving outline at the crossing points and renumbers figure IDs, scallop references, combine
 * links and part numbers so both plates' data refer to the merged outline.
 */
using System;
using System.Collections.Generic;

namespace LN
{
	public partial class zLNSFDChart : System.IDisposable
	{


		/// <summary>
		/// 通し板作成
		/// </summary>
		/// <param name="robjMaterial">対象材</param>
		/// <param name="rcolConMaterialID">取り合い材ID</param>
		/// <param name="rcolPlateRef">継手板通し鉄骨板紐付IDCol</param>
		/// <param name="robjWebMaterial">本体鉄骨板情報</param>
		void
		MergeGirderWebs(ref zLNSFDLiner.Types.Material robjMaterial,
					out List<int> rcolConMaterialID,
					out Dictionary<int, ChartLookups.MaterialPlate> rcolPlateRef,
					out SteelFrame.BarModel.BarTypes.Material robjWebMaterial)
		{
			// All outputs are set before any early return, so a caller that gets an unsupported
			// material still receives an empty ID list, an empty plate map and a null web
			// material.
			rcolConMaterialID = new List<int>();
			rcolPlateRef = new Dictionary<int, ChartLookups.MaterialPlate>();
			robjWebMaterial = null;


			//直線のみ
			if (robjMaterial.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight)
			{
				// Only straight members are merged; any other line kind returns with the empty
				// outputs.
				return;
			}

			//タテ桁のみ
			zLNSFDLiner.Enums.InpType gintInpType;
			int gintInpNo;
			byte gbytChoice;
			byte gbytKind;
			// Only the choice byte decoded from the material code is used here; a nonzero choice
			// stops the merge.
			zLNSFDLiner.Conv_CodeToInfo(robjMaterial.Code, out gintInpType, out gintInpNo, out gbytChoice, out gbytKind);
			if (gbytChoice != 0)
			{
				return;
			}
			
			//桁梁以外ならば終了
			if (robjMaterial.MstKind != SteelMaster.Enums.MstKind.Girder)
			{
				return;
			}
			SteelMaster.Models.Girder gobjGirder;
			// The master girder record is looked up by MstID, and only the Sp1 girder kind
			// continues.
			basisInfo.BzMst.GetData_Girder(robjMaterial.MstID, out gobjGirder);

			//特殊桁以外に存在しない
			if (gobjGirder.Kind != SteelMaster.Enums.Girder.Kind.Sp1)
			{
				return;
			}
			#region 繋がっているウェブを取得

			// Index 0 holds the member joined at the LF end and index 1 the member joined at the
			// RG end; a slot stays null when that end has no special-shape joint.
			zLNSFDLiner.Types.Material[] garrWeb = new zLNSFDLiner.Types.Material[2];
			for (int i = 0; i < 2; i++)
			{
				zLNSFDLiner.Types.MaterialConnect gobjConnect;
				if (i == 0)
				{
					gobjConnect = robjMaterial.LF;
				}
				else
				{
					gobjConnect = robjMaterial.RG;
				}

				//継手か
				if (gobjConnect.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
				{
					//継手取得
					zLNSFDLiner.Types.JointI gobjJoint;
					// A failed joint lookup or a joint of any other kind leaves the slot null, and
					// that end is then skipped by every later loop.
					bool gbolRtn = basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID,
															gobjConnect.Joint.ID,
															out gobjJoint);

					//特殊形状に繋がっている
					if (gbolRtn == true &&
						gobjJoint.Kind == zLNSFDLiner.Enums.JointIKind.SpecialShape1)
					{
						//接続材取得
						if (gobjJoint.ConLF.ID == robjMaterial.ID)
						{
							// A joint links two members, so the one whose ID differs from the
							// body's is the member on the far side: if ConLF is the body, ConRG is
							// taken, otherwise ConLF.
							basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID,
														gobjJoint.ConRG.ID,
														out garrWeb[i]);
						}
						else
						{
							basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID,
														gobjJoint.ConLF.ID,
														out garrWeb[i]);
						}
						//戻り値保存
						rcolConMaterialID.Add(garrWeb[i].ID);
					}
				}
			}
			#endregion
			#region 本体ウェブ材取得

			// The first plate of kind Material_Web in Parts[0] is taken as the body web; any later
			// web plates are ignored.
			zLNSFDLiner.Types.Plate  gobjWeb = null;

			//本体ウェブ取得
			for (int i = 0; i < robjMaterial.Parts[0].Plate.Count; i++)
			{
				if (robjMaterial.Parts[0].Plate[i].Kind ==
					zLNSFDLiner.Enums.PlateKind.Material_Web)
				{
					gobjWeb = robjMaterial.Parts[0].Plate[i];
					break;
				}
			}

			// The affine read from the web's first part maps its local plate coordinates into the
			// space where the material is placed.
			Geometry.zDLAffine3D gobjWebToG = new Geometry.zDLAffine3D();
			zLNSFDLiner.Types.PlateParts gobjPartsPlt = gobjWeb.Parts[0];

			//ウェブ アフィン係数取得
			gobjPartsPlt.Get_Affine3D(out gobjWebToG);
			#endregion
			#region 本体ウェブ 形状を軸線基準に変換

			Geometry.zDL_3DLine gobjCoreLine = new Geometry.zDL_3DLine();
			zLNSFDLiner.Types.MaterialCoord gobjCoord = (zLNSFDLiner.Types.MaterialCoord)robjMaterial.Parts[0].Coord;	//Coordはparts[0]にだけ存在する
			Geometry.zDLPlane3D gobjBasePlane = new Geometry.zDLPlane3D();
			// The plane through the part's three reference points is the web surface, and both
			// axis end points are projected onto it so the axis lies in the web plane.
			gobjBasePlane.CalcPlane(ref gobjPartsPlt.Pos3D[0], ref gobjPartsPlt.Pos3D[1], ref gobjPartsPlt.Pos3D[2]);
			gobjBasePlane.CrossPoint(ref gobjCoord.Core.Ps, ref gobjCoreLine.Ps);	//軸線始点をウェブ面へ投影
			gobjBasePlane.CrossPoint(ref gobjCoord.Core.Pe, ref gobjCoreLine.Pe);	//軸線終点をウェブ面へ投影

			//ローカル座標形状の取得
			Geometry.zDL_3DPoint[] ggarrBaseCoord = new Geometry.zDL_3DPoint[3];
			// The local frame is built from the web normal, the unit direction along the projected
			// axis and their cross product, which is the in-plane direction at right angles to the
			// axis.
			Geometry.Geometry3D.Vector.NormalLineUnit(
										   ref gobjPartsPlt.Pos3D[0], 
										   ref gobjPartsPlt.Pos3D[1], 
										   ref gobjPartsPlt.Pos3D[2], 
										   ref ggarrBaseCoord[0]);	//法線方向単位取得

			Geometry.Geometry3D.Vector.LineUnit(
										 ref gobjCoreLine.Ps,
										 ref gobjCoreLine.Pe,
										 ref ggarrBaseCoord[1]);	//軸方向単位取得

			Geometry.Geometry3D.Vector.CrossProduct(
											ref ggarrBaseCoord[0],
											ref ggarrBaseCoord[1],
											ref ggarrBaseCoord[2]);	//直交方向、法線と軸方向の外積で求める

			Geometry.Geometry3D.Vector.Unit(ref ggarrBaseCoord[2]);	//直交方向単位化

			//基準面の3点を軸線基準で再設定
			gobjPartsPlt.Pos3D[0] = gobjCoreLine.Ps;
			// The three reference points are reset to the axis start, the start plus one unit
			// along the axis and the start plus one unit across it, so the plate's plane is now
			// anchored on the axis.
			gobjPartsPlt.Pos3D[1].X = gobjPartsPlt.Pos3D[0].X + ggarrBaseCoord[1].X;
			gobjPartsPlt.Pos3D[1].Y = gobjPartsPlt.Pos3D[0].Y + ggarrBaseCoord[1].Y;
			gobjPartsPlt.Pos3D[1].Z = gobjPartsPlt.Pos3D[0].Z + ggarrBaseCoord[1].Z;
			gobjPartsPlt.Pos3D[2].X = gobjPartsPlt.Pos3D[0].X + ggarrBaseCoord[2].X;
			gobjPartsPlt.Pos3D[2].Y = gobjPartsPlt.Pos3D[0].Y + ggarrBaseCoord[2].Y;
			gobjPartsPlt.Pos3D[2].Z = gobjPartsPlt.Pos3D[0].Z + ggarrBaseCoord[2].Z;


			//本体G軸用線分作成
			Geometry.zDL_3DLine _gobjCoreLine = new Geometry.zDL_3DLine(ref gobjCoreLine);

			//Material配置空間にアフィン変換
			_gobjCoreLine.Transform_Affine3D(ref gobjWebToG);

			//XY平面変換
			Geometry.zDL_Line gobjCore2D = new Geometry.zDL_Line();
			// Only X and Y of the placed axis are kept, and the 2D alignment below is worked out
			// in that plane.
			Geometry.Geometry3D.Conv.Point3DTo2D(ref _gobjCoreLine.Ps, Geometry.Geometry3D.enm.ConvPlane.xy, ref gobjCore2D.Ps);
			Geometry.Geometry3D.Conv.Point3DTo2D(ref _gobjCoreLine.Pe, Geometry.Geometry3D.enm.ConvPlane.xy, ref gobjCore2D.Pe);

			//始点を原点とし X軸に合わせるための係数取得
			double _dblAngle = Geometry.zDLCAD.Angle.Line(ref gobjCore2D.Ps, ref gobjCore2D.Pe);

			//アフィン係数
			Geometry.zDLAffine2D gobjAffine2D = new Geometry.zDLAffine2D();
			// The move is applied before the rotation: the axis start goes to the origin first,
			// then rotating by the negated Angle.Line value turns the axis onto the X axis as the
			// original comment states, so the web figures are expressed relative to the girder
			// axis.
			gobjAffine2D.Move(-gobjCore2D.Ps.X, -gobjCore2D.Ps.Y);
			gobjAffine2D.Rotate(-_dblAngle);

			//ウェブ形状をアフィン変換
			for (int i = 0; i < gobjPartsPlt.Figure.Count; i++)
			{
				// Every figure of the web's first part is transformed, which gives the outline
				// that psubPlateConnect receives as the receiving plate.
				gobjPartsPlt.Figure[i].Transform_Affine2D(ref gobjAffine2D);
			}
			#endregion
			#region ウェブ繋がり処理

			//繋がっているウェブ
			for (int i = 0; i < garrWeb.Length; i++)
			{
				// Ends with no special-shape joint are skipped.
				if (garrWeb[i] == null)
				{
					continue;
				}

				//ウェブ取得
				zLNSFDLiner.Types.Plate gobjWebCut = null;
				// The joined member's web is found the same way as the body web: the first
				// Material_Web plate in Parts[0].
				for (int j = 0; j < garrWeb[i].Parts[0].Plate.Count; j++)
				{
					if (garrWeb[i].Parts[0].Plate[j].Kind ==
						zLNSFDLiner.Enums.PlateKind.Material_Web)
					{
						gobjWebCut = garrWeb[i].Parts[0].Plate[j];
						break;
					}
				}
				// A joined member without a web plate is skipped, and its other plates are still
				// copied in the next region.
				if (gobjWebCut == null)
				{
					continue;
				}

				//接続側の端面種別
				zLNSFDLiner.Enums.Figure2DSideKind2 gintKindHon, gintKindWeb;
				// Facing edges are paired: at the LF end the body's LF web-cut edge meets the
				// joined web's RG edge, and at the RG end the reverse.
				if (i == 0)
				{
					gintKindHon = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
					gintKindWeb = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
				}
				else
				{
					gintKindHon = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
					gintKindWeb = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
				}

				//本体ウェブの接続図形Noを取得
				int gintHonNo = -1;
				zLNSFDLiner.Types.Figure2D gobjFigure;
				// Only the first figure whose SideKind matches is used; if none matches, this end
				// is skipped.
				for (int j = 0; j < gobjWeb.Parts[0].Figure.Count; j++)
				{
					gobjFigure = gobjWeb.Parts[0].Figure[j];

					//端面種別が合致した場合
					if (gobjFigure.SideKind == gintKindHon)
					{
						gintHonNo = j;
						break;
					}
				}
				if (gintHonNo == -1)
				{
					continue;
				}

				//接続ウェブの接続図形Noを取得
				int gintMrtNo = -1;
				zLNSFDLiner.Types.Figure2D gobjWebFigure;
				// The joined web's edge figure is searched in its first part with the opposite
				// side kind.
				for (int j = 0; j < gobjWebCut.Parts[0].Figure.Count; j++)
				{
					gobjWebFigure = gobjWebCut.Parts[0].Figure[j];
					if (gobjWebFigure.SideKind == gintKindWeb)
					{
						gintMrtNo = j;
						break;
					}
				}
				// With both edge figures found, the joined web is spliced into the body web's part
				// 0, with a fresh scallop list each time so no scallop numbers carry over between
				// the two ends.
				if (gintMrtNo == -1)
				{
					continue;
				}

				//連動スキャロップNo
				System.Collections.Generic.List<int> gcolAtch =
					new System.Collections.Generic.List<int>();


				//繋がり処理
				psubPlateConnect(ref gobjWeb, 0, gintHonNo,
									ref gobjWebCut, 0, gintMrtNo,
									ref gcolAtch);
			}

			#endregion
			#region 接続材の板を本体に追加


			//繋がっているウェブ
			for (int i = 0; i < garrWeb.Length; i++)
			{
				//繋がってなければ次へ
				if (garrWeb[i] == null)
				{
					// Unjoined ends add no plates.
					continue;
				}

				//接続材の全板材
				for (int j = 0; j < garrWeb[i].Parts[0].Plate.Count; j++)
				{
					//Web板は省く
					zLNSFDLiner.Types.Plate gobjMPlate = garrWeb[i].Parts[0].Plate[j];
					// Web plates are skipped because the joined web's outline was already merged
					// into the body web above.
					if (gobjMPlate.Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
					{
						continue;
					}

					//本体に追加し、元の材と板Noを紐付ける
					robjMaterial.Parts[0].Plate.Add(new zLNSFDLiner.Types.Plate(ref gobjMPlate));
					// The key is the plate's new index in the body's Parts[0].Plate list; for
					// example, with three body plates a joined member whose plates are web then
					// stiffener adds the stiffener at index 3, mapped to that member's ID and
					// plate index 1.
					rcolPlateRef.Add(robjMaterial.Parts[0].Plate.Count - 1,
						new ChartLookups.MaterialPlate(
								garrWeb[i].ID,
								j));
				}
			}

			//接続情報を引き継ぐ
			for (int i = 0; i < garrWeb.Length; i++)
			{
				// The body takes over the joined members' far-end connections: the LF member's LF
				// replaces the body's LF and the RG member's RG replaces the body's RG.
				if (garrWeb[i] == null)
				{
					continue;
				}

				if (i == 0)
				{
					// Copy writes from the joined member into the body's connection, the same
					// direction Copy is used everywhere in this file.
					garrWeb[i].LF.Copy(ref robjMaterial.LF);
				}
				else
				{
					garrWeb[i].RG.Copy(ref robjMaterial.RG);
				}
			}
			#endregion
			#region 本体のウェブ材情報を作る

			// The web is searched again after merging and plate appending, but because added
			// plates are never webs, it is the same first Material_Web plate as before.
			robjWebMaterial = new SteelFrame.BarModel.BarTypes.Material();
			zLNSFDLiner.Types.Plate gobjMWeb = null;
			//本体ウェブ取得
			for (int i = 0; i < robjMaterial.Parts[0].Plate.Count; i++)
			{
				if (robjMaterial.Parts[0].Plate[i].Kind ==
					zLNSFDLiner.Enums.PlateKind.Material_Web)
				{
					gobjMWeb = robjMaterial.Parts[0].Plate[i];
					break;
				}
			}

			// The material kind comes from the plate's KindID, and its shape comes from the
			// common-material kind record for that kind.
			robjWebMaterial.Kind = gobjMWeb.KindID;															//材料種別
			SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind gobjKind;
			SteelFrame.zSFComMaterial.Get.Kind(robjWebMaterial.Kind, out gobjKind);									//材料取得
			robjWebMaterial.Shape = gobjKind.ShapeID;
			// Both standards are taken from the single plate standard, since a plate has no
			// separate flange and web grade.
			robjWebMaterial.WH = gobjMWeb.Thick;																//板厚				
			robjWebMaterial.StdF = gobjMWeb.Standard;																//F規格
			robjWebMaterial.StdW = gobjMWeb.Standard;																//W規格

			SteelFrame.BarModel.BarTypes.Material gobjGetKindWeb = new SteelFrame.BarModel.BarTypes.Material(ref robjWebMaterial);
			// A return of 0 means a catalogue entry was found and its unit mass and area are used;
			// any other value computes them from the record instead.
			int gintRtn = SteelFrame.zSFComMaterial.Search.Material(ref gobjGetKindWeb);				//材料検索
			if (gintRtn == 0)
			{
				robjWebMaterial.UnitMass = gobjGetKindWeb.UnitMass;
				robjWebMaterial.UnitArea = gobjGetKindWeb.UnitArea;
			}
			else
			{
				robjWebMaterial.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref gobjGetKindWeb);							//単位重量取得
				robjWebMaterial.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref gobjGetKindWeb);							//単位面積取得
			}
			#endregion

		}
		#region プレート連結の公開処理
		/// <summary>
		/// プレート連結の公開処理
		/// </summary>
		public static
		void
		psubPlateConnect(//接続元
						ref zLNSFDLiner.Types.Plate robjPlate1,
						int vintParts1No,
						//接続元要素
						int vintParts1ConNo,
						//接続先
						ref zLNSFDLiner.Types.Plate vobjPlate2,
						int vintParts2No,
						int vintParts2ConNo,
						//接続済要素
						ref List<int> rcolAtch
						)
		{
			// Runs the full connect routine and keeps only its side effects on both plates and on
			// rcolAtch, discarding the added-figure list, ID map and part-number outputs.
			List<int> gcolAtach;								//接続で追加された図形No

			Dictionary<int, int> _gcolRef1;						//分割図形ID→新図形ID
			List<int> _gcolAddPNo;								//追加Parts要素No
			Dictionary<int, int> _gcolPRef;						//Parts番号の紐付け

			// rcolAtch is passed as the linked-scallop list, and the routine replaces the caller's
			// list with the figure numbers it produces.
			msubPlateConnect_Normal(//接続元
									ref robjPlate1,
									vintParts1No,
									vintParts1ConNo,
									//接続先
									ref vobjPlate2,
									vintParts2No,
									vintParts2ConNo,
									//接続済要素
									out gcolAtach,
									ref rcolAtch,
									//戻り値
									out _gcolRef1,
									out _gcolAddPNo,
									out _gcolPRef
									);
		}


		#endregion
		#region プレート連結処理戻り値あり
		/// <summary>
		/// プレート連結処理戻り値あり
		/// </summary>
		/// <param name="vintParts1No"></param>
		/// <param name="vintParts1ConNo"></param>
		/// <param name="vintParts2No"></param>
		/// <param name="vintParts2ConNo"></param>
		/// <param name="rcolAtach"></param>
		/// <param name="rcolScr"></param>
		public static
		void
		msubPlateConnect_Normal(//接続元
								ref zLNSFDLiner.Types.Plate robjPlate1,
								int vintParts1No,
								int vintParts1ConNo,
								//接続先
								ref zLNSFDLiner.Types.Plate vobjPlate2,
								int vintParts2No,
								int vintParts2ConNo,
								//戻り値
								out List<int> rcolAtach,				//接続で追加された図形No
								ref List<int> rcolScr,				//連動スキャロップNo
								out Dictionary<int, int> rcolRef,		//返しリスト(分割図形ID→新図形ID)
								out List<int> rcolAddPartsNo,			//追加Parts要素No
								out Dictionary<int, int> rcolPartsNoRef	//連結先Parts旧番号=>連結元Parts新番号
								)
		{
			// rcolRef is assigned only at the end, after the split map from SplitFiguresAtPoints
			// has been resolved to new figure IDs.
			rcolAtach = new List<int>();
			rcolAddPartsNo = new List<int>();
			rcolPartsNoRef = new Dictionary<int, int>();
			
			//パーツ管理テーブル作成(parts数)
			for (int i = 0; i < vobjPlate2.Parts.Count; i++)
			{
				// Each part of the joined plate starts mapped to 0; parts that are appended later
				// get their new index, while the connected part keeps 0.
				rcolPartsNoRef.Add(i, 0);
			}

			#region 変数定義

			// The receiving part is read directly from robjPlate1, and the joined part is taken as
			// a copy so the caller's vobjPlate2 figures stay unchanged.
			zLNSFDLiner.Types.PlateParts gobjPartsPlate1 = robjPlate1.Parts[vintParts1No];		//接続元Parts情報
			zLNSFDLiner.Types.PlateParts gobjPartsPlate2 = new zLNSFDLiner.Types.PlateParts();
			vobjPlate2.Parts[vintParts2No].Copy(ref gobjPartsPlate2);							//接続先Parts情報

			//スキャロップ情報
			List<zLNSFDLiner.Types.PlateScallop> gobjScrallops1 = gobjPartsPlate1.Scallop;							//接続元
			List<zLNSFDLiner.Types.PlateScallop> gobjScrallops2 = gobjPartsPlate2.Scallop;							//接続先



			//P1図形情報
			List<zLNSFDLiner.Types.Figure2D> gobjPPlateFigure = new List<zLNSFDLiner.Types.Figure2D>();
			List<zLNSFDLiner.Types.Figure2D> gobjCmbPlateFigure = new List<zLNSFDLiner.Types.Figure2D>();		//連結図形


			// This is the receiving part's current figure list; it is read throughout and replaced
			// only once the merged list is built.
			gobjPPlateFigure = gobjPartsPlate1.Figure;

			//接続先図形を変換
			TransformFigures(ref gobjPartsPlate1, ref gobjPartsPlate2, out gobjCmbPlateFigure);
			
			#endregion
			#region 分割位置特定
			//接続先板での接続位置
			zLNSFDLiner.Enums.MaterialEdge gintEdge = zLNSFDLiner.Enums.MaterialEdge.End;
			zLNSFDLiner.Enums.Figure2DSideKind2 gintSide2D = zLNSFDLiner.Enums.Figure2DSideKind2.None;

			// An LF edge, flange or web cut, is treated as the plate start, and any other side
			// kind as the end; this tells the trim routine which end of the joined plate to cut.
			gintSide2D = vobjPlate2.Parts[vintParts2No].Figure[vintParts2ConNo].SideKind;	//接続図形の端面種別
			if (gintSide2D ==
				zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF ||
				gintSide2D ==
				zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
			{
				gintEdge = zLNSFDLiner.Enums.MaterialEdge.Start;
			}
			
			
			//切断前後の図形ID紐付けと切断位置Inx
			Dictionary<int, int> gcolPltTChrtInx;
			int gintWPlateInxs2;

			zLNSFDLiner.Types.Plate objPlate1 =
					new zLNSFDLiner.Types.Plate();
			zLNSFDLiner.Types.Plate objPlate2 =
					new zLNSFDLiner.Types.Plate();

			//切断をするために、vobjPlate2をコピーする
			zLNSFDLiner.Types.Plate objPlate3 =
					new zLNSFDLiner.Types.Plate(vobjPlate2);


			//接続端を切断
			TrimPlateEdgeFigures(//対象板材
							ref objPlate3,
							vintParts2No,
							gintEdge,
							zLNSFDLiner.Enums.PlateKind.Material_Web,
							ref objPlate1,
							ref objPlate2,
							out gcolPltTChrtInx,
							out gintWPlateInxs2
							);
			
			//切断で変わった図形IDをCombineに反映する
			for (int i = 0; i < objPlate3.Combine.Count; i++)
			{
				int gintRtn;
				// Trimming can renumber figures of the connected part, so combine links pointing
				// at that part are moved to the new IDs; links to other parts are left unchanged.
				if ((objPlate3.Combine[i].Parts1.PartsNo ==
					vintParts2No) &&
					(gcolPltTChrtInx.TryGetValue(objPlate3.Combine[i].Parts1.FigID,
												out gintRtn)))
				{
					objPlate3.Combine[i].Parts1.FigID = gintRtn;
				}

				if ((objPlate3.Combine[i].Parts2.PartsNo ==
					vintParts2No) &&
				 (gcolPltTChrtInx.TryGetValue(objPlate3.Combine[i].Parts2.FigID,
												out gintRtn)))
				{
					objPlate3.Combine[i].Parts2.FigID = gintRtn;
				}
			}

			//切断処理された図形をセットする
			objPlate3.Parts[vintParts2No].Copy(ref gobjPartsPlate2);
			TransformFigures(ref gobjPartsPlate1, ref gobjPartsPlate2, out gobjCmbPlateFigure);
			#endregion
			#region P1 対象点

			//切断位置の前後要素
			int gintPFrom = 0;		//切断位置の前要素
			int gintPTo = 0;		//切断位置の次要素


			// The neighbours of the cut index wrap around the closed outline: with 6 figures and
			// cut 0, the previous is 5 and the next is 1; with cut 5 they are 4 and 0.
			gintPFrom = gintWPlateInxs2 - 1;

			//境界線
			if (gintPFrom < 0)
			{
				gintPFrom = gobjCmbPlateFigure.Count - 1;
			}

			gintPTo = gintWPlateInxs2 + 1;

			//境界線
			if (gintPTo > gobjCmbPlateFigure.Count - 1)
			{
				gintPTo = 0;
			}


			//交差判定用線分
			Geometry.zDL_Line _gblcChkFrom = new Geometry.zDL_Line(),
						_gblcChkTo = new Geometry.zDL_Line();

			// Both neighbours are cast to lines, so the figures on either side of the cut must be
			// line figures. The next figure is reversed so each check line runs toward the cut.
			_gblcChkFrom.Ps = ((Geometry.zDL_Line)gobjCmbPlateFigure[gintPTo].Figure).Pe;
			_gblcChkFrom.Pe = ((Geometry.zDL_Line)gobjCmbPlateFigure[gintPTo].Figure).Ps;
			_gblcChkTo.Ps = ((Geometry.zDL_Line)gobjCmbPlateFigure[gintPFrom].Figure).Ps;
			_gblcChkTo.Pe = ((Geometry.zDL_Line)gobjCmbPlateFigure[gintPFrom].Figure).Pe;
			

			//交差する要素No
			int gintPtLNo1 = -1,
				gintPtLNo2 = -1;
			
			//交点初期化
			Geometry.zDL_Point gobjCrossPoint1 = new Geometry.zDL_Point(),
						 gobjCrossPoint2 = new Geometry.zDL_Point();
			
			bool gbolPtLPsSc;

			//接続元要素指定なし
			if (vintParts1ConNo == -1)
			{
				// Without a given figure, the receiving outline is searched for crossings with
				// both check lines, and the crossed figure numbers are returned.
				gbolPtLPsSc = false;
				FindLineCrossings(ref gobjPPlateFigure, ref _gblcChkFrom, ref _gblcChkTo, ref gbolPtLPsSc,
								ref gintPtLNo1, ref gintPtLNo2, out gobjCrossPoint1, out gobjCrossPoint2);
			}
			//接続元要素指定あり
			else
			{
				// With a given figure, the crossings are taken on that one figure, so both
				// crossing indices point at it.
				FindNearestCrossings(	ref gobjPPlateFigure, ref _gblcChkFrom, ref _gblcChkTo, ref vintParts1ConNo,
								out gobjCrossPoint1, out gobjCrossPoint2);

				gintPtLNo1 = vintParts1ConNo;
				gintPtLNo2 = vintParts1ConNo;
			}
			#endregion
			#region 接続先図形の抽出
			//接続先の切断位置以外の図形
			zLNSFDLiner.Types.PlateParts gobjAppPlateParts = new zLNSFDLiner.Types.PlateParts();

			// The original scallop figure numbers are kept aside, so matching is always done
			// against the old numbers and a scallop already renumbered cannot match a later figure
			// again.
			List<zLNSFDLiner.Types.PlateScallop> _gobjScrallops2Org = new List<zLNSFDLiner.Types.PlateScallop>();
			for (int i = 0; i < gobjScrallops2.Count; i++)
			{
				zLNSFDLiner.Types.PlateScallop _gobjOrg = new zLNSFDLiner.Types.PlateScallop();
				gobjScrallops2[i].Copy(ref _gobjOrg);
				_gobjScrallops2Org.Add(_gobjOrg);
			}
			// The figures are copied from the one after the cut around to the one before it,
			// leaving out the cut figure. With 6 figures and cut 0 this is 1..5; with cut 3 it is
			// 4,5 and then 0,1,2.
			if (gintPTo < gintPFrom)
			{
				for (int i = gintPTo; i <= gintPFrom; i++)
				{
					zLNSFDLiner.Types.Figure2D gobjCurrentFigure = new zLNSFDLiner.Types.Figure2D();
					gobjCmbPlateFigure[i].Copy(ref gobjCurrentFigure);

					gobjAppPlateParts.Figure.Add(gobjCurrentFigure);

					//スキャロップ番号振り直し
					for (int j = 0; j < gobjScrallops2.Count; j++)
					{
						// A scallop attached to old figure 4 becomes 0 when the cut is at 3,
						// because figure 4 is copied first.
						if (_gobjScrallops2Org[j].FigID1 == i)
						{
							gobjScrallops2[j].FigID1 = gobjAppPlateParts.Figure.Count - 1;
						}

						if (_gobjScrallops2Org[j].FigID2 == i)
						{
							gobjScrallops2[j].FigID2 = gobjAppPlateParts.Figure.Count - 1;
						}
					}
				}
			}
			else
			{
				for (int i = gintPTo; i < gobjCmbPlateFigure.Count; i++)
				{
					zLNSFDLiner.Types.Figure2D gobjCurrentFigure = new zLNSFDLiner.Types.Figure2D();
					gobjCmbPlateFigure[i].Copy(ref gobjCurrentFigure);

					gobjAppPlateParts.Figure.Add(gobjCurrentFigure);

					//スキャロップ番号振り直し
					for (int j = 0; j < gobjScrallops2.Count; j++)
					{
						if (_gobjScrallops2Org[j].FigID1 == i)
						{
							gobjScrallops2[j].FigID1 = gobjAppPlateParts.Figure.Count - 1;
						}

						if (_gobjScrallops2Org[j].FigID2 == i)
						{
							gobjScrallops2[j].FigID2 = gobjAppPlateParts.Figure.Count - 1;
						}
					}
				}

				for (int i = 0; i <= gintPFrom; i++)
				{
					zLNSFDLiner.Types.Figure2D gobjCurrentFigure = new zLNSFDLiner.Types.Figure2D();
					gobjCmbPlateFigure[i].Copy(ref gobjCurrentFigure);

					gobjAppPlateParts.Figure.Add(gobjCurrentFigure);

					//スキャロップ番号振り直し
					for (int j = 0; j < gobjScrallops2.Count; j++)
					{
						if (_gobjScrallops2Org[j].FigID1 == i)
						{
							gobjScrallops2[j].FigID1 = gobjAppPlateParts.Figure.Count - 1;
						}

						if (_gobjScrallops2Org[j].FigID2 == i)
						{
							gobjScrallops2[j].FigID2 = gobjAppPlateParts.Figure.Count - 1;
						}
					}
				}
			}

			List<zLNSFDLiner.Types.Figure2D> gobjNewPlateFigure = new List<zLNSFDLiner.Types.Figure2D>();
			int gintCurrentFigInx = -1;								//接続元の接続図形No
			// The receiving outline is split at the two crossing points, and gintCurrentFigInx
			// names the figure to be replaced by the joined figures. gcolPltTChrtInx is reassigned
			// here, so it now holds this split's map and no longer the trim map.
			SplitFiguresAtPoints(//接続元
							 ref gobjPPlateFigure,
							 ref gintPtLNo1,
							 ref gintPtLNo2,
							 ref gobjCrossPoint1,
							 ref gobjCrossPoint2,
							 ref gintCurrentFigInx,
							 //戻り値
							 ref rcolScr,
							 out gcolPltTChrtInx
							);
			#endregion
			#region 値戻しとPlateに割り当て
			//連結図形戻し
			zLNSFDLiner.Types.PlateCombine gobjAddCom;
			// Combine links are copied twice: matching uses the untouched copy and edits go to the
			// other, so a FigID already moved to a new number is not matched again.
			List<zLNSFDLiner.Types.PlateCombine> gobjAddComs = new List<zLNSFDLiner.Types.PlateCombine>();
			List<zLNSFDLiner.Types.PlateCombine> _gobjAddComs = new List<zLNSFDLiner.Types.PlateCombine>();

			for (int i = 0; i < objPlate3.Combine.Count; i++)
			{
				gobjAddCom = new zLNSFDLiner.Types.PlateCombine();
				objPlate3.Combine[i].Copy(ref gobjAddCom);
				gobjAddComs.Add(gobjAddCom);

				zLNSFDLiner.Types.PlateCombine _gobjAddCom = new zLNSFDLiner.Types.PlateCombine();
				objPlate3.Combine[i].Copy(ref _gobjAddCom);
				_gobjAddComs.Add(_gobjAddCom);
			}

			//P1連結図形戻し
			List<zLNSFDLiner.Types.PlateCombine> gobjAddPCPs =
					new List<zLNSFDLiner.Types.PlateCombine>();

			// The receiving plate's links are copied only for matching; the rewrites below go
			// straight into robjPlate1.Combine.
			for (int i = 0; i < robjPlate1.Combine.Count; i++)
			{
				zLNSFDLiner.Types.PlateCombine gobjAddPCPInfo =
						new zLNSFDLiner.Types.PlateCombine();
				robjPlate1.Combine[i].Copy(ref gobjAddPCPInfo);

				gobjAddPCPs.Add(gobjAddPCPInfo);
			}

			//図形追加
			List<int> _gcolAtch = new List<int>();					//新規要素番号保存用
			// New figure IDs start at 0 and increase by one for each figure kept, in output order.
			int gintFigMax = -1;									//図形ID採番


			#region 値戻し母材
			//スキャロップ値戻し用
			List<zLNSFDLiner.Types.PlateScallop> gobjAddSscs =
					new List<zLNSFDLiner.Types.PlateScallop>();
			
			// Scallops of both plates are copied so the new numbers can be written while the
			// originals still give the old positions.
			for (int i = 0; i < gobjScrallops1.Count; i++)
			{
				zLNSFDLiner.Types.PlateScallop gobjAdd =
					new zLNSFDLiner.Types.PlateScallop();
				gobjScrallops1[i].Copy(ref gobjAdd);

				gobjAddSscs.Add(gobjAdd);
			}

			List<zLNSFDLiner.Types.PlateScallop> gobjAddScCP =
					new List<zLNSFDLiner.Types.PlateScallop>();
			
			for (int i = 0; i < gobjScrallops2.Count; i++)
			{
				zLNSFDLiner.Types.PlateScallop gobjAdd =
					new zLNSFDLiner.Types.PlateScallop();
				gobjScrallops2[i].Copy(ref gobjAdd);

				gobjAddScCP.Add(gobjAdd);
			}
			#endregion

			#region 分割図形の新IDテーブル作成
			// Each figure number the split maps to (skipping -1) gets a slot, which is filled with
			// that figure's new ID when it is copied.
			Dictionary<int, int> gintAddFigs = new Dictionary<int, int>();
			foreach (KeyValuePair<int, int> gpnlKeyValue in gcolPltTChrtInx)
			{
				if (gpnlKeyValue.Value != -1)
				{
					gintAddFigs.Add(gpnlKeyValue.Value, -1);
				}
			}
			#endregion
			#region 追加図形ルーチン
			int gintCPAtch;

			// Every figure of the receiving outline is copied in order, except the one at
			// gintCurrentFigInx, which is replaced by the extracted figures of the joined plate.
			for (int i = 0; i < gobjPPlateFigure.Count; i++)
			{
				//接続部分
				if (i ==
					gintCurrentFigInx)
				{
					// The extracted figures are inserted in their extracted order, so the joined
					// outline is stitched in at the replaced figure.
					for (int j = 0; j < gobjAppPlateParts.Figure.Count; j++)
					{
						if (j == 0)
						{
							//先頭図形は始点を接続元に合わせる
							zLNSFDLiner.Types.Figure2D gobjInvertFigure = new zLNSFDLiner.Types.Figure2D();

							gobjAppPlateParts.Figure[j].Copy(ref gobjInvertFigure);
							((Geometry.zDL_Line)gobjInvertFigure.Figure).Ps = ((Geometry.zDL_Line)gobjPPlateFigure[i].Figure).Ps;


							// The first joined figure starts at the replaced figure's start point;
							// if that makes it zero length, Comp is true and the figure is dropped
							// along with its IDs and scallop numbers.
							if (((Geometry.zDL_Line)gobjInvertFigure.Figure).Ps.Comp(ref ((Geometry.zDL_Line)gobjInvertFigure.Figure).Pe) == false)
							{
								// The new ID is given only when the figure is kept, so dropped
								// figures leave no gaps in the numbering.
								gintCPAtch =
									++gintFigMax;
								gobjInvertFigure.ID = gintCPAtch;

								#region Combine連結情報更新(1要素目の始点連結)

								for (int k = 0; k < _gobjAddComs.Count; k++)
								{
									if ((_gobjAddComs[k].Parts1.PartsNo ==
										vintParts2No) &&
										(_gobjAddComs[k].Parts1.FigID ==
										gobjAppPlateParts.Figure[j].ID))
									{
										gobjAddComs[k].Parts1.FigID = gintCPAtch;
									}

									if ((_gobjAddComs[k].Parts2.PartsNo ==
										vintParts2No) &&
										(_gobjAddComs[k].Parts2.FigID ==
										gobjAppPlateParts.Figure[j].ID))
									{
										gobjAddComs[k].Parts2.FigID = gintCPAtch;
									}
								}
								#endregion

								gobjNewPlateFigure.Add(gobjInvertFigure);

								// rcolAtach records the list positions of every joined figure that
								// is inserted.
								rcolAtach.Add(gobjNewPlateFigure.Count - 1);		//新規作成図形Noを格納



								//先頭を保存する
								_gcolAtch.Add(gobjNewPlateFigure.Count - 1);

								//スキャロップ番号振り直し
								for (int k = 0; k < gobjScrallops2.Count; k++)
								{
									// The joined plate's scallops were already renumbered to
									// extracted positions, so matching on j finds the scallops of
									// this extracted figure.
									if (gobjScrallops2[k].FigID1 == j)
									{
										gobjAddScCP[k].FigID1 = gobjNewPlateFigure.Count - 1;
									}
									if (gobjScrallops2[k].FigID2 == j)
									{
										gobjAddScCP[k].FigID2 = gobjNewPlateFigure.Count - 1;
									}
								}
							}
						}
						else if (j ==
							gobjAppPlateParts.Figure.Count - 1)
						{
							//最後の図形は終点を接続元に合わせる
							zLNSFDLiner.Types.Figure2D _gobjInvertFigure1 = new zLNSFDLiner.Types.Figure2D();

							gobjAppPlateParts.Figure[j].Copy(ref _gobjInvertFigure1);
							// The last joined figure ends at the replaced figure's end point, and
							// like the first it is kept only if it still has length.
							_gobjInvertFigure1.ID = gintFigMax;
							((Geometry.zDL_Line)_gobjInvertFigure1.Figure).Pe = ((Geometry.zDL_Line)gobjPPlateFigure[i].Figure).Pe;


							if (((Geometry.zDL_Line)_gobjInvertFigure1.Figure).Ps.Comp(ref ((Geometry.zDL_Line)_gobjInvertFigure1.Figure).Pe) == false)
							{
								gintCPAtch =
									++gintFigMax;
								_gobjInvertFigure1.ID = gintCPAtch;

								#region Combine連結情報更新(最後の図形の終点連結)

								for (int k = 0; k < _gobjAddComs.Count; k++)
								{
									if ((_gobjAddComs[k].Parts1.PartsNo ==
										vintParts2No) &&
										(_gobjAddComs[k].Parts1.FigID ==
										gobjAppPlateParts.Figure[j].ID))
									{
										gobjAddComs[k].Parts1.FigID = gintCPAtch;
									}

									if ((_gobjAddComs[k].Parts2.PartsNo ==
										vintParts2No) &&
										(_gobjAddComs[k].Parts2.FigID ==
										gobjAppPlateParts.Figure[j].ID))
									{
										gobjAddComs[k].Parts2.FigID = gintCPAtch;
									}
								}
								#endregion


								gobjNewPlateFigure.Add(_gobjInvertFigure1);
								rcolAtach.Add(gobjNewPlateFigure.Count - 1);		//新規作成図形Noを格納

								//追加図形番号保存
								if (i == gobjPPlateFigure.Count - 1)
								{
									// After the last joined figure, the next figure is saved as
									// the first one when the replaced figure was last in the
									// outline, since the outline is closed; otherwise it is the
									// next position to be filled.
									_gcolAtch.Add(0);			//次の図形は先頭
								}
								else
								{
									_gcolAtch.Add(gobjNewPlateFigure.Count);	//次に追加される図形No
								}

								//スキャロップ番号振り直し
								for (int k = 0; k < gobjScrallops2.Count; k++)
								{
									if (gobjScrallops2[k].FigID1 == j)
									{
										gobjAddScCP[k].FigID1 = gobjNewPlateFigure.Count - 1;
									}
									if (gobjScrallops2[k].FigID2 == j)
									{
										gobjAddScCP[k].FigID2 = gobjNewPlateFigure.Count - 1;
									}
								}
							}
						}
						else
						{
							//中間部分のコピー
							zLNSFDLiner.Types.Figure2D gobjInvertFigure1 = new zLNSFDLiner.Types.Figure2D();
							gobjAppPlateParts.Figure[j].Copy(ref gobjInvertFigure1);

							#region Combine連結情報更新(中間図形)

							// Middle figures keep their geometry unchanged and always get a new
							// ID.
							gintCPAtch = ++gintFigMax;
							gobjInvertFigure1.ID = gintCPAtch;

							for (int k = 0; k < _gobjAddComs.Count; k++)
							{
								if ((_gobjAddComs[k].Parts1.PartsNo ==
									vintParts2No) &&
									(_gobjAddComs[k].Parts1.FigID ==
									gobjAppPlateParts.Figure[j].ID))
								{
									gobjAddComs[k].Parts1.FigID = gintCPAtch;
								}

								if ((_gobjAddComs[k].Parts2.PartsNo ==
									vintParts2No) &&
									(_gobjAddComs[k].Parts2.FigID ==
									gobjAppPlateParts.Figure[j].ID))
								{
									gobjAddComs[k].Parts2.FigID = gintCPAtch;
								}
							}
							#endregion

							gobjNewPlateFigure.Add(gobjInvertFigure1);
							rcolAtach.Add(gobjNewPlateFigure.Count - 1);						//新規作成図形Noを格納

							//スキャロップ番号振り直し
							for (int k = 0; k < gobjScrallops2.Count; k++)
							{
								if (gobjScrallops2[k].FigID1 == j)
								{
									gobjAddScCP[k].FigID1 = gobjNewPlateFigure.Count - 1;
								}
								if (gobjScrallops2[k].FigID2 == j)
								{
									gobjAddScCP[k].FigID2 = gobjNewPlateFigure.Count - 1;
								}
							}
						}
					}
				}

				//接続部分ではない
				else
				{
					//図形追加
					zLNSFDLiner.Types.Figure2D gobjInvertFigure = new zLNSFDLiner.Types.Figure2D();
					// Figures of the receiving outline keep their geometry and get the next ID.
					// Its links are matched on the old ID in the copy and rewritten in robjPlate1.
					gobjPPlateFigure[i].Copy(ref gobjInvertFigure);

					#region Combine連結情報更新(付け方に関係なく)
					gintCPAtch = ++gintFigMax;
					gobjInvertFigure.ID = gintCPAtch;

					for (int j = 0; j < gobjAddPCPs.Count; j++)
					{
						if ((gobjAddPCPs[j].Parts1.PartsNo ==
							vintParts1No) &&
							(gobjAddPCPs[j].Parts1.FigID ==
							gobjPPlateFigure[i].ID))
						{
							robjPlate1.Combine[j].Parts1.FigID =
								gobjInvertFigure.ID;
						}

						if ((gobjAddPCPs[j].Parts2.PartsNo ==
							vintParts1No) &&
							(gobjAddPCPs[j].Parts2.FigID ==
							gobjPPlateFigure[i].ID))
						{
							robjPlate1.Combine[j].Parts2.FigID =
								gobjInvertFigure.ID;
						}
					}

					#endregion


					gobjNewPlateFigure.Add(gobjInvertFigure);

					// If the split map points at this figure, its new ID is recorded so rcolRef
					// can be built.
					if (gintAddFigs.ContainsKey(i) == true)
					{
						gintAddFigs[i] = gobjInvertFigure.ID;
					}

					//スキャロップ番号振り直し
					for (int j = 0; j < gobjScrallops1.Count; j++)
					{
						// The receiving plate's scallops are moved from old figure position i to
						// the new list position.
						if (gobjScrallops1[j].FigID1 ==
							i)
						{
							gobjAddSscs[j].FigID1 = gobjNewPlateFigure.Count - 1;
						}
						if (gobjScrallops1[j].FigID2 ==
							i)
						{
							gobjAddSscs[j].FigID2 = gobjNewPlateFigure.Count - 1;
						}
					}
					// Each linked-scallop entry equal to i adds this figure's new position to the
					// output list, once per matching entry.
					for (int j = 0; j < rcolScr.Count; j++)
					{
						if (rcolScr[j] ==
							i)
						{
							//連動スキャロップの図形Noを新しい番号にする
							_gcolAtch.Add(gobjNewPlateFigure.Count - 1);
						}
					}


				}
			}

			//戻り値振り返し
			gobjPPlateFigure = gobjNewPlateFigure;

			// The split map is resolved to final IDs: for example, if split figure 7 maps to
			// figure 3 and figure 3 was copied with new ID 5, rcolRef gets 7→5. Entries whose
			// target was not copied are left out.
			Dictionary<int, int> gobjRefPValue = new Dictionary<int, int>();
			foreach (KeyValuePair<int, int> gpnlKeyValue in gcolPltTChrtInx)
			{
				int _gintCP_FigID;
				if (gintAddFigs.TryGetValue(gpnlKeyValue.Value, out _gintCP_FigID))
				{
					gobjRefPValue.Add(gpnlKeyValue.Key, _gintCP_FigID);
				}
			}
			rcolRef = gobjRefPValue;
			// The caller's linked-scallop list is replaced by the positions gathered in _gcolAtch.
			rcolScr = _gcolAtch;

			#endregion
			#endregion
			#region 連結図形 元 Parts紐付けまとめ

			// The receiving part takes the merged outline and its own renumbered scallops,
			// followed by the joined plate's renumbered scallops.
			robjPlate1.Parts[vintParts1No].Figure = gobjPPlateFigure;			//連結後の形状
			robjPlate1.Parts[vintParts1No].Scallop = gobjAddSscs;				//接続元スキャロップ

			for (int i = 0; i < gobjAddScCP.Count; i++)
			{
				robjPlate1.Parts[vintParts1No].Scallop.Add(gobjAddScCP[i]);		//接続先のスキャロップを追加
			}
			
			// Part indices of the joined plate are mapped into the receiving plate: the connected
			// part becomes vintParts1No, and every other part is appended.
			Dictionary<int, int> gobjPRef = new Dictionary<int, int>();
			//Part管理Noを反映
			for (int i = 0; i < objPlate3.Parts.Count; i++)
			{
				if (i != vintParts2No)
				{
					zLNSFDLiner.Types.PlateParts gobjPC_Parts = new zLNSFDLiner.Types.PlateParts();
					objPlate3.Parts[i].Copy(ref gobjPC_Parts);
					robjPlate1.Parts.Add(gobjPC_Parts);

					// For example, if plate 2 has parts 0..2 and connects through part 1, plate 1
					// has two parts and vintParts1No is 0, the map is 0→2, 1→0, 2→3.
					gobjPRef.Add(
								i,
								robjPlate1.Parts.Count - 1);		//紐付けを取る(連結先Parts_index, 連結元Parts_Index)

					rcolAddPartsNo.Add(robjPlate1.Parts.Count - 1);	//追加Parts要素No出力

					rcolPartsNoRef[i] = robjPlate1.Parts.Count - 1;		//新規Parts INDEX
				}
				else
				{
					gobjPRef.Add(
								i,
								vintParts1No
								);									//接続したPartsは接続元の要素番号となる
				}
			}

			//連結情報のParts番号を置き換えて追加する
			for (int i = 0; i < gobjAddComs.Count; i++)
			{
				// The joined plate's links are appended only after their part numbers are turned
				// into receiving-plate indices by the map built above.
				gobjAddComs[i].Parts1.PartsNo = gobjPRef[gobjAddComs[i].Parts1.PartsNo];
				gobjAddComs[i].Parts2.PartsNo = gobjPRef[gobjAddComs[i].Parts2.PartsNo];

				robjPlate1.Combine.Add(gobjAddComs[i]);
			}
			#endregion
		}
		#endregion

	}
}
