/*
 * Models a member's cross-section frame in a 2D member coordinate system, plus its weld and
 * connection data. MaterialCoord holds six 3D lines (Core, Center and four corner lines
 * FrameLU/RU/LD/RD), the face kinds of its four sides, weld information and bevel-length tables.
 * Its methods build an affine matrix that aligns the frame, apply a matrix to all six lines, cut
 * them with a plane at the start or end, and move the corner lines inward by per-face heights or
 * plate thicknesses. It also compares two frames and deep-copies one into another. Every copy
 * constructor here first runs the default constructor and then has the source's Copy fill the new
 * instance, so each Copy and its default constructor must stay in step.
 */
using System.Collections.Generic;
using Geometry;

namespace LN {
	public partial class zLNSFDLiner {
		#region 構造体
		#region typ
		public partial class Types {
			public partial class MaterialConWeld : IDLCopy<MaterialConWeld> {
				#region 処理

				#region IDLCopy メンバ

				/// <summary>
				/// Writes all eight flange and web weld fields into the existing target instance.
				/// It allocates nothing, so robjItem must not be null.
				/// </summary>
				public void Copy(ref MaterialConWeld robjItem) {
					robjItem.FLG_WeldBuiIndex = FLG_WeldBuiIndex;
					robjItem.FLG_WeldMethodID = FLG_WeldMethodID;
					robjItem.FLG_WeldBui = FLG_WeldBui;
					robjItem.FLG_WeldGapHalf = FLG_WeldGapHalf;
					robjItem.WEB_WeldBuiIndex = WEB_WeldBuiIndex;
					robjItem.WEB_WeldMethodID = WEB_WeldMethodID;
					robjItem.WEB_WeldBui = WEB_WeldBui;
					robjItem.WEB_WeldGapHalf = WEB_WeldGapHalf;
				}

				#endregion

				#endregion
			}

			/// <summary>
			/// 2次元部材座標内での接合情報
			/// </summary>
			public class MaterialConnect : IDLCopy<MaterialConnect> {
				#region 構造体
				#region enm


				#endregion
				#endregion

				#region イベント & デリゲート
				#endregion

				#region メンバ変数
				/// <summary>
				/// 接合種別
				/// </summary>
				public Enums.MaterialConnectKind Kind;
				/// <summary>
				/// ID
				/// </summary>
				public int ID;
				/// <summary>
				/// 所属部材
				/// </summary>
				public byte PartsNo;
				/// <summary>
				/// 所属断面
				/// </summary>
				public byte FaceNo;
		
				/// <summary>
				///フェース位置
				/// </summary>
				public Enums.MaterialConnectFacePos FacePos;
		
				/// <summary>
				/// 共通継手情報
				/// </summary>
				public Types.DataInfo Joint;
				/// <summary>
				/// 欠損エッジ識別情報
				/// </summary>
				public int EdgeID;
				/// <summary>
				/// 接合する部材側のFLG上フェース断面
				/// </summary>
				public Types.MaterialConSection SecFlgUp;
				/// <summary>
				/// 接合する部材側のFLG下フェース断面
				/// </summary>
				public Types.MaterialConSection SectionFlangeDown;
				/// <summary>
				/// 接合する部材側のWEB
				/// </summary>
				public Enums.MaterialConnectSecWeb SecWeb;
				#endregion

				#region プロパティ

				#endregion

				#region 生成終了

				/// <summary>
				/// Joint is always allocated here because Copy calls Joint.Copy on the source,
				/// which would fail on a null Joint. The two flange sections start as null and are
				/// only cloned by Copy when present.
				/// </summary>
				public MaterialConnect() {
					Kind = Enums.MaterialConnectKind.None;
					ID = 0;
					PartsNo = 0;
					FaceNo = 0;
					FacePos = Enums.MaterialConnectFacePos.Normal;
					Joint = new Types.DataInfo();
					EdgeID = 0;
					SecFlgUp = null;
					SectionFlangeDown = null;
					SecWeb = Enums.MaterialConnectSecWeb.Normal;
				}
				/// <summary>
				/// C# does not allow this to be passed by ref inside a class, so the instance is
				/// put in a local first. The source then copies its fields into that local, which
				/// is the same object.
				/// </summary>
				public MaterialConnect(ref MaterialConnect vobjItem) : this() {
					MaterialConnect clsThis = this;
					vobjItem.Copy(ref clsThis);
				}
				/// <summary>
				/// Non-ref convenience overload that goes through the ref copy constructor.
				/// </summary>
				public MaterialConnect(MaterialConnect vobjItem) : this(ref vobjItem) {
					}
				#endregion


				#region メソッド

				#region IDLCopy メンバ

				/// <summary>
				/// Value fields are assigned directly. Joint is copied through its own Copy, and
				/// each flange section is rebuilt as a new MaterialConSection, so the target never
				/// holds the source's section objects. A null section on the source stays null on
				/// the target.
				/// </summary>
				public void Copy(ref MaterialConnect robjItem) {
					robjItem.Kind = Kind;
					robjItem.ID = ID;
					robjItem.PartsNo = PartsNo;
					robjItem.FaceNo = FaceNo;
					robjItem.FacePos = FacePos;
					this.Joint.Copy(ref robjItem.Joint);
					robjItem.EdgeID = EdgeID;
					if (SecFlgUp == null) {
						robjItem.SecFlgUp = null;
					}
					else {
						// Builds a new section from the source section, so later edits on either
						// object do not show up on the other.
						robjItem.SecFlgUp = new LN.zLNSFDLiner.Types.MaterialConSection(ref SecFlgUp);
					}
					if (SectionFlangeDown == null) {
						robjItem.SectionFlangeDown = null;
					}
					else {
						robjItem.SectionFlangeDown = new LN.zLNSFDLiner.Types.MaterialConSection(ref SectionFlangeDown);
					}
					robjItem.SecWeb = SecWeb;
				}

