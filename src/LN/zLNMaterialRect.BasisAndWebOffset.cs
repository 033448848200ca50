/*
 * Works out drawing sizes, reference positions and per-face web offsets for steel members drawn as
 * rectangles, and rebuilds direct arcs in a point group as corner fillets. GetMatVH turns a
 * material's WH/FH into drawn width and height by shape and placement set. GetMatBasisPos first
 * widens those for pairs through ExpandVHForPair, then moves a centre point by flange basis, web
 * basis and a base-position code. The web-offset methods read four face kinds through
 * GetDataMatFace and call CalcWebOffset only for Channel or Rip faces. GetMatRectList calls
 * GetMatRect with mirrored sets to build one or two rectangle entries, depending on the pair kind.
 */
using System;
using System.Collections.Generic;
using Geometry;
using SteelFrame;
using LN;

namespace LN
{
	//================================================================
	//　鉄骨寸法クラス -- ここから --
	//================================================================
	public partial class zLNMaterialRect
	{
		//========================================
		//  補助機能
		//========================================

		/// <summary>ダイレクトアークと言う事はPDat(i-1)から[i]の時点で支点がわかると言う前提
		/// 
		/// </summary>
		private static void NormalizeArcDirections(ref MaterialRectTypes.PosGroup d)
		{
			// Each DirectArc entry's FEllipseArc.Pc is used as the corner where the edges to the
			// previous and next points meet. It is replaced with a fillet centre, and the arc's
			// end points and direction are rewritten.
			int i;

			for(i = 0; i < d.PDat.Count; i++)
			{
				if(d.PDat[i].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.DirectArc)
				{
					int j = i - 1;

					if(j < 0) { j = d.PDat.Count - 1; }

					Geometry.zDL_Line l1 = new Geometry.zDL_Line(d.PDat[i].FEllipseArc.Pc,d.PDat[j].Pos);

					if(l1.Ps.Comp(l1.Pe))
					{
						d.PDat[i].DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
						continue;
					}

					j = i + 1;

					if(j > d.PDat.Count - 1) { j = 0; }

					Geometry.zDL_Line l2 = new Geometry.zDL_Line(d.PDat[i].FEllipseArc.Pc,d.PDat[j].Pos);

					if(l2.Ps.Comp(l2.Pe))
					{
						d.PDat[i].DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
						continue;
					}

					double a1 = Geometry.zDLCAD.Angle.Line(ref l1.Ps,ref l1.Pe);
					double a2 = Geometry.zDLCAD.Angle.Line(ref l2.Ps,ref l2.Pe);
					Geometry.zDLCAD.Conv.DEGSE(ref a1,ref a2);
					// a2 − a1 is the angle between the two edges, so angle = |90° − half of it|.
					// For example, a1 = 0 and a2 = 120 give |90 − 60| = 30.
					double angle = Math.Abs(90 - ((a2 - a1) * 0.5));
					double r = d.PDat[i].R;

					//---------------------------------------
					//　Ｒが45°の場合は無視
					//---------------------------------------
					if(!Geometry.zDLCAD.Comp.DEG(angle,45))
					{
						// tan(90° − θ/2) equals 1/tan(θ/2), so this turns the radius into the
						// distance from the corner to each tangent point. For example, r = 10 at
						// angle 30 gives about 5.77. At 45° the tangent is 1, which is why that
						// case is skipped without changing r.
						r = r * Math.Tan(angle * (Math.PI / 180));
					}

					Geometry.zDL_Line l3 = new Geometry.zDL_Line();
					Geometry.zDL_Line l4 = new Geometry.zDL_Line();
					Geometry.zDLCAD.Move.PointOnLineH(r,ref l1.Ps,ref l1.Pe,ref l3.Ps);
					Geometry.zDLCAD.Move.PointOnLineV(100,ref l1.Ps,ref l1.Pe,ref l3.Ps,ref l3.Pe);
					Geometry.zDLCAD.Move.PointOnLineH(r,ref l2.Ps,ref l2.Pe,ref l4.Ps);
					Geometry.zDLCAD.Move.PointOnLineV(100,ref l2.Ps,ref l2.Pe,ref l4.Ps,ref l4.Pe);
					Geometry.zDLCAD.Cross.LineToLine(ref l3,ref l4,ref d.PDat[i].FEllipseArc.Pc);

					//---------------------------------------
					//　開始＝センター
					//---------------------------------------
					d.PDat[i].FEllipseArc.LPos = l3.Ps;
					// SPos is taken from LPos, so both hold the tangent point on the previous
					// edge.
					d.PDat[i].FEllipseArc.SPos = d.PDat[i].FEllipseArc.LPos;
					d.PDat[i].FEllipseArc.Ps = l3.Ps;
					// The arc now spans from the tangent point on the previous edge (Ps) to the
					// one on the next edge (Pe).
					d.PDat[i].FEllipseArc.Pe = l4.Ps;

					//---------------------------------------
					//　回転方向確認
					//---------------------------------------
					if(Geometry.zDLCAD.Check.RelationLineToPoint(ref d.PDat[i].FEllipseArc.Pe,ref d.PDat[i].FEllipseArc.Pc,ref d.PDat[i].FEllipseArc.Ps) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left)
					{
						// The direction is set from which side of the line through Pe and the new
						// centre the start point lies on: Left gives a Right arc, and anything
						// else gives Left.
						d.PDat[i].FEllipseArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Right;
					}
					else
					{
						d.PDat[i].FEllipseArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Left;
					}
				}
			}
		}

