/*
 * Merges a straight girder of Sp1 flange type with the materials joined to its ends by
 * SpecialShape1 joints, editing the passed material in place. It first applies gating checks, each
 * of which returns false and leaves the material unchanged. It then finds up to two partner
 * materials, index 0 for the LF end and index 1 for the RG end. It re-frames the first part of its
 * own web along the core line and links that web's end edge figures to each partner web. Last, it
 * pulls in the partners' non-web plates, end connections and end coordinates.
 */
using System;
using System.Collections.Generic;
using System.Text;               // StringBuilderクラス使用 
using System.IO;                 // ファイル関連クラス使用
using System.Xml.Serialization;

using LN;                        // このライブラリのクラス、関数使用時に必要

namespace LN
{
	////////////////////////////////////////////////////////////////////////////////
	// クラス
	////////////////////////////////////////////////////////////////////////////////

	public partial class zLNSFDLiner
	{
		////////////////////////////////////////////////////////////////////////////////
		// Conv_Material_SpecialShape1
		////////////////////////////////////////////////////////////////////////////////

		public static bool Conv_Material_SpecialShape1(
			zLNSFDLiner vobjzLNSFDLiner,
			SteelMaster vobjzLNBzMst,
			ref zLNSFDLiner.Types.Material robjMaterial
			)
		{
			////////////////////
			// Materialの直線判定
			////////////////////
			if (robjMaterial.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight)
			{
				// Only materials whose coordinate kind is Straight are converted; every other kind
				// returns false before anything is touched.
				return false;
			}

			////////////////////
			// Materialの通常部材判定
			////////////////////
			Enums.InpType InpType;
			int Level3Type;
			byte BrkFlg;
			byte UpLowFlg;
			// The code decodes into four values, but only the break flag decides anything here.
			Conv_CodeToInfo(robjMaterial.Code, out InpType, out Level3Type, out BrkFlg, out UpLowFlg);
			if (BrkFlg != 0)
			{
				// A nonzero break flag marks something other than a normal member, so the material
				// is rejected.
				return false;
			}

			////////////////////
			// Materialの桁判定
			////////////////////
			if (robjMaterial.MstKind != SteelMaster.Enums.MstKind.Girder)
			{
				return false;
			}

			////////////////////
			// 再配置マスターのGirder情報取得
			////////////////////
			SteelMaster.Models.Girder Girder;
			// The master girder is looked up by the material's MstID; only its Kind is used below.
			vobjzLNBzMst.GetData_Girder(robjMaterial.MstID, out Girder);

			////////////////////
			// 桁タイプ（フランジ形状）判定
			////////////////////
			if (Girder.Kind != SteelMaster.Enums.Girder.Kind.Sp1)
			{
				return false;
			}

			////////////////////
			// JointI情報取得、相手材情報取得
			////////////////////
			zLNSFDLiner.Types.Material[] ConMaterial = new zLNSFDLiner.Types.Material[2];
			// Slot 0 is filled from the LF end and slot 1 from the RG end. A slot stays null when
			// that end has no JointI of kind SpecialShape1, and every later loop skips null slots.
			for (int i = 0; i < 2; i++)
			{
				zLNSFDLiner.Types.MaterialConnect MaterialConnect;
				if (i == 0)
				{
					MaterialConnect = robjMaterial.LF;
				}
				else
				{
					MaterialConnect = robjMaterial.RG;
				}

				if (MaterialConnect.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
				{
					////////////////////
					// JointI情報取得
					////////////////////
					zLNSFDLiner.Types.JointI JointI;
					// Get_JointI reports whether the ID was found, and JointI is read only when it
					// was.
					bool JointIExist = vobjzLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, MaterialConnect.Joint.ID, out JointI);
					if (JointIExist == true)
					{
						////////////////////
						// JointI種別判定
						////////////////////
						if (JointI.Kind == zLNSFDLiner.Enums.JointIKind.SpecialShape1)
						{
							////////////////////
							// 相手材情報取得
							////////////////////
							if (JointI.ConLF.ID == robjMaterial.ID)
							{
								vobjzLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointI.ConRG.ID, out ConMaterial[i]);
							}
							else
							{
								vobjzLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointI.ConLF.ID, out ConMaterial[i]);
							}
						}
					}
				}
			}

			////////////////////
			// Material先頭のパーツのArrangeを再設定
			////////////////////