				#endregion

				#endregion

			}
			/// <summary>
			/// 2次元部材座標系
			/// </summary>
			public class MaterialCoord : IDLCopy<MaterialCoord> {
				#region 構造体
				#region enm


				#endregion
				#endregion

				#region イベント & デリゲート
				#endregion

				#region メンバ変数
				#region パネル中心線
				/// <summary>
				/// コア
				/// </summary>
				public zDL_3DLine Core = new zDL_3DLine();
				/// <summary>
				/// 中央線
				/// </summary>
				public zDL_3DLine Center = new zDL_3DLine();
				/// <summary>
				/// 左上線(WEB左上から始まり左下までの線)
				/// </summary>
				public zDL_3DLine FrameLU = new zDL_3DLine();
				/// <summary>
				/// 右上線(WEB右上から始まり右下までの線)
				/// </summary>
				public zDL_3DLine FrameRU = new zDL_3DLine();
				/// <summary>
				/// 左下線(WEB左下から始まり左上までの線)
				/// </summary>
				public zDL_3DLine FrameLD = new zDL_3DLine();
				/// <summary>
				/// 右下線(WEB右下から始まり右上までの線)
				/// </summary>
				public zDL_3DLine FrameRD = new zDL_3DLine();
				/// <summary>
				/// 上辺接合方向
				/// </summary>
				public Enums.MaterialCoordFace FaceUp;
				/// <summary>
				/// 下辺接合方向
				/// </summary>
				public Enums.MaterialCoordFace FaceDn;
				/// <summary>
				/// 左辺フェース方向
				/// </summary>
				public Enums.MaterialCoordFace FaceLf;
				/// <summary>
				/// 右辺フェース方向
				/// </summary>
				public Enums.MaterialCoordFace FaceRg;
				#endregion
				/// <summary>
				/// 入力が不正なフェース位置
				/// </summary>
				public Enums.MaterialCoordFacePos InvalidConFace;
				/// <summary>
				/// 左溶接情報
				/// </summary>
				public Types.MaterialConWeld LF_WeldInfo;
				/// <summary>
				/// 右溶接情報
				/// </summary>
				public Types.MaterialConWeld RG_WeldInfo;
				/// <summary>
				/// 左治具逃げ長(上側)
				/// </summary>
				public Dictionary<byte, double> LF_xBevelSta1;
				/// <summary>
				/// 右治具逃げ長(上側)
				/// </summary>
				public Dictionary<byte, double> RG_xBevelSta1;
				#endregion

				#region プロパティ

				#endregion

				#region 生成終了

				/// <summary>
				/// The bevel dictionaries are always created here because Copy calls Clear and Add
				/// on the target's dictionaries. The weld infos stay null until assigned or copied.
				/// </summary>
				public MaterialCoord() {
					FaceUp = Enums.MaterialCoordFace.Flat;
					FaceDn = Enums.MaterialCoordFace.Flat;
					FaceLf = Enums.MaterialCoordFace.Flat;
					FaceRg = Enums.MaterialCoordFace.Flat;
					InvalidConFace = Enums.MaterialCoordFacePos.None;
					LF_WeldInfo = null;
					RG_WeldInfo = null;
					LF_xBevelSta1 = new Dictionary<byte, double>();
					RG_xBevelSta1 = new Dictionary<byte, double>();
				}
				/// <summary>
				/// Defaults are set first, then the source copies into this instance through a
				/// local alias, because this cannot be passed by ref in a class.
				/// </summary>
				public MaterialCoord(ref MaterialCoord vobjItem) : this() {
					MaterialCoord clsThis = this;
					vobjItem.Copy(ref clsThis);
				}
				public MaterialCoord(MaterialCoord vobjItem) : this(ref vobjItem) {
				}
				/// <summary>
				/// The object is cast to MaterialCoord, so any other type throws
				/// InvalidCastException. A null argument reaches Copy through the chained
				/// constructors and fails there.
				/// </summary>
				public MaterialCoord(object vobjItem)
					: this((MaterialCoord)vobjItem) {
				}
				#endregion

				#region メソッド
				/// <summary>
				/// X軸廻り回転用を除くアフィン3Dを取得
				/// </summary>
				public void Get_Affine3D_AxisXTumble0(out zDLAffine3D robjMatrix) {
					double dblAngle;
					double dblTurnH;
					double dblTurnV;

					robjMatrix = new zDLAffine3D();
					// The Z rotation angle comes from Core's direction projected on the XY plane.
					// The Y rotation angle comes from Core's inclination relative to that plane.
					// Both are measured between Core.Ps and Core.Pe.
					dblAngle = Geometry3D.Angle.Line(ref this.Core.Ps, ref this.Core.Pe, Geometry3D.enm.ConvPlane.XY);
					dblTurnH = Geometry3D.Angle.PlaneXY_Z(ref this.Core.Ps, ref this.Core.Pe);

					// 平行移動
					robjMatrix.Move(-this.Core.Ps.X, -this.Core.Ps.Y, -this.Core.Ps.Z);
					// Z軸回り回転
					robjMatrix.RotateZ(-dblAngle);
					// Y軸回り回転
					robjMatrix.RotateY(dblTurnH);

					// The segment from FrameLU.Ps to FrameRU.Ps is pushed through the matrix built
					// so far. This means the X rotation angle is measured in the already-moved and
					// turned frame rather than in world coordinates. Rotating by its negative
					// cancels that angle.
					zDL_3DLine usrLine = new zDL_3DLine(ref this.FrameLU.Ps, ref this.FrameRU.Ps);
					// アフィン3D変換
					usrLine.Transform_Affine3D(ref robjMatrix);

					// 回転角算出
					dblTurnV = Geometry3D.Angle.Line(ref usrLine.Ps, ref usrLine.Pe, Geometry3D.enm.ConvPlane.YZ);
					// X軸回り回転
					robjMatrix.RotateX(-dblTurnV);
				}