		/// <summary>
		/// Returns 1 when RDirectArea reports RGT for the rectangle's corner points and 0
		/// otherwise. The points are copied into a List because RDirectArea takes the list by ref.
		/// </summary>
		private static int CheckRectArea(MaterialRectTypes.DataMatDraw d)
		{
			List<Geometry.zDL_Point> pColTemp = new List<Geometry.zDL_Point>(d.RectPos.Length - 1);
			for(int i = 0; i < d.RectPos.Length; i++)
			{
				pColTemp.Add(d.RectPos[i]);
			}

			if(Geometry.zDLCAD.Check.RDirectArea(ref pColTemp) == Geometry.zDLCAD.CadEnums.Chk_RDirectAreaResult.RGT)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		//========================================
		//  鉄骨情報寸法取得機能
		//========================================

		/// <summary>鉄骨寸法を取得
		/// 
		/// </summary>
		public static void GetMatVH(ref SteelFrame.BarModel.BarTypes.Material vobjMaterial,zLNSFDLiner.Enums.MaterialSet venmSet,out double rdblWH,out double rdblFH)
		{
			// Starts from the material's own WH and FH; the shape switch and the set check below
			// may then change or swap them.
			rdblWH = vobjMaterial.WH;
			rdblFH = vobjMaterial.FH;

			switch(vobjMaterial.Shape)
			{
				//---------------------------------------
				//　流し梁
				//---------------------------------------
				case SteelFrame.BarModel.BarEnums.Shape.Ｔ:
				case SteelFrame.BarModel.BarEnums.Shape.H逆H2:
				case SteelFrame.BarModel.BarEnums.Shape.Ｓ:
				case SteelFrame.BarModel.BarEnums.Shape.丸逆Ｃ:
				case SteelFrame.BarModel.BarEnums.Shape.角逆Ｃ:
				case SteelFrame.BarModel.BarEnums.Shape.角逆Ｃ2:
				case SteelFrame.BarModel.BarEnums.Shape.線:
				case SteelFrame.BarModel.BarEnums.Shape.角:
				case SteelFrame.BarModel.BarEnums.Shape.丸４有り:
				case SteelFrame.BarModel.BarEnums.Shape.丸Ｐ有り:
				{
					// These shapes are drawn with FH equal to WH. For example, WH 100 and FH 50
					// become 100 × 100.
					rdblFH = rdblWH;
					break;
				}

				//---------------------------------------
				//　そでガセを流すとき
				//---------------------------------------
				case SteelFrame.BarModel.BarEnums.Shape.ｿﾃﾞｶﾞｾ:
				{
					// FH is raised to WT when it is smaller: FH 6 with WT 9 gives 9.
					if(rdblFH < vobjMaterial.WT)
					{
						rdblFH = vobjMaterial.WT;
					}
					break;
				}

				//---------------------------------------
				//　継鋼板
				//---------------------------------------
				case SteelFrame.BarModel.BarEnums.Shape.フィラープレートＩＳＷ7:
				case SteelFrame.BarModel.BarEnums.Shape.フィラープレートＥＳＷ7:
				{
					Geometry.CommonUtil.Swap(ref rdblWH,ref rdblFH);
					break;
				}
			}

			//---------------------------------------
			//　上下梁接合配置は入れ替える
			//---------------------------------------
			if(venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
			{
				// The four horizontal sets swap the final pair after the shape rules have run.
				Geometry.CommonUtil.Swap(ref rdblWH,ref rdblFH);
			}
		}

		/// <summary>鉄骨寸法、ペア情報を加味した基準座標を取得
		/// 
		/// </summary>
		public static Geometry.zDL_Point GetMatBasisPos(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMaterialInfo, zLNSFDLiner.Enums.MaterialSet venmSet, zLNSFDLiner.Enums.MaterialBasisFLG venmBasisFLG, zLNSFDLiner.Enums.MaterialBasisWEB venmBasisWEB, double vdblWH, double vdblFH, byte vbytBasePos, Geometry.zDL_Point vusrCPos)
		{
			// Maps the MaterialBasisWEB value through ToBasisSide and defers to the BasisSide
			// overload.
			return GetMatBasisPos(ref vobjMaterialInfo,venmSet,venmBasisFLG,ToBasisSide(venmBasisWEB),vdblWH,vdblFH,vbytBasePos,vusrCPos);
		}

		/// <summary>鉄骨寸法、ペア情報を加味した基準座標を取得
		/// 
		/// </summary>
		public static Geometry.zDL_Point GetMatBasisPos(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMaterialInfo, zLNSFDLiner.Enums.MaterialSet venmSet, zLNSFDLiner.Enums.MaterialBasisFLG venmBasisFLG, MaterialRectEnums.BasisSide venmBasisSide, double vdblWH, double vdblFH, byte vbytBasePos, Geometry.zDL_Point vusrCPos)
		{
			bool blnL = SteelFrame.BarModel.Check_ShapeL(vobjMaterialInfo.Material.Shape);
			double ini_wh = vdblWH;
			double ini_fh = vdblFH;

			//---------------------------------------
			//　各部材の画面サイズを求める
			//---------------------------------------
			ExpandVHForPair(ref vobjMaterialInfo,venmSet,ref ini_wh,ref ini_fh);

			//---------------------------------------
			//　求めた部材から求めた座標値
			//---------------------------------------
			Geometry.zDL_Point pDat = new Geometry.zDL_Point(ref vusrCPos);

			// The flange basis moves only X, using the expanded width ini_fh.
			switch(venmBasisFLG)
			{
				//---------------------------------------
				//　フランジ面：センター基準
				//---------------------------------------
				case zLNSFDLiner.Enums.MaterialBasisFLG.Core:
				{
					// A Back pair never gets expanded by ExpandVHForPair, so here ini_fh is the
					// plain FH. L shapes in a Back pair shift by half of it, left for the *Left
					// vertical sets and right for the *Right ones.
					if(blnL && vobjMaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.Back)
					{
						switch(venmSet)
						{
							case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
							case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
							{
								pDat.X = pDat.X - (ini_fh * 0.5);
								break;
							}

							case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
							case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
							{
								pDat.X = pDat.X + (ini_fh * 0.5);
								break;
							}
						}
					}

					if(vobjMaterialInfo.Pair != SteelFrame.BarModel.BarEnums.Pair.LTwoFace)
					{
						//---------------------------------------
						//　鉄骨ペア配置情報により補正
						//---------------------------------------
						switch(venmSet)
						{
							case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
							case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
							{
								// Every pair other than LTwoFace is shifted in horizontal sets by
								// half the expanded width less Center. For example, ini_fh 200
								// with Center 40 moves X by +60 for the Left sets and −60 for the
								// Right sets.
								pDat.X = pDat.X + ((ini_fh * 0.5) - vobjMaterialInfo.Center);
								break;
							}

							case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
							case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
							{
								pDat.X = pDat.X - ((ini_fh * 0.5) - vobjMaterialInfo.Center);
								break;
							}
						}
					}
					break;
				}

				//---------------------------------------
				//　フランジ面：左（左）基準
				//---------------------------------------
				case zLNSFDLiner.Enums.MaterialBasisFLG.Left:
				{
					// pDat moves half the width to the right, so the given point ends up on the
					// left edge; the Right case below mirrors this.
					pDat.X = pDat.X + (ini_fh * 0.5);
					break;
				}

				//---------------------------------------
				//　フランジ面：右（右）基準
				//---------------------------------------
				case zLNSFDLiner.Enums.MaterialBasisFLG.Right:
				{
					pDat.X = pDat.X - (ini_fh * 0.5);
					break;
				}
			}

			// The web basis moves only Y, using ini_wh. BasisSide.Center has no case here, so it
			// leaves Y unchanged, while Core applies the pair corrections.
			switch(venmBasisSide)
			{
				//---------------------------------------
				//　ウェブ面：センター基準
				//---------------------------------------
				case MaterialRectEnums.BasisSide.Core:
				{
					// For L shapes in a Back pair, the horizontal Up sets move Y up by half the
					// height and the Down sets move it down.
					if(blnL && vobjMaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.Back)
					{
						switch(venmSet)
						{
							case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
							case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
							{
								pDat.Y = pDat.Y + (ini_wh * 0.5);
								break;
							}

							case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
							case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
							{
								pDat.Y = pDat.Y - (ini_wh * 0.5);
								break;
							}
						}
					}

					if(vobjMaterialInfo.Pair != SteelFrame.BarModel.BarEnums.Pair.LTwoFace)
					{
						//---------------------------------------
						//　鉄骨ペア配置情報により補正
						//---------------------------------------
						switch(venmSet)
						{
							case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
							case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
							{
								// In vertical sets, pairs other than LTwoFace shift by half the
								// expanded height less Center. For example, ini_wh 300 with Center
								// 50 moves Up sets by −100 and Down sets by +100.
								pDat.Y = pDat.Y - ((ini_wh * 0.5) - vobjMaterialInfo.Center);
								break;
							}

							case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
							case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
							{
								pDat.Y = pDat.Y + ((ini_wh * 0.5) - vobjMaterialInfo.Center);
								break;
							}
						}
					}
					break;
				}

				//---------------------------------------
				//　ウェブ面：上（左）基準
				//---------------------------------------
				case MaterialRectEnums.BasisSide.Up:
				{
					// Up and Down mirror the flange Left/Right cases, moving the centre by half
					// the height.
					pDat.Y = pDat.Y - (ini_wh * 0.5);
					break;
				}

				//---------------------------------------
				//　ウェブ面：下（右）基準
				//---------------------------------------
				case MaterialRectEnums.BasisSide.Down:
				{
					pDat.Y = pDat.Y + (ini_wh * 0.5);
					break;
				}

				//---------------------------------------
				//　ウェブ面：デッキ面基準
				//---------------------------------------
				case MaterialRectEnums.BasisSide.DeckFace:
				{
					// DeckFace acts like Up for most shapes. For the listed ridge and round shapes
					// in the VerticalDown and Horizontal*Up sets, Y moves by half the height less
					// WT: wh 100 with WT 6 gives +44.
					switch(vobjMaterialInfo.Material.Shape)
					{
						//---------------------------------------
						//　山型材、円形材
						//---------------------------------------
						case SteelFrame.BarModel.BarEnums.Shape.山:
						case SteelFrame.BarModel.BarEnums.Shape.丸太:
						case SteelFrame.BarModel.BarEnums.Shape.丸Ｌ:
						case SteelFrame.BarModel.BarEnums.Shape.丸逆Ｌ:
						{
							switch(venmSet)
							{
								case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
								case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
								case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
								case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
								{
									pDat.Y = pDat.Y + ((ini_wh * 0.5) - vobjMaterialInfo.Material.WT);
									break;
								}

								default:
								{
									pDat.Y = pDat.Y - (ini_wh * 0.5);
									break;
								}
							}
							break;
						}

						default:
						{
							pDat.Y = pDat.Y - (ini_wh * 0.5);
							break;
						}
					}

					break;
				}
			}

			//---------------------------------------
			//　基準座標設定
			//---------------------------------------
			switch(vbytBasePos)
			{
				//---------------------------------------
				//　左
				//---------------------------------------
				case 1:
				{
					// Base codes 1–4 move the point by half the unexpanded size plus BzSpan, so FH
					// 100 with BzSpan 20 under code 1 shifts X by +60. Any other code leaves the
					// point where it is.
					pDat.X = pDat.X + ((vdblFH + vobjMaterialInfo.BzSpan) * 0.5);
					break;
				}

				//---------------------------------------
				//　右
				//---------------------------------------
				case 2:
				{
					pDat.X = pDat.X - ((vdblFH + vobjMaterialInfo.BzSpan) * 0.5);
					break;
				}

				//---------------------------------------
				//　上
				//---------------------------------------
				case 3:
				{
					pDat.Y = pDat.Y - ((vdblWH + vobjMaterialInfo.BzSpan) * 0.5);
					break;
				}

				//---------------------------------------
				//　下
				//---------------------------------------
				case 4:
				{
					pDat.Y = pDat.Y + ((vdblWH + vobjMaterialInfo.BzSpan) * 0.5);
					break;
				}
			}

			return pDat;
		}

		/// <summary>ペア情報を加味した鉄骨Ｖｈを取得
		/// 
		/// </summary>
		public static void ExpandVHForPair(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMaterialInfo,zLNSFDLiner.Enums.MaterialSet venmSet,ref double rdblWH,ref double rdblFH)
		{
			// A Back pair keeps single-member sizes.
			if(vobjMaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.Back)
			{
				return;
			}

			if(vobjMaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.LTwoFace)
			{
				if(venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
				{
					// For LTwoFace, the doubled dimension follows the set: FH in horizontal sets
					// and WH otherwise. Each is doubled plus the span between the members.
					rdblFH = (rdblFH * 2) + vobjMaterialInfo.BzSpan;
				}
				else
				{
					rdblWH = (rdblWH * 2) + vobjMaterialInfo.BzSpan;
				}
			}
			else
			{
				if(venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
				{
					// Every other Pair value doubles the opposite dimension. For example, in a
					// vertical set FH 75 with BzSpan 10 becomes 160.
					rdblWH = (rdblWH * 2) + vobjMaterialInfo.BzSpan;
				}
				else
				{
					rdblFH = (rdblFH * 2) + vobjMaterialInfo.BzSpan;
				}
			}
		}


		/// <summary>最も厚い厚さを取得
		/// 
		/// </summary>
		public static void GetMatMaxThick(ref SteelFrame.BarModel.BarTypes.Material vobjBzMaterial,out double rdblMaxThick,out int rintMaxThickStd)
		{
			// Only Material is filled and RectPos is null. GetDataMatDraw is run only for its
			// thickness outputs, and the position groups it returns in colTempPosGroup are
			// dropped.
			MaterialRectTypes.DataMatDraw typ_DataMatDraw = new MaterialRectTypes.DataMatDraw();

			//---------------------------------------
			//　ワークの初期化
			//---------------------------------------
			typ_DataMatDraw.Material = vobjBzMaterial;
			typ_DataMatDraw.RectPos = null;
			List<MaterialRectTypes.PosGroup> colTempPosGroup = null;
			GetDataMatDraw(ref typ_DataMatDraw,out colTempPosGroup,out rdblMaxThick,out rintMaxThickStd);
		}

		//========================================
		//  基準面変換
		//========================================
		private static MaterialRectEnums.BasisSide ToBasisSide(zLNSFDLiner.Enums.MaterialBasisWEB webBasis)
		{
			// Center, Up and Down map to the matching BasisSide values, and any other value
			// becomes Core. This keeps Center distinct from Core in the basis switches.
			switch(webBasis)
			{
				case zLNSFDLiner.Enums.MaterialBasisWEB.Center: { return MaterialRectEnums.BasisSide.Center; }
				case zLNSFDLiner.Enums.MaterialBasisWEB.Up: { return MaterialRectEnums.BasisSide.Up; }
				case zLNSFDLiner.Enums.MaterialBasisWEB.Down: { return MaterialRectEnums.BasisSide.Down; }
				default: { return MaterialRectEnums.BasisSide.Core; }
			}
		}

		/// <summary>チャンネル状での鉄骨の各方向性を取得
		/// 
		/// </summary>
		public static void Get_RectWebOffset(zLNSFDLiner vobj_zLNSFDLiner,int vintBzMstID,zLNSFDLiner.Enums.MaterialSet venmSet,int vbytFaceNo,double vdblFWidth,out double rdblOffset,out zLNSFDLiner.Enums.MaterialCoordFace renmMaterialCoordFace)
		{
			// Offset mode 0 keeps the material's FT and WT in the offset calculation.
			Get_RectWebOffset(vobj_zLNSFDLiner,vintBzMstID,venmSet,vbytFaceNo,vdblFWidth,0,out rdblOffset,out renmMaterialCoordFace);
		}

		/// <summary>チャンネル状での鉄骨の各方向性を取得
		/// 
		/// </summary>
		public static void Get_RectWebOffset(zLNSFDLiner vobj_zLNSFDLiner,int vintBzMstID,zLNSFDLiner.Enums.MaterialSet venmSet,int vbytFaceNo,double vdblFWidth,byte vbytOffsetMode,out double rdblOffset,out zLNSFDLiner.Enums.MaterialCoordFace renmMaterialCoordFace)
		{
			// The offset stays 0 when the material lookup fails or the face is neither Channel nor
			// Rip.
			rdblOffset = 0;
			SteelFrame.BarModel.BarTypes.Material pobjBzMaterial;
			Get_RectWebMaterialInfo(vobj_zLNSFDLiner,vintBzMstID,venmSet,vbytFaceNo,out pobjBzMaterial,out renmMaterialCoordFace);
			if(pobjBzMaterial == null) { return; }
			if(renmMaterialCoordFace != zLNSFDLiner.Enums.MaterialCoordFace.Channel && renmMaterialCoordFace != zLNSFDLiner.Enums.MaterialCoordFace.Rip) { return; }

			rdblOffset = CalcWebOffset(ref pobjBzMaterial,venmSet,vbytFaceNo,vdblFWidth,vbytOffsetMode);
		}

		private static double CalcWebOffset(ref SteelFrame.BarModel.BarTypes.Material material,zLNSFDLiner.Enums.MaterialSet materialSet,int faceNo,double width,byte offsetMode)
		{
			// With a nonzero mode, the ref parameter is reassigned to a new Material built from
			// the old one. FT is zeroed, and WT is zeroed for every shape but ｿﾃﾞｶﾞｾ. The caller's
			// variable then refers to this new object.
			if(offsetMode != 0)
			{
				material = new SteelFrame.BarModel.BarTypes.Material(ref material);
				material.FT = 0;
				if(material.Shape != SteelFrame.BarModel.BarEnums.Shape.ｿﾃﾞｶﾞｾ)
				{
					material.WT = 0;
				}
			}

			double dblOffset = 0;
			double dblWH, dblFH;

			switch(material.Shape)
			{
				case SteelFrame.BarModel.BarEnums.Shape.山:
				case SteelFrame.BarModel.BarEnums.Shape.Ｃ:
				case SteelFrame.BarModel.BarEnums.Shape.丸太:
				{
					// A width of 0 means use the drawn size: faces 1 and 3 take FH from GetMatVH
					// and faces 2 and 4 take WH. The offset is then width less web thickness, so
					// WH 100 with WT 5 on face 2 gives 95.
					if(Geometry.zDLCAD.Comp.Dbl(width,0))
					{
						GetMatVH(ref material,materialSet,out dblWH,out dblFH);

						if((faceNo == 1) || (faceNo == 3))
						{
							width = dblFH;
						}
						else
						{
							width = dblWH;
						}
					}
					dblOffset = width - material.WT;
					break;
				}

				case SteelFrame.BarModel.BarEnums.Shape.ｿﾃﾞｶﾞｾ:
				{
					//---------------------------------------
					//　自動のみ設定された？
					//---------------------------------------
					if(Geometry.zDLCAD.Comp.Dbl(width,0.0))
					{
						// An automatic width is the larger of FH and WT. The offset subtracts FT,
						// so with FT zeroed by a nonzero mode it equals the width.
						if(material.FH < material.WT) { width = material.WT; }
						else { width = material.FH; }
					}

					dblOffset = width - material.FT;
					break;
				}

				case SteelFrame.BarModel.BarEnums.Shape.Ｈ:
				case SteelFrame.BarModel.BarEnums.Shape.Ｈ2:
				case SteelFrame.BarModel.BarEnums.Shape.Ｈ3:
				case SteelFrame.BarModel.BarEnums.Shape.Ｈ4:
				case SteelFrame.BarModel.BarEnums.Shape.Ｉ:
				case SteelFrame.BarModel.BarEnums.Shape.Ｈ2E:
				{
					if(Geometry.zDLCAD.Comp.Dbl(width,0)) { width = material.FH; }
					// The web is centred, so each side gets half the leftover: width 200 with WT 8
					// gives 96.
					dblOffset = (width - material.WT) * 0.5;
					break;
				}

				case SteelFrame.BarModel.BarEnums.Shape.逆Ｔ:
				{
					//---------------------------------------
					//　自動のみ設定された？
					//---------------------------------------
					if(Geometry.zDLCAD.Comp.Dbl(width,0.0)) { width = material.FH; }

					// An automatic width is FH, and the offset is measured from the flange
					// thickness.
					dblOffset = (width - material.FT);

					break;
				}
			}

			// Shapes without a case return 0.
			return dblOffset;
		}


		/// <summary>方向性を完成形別オフセットを取得する際のベース鉄骨の鉄骨情報を取得
		/// 
		/// </summary>
		public static void Get_RectWebMaterialInfo(zLNSFDLiner vobj_zLNSFDLiner,int vintBzMstID,zLNSFDLiner.Enums.MaterialSet venmSet,int vbytFaceNo,out SteelFrame.BarModel.BarTypes.Material robjMaterial,out zLNSFDLiner.Enums.MaterialCoordFace renmMaterialCoordFace)
		{
			// Flat stays the result when the lookup fails or the face number is outside 1–4.
			renmMaterialCoordFace = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
			if(!vobj_zLNSFDLiner.Get_BzMaterial(vintBzMstID, out robjMaterial))
			{
				robjMaterial = null;
				return;
			}

			zLNSFDLiner.Enums.MaterialCoordFace[] eCoordFace = new zLNSFDLiner.Enums.MaterialCoordFace[4];
			// GetDataMatFace fills four face kinds indexed 0–3, which do not follow face-number
			// order.
			GetDataMatFace(ref robjMaterial,venmSet,ref eCoordFace);

			byte b_face;
			// Face numbers map onto that array as 1→2, 2→3, 3→0 and 4→1; Get_RectWebOffsetAll uses
			// the inverse of this.
			switch(vbytFaceNo)
			{
				case 1:
				{
					b_face = 2;
					break;
				}

				case 2:
				{
					b_face = 3;
					break;
				}

				case 3:
				{
					b_face = 0;
					break;
				}

				case 4:
				{
					b_face = 1;
					break;
				}

				default:
				{
					return;
				}
			}

			renmMaterialCoordFace = eCoordFace[b_face];
		}

		public static void Get_RectWebOffsetAll(zLNSFDLiner vobj_zLNSFDLiner,int vintBzMstID,zLNSFDLiner.Enums.MaterialSet venmSet,double vdblVWidth,double vdblHWidth,byte vbytOffsetMode,out double[] rdblOffset,out zLNSFDLiner.Enums.MaterialCoordFace[] renmMaterialCoordFace)
		{
			// Both output arrays are indexed by face number less one. Offsets stay 0 for faces
			// that are not Channel or Rip.
			rdblOffset = new double[4];
			renmMaterialCoordFace = new zLNSFDLiner.Enums.MaterialCoordFace[4];
			SteelFrame.BarModel.BarTypes.Material pobjBzMaterial;
			if(!vobj_zLNSFDLiner.Get_BzMaterial(vintBzMstID,out pobjBzMaterial))
			{
				// When the lookup fails, every face reports Flat and every offset stays 0.
				for(int i = 0;i < renmMaterialCoordFace.Length;i++)
				{
					renmMaterialCoordFace[i] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
				}
				return;
			}

			zLNSFDLiner.Enums.MaterialCoordFace[] eCoordFace = new zLNSFDLiner.Enums.MaterialCoordFace[4];
			GetDataMatFace(ref pobjBzMaterial,venmSet,ref eCoordFace);
			for(int i = 0;i < eCoordFace.Length;i++)
			{
				byte b_face;
				switch(i)
				{
					// This is the inverse of the mapping in Get_RectWebMaterialInfo: array index 0
					// is face 3, 1 is face 4, 2 is face 1 and 3 is face 2.
					case 0: { b_face = 3; break; }
					case 1: { b_face = 4; break; }
					case 2: { b_face = 1; break; }
					default: { b_face = 2; break; }
				}
				renmMaterialCoordFace[b_face - 1] = eCoordFace[i];
				if(renmMaterialCoordFace[b_face - 1] == zLNSFDLiner.Enums.MaterialCoordFace.Channel || renmMaterialCoordFace[b_face - 1] == zLNSFDLiner.Enums.MaterialCoordFace.Rip)
				{
					double dblW;
					// Faces 1 and 3 use the horizontal width and faces 2 and 4 the vertical one.
					// Passing b_face also makes CalcWebOffset's automatic width pick FH for faces
					// 1 and 3.
					if(b_face == 1 || b_face == 3) { dblW = vdblHWidth; }
					else { dblW = vdblVWidth; }
					// With a nonzero mode, CalcWebOffset reassigns pobjBzMaterial on each call, so
					// later faces start from a material built with thickness already zeroed.
					rdblOffset[b_face -1 ] = CalcWebOffset(ref pobjBzMaterial,venmSet, b_face,dblW,vbytOffsetMode);
				}
			}
		}

		/// <summary>鉄骨Ｖｈ値を取得
		/// 
		/// </summary>
		public static void Get_BzMaterialRectSize(zLNSFDLiner vobj_zLNSFDLiner,int vintBzMstID,zLNSFDLiner.Enums.MaterialSet venmSet,out double rdblVWidth,out double rdblHWidth)
		{
			// Both sizes stay 0 when the material is not found. Otherwise they are GetMatVH's
			// width and height for the set.
			rdblVWidth = 0;
			rdblHWidth = 0;
			SteelFrame.BarModel.BarTypes.Material pobjBzMaterial;
			if(!vobj_zLNSFDLiner.Get_BzMaterial(vintBzMstID, out pobjBzMaterial)) { return; }
			GetMatVH(ref pobjBzMaterial,venmSet,out rdblVWidth,out rdblHWidth);
		}

		/// <summary>座標情報リスト生成
		/// 
		/// </summary>
		public static void GetMatRectList(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMaterialInfo, zLNSFDLiner.Enums.MaterialSet venmSet, zLNSFDLiner.Enums.MaterialBasisFLG venmBasisFLG, zLNSFDLiner.Enums.MaterialBasisWEB venmBasisWEB, Geometry.zDL_Point vusrCPos,out List<MaterialRectTypes.MstRectList> rcolMstRectList)
		{
			// Maps the web basis through ToBasisSide and defers to the BasisSide overload.
			GetMatRectList(ref vobjMaterialInfo, venmSet, venmBasisFLG, ToBasisSide(venmBasisWEB), vusrCPos, out rcolMstRectList);
		}

		/// <summary>座標情報リスト生成
		/// 
		/// </summary>
		public static void GetMatRectList(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMaterialInfo,zLNSFDLiner.Enums.MaterialSet venmSet,zLNSFDLiner.Enums.MaterialBasisFLG venmBasisFLG,MaterialRectEnums.BasisSide venmBasisSide,Geometry.zDL_Point vusrCPos,out List<MaterialRectTypes.MstRectList> rcolMstRectList)
		{
			rcolMstRectList = new List<MaterialRectTypes.MstRectList>();
			MaterialRectTypes.MstRectList usrMstRectList = new MaterialRectTypes.MstRectList();

			// U, Front and Side pairs give two entries, LTwoFace gives two with the face indexes
			// swapped, and every other pair gives a single entry.
			switch(vobjMaterialInfo.Pair)
			{
				case SteelFrame.BarModel.BarEnums.Pair.U:
				case SteelFrame.BarModel.BarEnums.Pair.Front:
				case SteelFrame.BarModel.BarEnums.Pair.Side:
				{
					byte i = 4;
					byte j = 3;
					zLNSFDLiner.Enums.MaterialSet rH, rV;
					// rV and rH come from GetMirroredSets. The first entry is built on rH and the
					// second on rV, each with its own face index.
					GetMirroredSets(venmSet, vobjMaterialInfo.Pair, out rV, out rH);
					
					//---------------------------------------
					//　片面目
					//---------------------------------------
					if(venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
					{
						i = 1;
						j = 2;
					}
					usrMstRectList.MaterialSet = rH;
					GetMatRect(ref vobjMaterialInfo,usrMstRectList.MaterialSet,venmBasisFLG,venmBasisSide,i,vusrCPos,ref usrMstRectList.RectPos,ref usrMstRectList.MaterialCoordFace);
					if(usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
					{
						// InvalidConFace is a bit mask. The first entry gets bit 4 when its set is
						// vertical and bit 2 otherwise, and the second entry gets 8 or 1. In the
						// LTwoFace branch these bit pairs are swapped.
						usrMstRectList.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)((byte)usrMstRectList.InvalidConFace | 4);
					}
					else
					{
						usrMstRectList.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)((byte)usrMstRectList.InvalidConFace | 2);
					}
					rcolMstRectList.Add(usrMstRectList);

					//---------------------------------------
					//　片面目
					//---------------------------------------
					usrMstRectList = new MaterialRectTypes.MstRectList();
					usrMstRectList.MaterialSet = rV;
					GetMatRect(ref vobjMaterialInfo,usrMstRectList.MaterialSet,venmBasisFLG,venmBasisSide,j,vusrCPos,ref usrMstRectList.RectPos,ref usrMstRectList.MaterialCoordFace);
					if(usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
					{
						usrMstRectList.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)((byte)usrMstRectList.InvalidConFace | 8);
					}
					else
					{
						usrMstRectList.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)((byte)usrMstRectList.InvalidConFace | 1);
					}
					break;
				}

				//---------------------------------------
				//　Ｌ字２面状態
				//---------------------------------------
				case SteelFrame.BarModel.BarEnums.Pair.LTwoFace:
				{
					byte i = 1;
					byte j = 2;
					zLNSFDLiner.Enums.MaterialSet rH, rV;
					GetMirroredSets(venmSet, vobjMaterialInfo.Pair, out rV, out rH);
					//---------------------------------------
					//　片面目
					//---------------------------------------
					if(venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
					{
						i = 4;
						j = 3;
					}
					
					usrMstRectList.MaterialSet = rH;
					GetMatRect(ref vobjMaterialInfo,usrMstRectList.MaterialSet,venmBasisFLG,venmBasisSide,i,vusrCPos,ref usrMstRectList.RectPos,ref usrMstRectList.MaterialCoordFace);
					if(usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
					{
						// For LTwoFace the bits swap roles: a vertical first entry gets 2 instead
						// of 4, and a vertical second entry gets 1 instead of 8.
						usrMstRectList.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)((byte)usrMstRectList.InvalidConFace | 2);
					}
					else
					{
						usrMstRectList.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)((byte)usrMstRectList.InvalidConFace | 4);
					}
					rcolMstRectList.Add(usrMstRectList);

					//---------------------------------------
					//　片面目
					//---------------------------------------
					usrMstRectList = new MaterialRectTypes.MstRectList();
					usrMstRectList.MaterialSet = rV;
					GetMatRect(ref vobjMaterialInfo,usrMstRectList.MaterialSet,venmBasisFLG,venmBasisSide,j,vusrCPos,ref usrMstRectList.RectPos,ref usrMstRectList.MaterialCoordFace);
					if(usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || usrMstRectList.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
					{
						usrMstRectList.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)((byte)usrMstRectList.InvalidConFace | 1);
					}
					else
					{
						usrMstRectList.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)((byte)usrMstRectList.InvalidConFace | 8);
					}
					break;
				}

				default:
				{
					usrMstRectList.MaterialSet = venmSet;
					// A single entry keeps the requested set, is built with face index 0 and gets
					// no InvalidConFace bits here.
					GetMatRect(ref vobjMaterialInfo,usrMstRectList.MaterialSet,venmBasisFLG,venmBasisSide,0,vusrCPos,ref usrMstRectList.RectPos,ref usrMstRectList.MaterialCoordFace);
					break;
				}
			}

			// Adds the second entry of a paired branch, or the only entry in the default case.
			rcolMstRectList.Add(usrMstRectList);
		}
	}
	//================================================================
	//　鉄骨寸法クラス -- ここまで --
	//================================================================
}
