/*
 * Turns a steel member laid along a reference line into drawing geometry, in two stages.
 * GetDataMatRect rotates the placement by face number, shifts the line to the chosen flange or web
 * basis, and builds one or two four-corner rectangles. GetDataMatDraw splits each rectangle into
 * left and right edges plus a centre line and passes them to GetDataMatDrawD. That method picks a
 * Calc routine by Material.Shape, which offsets edges or centre line into solid or dotted lines,
 * trims them to the member ends, and adds each to the document's Real collection, collecting the
 * IDs. GetDataMatDrawDA does the same for arcs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN {
	/// <summary>
	/// Every member is static and the class holds no fields of its own. Callers fill a DataMatRect
	/// or a DataMatDraw* object, pass it in by ref, and read results back from that object's out
	/// lists.
	/// </summary>
	public class zLNMaterialSide {
		/// <summary>
		/// MaterialSide初期化
		/// </summary>
		/// <param name="vobjData">入力データ</param>
		/// <param name="rcolDataMatDraw">出力データ</param>
		public static void GetDataMatRect(ref LN.zLNMaterialSide.Types.DataMatRect vobjData
											, out List<LN.zLNMaterialSide.Types.DataMatDraw> rcolDataMatDraw) {
			// "初期化
			rcolDataMatDraw = new List<LN.zLNMaterialSide.Types.DataMatDraw>();

			LN.zLNSFDLiner.Enums.MaterialSet _enmMaterialSet;
			// The face conversion happens here, once. The rotated placement is what
			// CalcCenterLine, CalcRect and the stored rectangles all use. For example, face 4
			// turns VerticalUpLeft into VerticalDownRight before anything else is computed.
			_enmMaterialSet = ConvertSetByFace(vobjData.MaterialSet, vobjData.FaceNo);
			Geometry.zDL_Line _objCLine;
			// The centre line is computed before any pair split. Both rectangles of a pair
			// therefore measure their spacing from the same shifted line.
			CalcCenterLine(ref vobjData, _enmMaterialSet, out _objCLine);

			LN.zLNMaterialSide.Types.DataMatDraw _objMatDrawData;
			LN.zLNSFDLiner.Enums.MaterialSet _enmLeftSet;
			LN.zLNSFDLiner.Enums.MaterialSet _enmRightSet;
			byte _enmLeftFlag;
			byte _enmRightFlag;
			// For the paired cases, the first rectangle is held in _objMatDrawData and only pushed
			// into the list when a second one is needed. The Add after the switch always stores
			// the last rectangle built, so the result holds one or two entries.
			switch (vobjData.MaterialInfo.Pair) {
				case SteelFrame.BarModel.BarEnums.Pair.Pair:
				case SteelFrame.BarModel.BarEnums.Pair.Pair_Edge:
				case SteelFrame.BarModel.BarEnums.Pair.Pair_Center:
					GetPairSets(_enmMaterialSet, vobjData.MaterialInfo.Pair, out _enmLeftSet, out _enmRightSet);
					// Vertical placements build the two rectangles with flags 1 and 2, each set
					// half of BzSpan off the line on opposite sides. Horizontal placements keep
					// flag 0 and centre on the line. Example: HorizontalLeftDown with Pair gets
					// HorizontalLeftUp for both sides, so only one centred rectangle results.
					if (_enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
						_enmLeftFlag = 1;
						_enmRightFlag = 2;
					} else {
						_enmLeftFlag = 0;
						_enmRightFlag = 0;
					}
					CalcRect(ref vobjData, ref _objCLine, _enmLeftSet, _enmLeftFlag, vobjData.MaterialInfo.BzSpan, out _objMatDrawData);
					// A second rectangle is made when the two sides got different placements. It
					// is also made for Pair_Center in a vertical placement: there GetPairSets
					// returns the same placement for both sides, but flags 1 and 2 still put the
					// rectangles on opposite sides of the line.
					if (_enmLeftSet != _enmRightSet
						|| (vobjData.MaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.Pair_Center
							&& (_enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight))) {
						rcolDataMatDraw.Add(_objMatDrawData);
						CalcRect(ref vobjData, ref _objCLine, _enmRightSet, _enmRightFlag, vobjData.MaterialInfo.BzSpan, out _objMatDrawData);
					}
					break;
				// Pair_Tumi inverts the flag choice. Vertical placements collapse to a single
				// placement and one centred rectangle. Horizontal ones split into Left and Right
				// placements drawn with flags 1 and 2.
				case SteelFrame.BarModel.BarEnums.Pair.Pair_Tumi:
					GetPairSets(_enmMaterialSet, vobjData.MaterialInfo.Pair, out _enmLeftSet, out _enmRightSet);
					if (_enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmMaterialSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
						_enmLeftFlag = 0;
						_enmRightFlag = 0;
					} else {
						_enmLeftFlag = 1;
						_enmRightFlag = 2;
					}
					CalcRect(ref vobjData, ref _objCLine, _enmLeftSet, _enmLeftFlag, vobjData.MaterialInfo.BzSpan, out _objMatDrawData);
					// For Pair_Tumi the two sides differ only for horizontal placements, so only
					// those produce a second rectangle.
					if (_enmLeftSet != _enmRightSet) {
						rcolDataMatDraw.Add(_objMatDrawData);
						CalcRect(ref vobjData, ref _objCLine, _enmRightSet, _enmRightFlag, vobjData.MaterialInfo.BzSpan, out _objMatDrawData);
					}
					break;
				default:
					// Any other Pair value, Single included, gives one rectangle centred on the
					// shifted line, with a pair spacing of 0.
					CalcRect(ref vobjData, ref _objCLine, _enmMaterialSet, 0, 0, out _objMatDrawData);
					break;
			}

			rcolDataMatDraw.Add(_objMatDrawData);

			// Stamps every rectangle with the material, FaceNo 2 and the caller's two line
			// headers. MaterialSet already holds the face-converted placement, and
			// ConvertSetByFace leaves face 2 unchanged, so the drawing stage does not rotate the
			// placement a second time.
			for (int i = 0; i < rcolDataMatDraw.Count; i++) {
				rcolDataMatDraw[i].Material = vobjData.MaterialInfo.Material;
				rcolDataMatDraw[i].FaceNo = 2;
				rcolDataMatDraw[i].FHeader_Solid = vobjData.FHeader_Solid;
				rcolDataMatDraw[i].FHeader_Dot = vobjData.FHeader_Dot;
			}
		}
		/// <summary>
		/// ２本の場合の部材面計算
		/// </summary>
		/// <param name="venmSetHand">設定上の配置</param>
		/// <param name="venmPair">ペア指示</param>
		/// <param name="renmLeft">左側の配置</param>
		/// <param name="renmRight">右側の配置</param>
		private static void GetPairSets(LN.zLNSFDLiner.Enums.MaterialSet venmSetHand, SteelFrame.BarModel.BarEnums.Pair venmPair
								, out LN.zLNSFDLiner.Enums.MaterialSet renmLeft, out LN.zLNSFDLiner.Enums.MaterialSet renmRight) {
			// Maps the face-converted placement to the placements of the left and right member of
			// a pair. Pair mirrors vertical placements left to right and folds horizontal ones to
			// their Up variant. Pair_Edge keeps the vertical order and folds horizontal ones to
			// their Down variant. Any value other than Pair, Pair_Edge and Pair_Tumi returns the
			// input for both sides, which is what Pair_Center relies on.
			switch (venmPair) {
				case SteelFrame.BarModel.BarEnums.Pair.Pair:
					switch (venmSetHand) {
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
							renmRight = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
							renmRight = renmLeft;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp;
							renmRight = renmLeft;
							break;
						// This default catches VerticalUpLeft, VerticalUpRight and any value
						// outside the eight placements. All of them are treated as an upper
						// vertical pair: right member first, then left.
						default:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
							renmRight = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
							break;
					}
					break;
				case SteelFrame.BarModel.BarEnums.Pair.Pair_Edge:
					switch (venmSetHand) {
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
							renmRight = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown;
							renmRight = renmLeft;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown;
							renmRight = renmLeft;
							break;
						default:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
							renmRight = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
							break;
					}
					break;
				// Pair_Tumi groups along the other axis. Right vertical placements become a single
				// VerticalDownRight. Up horizontal placements split into LeftUp and RightUp, and
				// Down ones into LeftDown and RightDown. Everything else, mainly the Left vertical
				// placements, becomes a single VerticalDownLeft.
				case SteelFrame.BarModel.BarEnums.Pair.Pair_Tumi:
					switch (venmSetHand) {
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
							renmRight = renmLeft;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
							renmRight = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown;
							renmRight = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown;
							break;
						default:
							renmLeft = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
							renmRight = renmLeft;
							break;
					}
					break;
				default:
					renmLeft = venmSetHand;
					renmRight = venmSetHand;
					break;
			}
		}
		/// <summary>
		/// 部材芯作成
		/// </summary>
		/// <param name="robjData">入力データ</param>
		/// <param name="venmSet">配置情報</param>
		/// <param name="rCLine">部材芯</param>
		private static void CalcCenterLine(ref LN.zLNMaterialSide.Types.DataMatRect robjData
								, LN.zLNSFDLiner.Enums.MaterialSet venmSet
								, out Geometry.zDL_Line rCLine) {
			//------------------------
			// Set Value
			double _BsWidth = robjData.MaterialInfo.Material.WH;
			// Works out how far the member's line must move sideways from CLine so the section
			// sits on the chosen flange or web basis, then writes the moved line to rCLine. WH and
			// FH are read as the section's two sizes and halved. Paired H-family members may get
			// an enlarged height first.
			double _BsHeight = robjData.MaterialInfo.Material.FH;
			// For these three L shapes both sizes become WH, and the T50 shapes trade WH for FH.
			// The three empty cases below leave the sizes as read, exactly like the default.
			switch (robjData.MaterialInfo.Material.Shape) {
				case SteelFrame.BarModel.BarEnums.Shape.L50_45:
				case SteelFrame.BarModel.BarEnums.Shape.L45_Eve:
				case SteelFrame.BarModel.BarEnums.Shape.L35_45:
					//"Ｂｓｈ=Ｈ,Ｈｓｈ=Ａ です。
					_BsHeight = robjData.MaterialInfo.Material.WH;
					break;
				case SteelFrame.BarModel.BarEnums.Shape.T50_Good:
				case SteelFrame.BarModel.BarEnums.Shape.T50_Rev:
					//"ＴＨ鋼 Ｂｓｈ=Ａ,Ｈｓｈ=Ｈ
					Geometry.CommonUtil.Swap(ref _BsWidth, ref _BsHeight);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.L45_Rev:
					break;
				case SteelFrame.BarModel.BarEnums.Shape.L50_Rev:
					break;
				case SteelFrame.BarModel.BarEnums.Shape.L45_45:
					break;
				default:
					//何もしない
					break;
			}
			// From here on both values are half sizes. Example: FH 300 gives _BsHeight 150.
			_BsWidth = _BsWidth / 2;
			_BsHeight = _BsHeight / 2;

			//"各面のフランジ・ウェブの基準確定
			LN.zLNSFDLiner.Enums.MaterialBasisFLG _enmFlgMBasis = robjData.MaterialBasisFLG;
			LN.zLNSFDLiner.Enums.MaterialBasisWEB _enmWebMBasis = robjData.MaterialBasisWEB;

			// Only the H family adjusts the basis or the size. A single member in a vertical
			// placement has a Core basis turned into a side basis, so even a Core setting shifts
			// the line by half the section.
			switch (robjData.MaterialInfo.Material.Shape) {
				case SteelFrame.BarModel.BarEnums.Shape.H_H:
				case SteelFrame.BarModel.BarEnums.Shape.H_W:
				case SteelFrame.BarModel.BarEnums.Shape.H_hw:
				case SteelFrame.BarModel.BarEnums.Shape.H_wh:
				case SteelFrame.BarModel.BarEnums.Shape.H_M:
				case SteelFrame.BarModel.BarEnums.Shape.H_M_L:
				case SteelFrame.BarModel.BarEnums.Shape.H_SM:
					// For a paired H member (any Pair other than Single), the else branch turns
					// the half height back into the full height plus half of BzSpan. Example: FH
					// 200 and BzSpan 100 give 100*2+50 = 250, so the shift below covers one whole
					// section plus half the gap.
					if (robjData.MaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.Single) {
						if (venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
							// On faces 2 and 4 the flange basis is used. Core becomes Right for
							// the two Left placements and Left for the two Right placements.
							if (robjData.FaceNo == 2 || robjData.FaceNo == 4) {
								//"２面、４面かつフランジコアの場合はﾌﾗﾝｼﾞの設定変える
								if (_enmFlgMBasis == LN.zLNSFDLiner.Enums.MaterialBasisFLG.Core) {
									if (venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft) {
										_enmFlgMBasis = LN.zLNSFDLiner.Enums.MaterialBasisFLG.Right;
									} else {
										_enmFlgMBasis = LN.zLNSFDLiner.Enums.MaterialBasisFLG.Left;
									}
								}
							}
							// Faces 1 and 3 apply the same rule to the web basis: Left placements
							// get Up, and Right placements get Down.
							if (robjData.FaceNo == 1 || robjData.FaceNo == 3) {
								//"１面、３面かつウェブコアの場合はｳｪﾌﾞの設定変える
								if (_enmWebMBasis == LN.zLNSFDLiner.Enums.MaterialBasisWEB.Core) {
									if (venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft) {
										_enmWebMBasis = LN.zLNSFDLiner.Enums.MaterialBasisWEB.Up;
									} else {
										_enmWebMBasis = LN.zLNSFDLiner.Enums.MaterialBasisWEB.Down;
									}
								}
							}
						}
					} else {
						//"基本の位置が面の芯なので、必ず「２倍＋ＢａｒＳｐａｎ÷２」を加える
						_BsHeight = _BsHeight * 2 + robjData.MaterialInfo.BzSpan / 2;
					}
					break;
				default:
					//何もしない
					break;
			}

			//"計算実施
			double _YShift = 0;
			// A shift applies only when the basis on the face's axis is a side value: Left/Right
			// for faces 2 and 4, Down/Up for faces 1 and 3. Center, a Core left unconverted, and
			// face 0 or any other number give a shift of 0, so rCLine is CLine offset by 0.
			if (((robjData.FaceNo == 2 || robjData.FaceNo == 4) && (_enmFlgMBasis == LN.zLNSFDLiner.Enums.MaterialBasisFLG.Left || _enmFlgMBasis == LN.zLNSFDLiner.Enums.MaterialBasisFLG.Right))
				|| ((robjData.FaceNo == 1 || robjData.FaceNo == 3) && (_enmWebMBasis == LN.zLNSFDLiner.Enums.MaterialBasisWEB.Down || _enmWebMBasis == LN.zLNSFDLiner.Enums.MaterialBasisWEB.Up))) {
				// Vertical placements shift by the half height and horizontal ones by the half
				// width. Right on faces 2/4 and Up on faces 1/3 reverse the sign. Example: single
				// H member, face 2, VerticalDownLeft, flange Core becomes Right; FH 300 then gives
				// a shift of -150.
				if (venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
					_YShift = _BsHeight;
				} else {
					_YShift = _BsWidth;
				}
				if (((robjData.FaceNo == 2 || robjData.FaceNo == 4) && _enmFlgMBasis == LN.zLNSFDLiner.Enums.MaterialBasisFLG.Right)
					|| ((robjData.FaceNo == 1 || robjData.FaceNo == 3) && _enmWebMBasis == LN.zLNSFDLiner.Enums.MaterialBasisWEB.Up)) {
					_YShift = _YShift * -1;
				}
			}

			//"断面芯を線分として扱う
			rCLine = new Geometry.zDL_Line();
			// Offset.Line writes a line parallel to Ps–Pe at the signed distance _YShift. Every
			// CalcRect call for this member measures from this one moved line.
			Geometry.zDLCAD.Offset.Line(_YShift, ref robjData.CLine.Ps, ref robjData.CLine.Pe, ref rCLine);
		}
		/// <summary>
		/// 矩形作成
		/// </summary>
		/// <param name="robjData">入力データ</param>
		/// <param name="rCLine">部材芯</param>
		/// <param name="venmSet">配置情報</param>
		/// <param name="venmFlag">0:Center / 1:Left / 2:Right</param>
		/// <param name="vStudSpan">ペア間隔</param>
		/// <param name="rMatDrawData">出力データ</param>
		private static void CalcRect(ref LN.zLNMaterialSide.Types.DataMatRect robjData,
								ref Geometry.zDL_Line rCLine,
								LN.zLNSFDLiner.Enums.MaterialSet venmSet,
								byte venmFlag,
								double vStudSpan,
								out LN.zLNMaterialSide.Types.DataMatDraw rMatDrawData) {
			//---------------
			// Init	
			rMatDrawData = new LN.zLNMaterialSide.Types.DataMatDraw();

			//"配置情報格納
			rMatDrawData.MaterialSet = venmSet;

			//"断面入力データから矩形の形状を決める
			double _BsWidth = robjData.MaterialInfo.Material.WH;
			// Builds one rectangle around rCLine. Its length follows the line, and its depth
			// across the line is whatever ends up in _BsHeight after the shape and placement
			// rules. _BsWidth only matters through the swaps below.
			double _BsHeight = robjData.MaterialInfo.Material.FH;
			// L shapes, here also L50_Eve, use WH for both sizes. H_wh in a vertical placement
			// takes WT instead of FH when WT is larger, e.g. FH 9 and WT 12 give a depth of 12.
			// T50 shapes trade the two sizes.
			switch (robjData.MaterialInfo.Material.Shape) {
				case SteelFrame.BarModel.BarEnums.Shape.L50_45:
				case SteelFrame.BarModel.BarEnums.Shape.L45_Eve:
				case SteelFrame.BarModel.BarEnums.Shape.L35_45:
				case SteelFrame.BarModel.BarEnums.Shape.L50_Eve:
					_BsHeight = _BsWidth;
					break;
				case SteelFrame.BarModel.BarEnums.Shape.H_wh:
					//"縦配置で板厚の方が大きい場合は板厚を使う
					if ((venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
						&& _BsHeight < robjData.MaterialInfo.Material.WT) {
						_BsHeight = robjData.MaterialInfo.Material.WT;
					}
					break;
				case SteelFrame.BarModel.BarEnums.Shape.T50_Good:
				case SteelFrame.BarModel.BarEnums.Shape.T50_Rev:
					Geometry.CommonUtil.Swap(ref _BsWidth, ref _BsHeight);
					break;
				default:
					//何もしない
					break;
			}

			//"横配置なら幅と高さを入れ替える
			if (venmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown || venmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp) {
				Geometry.CommonUtil.Swap(ref _BsWidth, ref _BsHeight);
			}

			//"部材芯から矩形の両辺を作成
			Geometry.zDL_Line _BsLineR = new Geometry.zDL_Line();
			Geometry.zDL_Line _BsLineL = new Geometry.zDL_Line();
			// Flag 1 puts the right edge half of vStudSpan off the line and the left edge a full
			// depth beyond it. Flag 2 mirrors this with negative offsets, and 0 centres the
			// rectangle. Example: span 100, depth 50: flag 1 spans offsets 50 to 100, flag 2 spans
			// -50 to -100, and flag 0 spans 25 to -25. A flag 1/flag 2 pair therefore leaves a gap
			// of 100.
			switch (venmFlag) {
				case 1:
					Geometry.zDLCAD.Offset.Line(vStudSpan * 0.5, ref rCLine.Ps, ref rCLine.Pe, ref _BsLineR);
					Geometry.zDLCAD.Offset.Line(_BsHeight, ref _BsLineR.Ps, ref _BsLineR.Pe, ref _BsLineL);
					break;
				case 2:
					Geometry.zDLCAD.Offset.Line(-vStudSpan * 0.5, ref rCLine.Ps, ref rCLine.Pe, ref _BsLineL);
					Geometry.zDLCAD.Offset.Line(-_BsHeight, ref _BsLineL.Ps, ref _BsLineL.Pe, ref _BsLineR);
					break;
				default:
					Geometry.zDLCAD.Offset.Line(_BsHeight * 0.5, ref rCLine.Ps, ref rCLine.Pe, ref _BsLineL);
					Geometry.zDLCAD.Offset.Line(-_BsHeight * 0.5, ref rCLine.Ps, ref rCLine.Pe, ref _BsLineR);
					break;
			}

			//'矩形作成 (P1-P4の順に作成)
			rMatDrawData.RectPos[0] = _BsLineL.Ps;
			rMatDrawData.RectPos[1] = _BsLineR.Ps;
			rMatDrawData.RectPos[2] = _BsLineR.Pe;
			rMatDrawData.RectPos[3] = _BsLineL.Pe;
		}
		/// <summary>
		/// FDraw反映
		/// </summary>
		/// <param name="rcolData">入力</param>
		/// <param name="robjF6x">反映先</param>
		public static void GetDataMatDraw(ref List<LN.zLNMaterialSide.Types.DataMatDraw> rcolData, ref SteelFrame.DrawingDocument robjF6x) {
			// Draws each rectangle in list order. Each entry gets its own IDs and face lines
			// written back onto it.
			for (int i = 0; i < rcolData.Count; i++) {
				GetDataMatDraw(rcolData[i], ref robjF6x);
			}
		}
		/// <summary>
		/// FDraw反映
		/// </summary>
		/// <param name="robjData">入力</param>
		/// <param name="robjF6x">反映先</param>
		public static void GetDataMatDraw(LN.zLNMaterialSide.Types.DataMatDraw robjData, ref SteelFrame.DrawingDocument robjF6x) {
			// Converts one rectangle into the edge-polyline form used by GetDataMatDrawD.
			// ThickMode, ThickOneSideMode and ThickOneSideFix keep their constructor value of 0
			// here. On this path, edges drawn as outer lines and the one-side overrides therefore
			// stay off.
			LN.zLNMaterialSide.Types.DataMatDrawD _objData = new Types.DataMatDrawD();

			_objData.Material = robjData.Material;
			_objData.MaterialSet = robjData.MaterialSet;
			_objData.FaceNo = robjData.FaceNo;
			_objData.DView = robjData.DView;
			_objData.EndCut = robjData.EndCut;
			_objData.FHeader_Solid = robjData.FHeader_Solid;
			_objData.FHeader_Dot = robjData.FHeader_Dot;
			// PosL runs from corner 0 to corner 3 and PosR from corner 1 to corner 2, so both
			// edges point the same way along the member.
			_objData.PosL = new List<Geometry.zDL_Point>();
			_objData.PosL.Add(robjData.RectPos[0]);
			_objData.PosL.Add(robjData.RectPos[3]);
			_objData.PosR = new List<Geometry.zDL_Point>();
			_objData.PosR.Add(robjData.RectPos[1]);
			_objData.PosR.Add(robjData.RectPos[2]);
			// The centre line joins the midpoint of the start end (corners 0 and 1) to the
			// midpoint of the far end (corners 2 and 3), so it lies midway between the two edges.
			_objData.CLine = new Geometry.zDL_Line();
			Geometry.zDL_Point _tmpPs = robjData.RectPos[0];
			Geometry.zDL_Point _tmpPe = robjData.RectPos[1];
			Geometry.zDLCAD.MidPos.Line(ref _tmpPs, ref _tmpPe, ref _objData.CLine.Ps);
			_tmpPs = robjData.RectPos[2];
			_tmpPe = robjData.RectPos[3];
			Geometry.zDLCAD.MidPos.Line(ref _tmpPs, ref _tmpPe, ref _objData.CLine.Pe);

			// After drawing, the IDs and face lines are copied onto robjData. DataMatDraw is a
			// class, so the caller's list entry sees them.
			GetDataMatDrawD(ref _objData, ref robjF6x);

			robjData.outLDataID = _objData.outLDataID;
			robjData.outRDataID = _objData.outRDataID;
			robjData.outLLine = _objData.outLLine;
			robjData.outRLine = _objData.outRLine;
		}
		/// <summary>
		/// FDraw反映
		/// </summary>
		/// <param name="robjDataD">入力</param>
		/// <param name="robjF6x">反映先</param>
		public static void GetDataMatDrawD(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref SteelFrame.DrawingDocument robjF6x) {
			// The output lists are created fresh on each call, so the object keeps only the IDs
			// and face lines of its latest call.
			robjDataD.outLDataID = new List<int>();
			robjDataD.outRDataID = new List<int>();
			robjDataD.outLLine = new List<Geometry.zDL_Line>();
			robjDataD.outRLine = new List<Geometry.zDL_Line>();

			LN.zLNMaterialSide.Types.MatLineInfo _objMatLineInfo;
			GetDataMatDrawD(ref robjDataD, out _objMatLineInfo);

			// One FLine instance serves every Add; only its Ps and Pe are overwritten before each
			// call.
			SteelFrame.DrawingDocument.DocumentTypes.FLine _objFLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
			for (int i = 0; i < _objMatLineInfo.MatLineL.Count; i++) {
				SteelFrame.DrawingDocument.DocumentTypes.FHeader _objFHeader;
				// Dot lines use FHeader_Dot, and every other kind falls back to FHeader_Solid.
				// Each Add returns an ID, stored in the same order as MatLineL.
				switch (_objMatLineInfo.MatLineL[i].LineKind) {
					case SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid:
						_objFHeader = robjDataD.FHeader_Solid;
						break;
					case SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot:
						_objFHeader = robjDataD.FHeader_Dot;
						break;
					default:
						_objFHeader = robjDataD.FHeader_Solid;
						break;
				}

				_objFLine.Ps = _objMatLineInfo.MatLineL[i].Line.Ps;
				_objFLine.Pe = _objMatLineInfo.MatLineL[i].Line.Pe;
				robjDataD.outLDataID.Add(robjF6x.Real.Add(ref _objFHeader, ref _objFLine));
			}
			// Right-side lines follow the same header rule, and their IDs go to outRDataID.
			for (int i = 0; i < _objMatLineInfo.MatLineR.Count; i++) {
				SteelFrame.DrawingDocument.DocumentTypes.FHeader _objFHeader;
				switch (_objMatLineInfo.MatLineR[i].LineKind) {
					case SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid:
						_objFHeader = robjDataD.FHeader_Solid;
						break;
					case SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot:
						_objFHeader = robjDataD.FHeader_Dot;
						break;
					default:
						_objFHeader = robjDataD.FHeader_Solid;
						break;
				}

				_objFLine.Ps = _objMatLineInfo.MatLineR[i].Line.Ps;
				_objFLine.Pe = _objMatLineInfo.MatLineR[i].Line.Pe;
				robjDataD.outRDataID.Add(robjF6x.Real.Add(ref _objFHeader, ref _objFLine));
			}

			// Face lines are not drawn. They are only handed back to the caller in outLLine and
			// outRLine.
			robjDataD.outLLine.AddRange(_objMatLineInfo.FaceLineL);
			robjDataD.outRLine.AddRange(_objMatLineInfo.FaceLineR);
		}
		/// <summary>
		/// 断面形状別の線作成
		/// </summary>
		/// <param name="robjDataD">入力データ</param>
		/// <param name="robjMatLineInfo">計算結果インスタンス</param>
		public static void GetDataMatDrawD(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, out LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Picks the line routine by shape. A shape matching no case leaves all four lists
			// empty, so nothing is drawn for it. The shape sets differ from the arc dispatcher:
			// D_W, D_M, D_SM, H_M_L, H_SM and T50_Good have routines only here, and D_h goes to
			// CalcFlangeWeb here but to CalcOutline for arcs.
			robjMatLineInfo = new Types.MatLineInfo();
			switch (robjDataD.Material.Shape) {
				case SteelFrame.BarModel.BarEnums.Shape.FL:
				case SteelFrame.BarModel.BarEnums.Shape.FB_Good:
				case SteelFrame.BarModel.BarEnums.Shape.FB_Reverse:
					CalcFlatBar(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.L35_Rev:
				case SteelFrame.BarModel.BarEnums.Shape.L35_Eve:
					CalcAngle(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.D:
				case SteelFrame.BarModel.BarEnums.Shape.D_W:
				case SteelFrame.BarModel.BarEnums.Shape.D_M:
				case SteelFrame.BarModel.BarEnums.Shape.D_SM:
					CalcWebPair(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.T:
					CalcTee(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.L50_45:
					CalcHeightPair(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.H_H:
				case SteelFrame.BarModel.BarEnums.Shape.H_M:
				case SteelFrame.BarModel.BarEnums.Shape.H_M_L:
				case SteelFrame.BarModel.BarEnums.Shape.H_SM:
					CalcOneSide(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.H_W:
					CalcChannel(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.H_hw:
					CalcTeeOneSide(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.H_wh:
					CalcFlangeOneSide(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.D_h:
					CalcFlangeWeb(ref robjDataD, ref robjMatLineInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.T50_Good:
					CalcOutline(ref robjDataD, ref robjMatLineInfo);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// FDraw反映（円弧）
		/// </summary>
		/// <param name="robjDataD">入力データ</param>
		/// <param name="robjF6x">反映先</param>
		public static void GetDataMatDrawDA(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref SteelFrame.DrawingDocument robjF6x) {
			// Same flow as the line version, for curved members. The arc routines fill MatArcInfo,
			// then each arc is drawn with the header chosen by its kind, and its ID is stored on
			// the left or right list. Arcs produce no face lines.
			robjDataD.outLDataID = new List<int>();
			robjDataD.outRDataID = new List<int>();

			LN.zLNMaterialSide.Types.MatArcInfo _objMatArcInfo;
			GetDataMatDrawDA(ref robjDataD, out _objMatArcInfo);

			for (int i = 0; i < _objMatArcInfo.MatArcL.Count; i++) {
				LN.zLNMaterialSide.Types.ArcInfo _objArcInfo = _objMatArcInfo.MatArcL[i];

				// Arcs with radius 0 are skipped and get no ID, so outLDataID can hold fewer
				// entries than MatArcL.
				if (_objArcInfo.Arc.R != 0) {
					SteelFrame.DrawingDocument.DocumentTypes.FHeader _objFHeader;
					switch (_objArcInfo.ArcKind) {
						case SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid:
							_objFHeader = robjDataD.FHeader_Solid;
							break;
						case SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot:
							_objFHeader = robjDataD.FHeader_Dot;
							break;
						default:
							_objFHeader = robjDataD.FHeader_Solid;
							break;
					}

					SteelFrame.DrawingDocument.DocumentTypes.FArc2 _objFArc = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(_objArcInfo.Arc);
					robjDataD.outLDataID.Add(robjF6x.Real.Add(ref _objFHeader, ref _objFArc));
				}
			}
			// Right arcs follow the same radius check and header rule, and their IDs go to
			// outRDataID.
			for (int i = 0; i < _objMatArcInfo.MatArcR.Count; i++) {
				LN.zLNMaterialSide.Types.ArcInfo _objArcInfo = _objMatArcInfo.MatArcR[i];

				if (_objArcInfo.Arc.R != 0) {
					SteelFrame.DrawingDocument.DocumentTypes.FHeader _objFHeader;
					switch (_objArcInfo.ArcKind) {
						case SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid:
							_objFHeader = robjDataD.FHeader_Solid;
							break;
						case SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot:
							_objFHeader = robjDataD.FHeader_Dot;
							break;
						default:
							_objFHeader = robjDataD.FHeader_Solid;
							break;
					}

					SteelFrame.DrawingDocument.DocumentTypes.FArc2 _objFArc = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(_objArcInfo.Arc);
					robjDataD.outRDataID.Add(robjF6x.Real.Add(ref _objFHeader, ref _objFArc));
				}
			}
		}
		/// <summary>
		/// 断面形状別の円弧作成
		/// </summary>
		/// <param name="robjDataD">入力データ</param>
		/// <param name="robjMatArcInfo">計算結果インスタンス</param>
		public static void GetDataMatDrawDA(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, out LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Arc dispatch by shape. Among the D family only D itself is handled, only H_H and H_M
			// reach CalcOneSide, and unmatched shapes leave both arc lists empty.
			robjMatArcInfo = new Types.MatArcInfo();
			switch (robjDataD.Material.Shape) {
				case SteelFrame.BarModel.BarEnums.Shape.FL:
				case SteelFrame.BarModel.BarEnums.Shape.FB_Good:
				case SteelFrame.BarModel.BarEnums.Shape.FB_Reverse:
					CalcFlatBar(ref robjDataD, ref robjMatArcInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.L35_Rev:
				case SteelFrame.BarModel.BarEnums.Shape.L35_Eve:
					CalcAngle(ref robjDataD, ref robjMatArcInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.D:
					CalcWebPair(ref robjDataD, ref robjMatArcInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.T:
					CalcTee(ref robjDataD, ref robjMatArcInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.L50_45:
					CalcHeightPair(ref robjDataD, ref robjMatArcInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.H_H:
				case SteelFrame.BarModel.BarEnums.Shape.H_M:
					CalcOneSide(ref robjDataD, ref robjMatArcInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.H_W:
					CalcChannel(ref robjDataD, ref robjMatArcInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.H_hw:
					CalcTeeOneSide(ref robjDataD, ref robjMatArcInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.H_wh:
					CalcFlangeOneSide(ref robjDataD, ref robjMatArcInfo);
					break;
				case SteelFrame.BarModel.BarEnums.Shape.D_h:
					CalcOutline(ref robjDataD, ref robjMatArcInfo);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// ３本線用
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcFlatBar(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// For face 0 with ThickMode set, only the two edges themselves are drawn, as solid
			// outer lines, and the method stops. No face lines are added in that case.
			if (robjDataD.FaceNo == 0 && robjDataD.ThickMode != 0) {
				AddLineInfos(ref robjDataD.PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_Out, ref robjMatLineInfo.MatLineL);
				AddLineInfos(ref robjDataD.PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_Out, ref robjMatLineInfo.MatLineR);
				return;
			}

			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);

			List<Geometry.zDL_Point> _PosL;
			List<Geometry.zDL_Point> _PosR;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKind;
			LN.zLNMaterialSide.Enums.TKind _tKind;
			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			// In a vertical placement, two dotted web lines are laid at half WT on either side of
			// the centre line. They use the GetSideOffsets signs negated, and they also become the
			// face lines. Example: WT 10 with the default signs gives offsets +5 for the left line
			// and -5 for the right.
			if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
				List<Geometry.zDL_Point> colPoint = new List<Geometry.zDL_Point>();
				colPoint.Add(robjDataD.CLine.Ps);
				colPoint.Add(robjDataD.CLine.Pe);

				OffsetPoints(ref robjDataD, ref colPoint, robjDataD.Material.WT / 2 * -_leftoffset, out _PosL);
				OffsetPoints(ref robjDataD, ref colPoint, robjDataD.Material.WT / 2 * -_rightoffset, out _PosR);

				_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
				_tKind = LN.zLNMaterialSide.Enums.TKind.WEB;
				if (robjDataD.ThickMode != 0) {
					//'フランジ追加１
					AddLineInfos(ref robjDataD.PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_W, ref robjMatLineInfo.MatLineL);
					AddLineInfos(ref robjDataD.PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_W, ref robjMatLineInfo.MatLineR);
				}

				AddFaceLines(ref _PosL, ref robjMatLineInfo.FaceLineL);
				AddFaceLines(ref _PosR, ref robjMatLineInfo.FaceLineR);

			} else {
				//'フランジ追加１  
				OffsetPoints(ref robjDataD, ref robjDataD.PosL, robjDataD.Material.FT * _leftoffset, out _PosL);
				OffsetPoints(ref robjDataD, ref robjDataD.PosR, robjDataD.Material.FT * _rightoffset, out _PosR);

				_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
				_tKind = LN.zLNMaterialSide.Enums.TKind.FLG_In;
				if (robjDataD.ThickMode != 0) {
					AddLineInfos(ref robjDataD.PosL, _lnKind, LN.zLNMaterialSide.Enums.TKind.FLG_Out, ref robjMatLineInfo.MatLineL);
					AddLineInfos(ref robjDataD.PosR, _lnKind, LN.zLNMaterialSide.Enums.TKind.FLG_Out, ref robjMatLineInfo.MatLineR);
				}

				AddFaceLines(ref robjDataD.PosL, ref robjMatLineInfo.FaceLineL);
				AddFaceLines(ref robjDataD.PosR, ref robjMatLineInfo.FaceLineR);

			}
			// The lines from either branch are appended last. In MatLineL an outer edge, when
			// present, therefore comes before the inner or web line.
			AddLineInfos(ref _PosL, _lnKind, _tKind, ref robjMatLineInfo.MatLineL);
			AddLineInfos(ref _PosR, _lnKind, _tKind, ref robjMatLineInfo.MatLineR);
		}
		/// <summary>
		/// 左右のオフセット方向
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="rleftoffset"></param>
		/// <param name="rrightoffset"></param>
		private static void GetSideOffsets(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, out double rleftoffset, out double rrightoffset) {
			// Starts with left -1 and right +1 and swaps them when the first point of PosR lies to
			// the left of the line PosL[0]→PosL[1]. The signs thus follow how the two edges sit
			// relative to each other. PosL needs two points and PosR one; with fewer, the List
			// indexer throws.
			rleftoffset = -1;
			rrightoffset = 1;
			Geometry.zDL_Point _tmpPos = robjDataD.PosR[0];
			Geometry.zDL_Point _tmpPs = robjDataD.PosL[0];
			Geometry.zDL_Point _tmpPe = robjDataD.PosL[1];
			if (Geometry.zDLCAD.Check.RelationLineToPoint(ref _tmpPos, ref _tmpPs, ref _tmpPe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left) {
				Geometry.CommonUtil.Swap(ref rleftoffset, ref rrightoffset);
			}
		}
		/// <summary>
		/// ３本線用
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcFlatBar(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// In a vertical placement the centre arc is offset by half WT twice, once toward ArcL
			// and once toward ArcR, giving two dotted arcs. Otherwise each side arc is offset by
			// FT toward the other one, giving solid arcs. OffsetArc chooses the direction from the
			// radii, so no side signs are needed.
			Geometry.Arc2D _newArcL;
			Geometry.Arc2D _newArcR;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKind;

			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
				OffsetArc(ref robjDataD, ref robjDataD.CArc, robjDataD.Material.WT * 0.5, ref robjDataD.ArcL, out _newArcL);
				OffsetArc(ref robjDataD, ref robjDataD.CArc, robjDataD.Material.WT * 0.5, ref robjDataD.ArcR, out _newArcR);

				_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;

			} else {
				OffsetArc(ref robjDataD, ref robjDataD.ArcL, robjDataD.Material.FT, ref robjDataD.ArcR, out _newArcL);
				OffsetArc(ref robjDataD, ref robjDataD.ArcR, robjDataD.Material.FT, ref robjDataD.ArcL, out _newArcR);

				_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
			}

			robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, _lnKind));
			robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, _lnKind));
		}
		/// <summary>
		/// 横配置は片側、縦配置はウェブ線
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcAngle(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Same early exit as the line version of CalcFlatBar: face 0 with ThickMode set draws
			// only the two edges as solid outer lines.
			if (robjDataD.FaceNo == 0 && robjDataD.ThickMode != 0) {
				AddLineInfos(ref robjDataD.PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_Out, ref robjMatLineInfo.MatLineL);
				AddLineInfos(ref robjDataD.PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_Out, ref robjMatLineInfo.MatLineR);
				return;
			}

			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);

			List<Geometry.zDL_Point> _PosL;
			List<Geometry.zDL_Point> _PosR;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKind;
			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			// Horizontal placements get just one solid inner flange line, at FT. It goes on the
			// right side for LeftUp and LeftDown, and on the left side for RightUp and RightDown.
			// The edges always become the face lines.
			switch (_enmSet) {
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
					_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;

					//'フランジ追加１
					if (robjDataD.ThickMode != 0) {
						AddLineInfos(ref robjDataD.PosL, _lnKind, LN.zLNMaterialSide.Enums.TKind.FLG_Out, ref robjMatLineInfo.MatLineL);
						AddLineInfos(ref robjDataD.PosR, _lnKind, LN.zLNMaterialSide.Enums.TKind.FLG_Out, ref robjMatLineInfo.MatLineR);
					}


					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown) {
						OffsetPoints(ref robjDataD, ref robjDataD.PosR, robjDataD.Material.FT * _rightoffset, out _PosR);
						AddLineInfos(ref _PosR, _lnKind, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
					} else {
						OffsetPoints(ref robjDataD, ref robjDataD.PosL, robjDataD.Material.FT * _leftoffset, out _PosL);
						AddLineInfos(ref _PosL, _lnKind, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
					}


					AddFaceLines(ref robjDataD.PosL, ref robjMatLineInfo.FaceLineL);
					AddFaceLines(ref robjDataD.PosR, ref robjMatLineInfo.FaceLineR);
					break;

				default:
					// Every non-horizontal placement lands here and is drawn as two web lines at
					// half WT about the centre line. VerticalDown placements use the flange kind
					// and VerticalUp ones the web kind. DView.Reverse swaps solid and dotted, so
					// VerticalUpLeft in Reverse view gets solid web lines.
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _fLine;
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _wLine;

					_fLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
					_wLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
					if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
						Geometry.CommonUtil.Swap(ref _fLine, ref _wLine);
					}

					List<Geometry.zDL_Point> _tmpPos = new List<Geometry.zDL_Point>();
					_tmpPos.Add(robjDataD.CLine.Ps);
					_tmpPos.Add(robjDataD.CLine.Pe);
					OffsetPoints(ref robjDataD, ref _tmpPos, robjDataD.Material.WT / 2 * -_leftoffset, out _PosL);
					OffsetPoints(ref robjDataD, ref _tmpPos, robjDataD.Material.WT / 2 * -_rightoffset, out _PosR);
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight) {
						_lnKind = _fLine;

					} else {
						_lnKind = _wLine;

					}
					AddLineInfos(ref _PosL, _lnKind, LN.zLNMaterialSide.Enums.TKind.WEB, ref robjMatLineInfo.MatLineL);
					AddLineInfos(ref _PosR, _lnKind, LN.zLNMaterialSide.Enums.TKind.WEB, ref robjMatLineInfo.MatLineR);

					//'フランジ追加１
					if (robjDataD.ThickMode != 0) {
						AddLineInfos(ref robjDataD.PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_W, ref robjMatLineInfo.MatLineL);
						AddLineInfos(ref robjDataD.PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_W, ref robjMatLineInfo.MatLineR);
					}

					// For vertical placements the web lines, not the edges, serve as the face
					// lines.
					AddFaceLines(ref _PosL, ref robjMatLineInfo.FaceLineL);
					AddFaceLines(ref _PosR, ref robjMatLineInfo.FaceLineR);
					break;

			}
		}
		/// <summary>
		/// 横配置は片側、縦配置はウェブ線
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcAngle(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Arc form of CalcAngle. Horizontal placements offset only one side arc by FT toward
			// the other: the right arc for Left placements, the left arc otherwise. Vertical ones
			// offset the centre arc by half WT toward both sides, with the same Down/Up and
			// Reverse kind rule as the line version.
			Geometry.Arc2D _newArcL;
			Geometry.Arc2D _newArcR;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKind;

			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			switch (_enmSet) {
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
					_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;

					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown) {
						OffsetArc(ref robjDataD, ref robjDataD.ArcR, robjDataD.Material.FT, ref robjDataD.ArcL, out _newArcR);
						robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, _lnKind));
					} else {
						OffsetArc(ref robjDataD, ref robjDataD.ArcL, robjDataD.Material.FT, ref robjDataD.ArcR, out _newArcL);
						robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, _lnKind));
					}


					break;
				default:
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _fLine;
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _wLine;

					_fLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
					_wLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
					if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
						Geometry.CommonUtil.Swap(ref _fLine, ref _wLine);
					}

					OffsetArc(ref robjDataD, ref robjDataD.CArc, robjDataD.Material.WT / 2, ref robjDataD.ArcL, out _newArcL);
					OffsetArc(ref robjDataD, ref robjDataD.CArc, robjDataD.Material.WT / 2, ref robjDataD.ArcR, out _newArcR);
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight) {
						_lnKind = _fLine;

					} else {
						_lnKind = _wLine;

					}

					robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, _lnKind));
					robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, _lnKind));
					break;
			}
		}
		/// <summary>
		/// 両側をウェブ厚でオフセットした破線
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcWebPair(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Both edges move by WT with their side signs and are drawn dotted and tagged FLG_In,
			// whatever the placement.
			List<Geometry.zDL_Point> _PosL;
			List<Geometry.zDL_Point> _PosR;
			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);

			OffsetPoints(ref robjDataD, ref robjDataD.PosL, robjDataD.Material.WT * _leftoffset, out _PosL);
			AddLineInfos(ref _PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
			OffsetPoints(ref robjDataD, ref robjDataD.PosR, robjDataD.Material.WT * _rightoffset, out _PosR);
			AddLineInfos(ref _PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
		}
		/// <summary>
		/// 両側をウェブ厚でオフセットした破線
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcWebPair(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Each side arc moves by WT toward the other side arc, and both results are dotted.
			Geometry.Arc2D _newArcL;
			Geometry.Arc2D _newArcR;
			OffsetArc(ref robjDataD, ref robjDataD.ArcL, robjDataD.Material.WT, ref robjDataD.ArcR, out _newArcL);
			robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
			OffsetArc(ref robjDataD, ref robjDataD.ArcR, robjDataD.Material.WT, ref robjDataD.ArcL, out _newArcR);
			robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
		}
		/// <summary>
		/// 縦配置はウェブ厚、横配置はフランジ厚でオフセット
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcTee(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Vertical placements use WT and dotted lines, horizontal ones FT and solid lines.
			// Both edges move by the same amount, each with its own side sign.
			List<Geometry.zDL_Point> _PosL;
			List<Geometry.zDL_Point> _PosR;
			double _thickness;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKind;
			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);

			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
				_thickness = robjDataD.Material.WT;
				_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
			} else {
				_thickness = robjDataD.Material.FT;
				_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
			}

			OffsetPoints(ref robjDataD, ref robjDataD.PosL, _thickness * _leftoffset, out _PosL);
			OffsetPoints(ref robjDataD, ref robjDataD.PosR, _thickness * _rightoffset, out _PosR);

			AddLineInfos(ref _PosL, _lnKind, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
			AddLineInfos(ref _PosR, _lnKind, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
		}
		/// <summary>
		/// 縦配置はウェブ厚、横配置はフランジ厚でオフセット
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcTee(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Same thickness and kind choice as the line version, applied by moving each side arc
			// toward the other.
			Geometry.Arc2D _newArcL;
			Geometry.Arc2D _newArcR;
			double _thickness;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKind;

			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
				_thickness = robjDataD.Material.WT;
				_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
			} else {
				_thickness = robjDataD.Material.FT;
				_lnKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
			}

			OffsetArc(ref robjDataD, ref robjDataD.ArcL, _thickness, ref robjDataD.ArcR, out _newArcL);
			robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, _lnKind));
			OffsetArc(ref robjDataD, ref robjDataD.ArcR, _thickness, ref robjDataD.ArcL, out _newArcR);
			robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, _lnKind));
		}
		/// <summary>
		/// 両側を材せいでオフセットした破線
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcHeightPair(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// The offset is FH itself, applied to both edges and drawn dotted. Example: with FH
			// 45, each edge moves 45 in the direction of its side sign.
			double _thickness;
			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);
			List<Geometry.zDL_Point> _PosL;
			List<Geometry.zDL_Point> _PosR;

			_thickness = robjDataD.Material.FH;
			OffsetPoints(ref robjDataD, ref robjDataD.PosL, _thickness * _leftoffset, out _PosL);
			OffsetPoints(ref robjDataD, ref robjDataD.PosR, _thickness * _rightoffset, out _PosR);
			AddLineInfos(ref _PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
			AddLineInfos(ref _PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
		}
		/// <summary>
		/// 両側を材せいでオフセットした破線
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcHeightPair(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Arc form: each side arc moves by FH toward the other.
			Geometry.Arc2D _newArcL;
			Geometry.Arc2D _newArcR;

			OffsetArc(ref robjDataD, ref robjDataD.ArcL, robjDataD.Material.FH, ref robjDataD.ArcR, out _newArcL);
			robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
			OffsetArc(ref robjDataD, ref robjDataD.ArcR, robjDataD.Material.FH, ref robjDataD.ArcL, out _newArcR);
			robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
		}
		/// <summary>
		/// 配置に応じて片側のみ作成
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcOneSide(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Draws a single line on one side only. A non-zero ThickOneSideFix replaces WT as the
			// offset.
			List<Geometry.zDL_Point> _Pos;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _inLnKind;

			SteelFrame.DrawingDocument.DocumentEnums.LineKind _fLine;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _wLine;
			_fLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
			_wLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
			if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
				Geometry.CommonUtil.Swap(ref _fLine, ref _wLine);
			}

			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);
			double _thickness = robjDataD.Material.WT;
			if (robjDataD.ThickOneSideFix != 0) {
				_thickness = robjDataD.ThickOneSideFix;
			}
			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			// The eight placements split four to each side. On the left, VerticalUpLeft and
			// HorizontalRightDown use the web kind, and VerticalDownLeft and HorizontalRightUp the
			// flange kind. On the right, VerticalDownRight and HorizontalLeftUp use the flange
			// kind, and the others the web kind. The flange kind is solid in normal view; Reverse
			// swaps.
			switch (_enmSet) {
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
					OffsetPoints(ref robjDataD, ref robjDataD.PosL, _thickness * _leftoffset, out _Pos);
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) {
						_inLnKind = _wLine;
					} else {
						_inLnKind = _fLine;
					}
					AddLineInfos(ref _Pos, _inLnKind, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
					break;
				// The default covers the four right-side placements and any other value. Values
				// outside the eight placements are drawn as a web-kind right line.
				default:
					OffsetPoints(ref robjDataD, ref robjDataD.PosR, _thickness * _rightoffset, out _Pos);
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp) {
						_inLnKind = _fLine;
					} else {
						_inLnKind = _wLine;
					}
					AddLineInfos(ref _Pos, _inLnKind, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
					break;
			}
		}
		/// <summary>
		/// 配置に応じて片側のみ作成
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcOneSide(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Arc form of CalcOneSide, with the same side and kind table. The chosen side arc
			// moves toward the other side arc by the thickness.
			double _thickness = robjDataD.Material.WT;
			if (robjDataD.ThickOneSideFix != 0) {
				_thickness = robjDataD.ThickOneSideFix;
			}
			Geometry.Arc2D _tmpArc;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _tmpKind;

			SteelFrame.DrawingDocument.DocumentEnums.LineKind _fLine;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _wLine;
			_fLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
			_wLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
			if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
				Geometry.CommonUtil.Swap(ref _fLine, ref _wLine);
			}

			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			switch (_enmSet) {
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
				case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
					OffsetArc(ref robjDataD, ref robjDataD.ArcL, _thickness, ref robjDataD.ArcR, out _tmpArc);
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) {
						_tmpKind = _wLine;
					} else {
						_tmpKind = _fLine;
					}
					robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _tmpArc, _tmpKind));
					break;
				default:
					OffsetArc(ref robjDataD, ref robjDataD.ArcR, _thickness, ref robjDataD.ArcL, out _tmpArc);
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp) {
						_tmpKind = _fLine;
					} else {
						_tmpKind = _wLine;
					}
					robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _tmpArc, _tmpKind));
					break;
			}
		}
		/// <summary>
		/// 縦配置は片側指定可、横配置は内外２本
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcChannel(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Vertical placements draw dotted lines at FT, or at ThickOneSideFix when that is
			// non-zero, on both sides, or on one side when ThickOneSideMode is set. Horizontal
			// placements draw two lines per side, one at FT and one at WT, and ignore both
			// one-side settings.
			double _thickness;
			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);
			List<Geometry.zDL_Point> _PosL;
			List<Geometry.zDL_Point> _PosR;

			_thickness = robjDataD.Material.FT;
			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);

			if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
				if (robjDataD.ThickOneSideFix != 0) {
					_thickness = robjDataD.ThickOneSideFix;
				}
				byte _flgL = 1;
				byte _flgR = 1;
				// With ThickOneSideMode on, the Left placements keep only the left line and every
				// other vertical placement keeps only the right line.
				if (robjDataD.ThickOneSideMode != 0) {
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft) {
						_flgR = 0;
					} else {
						_flgL = 0;
					}
				}
				if (_flgL == 1) {
					OffsetPoints(ref robjDataD, ref robjDataD.PosL, _thickness * _leftoffset, out _PosL);
					AddLineInfos(ref _PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
				}
				if (_flgR == 1) {
					OffsetPoints(ref robjDataD, ref robjDataD.PosR, _thickness * _rightoffset, out _PosR);
					AddLineInfos(ref _PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
				}
			} else {
				//'ウェブ内面の線作成
				OffsetPoints(ref robjDataD, ref robjDataD.PosL, _thickness * _leftoffset, out _PosL);
				OffsetPoints(ref robjDataD, ref robjDataD.PosR, _thickness * _rightoffset, out _PosR);
				AddLineInfos(ref _PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
				AddLineInfos(ref _PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);

				//'ウェブ外面の線作成
				OffsetPoints(ref robjDataD, ref robjDataD.PosL, robjDataD.Material.WT * _leftoffset, out _PosL);
				OffsetPoints(ref robjDataD, ref robjDataD.PosR, robjDataD.Material.WT * _rightoffset, out _PosR);
				SteelFrame.DrawingDocument.DocumentEnums.LineKind _fLine;
				SteelFrame.DrawingDocument.DocumentEnums.LineKind _wLine;
				_fLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
				_wLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
				if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
					Geometry.CommonUtil.Swap(ref _fLine, ref _wLine);
				}

				// The WT lines are solid for the Up horizontal placements and dotted for the Down
				// ones, swapped by DView.Reverse. They are tagged FLG_In2, unlike the FLG_In lines
				// at FT.
				SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKindTmp = _fLine;
				if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) {
					_lnKindTmp = _wLine;
				}
				AddLineInfos(ref _PosL, _lnKindTmp, LN.zLNMaterialSide.Enums.TKind.FLG_In2, ref robjMatLineInfo.MatLineL);
				AddLineInfos(ref _PosR, _lnKindTmp, LN.zLNMaterialSide.Enums.TKind.FLG_In2, ref robjMatLineInfo.MatLineR);
			}
		}
		/// <summary>
		/// 縦配置は片側指定可、横配置は内外２本
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcChannel(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Arc form of CalcChannel, with the same one-side rules for vertical placements and
			// inner/outer pairs for horizontal ones.
			double _thickness;
			Geometry.Arc2D _newArcL;
			Geometry.Arc2D _newArcR;

			_thickness = robjDataD.Material.FT;
			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);

			if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
				if (robjDataD.ThickOneSideFix != 0) {
					_thickness = robjDataD.ThickOneSideFix;
				}
				byte _flgL = 1;
				byte _flgR = 1;
				if (robjDataD.ThickOneSideMode != 0) {
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft) {
						_flgR = 0;
					} else {
						_flgL = 0;
					}
				}
				if (_flgL == 1) {
					OffsetArc(ref robjDataD, ref robjDataD.ArcL, _thickness, ref robjDataD.ArcR, out _newArcL);
					robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
				}
				if (_flgR == 1) {
					OffsetArc(ref robjDataD, ref robjDataD.ArcR, _thickness, ref robjDataD.ArcL, out _newArcR);
					robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
				}
			} else {
				//'ウェブ内面の線作成
				OffsetArc(ref robjDataD, ref robjDataD.ArcL, _thickness, ref robjDataD.ArcR, out _newArcL);
				OffsetArc(ref robjDataD, ref robjDataD.ArcR, _thickness, ref robjDataD.ArcL, out _newArcR);
				robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
				robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));

				//'ウェブ外面の線作成
				OffsetArc(ref robjDataD, ref robjDataD.ArcL, robjDataD.Material.WT, ref robjDataD.ArcR, out _newArcL);
				OffsetArc(ref robjDataD, ref robjDataD.ArcR, robjDataD.Material.WT, ref robjDataD.ArcL, out _newArcR);

				SteelFrame.DrawingDocument.DocumentEnums.LineKind _fLine;
				SteelFrame.DrawingDocument.DocumentEnums.LineKind _wLine;
				_fLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
				_wLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
				if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
					Geometry.CommonUtil.Swap(ref _fLine, ref _wLine);
				}
				SteelFrame.DrawingDocument.DocumentEnums.LineKind _tmpKind2 = _fLine;

				if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) {
					_tmpKind2 = _wLine;
				}
				robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, _tmpKind2));
				robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, _tmpKind2));
			}
		}
		/// <summary>
		/// 縦配置は片側、横配置は両側
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcTeeOneSide(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Vertical placements draw one dotted line at WT on the side named by the placement; a
			// non-zero ThickOneSideFix replaces WT. Horizontal placements draw both sides at FT.
			List<Geometry.zDL_Point> _PosL;
			List<Geometry.zDL_Point> _PosR;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _outSen;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _koSen;
			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);
			double _outthickness = robjDataD.Material.WT;
			double _corethickness = robjDataD.Material.FT;

			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			switch (_enmSet) {
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
					if (robjDataD.ThickOneSideFix != 0) {
						_outthickness = robjDataD.ThickOneSideFix;
						_corethickness = robjDataD.ThickOneSideFix;
					}

					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) {
						OffsetPoints(ref robjDataD, ref robjDataD.PosL, _outthickness * _leftoffset, out _PosL);
						AddLineInfos(ref _PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
					} else {
						OffsetPoints(ref robjDataD, ref robjDataD.PosR, _outthickness * _rightoffset, out _PosR);
						AddLineInfos(ref _PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
					}
					break;
				default:
					OffsetPoints(ref robjDataD, ref robjDataD.PosL, _corethickness * _leftoffset, out _PosL);
					OffsetPoints(ref robjDataD, ref robjDataD.PosR, _corethickness * _rightoffset, out _PosR);
					_outSen = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
					_koSen = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
					if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
						Geometry.CommonUtil.Swap(ref _outSen, ref _koSen);
					}
					// Horizontal lines are solid for the Up placements and dotted for the Down
					// ones, swapped in Reverse view. CalcChannel and CalcFlangeOneSide use the
					// same rule.
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKindTmp = _outSen;
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) {
						_lnKindTmp = _koSen;
					}
					AddLineInfos(ref _PosL, _lnKindTmp, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
					AddLineInfos(ref _PosR, _lnKindTmp, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);

					break;
			}
		}
		/// <summary>
		/// 縦配置は片側、横配置は両側
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcTeeOneSide(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Arc form: for vertical placements, WT toward the other side arc on the named side;
			// for horizontal ones, FT on both sides.
			Geometry.Arc2D _newArcL;
			Geometry.Arc2D _newArcR;
			double _outthickness = robjDataD.Material.WT;
			double _corethickness = robjDataD.Material.FT;

			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			switch (_enmSet) {
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
					if (robjDataD.ThickOneSideFix != 0) {
						_outthickness = robjDataD.ThickOneSideFix;
						_corethickness = robjDataD.ThickOneSideFix;
					}

					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) {
						OffsetArc(ref robjDataD, ref robjDataD.ArcL, _outthickness, ref robjDataD.ArcR, out _newArcL);
						robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
					} else {
						OffsetArc(ref robjDataD, ref robjDataD.ArcR, _outthickness, ref robjDataD.ArcL, out _newArcR);
						robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
					}
					break;
				default:
					OffsetArc(ref robjDataD, ref robjDataD.ArcL, _corethickness, ref robjDataD.ArcR, out _newArcL);
					OffsetArc(ref robjDataD, ref robjDataD.ArcR, _corethickness, ref robjDataD.ArcL, out _newArcR);
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _fLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _wLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
					if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
						Geometry.CommonUtil.Swap(ref _fLine, ref _wLine);
					}
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKindTmp = _fLine;
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) {
						_lnKindTmp = _wLine;
					}
					robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, _lnKindTmp));
					robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, _lnKindTmp));
					break;
			}
		}
		/// <summary>
		/// フランジ厚で縦配置は片側、横配置は両側
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcFlangeOneSide(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Like CalcTeeOneSide, but the offset is FT in both orientations. The single vertical
			// line uses the web kind, so it turns solid in Reverse view, where CalcTeeOneSide's
			// line stays dotted.
			List<Geometry.zDL_Point> _PosL;
			List<Geometry.zDL_Point> _PosR;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _outSen;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _koSen;

			_outSen = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
			_koSen = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
			if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
				Geometry.CommonUtil.Swap(ref _outSen, ref _koSen);
			}
			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);
			double _thickness = robjDataD.Material.FT;
			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			switch (_enmSet) {
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
					if (robjDataD.ThickOneSideFix != 0) {
						_thickness = robjDataD.ThickOneSideFix;
					}

					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) {
						OffsetPoints(ref robjDataD, ref robjDataD.PosL, _thickness * _leftoffset, out _PosL);
						AddLineInfos(ref _PosL, _koSen, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
					} else {
						OffsetPoints(ref robjDataD, ref robjDataD.PosR, _thickness * _rightoffset, out _PosR);
						AddLineInfos(ref _PosR, _koSen, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
					}

					break;
				default:
					OffsetPoints(ref robjDataD, ref robjDataD.PosL, _thickness * _leftoffset, out _PosL);
					OffsetPoints(ref robjDataD, ref robjDataD.PosR, _thickness * _rightoffset, out _PosR);
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKindTmp2 = _outSen;
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) {
						_lnKindTmp2 = _koSen;
					}
					AddLineInfos(ref _PosL, _lnKindTmp2, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
					AddLineInfos(ref _PosR, _lnKindTmp2, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
					break;
			}
		}
		/// <summary>
		/// フランジ厚で縦配置は片側、横配置は両側
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcFlangeOneSide(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Arc form of CalcFlangeOneSide. The vertical side arc uses the web kind, matching the
			// line version.
			Geometry.Arc2D _newArcL;
			Geometry.Arc2D _newArcR;

			double _thickness = robjDataD.Material.FT;

			SteelFrame.DrawingDocument.DocumentEnums.LineKind _fLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
			SteelFrame.DrawingDocument.DocumentEnums.LineKind _wLine = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
			if (robjDataD.DView == LN.zLNMaterialSide.Enums.DView.Reverse) {
				Geometry.CommonUtil.Swap(ref _fLine, ref _wLine);
			}

			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			switch (_enmSet) {
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
					if (robjDataD.ThickOneSideFix != 0) {
						_thickness = robjDataD.ThickOneSideFix;
					}

					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) {
						OffsetArc(ref robjDataD, ref robjDataD.ArcL, _thickness, ref robjDataD.ArcR, out _newArcL);
						robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, _wLine));
					} else {
						OffsetArc(ref robjDataD, ref robjDataD.ArcR, _thickness, ref robjDataD.ArcL, out _newArcR);
						robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, _wLine));
					}
					break;
				default:
					OffsetArc(ref robjDataD, ref robjDataD.ArcL, _thickness, ref robjDataD.ArcR, out _newArcL);
					OffsetArc(ref robjDataD, ref robjDataD.ArcR, _thickness, ref robjDataD.ArcL, out _newArcR);
					SteelFrame.DrawingDocument.DocumentEnums.LineKind _lnKindTmp = _fLine;
					if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) {
						_lnKindTmp = _wLine;
					}
					robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, _lnKindTmp));
					robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, _lnKindTmp));
					break;

			}
		}
		/// <summary>
		/// フランジ厚の外線とウェブ線またはR線
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatArcInfo"></param>
		private static void CalcOutline(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjDataD, ref LN.zLNMaterialSide.Types.MatArcInfo robjMatArcInfo) {
			// Reached for D_h arcs. It first adds a dotted FT arc per side in either orientation.
			// It then adds a second pair: dotted arcs at half WT from the centre arc for vertical
			// placements, or solid arcs at R3 from each side arc otherwise. Each side list ends
			// with two arcs.
			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			Geometry.Arc2D _newArcL;
			Geometry.Arc2D _newArcR;

			//"１R外線
			if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
				OffsetArc(ref robjDataD, ref robjDataD.ArcL, robjDataD.Material.FT, ref robjDataD.ArcR, out _newArcL);
				OffsetArc(ref robjDataD, ref robjDataD.ArcR, robjDataD.Material.FT, ref robjDataD.ArcL, out _newArcR);
				robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
				robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
			} else {
				OffsetArc(ref robjDataD, ref robjDataD.ArcL, robjDataD.Material.FT, ref robjDataD.ArcR, out _newArcL);
				OffsetArc(ref robjDataD, ref robjDataD.ArcR, robjDataD.Material.FT, ref robjDataD.ArcL, out _newArcR);
				robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
				robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
			}
			//"３R内線
			if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
				OffsetArc(ref robjDataD, ref robjDataD.CArc, robjDataD.Material.WT / 2, ref robjDataD.ArcL, out _newArcL);
				OffsetArc(ref robjDataD, ref robjDataD.CArc, robjDataD.Material.WT / 2, ref robjDataD.ArcR, out _newArcR);
				robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
				robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot));
			} else {
				OffsetArc(ref robjDataD, ref robjDataD.ArcL, robjDataD.Material.R3, ref robjDataD.ArcR, out _newArcL);
				OffsetArc(ref robjDataD, ref robjDataD.ArcR, robjDataD.Material.R3, ref robjDataD.ArcL, out _newArcR);
				robjMatArcInfo.MatArcL.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid));
				robjMatArcInfo.MatArcR.Add(new LN.zLNMaterialSide.Types.ArcInfo(ref _newArcR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid));
			}
		}
		/// <summary>
		/// 外形線のみ
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcOutline(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Draws nothing unless ThickMode is non-zero. When it is, the edges themselves become
			// solid lines, tagged WEB for vertical placements and FLG_Out otherwise. From
			// GetDataMatDraw, where ThickMode is 0, T50_Good members therefore produce no lines.
			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			LN.zLNMaterialSide.Enums.TKind _tKind;
			switch (_enmSet) {
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
				case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
					_tKind = LN.zLNMaterialSide.Enums.TKind.WEB;
					break;
				default:
					_tKind = LN.zLNMaterialSide.Enums.TKind.FLG_Out;
					break;
			}
			if (robjDataD.ThickMode != 0) {
				AddLineInfos(ref robjDataD.PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, _tKind, ref robjMatLineInfo.MatLineL);
				AddLineInfos(ref robjDataD.PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, _tKind, ref robjMatLineInfo.MatLineR);
			}
		}
		/// <summary>
		/// フランジ内線とウェブ線またはR線
		/// </summary>
		/// <param name="robjDataD"></param>
		/// <param name="robjMatLineInfo"></param>
		private static void CalcFlangeWeb(ref LN.zLNMaterialSide.Types.DataMatDrawD robjDataD, ref LN.zLNMaterialSide.Types.MatLineInfo robjMatLineInfo) {
			// Reached for D_h lines. Both orientations first add dotted lines at FT from each
			// edge. Vertical placements then add dotted web lines at half WT about the centre
			// line; horizontal ones add solid lines at R3 from each edge. Each side gets two
			// lines.
			List<Geometry.zDL_Point> _PosL;
			List<Geometry.zDL_Point> _PosR;
			double _leftoffset;
			double _rightoffset;
			GetSideOffsets(ref robjDataD, out _leftoffset, out _rightoffset);
			LN.zLNSFDLiner.Enums.MaterialSet _enmSet = ConvertSetByFace(robjDataD.MaterialSet, robjDataD.FaceNo);
			if (_enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || _enmSet == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
				OffsetPoints(ref robjDataD, ref robjDataD.PosL, robjDataD.Material.FT * _leftoffset, out _PosL);
				OffsetPoints(ref robjDataD, ref robjDataD.PosR, robjDataD.Material.FT * _rightoffset, out _PosR);
				AddLineInfos(ref _PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
				AddLineInfos(ref _PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);

				List<Geometry.zDL_Point> colPoint = new List<Geometry.zDL_Point>();
				colPoint.Add(robjDataD.CLine.Ps);
				colPoint.Add(robjDataD.CLine.Pe);

				OffsetPoints(ref robjDataD, ref colPoint, robjDataD.Material.WT / 2 * -_leftoffset, out _PosL);
				OffsetPoints(ref robjDataD, ref colPoint, robjDataD.Material.WT / 2 * -_rightoffset, out _PosR);
				AddLineInfos(ref _PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.WEB, ref robjMatLineInfo.MatLineL);
				AddLineInfos(ref _PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.WEB, ref robjMatLineInfo.MatLineR);

			} else {
				OffsetPoints(ref robjDataD, ref robjDataD.PosL, robjDataD.Material.FT * _leftoffset, out _PosL);
				OffsetPoints(ref robjDataD, ref robjDataD.PosR, robjDataD.Material.FT * _rightoffset, out _PosR);
				AddLineInfos(ref _PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
				AddLineInfos(ref _PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);

				OffsetPoints(ref robjDataD, ref robjDataD.PosL, robjDataD.Material.R3 * _leftoffset, out _PosL);
				OffsetPoints(ref robjDataD, ref robjDataD.PosR, robjDataD.Material.R3 * _rightoffset, out _PosR);
				AddLineInfos(ref _PosL, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineL);
				AddLineInfos(ref _PosR, SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid, LN.zLNMaterialSide.Enums.TKind.FLG_In, ref robjMatLineInfo.MatLineR);
			}
		}
		/// <summary>
		/// linelist add
		/// </summary>
		/// <param name="rsPos"></param>
		/// <param name="venmKind"></param>
		/// <param name="venmFlgKind"></param>
		/// <param name="rsMatLine"></param>
		private static void AddLineInfos(ref List<Geometry.zDL_Point> rsPos, SteelFrame.DrawingDocument.DocumentEnums.LineKind venmKind, LN.zLNMaterialSide.Enums.TKind venmFlgKind, ref List<LN.zLNMaterialSide.Types.LineInfo> rsMatLine) {
			// Turns a polyline into one LineInfo per pair of consecutive points, so n points give
			// n-1 lines, and fewer than two points add nothing. Every segment gets the same kind
			// and tag.
			for (int i = 0; i < rsPos.Count - 1; i++) {
				rsMatLine.Add(new LN.zLNMaterialSide.Types.LineInfo(rsPos[i], rsPos[i + 1], venmKind, venmFlgKind));
			}
		}
		/// <summary>
		/// linelist add
		/// </summary>
		/// <param name="rsPos"></param>
		/// <param name="rsFaceLine"></param>
		private static void AddFaceLines(ref List<Geometry.zDL_Point> rsPos, ref List<Geometry.zDL_Line> rsFaceLine) {
			// Same pairing of consecutive points for face lines, without a kind or tag.
			for (int i = 0; i < rsPos.Count - 1; i++) {
				rsFaceLine.Add(new Geometry.zDL_Line(rsPos[i], rsPos[i + 1]));
			}
		}
		/// <summary>
		/// フランジのオフセット計算
		/// </summary>
		/// <param name="robjData">入力:データ</param>
		/// <param name="rInPos">入力:入力座標</param>
		/// <param name="vMove">入力:移動距離</param>
		/// <param name="rOutPos">出力:計算結果</param>
		private static void OffsetPoints(ref LN.zLNMaterialSide.Types.DataMatDrawD robjData, ref List<Geometry.zDL_Point> rInPos, double vMove, out List<Geometry.zDL_Point> rOutPos) {
			// Builds a polyline parallel to rInPos at the signed distance vMove. An input with
			// fewer than two points returns an empty list, which AddLineInfos and AddFaceLines
			// then skip.
			rOutPos = new List<Geometry.zDL_Point>();

			if (rInPos.Count < 2) {
				return;
			}

			//'平行２線用情報取得
			Geometry.zDL_Point _tmpPs = rInPos[0];
			Geometry.zDL_Point _tmpPe = rInPos[1];
			Geometry.zDL_Line _tmpLine = new Geometry.zDL_Line();
			Geometry.zDLCAD.Offset.Line(vMove, ref _tmpPs, ref _tmpPe, ref _tmpLine);
			rOutPos.Add(_tmpLine.Ps);
			rOutPos.Add(_tmpLine.Pe);

			//'中間を２線オフセット
			Geometry.zDL_Point _tmpPse;
			Geometry.zDL_Point _tmpPee;
			Geometry.zDL_Point _tmpB1 = new Geometry.zDL_Point();
			// Each later segment is offset the same way. If its start differs from the current
			// last output point, that point is replaced by the LineToLine crossing of the previous
			// offset segment and this one, so neighbouring segments meet at a corner. For a
			// two-point edge this loop does not run.
			for (int i = 1; i <= rInPos.Count - 2; i++) {
				_tmpPs = rInPos[i];
				_tmpPe = rInPos[i + 1];
				Geometry.zDLCAD.Offset.Line(vMove, ref _tmpPs, ref _tmpPe, ref _tmpLine);

				//'計算過程で近い線の交点計算
				_tmpPse = rOutPos[rOutPos.Count - 1];
				if (Geometry.zDL_Point.Comp(ref _tmpPse, ref _tmpLine.Ps) == false) {
					_tmpPee = rOutPos[rOutPos.Count - 2];
					Geometry.zDLCAD.Cross.LineToLine(ref _tmpPee, ref _tmpPse, ref _tmpLine.Ps, ref _tmpLine.Pe, ref _tmpB1);
					rOutPos[rOutPos.Count - 1] = _tmpB1;
				}

				rOutPos.Add(_tmpLine.Pe);
			}
			// Trimming to the member ends comes after all segments are joined, so only the first
			// and last points can move.
			CutPointEnds(ref robjData, ref rOutPos);
		}
		/// <summary>
		/// 部材材端のCut長さ調整
		/// </summary>
		/// <param name="robjData">データ</param>
		/// <param name="rPos">Edit位置</param>
		private static void CutPointEnds(ref LN.zLNMaterialSide.Types.DataMatDrawD robjData, ref List<Geometry.zDL_Point> rPos) {
			// EndCut 1 trims both ends, 2 only the start and 3 only the end. 0 or any other value
			// leaves the points as they are.
			if (rPos.Count < 2) {
				return;
			}

			Geometry.zDL_Point _tmpPs;
			Geometry.zDL_Point _tmpPe;
			Geometry.zDL_Point _tmpEdgeL;
			Geometry.zDL_Point _tmpEdgeR;
			Geometry.zDL_Point _tmpB1 = new Geometry.zDL_Point();
			// The start point is replaced by the crossing LineToLine reports between the first
			// segment and the line joining the first points of PosL and PosR. The offset line then
			// ends on the member's start edge even when that edge is slanted. When no crossing is
			// reported, the point stays.
			if (robjData.EndCut == 1 || robjData.EndCut == 2) {
				//'1点目
				_tmpPs = rPos[0];
				_tmpPe = rPos[1];
				_tmpEdgeL = robjData.PosL[0];
				_tmpEdgeR = robjData.PosR[0];
				//'クロス切り
				if (Geometry.zDLCAD.Cross.LineToLine(ref _tmpPs, ref _tmpPe, ref _tmpEdgeL, ref _tmpEdgeR, ref _tmpB1)) {
					rPos[0] = _tmpB1;
				}
			}
			// The end point gets the same treatment, using the last segment and the last points of
			// PosL and PosR.
			if (robjData.EndCut == 1 || robjData.EndCut == 3) {
				//'2点目
				_tmpPs = rPos[rPos.Count - 2];
				_tmpPe = rPos[rPos.Count - 1];
				_tmpEdgeL = robjData.PosL[robjData.PosL.Count - 1];
				_tmpEdgeR = robjData.PosR[robjData.PosR.Count - 1];
				//'クロス切り
				if (Geometry.zDLCAD.Cross.LineToLine(ref _tmpPs, ref _tmpPe, ref _tmpEdgeL, ref _tmpEdgeR, ref _tmpB1)) {
					rPos[rPos.Count - 1] = _tmpB1;
				}
			}
		}
		/// <summary>
		/// 円弧を半径方向にオフセット
		/// </summary>
		/// <param name="robjData">入力</param>
		/// <param name="rInArc">入力:Arc</param>
		/// <param name="vMove">移動距離</param>
		/// <param name="rArchive">方向判定用Arc</param>
		/// <param name="rrOtArc">出力</param>
		private static void OffsetArc(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjData, ref Geometry.Arc2D rInArc, double vMove, ref Geometry.Arc2D rArchive, out Geometry.Arc2D rrOtArc) {
			// The sign of vMove is set so the new radius moves toward rArchive's radius: a smaller
			// input arc grows, a larger one shrinks, and equal radii shrink. Example: R 1000,
			// reference R 1200, move 10 gives radius 1010; with reference R 800 it gives 990.
			// Centre and direction are kept.
			rrOtArc = new Geometry.Arc2D();
			if (rInArc.R < rArchive.R) {
				vMove *= -1;
			}
			rrOtArc.Pc = rInArc.Pc;
			rrOtArc.R = rInArc.R - vMove;

			// Both end points move along their lines to the centre by the same signed vMove, then
			// CutArcEnds trims them.
			Geometry.zDLCAD.Move.PointOnLineH(vMove, ref rInArc.Ps, ref rInArc.Pc, ref rrOtArc.Ps);
			Geometry.zDLCAD.Move.PointOnLineH(vMove, ref rInArc.Pe, ref rInArc.Pc, ref rrOtArc.Pe);
			rrOtArc.Direction = rInArc.Direction;

			CutArcEnds(ref robjData, ref rrOtArc);
		}

		/// <summary>
		/// 部材材端のCut長さ調整
		/// </summary>
		/// <param name="robjData">データ</param>
		/// <param name="robjArc">Edit位置</param>
		private static void CutArcEnds(ref LN.zLNMaterialSide.Types.DataMatDrawDA robjData, ref Geometry.Arc2D robjArc) {
			// Uses the same EndCut rule as CutPointEnds. Each end moves to where the line joining
			// the matching ends of ArcL and ArcR meets the full circle of the offset arc. One hit
			// is used as is, two hits go through SelectNearPoint, and no hit leaves the end
			// unchanged.
			Geometry.zDL_Line _tmpLine;
			Geometry.zDL_Circ _tmpCirc;
			if (robjData.EndCut == 1 || robjData.EndCut == 2) {
				List<Geometry.zDL_Point> _tmpreferencePoint = null;
				_tmpLine = new Geometry.zDL_Line(ref robjData.ArcL.Ps, ref robjData.ArcR.Ps);   //'1点目
				_tmpCirc = new Geometry.zDL_Circ(ref robjArc.Pc, robjArc.R);
				//'クロス切り
				Geometry.zDLCAD.Cross.LineToCirc(ref _tmpLine, ref _tmpCirc, ref _tmpreferencePoint);
				// When the line meets the circle twice, taking the hit closest in angle to the
				// current end keeps the end near its old position rather than on the far side of
				// the circle.
				if (_tmpreferencePoint.Count == 1) {
					robjArc.Ps = _tmpreferencePoint[0];
				} else if (_tmpreferencePoint.Count > 1) {
					robjArc.Ps = SelectNearPoint(ref robjArc.Pc, ref robjArc.Ps, _tmpreferencePoint[0], _tmpreferencePoint[1]);
				}
			}
			if (robjData.EndCut == 1 || robjData.EndCut == 3) {
				List<Geometry.zDL_Point> _tmpreferencePoint = null;
				_tmpLine = new Geometry.zDL_Line(ref robjData.ArcL.Pe, ref robjData.ArcR.Pe);  //'2点目
				Geometry.zDL_Circ _zDL_Circ = new Geometry.zDL_Circ(ref robjArc.Pc, robjArc.R);
				//'クロス切り
				Geometry.zDLCAD.Cross.LineToCirc(ref _tmpLine, ref _zDL_Circ, ref _tmpreferencePoint);
				if (_tmpreferencePoint.Count == 1) {
					robjArc.Pe = _tmpreferencePoint[0];
				} else if (_tmpreferencePoint.Count > 1) {
					robjArc.Pe = SelectNearPoint(ref robjArc.Pc, ref robjArc.Pe, _tmpreferencePoint[0], _tmpreferencePoint[1]);
				}
			}
		}
		/// <summary>
		/// 中心から見て旧交点に角度の近い新交点を選択
		/// </summary>
		/// <param name="rPc">中心</param>
		/// <param name="rOldPos">旧交点</param>
		/// <param name="vPos1">新交点1</param>
		/// <param name="vPos2">新交点2</param>
		/// <returns>出力:交点</returns>
		private static Geometry.zDL_Point SelectNearPoint(ref Geometry.zDL_Point rPc, ref Geometry.zDL_Point rOldPos, Geometry.zDL_Point vPos1, Geometry.zDL_Point vPos2) {
			// Compares unit vectors from rPc. The candidate whose direction makes the smaller
			// angle with the direction to rOldPos is returned, and a tie returns vPos2.
			Geometry.zDL_Point _tmpNewPoint1 = new Geometry.zDL_Point();
			Geometry.zDL_Point _tmpPoint1 = new Geometry.zDL_Point();
			Geometry.zDL_Point _tmpPoint2 = new Geometry.zDL_Point();
			Geometry.zDLCAD.Vector.LineUnit(ref rPc, ref rOldPos, ref _tmpNewPoint1);
			Geometry.zDLCAD.Vector.LineUnit(ref rPc, ref vPos1, ref _tmpPoint1);
			Geometry.zDLCAD.Vector.LineUnit(ref rPc, ref vPos2, ref _tmpPoint2);

			if (Geometry.zDLCAD.Angle.Vector2(ref _tmpNewPoint1, ref _tmpPoint1) < Geometry.zDLCAD.Angle.Vector2(ref _tmpNewPoint1, ref _tmpPoint2)) {
				return vPos1;
			}
			return vPos2;
		}
		/// <summary>
		/// 面番号による配置の変換
		/// </summary>
		/// <param name="venmSet">配置</param>
		/// <param name="vFaceNo">面番号</param>
		/// <returns>変換後の配置</returns>
		private static LN.zLNSFDLiner.Enums.MaterialSet ConvertSetByFace(LN.zLNSFDLiner.Enums.MaterialSet venmSet, byte vFaceNo) {
			// Re-expresses a placement for faces 1, 3 and 4. Face 0, face 2 and any other number
			// return the input unchanged, as do values outside the eight placements.
			LN.zLNSFDLiner.Enums.MaterialSet result = venmSet;
			switch (vFaceNo) {
				// Face 1 trades vertical and horizontal placements. For example, VerticalUpLeft
				// becomes HorizontalLeftDown, and HorizontalLeftUp becomes VerticalDownLeft.
				case 1:
					switch (venmSet) {
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
							break;
					}
					break;
				// Face 3 equals the face 1 mapping followed by the face 4 mapping. VerticalUpLeft,
				// for instance, goes to HorizontalLeftDown and then to HorizontalRightUp.
				case 3:
					switch (venmSet) {
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
							break;
					}
					break;
				// Face 4 flips both parts of the placement, Up/Down and Left/Right, so applying it
				// twice gives the input back. VerticalUpLeft becomes VerticalDownRight.
				case 4:
					switch (venmSet) {
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
							result = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown;
							break;
						case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
							result = LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
							break;
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// The data classes that travel by ref through the methods above. All are classes, so the
		/// output lists the routines assign are visible to the caller holding the object.
		/// </summary>
		public static class Types {
			/// <summary>
			/// MaterialSide共通データ
			/// </summary>
			public class DataCommon {
				/// <summary>
				/// For input this is the placement before face conversion. The rectangles from
				/// GetDataMatRect carry the converted placement instead, with FaceNo set to 2.
				/// </summary>
				public LN.zLNSFDLiner.Enums.MaterialSet MaterialSet;
				public byte FaceNo;
				public LN.zLNMaterialSide.Enums.DView DView;
				/// <summary>
				/// EndCut: 1 trims both ends, 2 only the start, 3 only the end; any other value,
				/// including the default 0, trims nothing. Both CutPointEnds and CutArcEnds read
				/// it.
				/// </summary>
				public byte EndCut;
				/// <summary>
				/// Drawn lines and arcs use FHeader_Dot when dotted and FHeader_Solid for every
				/// other kind.
				/// </summary>
				public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Solid;
				public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Dot;

				/// <summary>
				/// 初期化
				/// </summary>
				public DataCommon() {
					// Defaults are VerticalUpRight, face 2 (no conversion), Normal view, no end
					// trimming and new headers.
					MaterialSet = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
					FaceNo = 2;
					DView = LN.zLNMaterialSide.Enums.DView.Normal;
					EndCut = 0;
					FHeader_Solid = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
					FHeader_Dot = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
				}
			}

			/// <summary>
			/// 矩形作成用入力データ
			/// </summary>
			public class DataMatRect : LN.zLNMaterialSide.Types.DataCommon {
				public SteelFrame.BarModel.BarTypes.MaterialInfo MaterialInfo;
				/// <summary>
				/// In CalcCenterLine, Left/Right on faces 2 and 4 and Up/Down on faces 1 and 3
				/// shift the line. Center gives no shift. Core is turned into a side value only for
				/// single H-family members in vertical placements.
				/// </summary>
				public LN.zLNSFDLiner.Enums.MaterialBasisFLG MaterialBasisFLG;
				public LN.zLNSFDLiner.Enums.MaterialBasisWEB MaterialBasisWEB;
				public Geometry.zDL_Line CLine;

				/// <summary>
				/// 初期化
				/// </summary>
				public DataMatRect() {
					MaterialInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
					// Both bases default to Center, so an untouched DataMatRect draws on CLine
					// without a shift.
					MaterialBasisFLG = LN.zLNSFDLiner.Enums.MaterialBasisFLG.Center;
					MaterialBasisWEB = LN.zLNSFDLiner.Enums.MaterialBasisWEB.Center;
					CLine = new Geometry.zDL_Line();
				}
			}

			/// <summary>
			/// 矩形データ
			/// </summary>
			public class DataMatDraw : LN.zLNMaterialSide.Types.DataCommon {
				public SteelFrame.BarModel.BarTypes.Material Material;
				/// <summary>
				/// These output lists stay null until GetDataMatDraw fills them for this rectangle.
				/// </summary>
				public List<int> outLDataID;
				public List<int> outRDataID;
				public List<Geometry.zDL_Line> outLLine;
				public List<Geometry.zDL_Line> outRLine;
				/// <summary>
				/// The four corners in the order left start, right start, right end, left end, as
				/// written by CalcRect.
				/// </summary>
				public Geometry.zDL_Point[] RectPos = new Geometry.zDL_Point[4];

				/// <summary>
				/// 初期化
				/// </summary>
				public DataMatDraw() {
					Material = new SteelFrame.BarModel.BarTypes.Material();
				}
			}

			/// <summary>
			/// 直線部材の描画データ
			/// </summary>
			public class DataMatDrawD : LN.zLNMaterialSide.Types.DataCommon {
				public SteelFrame.BarModel.BarTypes.Material Material;
				/// <summary>
				/// GetSideOffsets reads PosL[0], PosL[1] and PosR[0], and the end trimming reads
				/// the first and last points of both lists. Routines that use them need at least
				/// two left points and one right point.
				/// </summary>
				public List<Geometry.zDL_Point> PosL;
				public List<Geometry.zDL_Point> PosR;
				/// <summary>
				/// The web lines drawn at half WT are offset from this line.
				/// </summary>
				public Geometry.zDL_Line CLine;
				/// <summary>
				/// A non-zero ThickMode makes CalcFlatBar, CalcAngle and CalcOutline draw the edges
				/// themselves as solid lines.
				/// </summary>
				public byte ThickMode;
				/// <summary>
				/// A non-zero ThickOneSideMode keeps only one side in vertical CalcChannel. A
				/// non-zero ThickOneSideFix replaces the material thickness in the one-sided
				/// routines.
				/// </summary>
				public byte ThickOneSideMode;
				public double ThickOneSideFix;
				public List<int> outLDataID;
				public List<int> outRDataID;
				public List<Geometry.zDL_Line> outLLine;
				public List<Geometry.zDL_Line> outRLine;

				/// <summary>
				/// 初期化
				/// </summary>
				public DataMatDrawD() {
					Material = new SteelFrame.BarModel.BarTypes.Material();
					PosL = new List<Geometry.zDL_Point>();
					PosR = new List<Geometry.zDL_Point>();
					CLine = new Geometry.zDL_Line();
					ThickMode = 0;
					ThickOneSideMode = 0;
					ThickOneSideFix = 0;
				}
			}

			/// <summary>
			/// 円弧部材の描画データ
			/// </summary>
			public class DataMatDrawDA : LN.zLNMaterialSide.Types.DataCommon {
				public SteelFrame.BarModel.BarTypes.Material Material;
				/// <summary>
				/// ArcL and ArcR are the side arcs and CArc the centre arc. OffsetArc compares
				/// radii against the other side arc to pick a direction, and CutArcEnds joins the
				/// ends of ArcL and ArcR to form the trimming lines.
				/// </summary>
				public Geometry.Arc2D ArcL;
				public Geometry.Arc2D ArcR;
				public Geometry.Arc2D CArc;
				public byte ThickOneSideMode;
				public double ThickOneSideFix;
				/// <summary>
				/// Filled by GetDataMatDrawDA; arcs have no face-line output.
				/// </summary>
				public List<int> outLDataID;
				public List<int> outRDataID;

				/// <summary>
				/// 初期化
				/// </summary>
				public DataMatDrawDA() {
					Material = new SteelFrame.BarModel.BarTypes.Material();
					ArcL = new Geometry.Arc2D();
					ArcR = new Geometry.Arc2D();
					CArc = new Geometry.Arc2D();
					ThickOneSideMode = 0;
					ThickOneSideFix = 0;
				}
			}

			/// <summary>
			/// typLineInfo
			/// </summary>
			public class LineInfo {
				/// <summary>
				/// One drawable segment: its line, whether it is solid or dotted, and its TKind
				/// tag.
				/// </summary>
				public Geometry.zDL_Line Line;
				public SteelFrame.DrawingDocument.DocumentEnums.LineKind LineKind;
				public LN.zLNMaterialSide.Enums.TKind TKind;

				/// <summary>
				/// 初期化
				/// </summary>
				public LineInfo() {
					Line = new Geometry.zDL_Line();
					LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
					TKind = LN.zLNMaterialSide.Enums.TKind.None;
				}

				/// <summary>
				/// 初期化
				/// </summary>
				public LineInfo(Geometry.zDL_Point vusrPs, Geometry.zDL_Point vusrPe, SteelFrame.DrawingDocument.DocumentEnums.LineKind venmLineKind, LN.zLNMaterialSide.Enums.TKind venmTKind) {
					// Builds a new zDL_Line from the two points.
					Line = new Geometry.zDL_Line(ref vusrPs, ref vusrPe);
					LineKind = venmLineKind;
					TKind = venmTKind;
				}
			}

			/// <summary>
			/// typArcInfo
			/// </summary>
			public class ArcInfo {
				/// <summary>
				/// An arc with its kind. Arcs with radius 0 are skipped when drawn.
				/// </summary>
				public Geometry.Arc2D Arc;
				public SteelFrame.DrawingDocument.DocumentEnums.LineKind ArcKind;

				/// <summary>
				/// 初期化
				/// </summary>
				public ArcInfo() {
					Arc = new Geometry.Arc2D();
					ArcKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
				}

				/// <summary>
				/// 初期化
				/// </summary>
				public ArcInfo(ref Geometry.Arc2D vobjArc, SteelFrame.DrawingDocument.DocumentEnums.LineKind venmArcKind) {
					// Keeps a new Arc2D constructed from the given arc.
					Arc = new Geometry.Arc2D(ref vobjArc);
					ArcKind = venmArcKind;
				}
			}

			/// <summary>
			/// typMatLineInfo
			/// </summary>
			public class MatLineInfo {
				/// <summary>
				/// The MatLine lists are drawn, while the FaceLine lists are only returned to the
				/// caller.
				/// </summary>
				public List<LN.zLNMaterialSide.Types.LineInfo> MatLineL;
				public List<LN.zLNMaterialSide.Types.LineInfo> MatLineR;
				public List<Geometry.zDL_Line> FaceLineL;
				public List<Geometry.zDL_Line> FaceLineR;

				/// <summary>
				/// 初期化
				/// </summary>
				public MatLineInfo() {
					MatLineL = new List<LN.zLNMaterialSide.Types.LineInfo>();
					MatLineR = new List<LN.zLNMaterialSide.Types.LineInfo>();
					FaceLineL = new List<Geometry.zDL_Line>();
					FaceLineR = new List<Geometry.zDL_Line>();
				}

				/// <summary>
				/// 初期化
				/// </summary>
				public MatLineInfo(ref LN.zLNMaterialSide.Types.MatLineInfo vobjMatLineInfo) : this() {
					// Every entry is rebuilt as a new LineInfo or zDL_Line, so the copy's lists
					// are separate objects from the source's.
					for (int i = 0; i < vobjMatLineInfo.MatLineL.Count; i++) {
						MatLineL.Add(new LN.zLNMaterialSide.Types.LineInfo(vobjMatLineInfo.MatLineL[i].Line.Ps, vobjMatLineInfo.MatLineL[i].Line.Pe, vobjMatLineInfo.MatLineL[i].LineKind, vobjMatLineInfo.MatLineL[i].TKind));
					}
					for (int i = 0; i < vobjMatLineInfo.MatLineR.Count; i++) {
						MatLineR.Add(new LN.zLNMaterialSide.Types.LineInfo(vobjMatLineInfo.MatLineR[i].Line.Ps, vobjMatLineInfo.MatLineR[i].Line.Pe, vobjMatLineInfo.MatLineR[i].LineKind, vobjMatLineInfo.MatLineR[i].TKind));
					}
					for (int i = 0; i < vobjMatLineInfo.FaceLineL.Count; i++) {
						FaceLineL.Add(new Geometry.zDL_Line(vobjMatLineInfo.FaceLineL[i]));
					}
					for (int i = 0; i < vobjMatLineInfo.FaceLineR.Count; i++) {
						FaceLineR.Add(new Geometry.zDL_Line(vobjMatLineInfo.FaceLineR[i]));
					}
				}
			}

			/// <summary>
			/// typMatArcInfo
			/// </summary>
			public class MatArcInfo {
				/// <summary>
				/// Left and right arc lists filled by the arc Calc routines. Both start empty,
				/// which draws nothing.
				/// </summary>
				public List<LN.zLNMaterialSide.Types.ArcInfo> MatArcL;
				public List<LN.zLNMaterialSide.Types.ArcInfo> MatArcR;

				/// <summary>
				/// 初期化
				/// </summary>
				public MatArcInfo() {
					MatArcL = new List<LN.zLNMaterialSide.Types.ArcInfo>();
					MatArcR = new List<LN.zLNMaterialSide.Types.ArcInfo>();
				}
			}
		}

		public static class Enums {
			/// <summary>
			/// Reverse swaps solid and dotted between flange-kind and web-kind lines in the
			/// routines that check DView.
			/// </summary>
			public enum DView : byte {
				Normal = 1,
				Reverse = 2,
			}
			/// <summary>
			/// Line tags set by the Calc routines. FLG_In marks most lines offset from an edge, and
			/// FLG_In2 the WT lines of horizontal CalcChannel. FLG_Out and FLG_W mark edges drawn
			/// as outer lines. WEB marks lines built from the centre line, plus the edges in
			/// vertical CalcOutline. None is LineInfo's default.
			/// </summary>
			public enum TKind : byte {
				None = 0,
				FLG_In = 1,
				FLG_In2 = 2,
				FLG_Out = 3,
				FLG_W = 4,
				WEB = 5,
			}
		}
	}
}