				/// <summary>
				/// 2次元部材座標系を設定
				/// </summary>
				/// <param name="rusrLPos"> 基準位置２次元座標 </param>
				public void Get_Affine3D_Core(out zDLAffine3D robjMatrix, out zDL_3DPoint rusrLPos) {
                    // コア情報がある場合
                    if (!(zDLCAD.Comp.Dbl(this.Core.Ps.X, this.Core.Pe.X, 0.001) && zDLCAD.Comp.Dbl(this.Core.Ps.Y, this.Core.Pe.Y, 0.001))) {
                        // This branch is taken when Core's start and end differ in X or Y by more
                        // than 0.001, so Core has an XY extent.
                        msub_Get_Affine_Core(this.Core, this.FrameLU.Ps, this.FrameRU.Ps, out robjMatrix, out rusrLPos);
                    }
                    // コア線情報がない場合
                    else if (!(zDLCAD.Comp.Dbl(this.Center.Ps.X, this.Center.Pe.X, 0.001) && zDLCAD.Comp.Dbl(this.Center.Ps.Y, this.Center.Pe.Y, 0.001))) {
                        // Falls back to Center when Center's start and end differ in X or Y by more
                        // than 0.001.
                        msub_Get_Affine_Core(this.Center, this.FrameLU.Ps, this.FrameRU.Ps, out robjMatrix, out rusrLPos);
                    }
                    // 中央線情報がない場合
                    else {
                        // Reached when neither Core nor Center has an XY extent above 0.001. For
                        // example, Core (0,0,0)-(0,0,5000) and Center (10,0,0)-(10,0,5000) both
                        // fail the test, so Core is used.
                        msub_Get_Affine_Core(this.Core, this.FrameLU.Ps, this.FrameRU.Ps, out robjMatrix, out rusrLPos);
                    }


				}
				/// <summary>
				/// アフィン3Dを取得
				/// </summary>
				/// <param name="rusrLPos"> 基準位置２次元座標 </param>
				private void msub_Get_Affine_Core(zDL_3DLine vobjLine, zDL_3DPoint vusrPos_LU, zDL_3DPoint vusrPos_RU, out zDLAffine3D robjMatrix, out zDL_3DPoint rusrLPos) {
					double dblAngle;
					double dblTurnH;
					double dblTurnV;
					// The reference position returned to the caller is a new point taken from the
					// chosen line's start point, before any transformation.
					rusrLPos = new zDL_3DPoint(vobjLine.Ps);
					robjMatrix = new zDLAffine3D();
					// The method works the same way as Get_Affine3D_AxisXTumble0, but for any
					// given line and corner pair. It moves the line's start to the origin, turns
					// about Z by the negated XY angle, and then turns about Y by the inclination.
					dblAngle = Geometry3D.Angle.Line(ref vobjLine.Ps, ref vobjLine.Pe, Geometry3D.enm.ConvPlane.XY);
					dblTurnH = Geometry3D.Angle.PlaneXY_Z(ref vobjLine.Ps, ref vobjLine.Pe);
					
					// 平行移動
					robjMatrix.Move(-vobjLine.Ps.X, -vobjLine.Ps.Y, -vobjLine.Ps.Z);
					// Z軸回り回転
					robjMatrix.RotateZ(-dblAngle);
					// Y軸回り回転
					robjMatrix.RotateY(dblTurnH);

					// The X rotation is found by transforming the top edge, from the LU start to
					// the RU start, with the partial matrix. It then measures that edge's angle in
					// the YZ plane and rotates by its negative, which fixes the roll of the frame
					// about the member axis.
					zDL_3DLine usrLine = new zDL_3DLine(ref vusrPos_LU, ref vusrPos_RU);
					// アフィン3D変換
					usrLine.Transform_Affine3D(ref robjMatrix);

					// 回転角算出
					dblTurnV = Geometry3D.Angle.Line(ref usrLine.Ps, ref usrLine.Pe, Geometry3D.enm.ConvPlane.YZ);
					// X軸回り回転
					robjMatrix.RotateX(-dblTurnV);
				}

				/// <summary>
				/// 照合用のアフィン3Dを取得
				/// </summary>
				/// <param name="vobjMatrix">   照合用のアフィン3D</param>
				public void Transform_Affine3D(ref zDLAffine3D vobjMatrix) {
					// Applies the matrix to all six lines in place. Face kinds, weld info and
					// bevel tables are not affected.
					this.Core.Transform_Affine3D(ref vobjMatrix);
					this.Center.Transform_Affine3D(ref vobjMatrix);
					this.FrameLU.Transform_Affine3D(ref vobjMatrix);
					this.FrameLD.Transform_Affine3D(ref vobjMatrix);
					this.FrameRD.Transform_Affine3D(ref vobjMatrix);
					this.FrameRU.Transform_Affine3D(ref vobjMatrix);
				}
				/// <summary>
				/// アフィン3Dを適用
				/// </summary>
				/// <param name="vobjMatrix">   アフィン3D</param>
				public void Transform_Affine3DInverse(ref zDLAffine3D vobjMatrix) {
					// Applies the inverse transform to the same six lines, in the same order as
					// Transform_Affine3D.
					this.Core.Transform_Affine3DInverse(ref vobjMatrix);
					this.Center.Transform_Affine3DInverse(ref vobjMatrix);
					this.FrameLU.Transform_Affine3DInverse(ref vobjMatrix);
					this.FrameLD.Transform_Affine3DInverse(ref vobjMatrix);
					this.FrameRD.Transform_Affine3DInverse(ref vobjMatrix);
					this.FrameRU.Transform_Affine3DInverse(ref vobjMatrix);
				}