			////////////////////
			// Ｗｅｂ選択
			////////////////////
			zLNSFDLiner.Types.Plate PlCoreMat = null;
			// The first plate of kind Material_Web in the first part is taken as this material's
			// web.
			for (int i = 0; i < robjMaterial.Parts[0].Plate.Count; i++)
			{
				if (robjMaterial.Parts[0].Plate[i].Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
				{
					PlCoreMat = robjMaterial.Parts[0].Plate[i];
					break;
				}
			}

			// Only the web's first plate part is repositioned below, and the same object is edited
			// in place.
			zLNSFDLiner.Types.PlateParts PlPaOut = PlCoreMat.Parts[0];

			////////////////////
			// 出力ウェブのアフィン３Ｄを計算
			////////////////////
			Geometry.zDLAffine3D AfOut;
			PlPaOut.Get_Affine3D(out AfOut);

			////////////////////
			// Preの直線取得
			////////////////////
			Geometry.zDL_3DLine Line2;
			zLNSFDLiner.Types.MaterialCoord PreMatCoord = (zLNSFDLiner.Types.MaterialCoord)robjMaterial.Parts[0].Coord;
			Line2 = new Geometry.zDL_3DLine();

			////////////////////
			// 出力ウェブの平面取得
			////////////////////
			Geometry.zDLPlane3D PlOut;
			PlOut = new Geometry.zDLPlane3D();
			// The web plane passes through the first three placement points of the plate part.
			PlOut.CalcPlane(ref PlPaOut.Pos3D[0], ref PlPaOut.Pos3D[1], ref PlPaOut.Pos3D[2]);

			////////////////////
			// コアラインと平面の交点を直線座標にセット
			////////////////////
			PlOut.CrossPoint(ref PreMatCoord.Core.Ps, ref Line2.Ps);
			PlOut.CrossPoint(ref PreMatCoord.Core.Pe, ref Line2.Pe);

			////////////////////
			// ３Ｄの直交する３つの軸ベクトルを格納
			////////////////////
			Geometry.zDL_3DPoint[] Vector = new Geometry.zDL_3DPoint[3];

			////////////////////
			// 局所回転等を参考に、基本的な３Ｄの軸（回転軸）を決める
			////////////////////
			Geometry.Geometry3D.Vector.NormalLineUnit(ref PlPaOut.Pos3D[0], ref PlPaOut.Pos3D[1], ref PlPaOut.Pos3D[2], ref Vector[0]);
			Geometry.Geometry3D.Vector.LineUnit(ref Line2.Ps, ref Line2.Pe, ref Vector[1]);
			Geometry.Geometry3D.Vector.CrossProduct(ref Vector[0], ref Vector[1], ref Vector[2]);
			Geometry.Geometry3D.Vector.Unit(ref Vector[2]);

			////////////////////
			// ３Ｄの軸を、配置軸右方向と配置軸（主方向）上方向に合わせて回転
			////////////////////
			PlPaOut.Pos3D[0] = Line2.Ps;
			PlPaOut.Pos3D[1].X = PlPaOut.Pos3D[0].X + Vector[1].X; PlPaOut.Pos3D[1].Y = PlPaOut.Pos3D[0].Y + Vector[1].Y; PlPaOut.Pos3D[1].Z = PlPaOut.Pos3D[0].Z + Vector[1].Z;
			PlPaOut.Pos3D[2].X = PlPaOut.Pos3D[0].X + Vector[2].X; PlPaOut.Pos3D[2].Y = PlPaOut.Pos3D[0].Y + Vector[2].Y; PlPaOut.Pos3D[2].Z = PlPaOut.Pos3D[0].Z + Vector[2].Z;

			////////////////////
			// 回転除く３Ｄを配置軸の２Ｄに変換
			////////////////////
			Geometry.zDL_3DLine ConvertLine3D = new Geometry.zDL_3DLine(ref Line2);
			ConvertLine3D.Transform_Affine3D(ref AfOut);
			Geometry.zDL_Line ConvertLine2D = new Geometry.zDL_Line();
			Geometry.Geometry3D.enm.ConvPlane ConvPlane = Geometry.Geometry3D.enm.ConvPlane.XY;
			Geometry.Geometry3D.Conv.Point3DTo2D(ref ConvertLine3D.Ps, ConvPlane, ref ConvertLine2D.Ps);
			Geometry.Geometry3D.Conv.Point3DTo2D(ref ConvertLine3D.Pe, ConvPlane, ref ConvertLine2D.Pe);

			////////////////////
			// 出力ウェブの配置座標の角度取得
			////////////////////
			double Theta = Geometry.zDLCAD.Angle.Line(ref ConvertLine2D.Ps, ref ConvertLine2D.Pe);

			////////////////////
			// 図形の２Ｄアフィンを回転を計算
			////////////////////
			Geometry.zDLAffine2D AfGaikei = new Geometry.zDLAffine2D();
			// The move comes first and the rotation second, so the line's start lands on the
			// origin and its direction is turned by -Theta onto angle zero. This matches the
			// figures to the new frame set on Pos3D.
			AfGaikei.Move(-ConvertLine2D.Ps.X, -ConvertLine2D.Ps.Y);
			AfGaikei.Rotate(-Theta);

			////////////////////
			// ウェブ図形の形状全体に対して、配置軸を設定
			////////////////////
			for (int i = 0; i < PlPaOut.Figure.Count; i++)
			{
				// Every figure of the repositioned plate part receives the same transform, so the
				// outline keeps its shape relative to the line.
				PlPaOut.Figure[i].Transform_Affine2D(ref AfGaikei);
			}

			////////////////////
			// 相手材ループ
			////////////////////
			for (int i = 0; i < ConMaterial.Length; i++)
			{
				if (ConMaterial[i] != null)
				{
					////////////////////
					// Ｗｅｂ選択
					////////////////////
					zLNSFDLiner.Types.Plate PlCon = null;
					for (int k = 0; k < ConMaterial[i].Parts[0].Plate.Count; k++)
					{
						if (ConMaterial[i].Parts[0].Plate[k].Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
						{
							PlCon = ConMaterial[i].Parts[0].Plate[k];
							break;
						}
					}
					if (PlCon != null)
					{
						////////////////////
						// 図形選択
						////////////////////
						zLNSFDLiner.Enums.Figure2DSideKind2 Kind1;
						zLNSFDLiner.Enums.Figure2DSideKind2 Kind0;

						// For the LF partner, this web's LF edge figure pairs with the partner
						// web's RG edge figure. The RG partner uses the reverse pairing.
						if (i == 0)
						{
							Kind1 = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
							Kind0 = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
						}
						else
						{
							Kind1 = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
							Kind0 = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
						}

						////////////////////
						// 図形選択
						////////////////////
						int i1f = -1;
						// Only the first matching figure of each kind is used. If either side has
						// no such figure, no link is made for that partner.
						for (int k = 0; k < PlCoreMat.Parts[0].Figure.Count; k++)
						{
							zLNSFDLiner.Types.Figure2D FiMat = PlCoreMat.Parts[0].Figure[k];
							if (FiMat.SideKind == Kind1)
							{
								i1f = k;
								break;
							}
						}

						if (i1f != -1)
						{
							////////////////////
							// 図形選択
							////////////////////
							int i0f = -1;
							for (int k = 0; k < PlCon.Parts[0].Figure.Count; k++)
							{
								zLNSFDLiner.Types.Figure2D FiConGet = PlCon.Parts[0].Figure[k];
								if (FiConGet.SideKind == Kind0)
								{
									i0f = k;
									break;
								}
							}
							if (i0f != -1)
							{
								////////////////////
								// 端部どめ用出力以外使用しない
								////////////////////
								List<int> Attached = new List<int>();

								////////////////////
								// Point・図形＃間の連結
								////////////////////
								zLNSFDChart.psubPlateConnect(ref PlCoreMat, 0, i1f, ref PlCon, 0, i0f, ref Attached);

							}
						}
					}
				}
			}

			////////////////////
			// 相手材ループ
			////////////////////
			for (int i = 0; i < ConMaterial.Length; i++)
			{
				if (ConMaterial[i] != null)
				{
					////////////////////
					// 相手材のプレート追加
					////////////////////
					for (int k = 0; k < ConMaterial[i].Parts[0].Plate.Count; k++)
					{
						zLNSFDLiner.Types.Plate ConPlate = ConMaterial[i].Parts[0].Plate[k];
						if (ConPlate.Kind != zLNSFDLiner.Enums.PlateKind.Material_Web)
						{
							robjMaterial.Parts[0].Plate.Add(new zLNSFDLiner.Types.Plate(ref ConPlate));
						}
					}
				}
			}

			////////////////////
			// 取得し変更とのMaterialConnect情報
			////////////////////
			for (int i = 0; i < ConMaterial.Length; i++)
			{
				if (ConMaterial[i] != null)
				{
					if (i == 0)
					{
						ConMaterial[i].LF.Copy(ref robjMaterial.LF);
					}
					else
					{
						ConMaterial[i].RG.Copy(ref robjMaterial.RG);
					}
				}
			}

			////////////////////
			// 相手Materialとの親子情報
			////////////////////
			zLNSFDLiner.Types.MaterialCoord NewMaterialCoord = robjMaterial.Coord as zLNSFDLiner.Types.MaterialCoord;
			zLNSFDLiner.Types.MaterialCoord NewPartCoord = robjMaterial.Parts[0].Coord as zLNSFDLiner.Types.MaterialCoord;
			// The LF partner supplies the start points (Ps) and the RG partner the end points
			// (Pe). Each goes into both the material's and the first part's coordinates as a new
			// point, so the merged material spans from the LF partner's start to the RG partner's
			// end.
			for (int i = 0; i < ConMaterial.Length; i++)
			{
				if (ConMaterial[i] != null)
				{
					if (i == 0)
					{
						zLNSFDLiner.Types.MaterialCoord CoordMat = ConMaterial[i].Coord as zLNSFDLiner.Types.MaterialCoord;
						NewMaterialCoord.FrameLU.Ps = new Geometry.zDL_3DPoint(CoordMat.FrameLU.Ps);
						NewMaterialCoord.FrameRU.Ps = new Geometry.zDL_3DPoint(CoordMat.FrameRU.Ps);
						NewMaterialCoord.FrameLD.Ps = new Geometry.zDL_3DPoint(CoordMat.FrameLD.Ps);
						NewMaterialCoord.FrameRD.Ps = new Geometry.zDL_3DPoint(CoordMat.FrameRD.Ps);
						NewMaterialCoord.Center.Ps = new Geometry.zDL_3DPoint(CoordMat.Center.Ps);
						NewMaterialCoord.Core.Ps = new Geometry.zDL_3DPoint(CoordMat.Core.Ps);
						NewPartCoord.FrameLU.Ps = new Geometry.zDL_3DPoint(CoordMat.FrameLU.Ps);
						NewPartCoord.FrameRU.Ps = new Geometry.zDL_3DPoint(CoordMat.FrameRU.Ps);
						NewPartCoord.FrameLD.Ps = new Geometry.zDL_3DPoint(CoordMat.FrameLD.Ps);
						NewPartCoord.FrameRD.Ps = new Geometry.zDL_3DPoint(CoordMat.FrameRD.Ps);
						NewPartCoord.Center.Ps = new Geometry.zDL_3DPoint(CoordMat.Center.Ps);
						NewPartCoord.Core.Ps = new Geometry.zDL_3DPoint(CoordMat.Core.Ps);
					}
					else
					{
						zLNSFDLiner.Types.MaterialCoord CoordMat = ConMaterial[i].Coord as zLNSFDLiner.Types.MaterialCoord;
						NewMaterialCoord.FrameLU.Pe = new Geometry.zDL_3DPoint(CoordMat.FrameLU.Pe);
						NewMaterialCoord.FrameRU.Pe = new Geometry.zDL_3DPoint(CoordMat.FrameRU.Pe);
						NewMaterialCoord.FrameLD.Pe = new Geometry.zDL_3DPoint(CoordMat.FrameLD.Pe);
						NewMaterialCoord.FrameRD.Pe = new Geometry.zDL_3DPoint(CoordMat.FrameRD.Pe);
						NewMaterialCoord.Center.Pe = new Geometry.zDL_3DPoint(CoordMat.Center.Pe);
						NewMaterialCoord.Core.Pe = new Geometry.zDL_3DPoint(CoordMat.Core.Pe);
						NewPartCoord.FrameLU.Pe = new Geometry.zDL_3DPoint(CoordMat.FrameLU.Pe);
						NewPartCoord.FrameRU.Pe = new Geometry.zDL_3DPoint(CoordMat.FrameRU.Pe);
						NewPartCoord.FrameLD.Pe = new Geometry.zDL_3DPoint(CoordMat.FrameLD.Pe);
						NewPartCoord.FrameRD.Pe = new Geometry.zDL_3DPoint(CoordMat.FrameRD.Pe);
						NewPartCoord.Center.Pe = new Geometry.zDL_3DPoint(CoordMat.Center.Pe);
						NewPartCoord.Core.Pe = new Geometry.zDL_3DPoint(CoordMat.Core.Pe);
					}
				}
			}

			// True is returned once the gating checks pass, even when no partner was found and
			// only the web was re-framed.
			return true;
		}
	}
}