				/// <summary>
				/// 指定平面で、CutPlaneする
				/// </summary>
				/// <param name="vobjPlane">    切板平面</param>
				/// <param name="venmCutPos">切板位置(部材起終)</param>
				public bool Transform_CutPlane3D(ref zDLPlane3D vobjPlane, Enums.MaterialEdge venmCutPos) {

					bool blnRet;
					// 交点2
					zDL_3DPoint[] pusrCrossPoint = new zDL_3DPoint[6];

					// Each of the six lines is intersected with the plane using a tolerance of
					// 0.001. If any intersection fails, the method returns false before any line
					// has been changed, so a failed cut leaves the frame untouched.
					blnRet = vobjPlane.CrossPlaneToLine(ref this.Core, ref pusrCrossPoint[0], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.Center, ref pusrCrossPoint[1], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.FrameLU, ref pusrCrossPoint[2], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.FrameRU, ref pusrCrossPoint[3], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.FrameLD, ref pusrCrossPoint[4], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.FrameRD, ref pusrCrossPoint[5], 0.001);
					if (blnRet == false) return false;
					// Start replaces each line's Ps and End replaces each line's Pe with its
					// crossing point. Array slots 0 to 5 map in turn to Core, Center, FrameLU,
					// FrameRU, FrameLD and FrameRD. Any other edge value returns false without
					// changes.
					switch (venmCutPos) {
						case Enums.MaterialEdge.Start:
							this.Core.Ps = pusrCrossPoint[0];
							this.Center.Ps = pusrCrossPoint[1];
							this.FrameLU.Ps = pusrCrossPoint[2];
							this.FrameRU.Ps = pusrCrossPoint[3];
							this.FrameLD.Ps = pusrCrossPoint[4];
							this.FrameRD.Ps = pusrCrossPoint[5];
							break;
						case Enums.MaterialEdge.End:
							this.Core.Pe = pusrCrossPoint[0];
							this.Center.Pe = pusrCrossPoint[1];
							this.FrameLU.Pe = pusrCrossPoint[2];
							this.FrameRU.Pe = pusrCrossPoint[3];
							this.FrameLD.Pe = pusrCrossPoint[4];
							this.FrameRD.Pe = pusrCrossPoint[5];
							break;
						default:
							return false;
					}
					return true;
				}


				/// <summary>
				/// TDiaEdge(TRUE折れ管理位置)への変換
				/// </summary>
				/// <param name="vdblEdge1">    x-Face側途中高さ（FaceUpかFaceDnがTrueの場合を除く)</param>
				/// <param name="vdblEdge2">    x+Face側途中高さ（FaceUpかFaceDnがTrueの場合を除く)</param>
				public void Transform_TDiaEdge(double vdblEdge1, double vdblEdge2) {
					double[] pdblEdge = new double[4];
					// 実寸高さの取得
					pdblEdge[0] = mmtdGet_TDiaEdge(this.FaceRg, vdblEdge1, vdblEdge2);
					pdblEdge[1] = mmtdGet_TDiaEdge(this.FaceUp, vdblEdge1, vdblEdge2);
					pdblEdge[2] = mmtdGet_TDiaEdge(this.FaceLf, vdblEdge1, vdblEdge2);
					pdblEdge[3] = mmtdGet_TDiaEdge(this.FaceDn, vdblEdge1, vdblEdge2);
					// 変形Transcprmの作成
					Transform_TDiaEdge(pdblEdge[0], pdblEdge[1], pdblEdge[2], pdblEdge[3]);
				}
				/// <summary>
				/// TDiaEdge(TRUE折れ管理位置)への変換
				/// </summary>
				/// <param name="vdblEdge_Face1">x-Face側途中高さ（FaceUpがTrueの場合を除く)</param>
				/// <param name="vdblEdge_Face2">x+Face側途中高さ（FaceUpがTrueの場合を除く)</param>
				/// <param name="vdblEdge_Face3">x-Face側途中高さ（FaceUpがTrueの場合を除く)</param>
				/// <param name="vdblEdge_Face4">x+Face側途中高さ（FaceUpがTrueの場合を除く)</param>
				public void Transform_TDiaEdge(double vdblEdge_Face1, double vdblEdge_Face2, double vdblEdge_Face3, double vdblEdge_Face4) {
					int i;

					// 各線分
					zDL_3DLine[] pdscrLine = new zDL_3DLine[5];
					for (i = 0; i < pdscrLine.Length; i++) {
						pdscrLine[i] = new zDL_3DLine();
					}

					// 始点側
					double dblMinus = this.Core.Ps.Z;
					// The start points of Center and the four corner lines are moved to where each
					// line reaches the Z of Core.Ps. After this, every line starts at the same Z
					// level as Core. Core itself is left as it is.
					Geometry3D.Cross.LineToPlaneZ(ref Center.Ps, ref Center.Pe, dblMinus, ref pdscrLine[0].Ps);
					Geometry3D.Cross.LineToPlaneZ(ref this.FrameLU.Ps, ref this.FrameLU.Pe, dblMinus, ref pdscrLine[1].Ps);
					Geometry3D.Cross.LineToPlaneZ(ref this.FrameRU.Ps, ref this.FrameRU.Pe, dblMinus, ref pdscrLine[2].Ps);
					Geometry3D.Cross.LineToPlaneZ(ref this.FrameLD.Ps, ref this.FrameLD.Pe, dblMinus, ref pdscrLine[3].Ps);
					Geometry3D.Cross.LineToPlaneZ(ref this.FrameRD.Ps, ref this.FrameRD.Pe, dblMinus, ref pdscrLine[4].Ps);
					// 終点側
					double dblPlus = this.Core.Pe.Z;
					Geometry3D.Cross.LineToPlaneZ(ref Center.Ps, ref Center.Pe, dblPlus, ref pdscrLine[0].Pe);
					Geometry3D.Cross.LineToPlaneZ(ref this.FrameLU.Ps, ref this.FrameLU.Pe, dblPlus, ref pdscrLine[1].Pe);
					Geometry3D.Cross.LineToPlaneZ(ref this.FrameRU.Ps, ref this.FrameRU.Pe, dblPlus, ref pdscrLine[2].Pe);
					Geometry3D.Cross.LineToPlaneZ(ref this.FrameLD.Ps, ref this.FrameLD.Pe, dblPlus, ref pdscrLine[3].Pe);
					Geometry3D.Cross.LineToPlaneZ(ref this.FrameRD.Ps, ref this.FrameRD.Pe, dblPlus, ref pdscrLine[4].Pe);
					// 実線分取得
					Center = pdscrLine[0];
					this.FrameLU = pdscrLine[1];
					this.FrameRU = pdscrLine[2];
					this.FrameLD = pdscrLine[3];
					this.FrameRD = pdscrLine[4];

					// WEB面線分
					zDL_Line[] pdscrLine2D = new zDL_Line[4];
					for (i = 0; i < pdscrLine2D.Length; i++) {
						pdscrLine2D[i] = new zDL_Line();
					}
					// The start-side corners, projected to XY, form a closed loop of four edges:
					// RD to RU is the right side (0), RU to LU the top (1), LU to LD the left (2),
					// and LD to RD the bottom (3).
					Geometry3D.Conv.Point3DTo2D(ref this.FrameRD.Ps, Geometry3D.enm.ConvPlane.XY, ref pdscrLine2D[0].Ps);
					Geometry3D.Conv.Point3DTo2D(ref this.FrameRU.Ps, Geometry3D.enm.ConvPlane.XY, ref pdscrLine2D[0].Pe);

					Geometry3D.Conv.Point3DTo2D(ref this.FrameRU.Ps, Geometry3D.enm.ConvPlane.XY, ref pdscrLine2D[1].Ps);
					Geometry3D.Conv.Point3DTo2D(ref this.FrameLU.Ps, Geometry3D.enm.ConvPlane.XY, ref pdscrLine2D[1].Pe);

					Geometry3D.Conv.Point3DTo2D(ref this.FrameLU.Ps, Geometry3D.enm.ConvPlane.XY, ref pdscrLine2D[2].Ps);
					Geometry3D.Conv.Point3DTo2D(ref this.FrameLD.Ps, Geometry3D.enm.ConvPlane.XY, ref pdscrLine2D[2].Pe);

					Geometry3D.Conv.Point3DTo2D(ref this.FrameLD.Ps, Geometry3D.enm.ConvPlane.XY, ref pdscrLine2D[3].Ps);
					Geometry3D.Conv.Point3DTo2D(ref this.FrameRD.Ps, Geometry3D.enm.ConvPlane.XY, ref pdscrLine2D[3].Pe);

					// Each side edge is offset by its own height, Face1 to Face4 in loop order. A
					// height of 0 leaves that edge in place.
					msubReflect_TDiaEdgeLine(ref pdscrLine2D[0], vdblEdge_Face1);
					msubReflect_TDiaEdgeLine(ref pdscrLine2D[1], vdblEdge_Face2);
					msubReflect_TDiaEdgeLine(ref pdscrLine2D[2], vdblEdge_Face3);
					msubReflect_TDiaEdgeLine(ref pdscrLine2D[3], vdblEdge_Face4);

					zDL_Point usrPoint = new zDL_Point();
					// Each new corner is the intersection of its two neighbouring offset edges,
					// for example RD from the bottom and right edges. Only X and Y are
					// overwritten, so Z stays at Core.Ps.Z. usrPoint is reused because each result
					// is copied out at once.
					zDLCAD.Cross.LineToLine(ref pdscrLine2D[3], ref pdscrLine2D[0], ref usrPoint);
					this.FrameRD.Ps.X = usrPoint.X;
					this.FrameRD.Ps.Y = usrPoint.Y;
					zDLCAD.Cross.LineToLine(ref pdscrLine2D[0], ref pdscrLine2D[1], ref usrPoint);
					this.FrameRU.Ps.X = usrPoint.X;
					this.FrameRU.Ps.Y = usrPoint.Y;
					zDLCAD.Cross.LineToLine(ref pdscrLine2D[1], ref pdscrLine2D[2], ref usrPoint);
					this.FrameLU.Ps.X = usrPoint.X;
					this.FrameLU.Ps.Y = usrPoint.Y;
					zDLCAD.Cross.LineToLine(ref pdscrLine2D[2], ref pdscrLine2D[3], ref usrPoint);
					this.FrameLD.Ps.X = usrPoint.X;
					this.FrameLD.Ps.Y = usrPoint.Y;


					// The same edge loop, offset and corner intersection is repeated for the end
					// points at Core.Pe.Z, using the same four heights.
					zDL_Line[] pdscrLineEnd2D = new zDL_Line[4];
					for (i = 0; i < pdscrLineEnd2D.Length; i++) {
						pdscrLineEnd2D[i] = new zDL_Line();
					}
					Geometry3D.Conv.Point3DTo2D(ref this.FrameRD.Pe, Geometry3D.enm.ConvPlane.XY, ref pdscrLineEnd2D[0].Ps);
					Geometry3D.Conv.Point3DTo2D(ref this.FrameRU.Pe, Geometry3D.enm.ConvPlane.XY, ref pdscrLineEnd2D[0].Pe);

					Geometry3D.Conv.Point3DTo2D(ref this.FrameRU.Pe, Geometry3D.enm.ConvPlane.XY, ref pdscrLineEnd2D[1].Ps);
					Geometry3D.Conv.Point3DTo2D(ref this.FrameLU.Pe, Geometry3D.enm.ConvPlane.XY, ref pdscrLineEnd2D[1].Pe);

					Geometry3D.Conv.Point3DTo2D(ref this.FrameLU.Pe, Geometry3D.enm.ConvPlane.XY, ref pdscrLineEnd2D[2].Ps);
					Geometry3D.Conv.Point3DTo2D(ref this.FrameLD.Pe, Geometry3D.enm.ConvPlane.XY, ref pdscrLineEnd2D[2].Pe);

					Geometry3D.Conv.Point3DTo2D(ref this.FrameLD.Pe, Geometry3D.enm.ConvPlane.XY, ref pdscrLineEnd2D[3].Ps);
					Geometry3D.Conv.Point3DTo2D(ref this.FrameRD.Pe, Geometry3D.enm.ConvPlane.XY, ref pdscrLineEnd2D[3].Pe);

					msubReflect_TDiaEdgeLine(ref pdscrLineEnd2D[0], vdblEdge_Face1);
					msubReflect_TDiaEdgeLine(ref pdscrLineEnd2D[1], vdblEdge_Face2);
					msubReflect_TDiaEdgeLine(ref pdscrLineEnd2D[2], vdblEdge_Face3);
					msubReflect_TDiaEdgeLine(ref pdscrLineEnd2D[3], vdblEdge_Face4);

					zDLCAD.Cross.LineToLine(ref pdscrLineEnd2D[3], ref pdscrLineEnd2D[0], ref usrPoint);
					this.FrameRD.Pe.X = usrPoint.X;
					this.FrameRD.Pe.Y = usrPoint.Y;
					zDLCAD.Cross.LineToLine(ref pdscrLineEnd2D[0], ref pdscrLineEnd2D[1], ref usrPoint);
					this.FrameRU.Pe.X = usrPoint.X;
					this.FrameRU.Pe.Y = usrPoint.Y;
					zDLCAD.Cross.LineToLine(ref pdscrLineEnd2D[1], ref pdscrLineEnd2D[2], ref usrPoint);
					this.FrameLU.Pe.X = usrPoint.X;
					this.FrameLU.Pe.Y = usrPoint.Y;
					zDLCAD.Cross.LineToLine(ref pdscrLineEnd2D[2], ref pdscrLineEnd2D[3], ref usrPoint);
					this.FrameLD.Pe.X = usrPoint.X;
					this.FrameLD.Pe.Y = usrPoint.Y;
				}
				/// <summary>
				/// Flat and Rip sides take vdblEdge1 and Channel sides take vdblEdge2. Any other
				/// face kind falls through and yields 0, which later leaves that side's edge
				/// unmoved.
				/// </summary>
				private double mmtdGet_TDiaEdge(Enums.MaterialCoordFace venmFace,double vdblEdge1,double vdblEdge2) {
					double dblRet = 0d;
					switch (venmFace) {
						case Enums.MaterialCoordFace.Flat:
						case Enums.MaterialCoordFace.Rip:
							dblRet = vdblEdge1;
							break;
						case Enums.MaterialCoordFace.Channel:
							dblRet = vdblEdge2;
							break;
					}
					return dblRet;
				}
				private void msubReflect_TDiaEdgeLine(ref zDL_Line robjLine, double vdblEdge) {
					// The line is copied first, so the offset reads its endpoints from a separate
					// line while the result is written back into robjLine. The offset distance is
					// the negated height.
					zDL_Line usrLine = new zDL_Line(ref robjLine);
					zDLCAD.Offset.Line(-vdblEdge, ref usrLine.Ps, ref usrLine.Pe, ref robjLine);
				}
				/// <summary>
				/// 板厚量で変換
				/// </summary>
				public void Transform_Thick(double vdblThickUp, double vdblThickDn, double vdblThickLf, double vdblThickRg) {
					// 単位ベクトル取得
					zDL_3DPoint[] pusrBasePoint = new zDL_3DPoint[4];
					// Four unit normals are taken from each side's start edge and its corner
					// line's end point: top from LU and RU, bottom from RD and LD, left from LD
					// and LU, and right from RU and RD. All four are computed before any line
					// moves, so each one is based on the original frame.
					Geometry3D.Vector.NormalLineUnit(ref FrameLU.Ps, ref FrameRU.Ps, ref FrameLU.Pe, ref pusrBasePoint[0]);
					Geometry3D.Vector.NormalLineUnit(ref FrameRD.Ps, ref FrameLD.Ps, ref FrameRD.Pe, ref pusrBasePoint[1]);
					Geometry3D.Vector.NormalLineUnit(ref FrameLD.Ps, ref FrameLU.Ps, ref FrameLD.Pe, ref pusrBasePoint[2]);
					Geometry3D.Vector.NormalLineUnit(ref FrameRU.Ps, ref FrameRD.Ps, ref FrameRU.Pe, ref pusrBasePoint[3]);
					zDL_3DPoint[] pusrMoveD = new zDL_3DPoint[4];
					// Each corner line moves by the thickness-weighted sum of the normals of its
					// two adjacent sides: LD by down and left, RD by down and right, RU by up and
					// right, LU by up and left. For example, with a down normal (0,1,0), a left
					// normal (1,0,0), Dn 9 and Lf 12, FrameLD moves by (12,9,0).
					pusrMoveD[0].X = vdblThickDn * pusrBasePoint[1].X + vdblThickLf * pusrBasePoint[2].X;
					pusrMoveD[0].Y = vdblThickDn * pusrBasePoint[1].Y + vdblThickLf * pusrBasePoint[2].Y;
					pusrMoveD[0].Z = vdblThickDn * pusrBasePoint[1].Z + vdblThickLf * pusrBasePoint[2].Z;
					pusrMoveD[1].X = vdblThickDn * pusrBasePoint[1].X + vdblThickRg * pusrBasePoint[3].X;
					pusrMoveD[1].Y = vdblThickDn * pusrBasePoint[1].Y + vdblThickRg * pusrBasePoint[3].Y;
					pusrMoveD[1].Z = vdblThickDn * pusrBasePoint[1].Z + vdblThickRg * pusrBasePoint[3].Z;
					pusrMoveD[2].X = vdblThickUp * pusrBasePoint[0].X + vdblThickRg * pusrBasePoint[3].X;
					pusrMoveD[2].Y = vdblThickUp * pusrBasePoint[0].Y + vdblThickRg * pusrBasePoint[3].Y;
					pusrMoveD[2].Z = vdblThickUp * pusrBasePoint[0].Z + vdblThickRg * pusrBasePoint[3].Z;
					pusrMoveD[3].X = vdblThickUp * pusrBasePoint[0].X + vdblThickLf * pusrBasePoint[2].X;
					pusrMoveD[3].Y = vdblThickUp * pusrBasePoint[0].Y + vdblThickLf * pusrBasePoint[2].Y;
					pusrMoveD[3].Z = vdblThickUp * pusrBasePoint[0].Z + vdblThickLf * pusrBasePoint[2].Z;
					// Move shifts start and end of each corner line by the same vector. Core and
					// Center stay where they are.
					FrameLD.Move(pusrMoveD[0].X, pusrMoveD[0].Y, pusrMoveD[0].Z);
					FrameRD.Move(pusrMoveD[1].X, pusrMoveD[1].Y, pusrMoveD[1].Z);
					FrameRU.Move(pusrMoveD[2].X, pusrMoveD[2].Y, pusrMoveD[2].Z);
					FrameLU.Move(pusrMoveD[3].X, pusrMoveD[3].Y, pusrMoveD[3].Z);
				}

				/// <summary>
				/// 指定平面でCutPlaneした値で登録を行う
				/// </summary>
				/// <param name="vobjPlane">    切板平面</param>
				/// <param name="venmCutPos">切板位置(部材起終)</param>
				/// <param name="robjCoord">参照先の座標情報</param>
				public bool Reflect_CutPlane3D(ref zDLPlane3D vobjPlane, Enums.MaterialEdge venmCutPos, ref Types.MaterialCoord robjCoord) {

					bool blnRet;
					// 交点2
					zDL_3DPoint[] pusrCrossPoint = new zDL_3DPoint[6];

					// This works like Transform_CutPlane3D, but the crossing points are written
					// into robjCoord and this instance is only read. If any of the six
					// intersections fails, false is returned before robjCoord is changed.
					blnRet = vobjPlane.CrossPlaneToLine(ref this.Core, ref pusrCrossPoint[0], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.Center, ref pusrCrossPoint[1], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.FrameLU, ref pusrCrossPoint[2], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.FrameRU, ref pusrCrossPoint[3], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.FrameLD, ref pusrCrossPoint[4], 0.001);
					if (blnRet == false) return false;
					blnRet = vobjPlane.CrossPlaneToLine(ref this.FrameRD, ref pusrCrossPoint[5], 0.001);
					if (blnRet == false) return false;
					// Only the start or end points of robjCoord are replaced, depending on
					// venmCutPos. Its other endpoints, face kinds and weld data keep their values.
					switch (venmCutPos) {
						case Enums.MaterialEdge.Start:
							robjCoord.Core.Ps = pusrCrossPoint[0];
							robjCoord.Center.Ps = pusrCrossPoint[1];
							robjCoord.FrameLU.Ps = pusrCrossPoint[2];
							robjCoord.FrameRU.Ps = pusrCrossPoint[3];
							robjCoord.FrameLD.Ps = pusrCrossPoint[4];
							robjCoord.FrameRD.Ps = pusrCrossPoint[5];
							break;
						case Enums.MaterialEdge.End:
							robjCoord.Core.Pe = pusrCrossPoint[0];
							robjCoord.Center.Pe = pusrCrossPoint[1];
							robjCoord.FrameLU.Pe = pusrCrossPoint[2];
							robjCoord.FrameRU.Pe = pusrCrossPoint[3];
							robjCoord.FrameLD.Pe = pusrCrossPoint[4];
							robjCoord.FrameRD.Pe = pusrCrossPoint[5];
							break;
						default:
							return false;
					}
					return true;
				}

				/// <summary>
				/// 交(照合専用)
				/// </summary>
				/// <param name="vdblGosa"> 誤差</param>
				public static bool Comp(Types.MaterialCoord vobjItem1, Types.MaterialCoord vobjItem2, double vdblGosa) {
					// The six lines are compared within the tolerance vdblGosa, then the face
					// kinds and the invalid-face marker are checked for exact equality. Checking
					// stops at the first difference.
					if (zDL_3DLine.Comp(vobjItem1.Core, vobjItem2.Core, vdblGosa) == false) return false;
					if (zDL_3DLine.Comp(vobjItem1.Center, vobjItem2.Center, vdblGosa) == false) return false;
					if (zDL_3DLine.Comp(vobjItem1.FrameLU, vobjItem2.FrameLU, vdblGosa) == false) return false;
					if (zDL_3DLine.Comp(vobjItem1.FrameRU, vobjItem2.FrameRU, vdblGosa) == false) return false;
					if (zDL_3DLine.Comp(vobjItem1.FrameLD, vobjItem2.FrameLD, vdblGosa) == false) return false;
					if (zDL_3DLine.Comp(vobjItem1.FrameRD, vobjItem2.FrameRD, vdblGosa) == false) return false;
					if (vobjItem1.FaceUp != vobjItem2.FaceUp) return false;
					if (vobjItem1.FaceDn != vobjItem2.FaceDn) return false;
					if (vobjItem1.FaceLf != vobjItem2.FaceLf) return false;
					if (vobjItem1.FaceRg != vobjItem2.FaceRg) return false;
					if (vobjItem1.InvalidConFace != vobjItem2.InvalidConFace) return false;
					// The left and right weld infos are compared last, through
					// MaterialConWeld.Comp. The bevel dictionaries are not part of the comparison.
					if (Types.MaterialConWeld.Comp(vobjItem1.LF_WeldInfo,vobjItem2.LF_WeldInfo) == false) return false;

					if (Types.MaterialConWeld.Comp(vobjItem1.RG_WeldInfo, vobjItem2.RG_WeldInfo) == false) return false;
					return true;
				}
				#region IDLCopy メンバ

				public void Copy(ref MaterialCoord robjItem) {
					// The six lines are copied through zDL_3DLine.Copy into the target's line
					// fields.
					zDL_3DLine.Copy(ref Core, ref robjItem.Core);
					zDL_3DLine.Copy(ref Center, ref robjItem.Center);
					zDL_3DLine.Copy(ref FrameLU, ref robjItem.FrameLU);
					zDL_3DLine.Copy(ref FrameRU, ref robjItem.FrameRU);
					zDL_3DLine.Copy(ref FrameLD, ref robjItem.FrameLD);
					zDL_3DLine.Copy(ref FrameRD, ref robjItem.FrameRD);
					robjItem.FaceUp = FaceUp;
					robjItem.FaceDn = FaceDn;
					robjItem.FaceLf = FaceLf;
					robjItem.FaceRg = FaceRg;
					robjItem.InvalidConFace = InvalidConFace;
					// Each weld info on the target becomes either null or a new MaterialConWeld
					// built from the source's, so the two objects never share weld data.
					if (LF_WeldInfo == null) {
						robjItem.LF_WeldInfo = null;
					}
					else {
						robjItem.LF_WeldInfo = new Types.MaterialConWeld(ref LF_WeldInfo);
					}
					if (RG_WeldInfo == null) {
						robjItem.RG_WeldInfo = null;
					}
					else {
						robjItem.RG_WeldInfo = new Types.MaterialConWeld(ref RG_WeldInfo);
					}
					// The target's tables are cleared and then refilled entry by entry. Add cannot
					// hit a duplicate key because the target starts empty and the source's keys
					// are unique. The target's dictionaries must not be null.
					robjItem.LF_xBevelSta1.Clear();
					foreach (KeyValuePair<byte, double> pair in LF_xBevelSta1) {
						robjItem.LF_xBevelSta1.Add(pair.Key, pair.Value);
					}
					robjItem.RG_xBevelSta1.Clear();
					foreach (KeyValuePair<byte, double> pair in RG_xBevelSta1) {
						robjItem.RG_xBevelSta1.Add(pair.Key, pair.Value);
					}
					
				}

				#endregion

				#endregion
			}
			/// <summary>
			/// Archの2次元部材座標系
			/// </summary>
			public partial class MaterialCoordArch : IDLCopy<MaterialCoordArch> {

				#region メンバ変数
				#region パネル中心線
				/// <summary>
				/// コア
				/// </summary>
				public Arc3D Core = new Arc3D();
				/// <summary>
				/// 中央線
				/// </summary>
				public Arc3D Center = new Arc3D();
				/// <summary>
				/// 左上線(WEB左上から始まり左下までの線)
				/// </summary>
				public Arc3D FrameLU = new Arc3D();
				/// <summary>
				/// 右上線(WEB右上から始まり右下までの線)
				/// </summary>
				public Arc3D FrameRU = new Arc3D();
				/// <summary>
				/// 左下線(WEB左下から始まり左上までの線)
				/// </summary>
				public Arc3D FrameLD = new Arc3D();
				/// <summary>
				/// 右下線(WEB右下から始まり右上までの線)
				/// </summary>
				public Arc3D FrameRD = new Arc3D();
				/// <summary>
				/// 上辺接合方向
				/// </summary>
				public Enums.MaterialCoordFace FaceUp = Enums.MaterialCoordFace.Flat;
				/// <summary>
				/// 下辺接合方向
				/// </summary>
				public Enums.MaterialCoordFace FaceDn = Enums.MaterialCoordFace.Flat;
				/// <summary>
				/// 左辺フェース方向
				/// </summary>
				public Enums.MaterialCoordFace FaceLf = Enums.MaterialCoordFace.Flat;
				/// <summary>
				/// 右辺フェース方向
				/// </summary>
				public Enums.MaterialCoordFace FaceRg = Enums.MaterialCoordFace.Flat;
				#endregion
				/// <summary>
				/// 入力が不正なフェース位置
				/// </summary>
				public Enums.MaterialCoordFacePos InvalidConFace = Enums.MaterialCoordFacePos.None;
				/// <summary>
				/// 左溶接情報
				/// </summary>
				public Types.MaterialConWeld LF_WeldInfo = null;
				/// <summary>
				/// 右溶接情報
				/// </summary>
				public Types.MaterialConWeld RG_WeldInfo = null;
				#endregion

				#region プロパティ

				#endregion

				#region 生成終了

				/// <summary>
				/// All fields already have their defaults from their initializers, so the body is
				/// empty. The copy constructors rely on this before calling Copy.
				/// </summary>
				public MaterialCoordArch() {
				}
				/// <summary>
				/// Starts from the field defaults, then the source copies into this instance
				/// through a local alias, because this cannot be passed by ref in a class.
				/// </summary>
				public MaterialCoordArch(ref MaterialCoordArch vobjItem) : this() {
					MaterialCoordArch clsThis = this;
					vobjItem.Copy(ref clsThis);
				}
				public MaterialCoordArch(MaterialCoordArch vobjItem) : this(ref vobjItem) {
				}
				#endregion
			}
		}
		#endregion
		#endregion

	}

}
