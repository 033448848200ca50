/*
 * Holds the data records for section parts and format registrations: anchor plates, registered
 * parts and their pattern entries, SRC band faces, weatherboards, band notches and their
 * connections, products, groups, shape compile IDs, product and core names, and inner-frame
 * pattern shapes. Most classes follow one copy scheme. A parameterless constructor sets defaults.
 * A copy constructor runs those defaults and then has the source write into the new instance
 * through Copy. Copy first copies the base part through a base-typed local, then copies its own
 * fields, and rebuilds lists and arrays instead of sharing them. SecPartsEx and SecHole can also
 * move their coordinates through an affine matrix.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            #region [SecBase]

            #region [SecPartsEx]

            /// <summary>
            /// ｾｸｼｮﾝﾊﾟｰﾂ:定着板情報(SecStud)
            /// </summary>
            public partial class SecStud : Info, Geometry.IDLCopy<SecStud>
            {
                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref SecStud robjItem)
                {
                    // Copy receives the target as a ref SecStud, but the base Info.Copy takes a
                    // ref Info. A ref argument must match its parameter type exactly, so the
                    // target is first held in an Info-typed local. The Info part of the state is
                    // copied before any SecStud field.
                    Info rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    // Attribute is passed by ref to its own Copy, which fills the target's
                    // Attribute field; Vector is handled the same way further down.
                    this.Attribute.Copy(ref robjItem.Attribute);
                    robjItem.MstID = this.MstID;
                    robjItem.ConID = this.ConID;
                    robjItem.ConEdge = this.ConEdge;
                    robjItem.ConPartsNo = this.ConPartsNo;
                    robjItem.ConFaceNo = this.ConFaceNo;
                    this.Vector.Copy(ref robjItem.Vector);
                    // The target's point grid is replaced by a new array with the source's
                    // dimensions. A target that held a 1x1 grid therefore ends up 2x3 when the
                    // source is 2x3, and its old points are dropped.
                    int intCount1 = Point.GetLength(0);
                    int intCount2 = Point.GetLength(1);
                    robjItem.Point = new Geometry.zDL_3DPoint[intCount1, intCount2];
                    for (int ii = 0; ii < intCount1; ++ii)
                    {
                        for (int jj = 0; jj < intCount2; ++jj)
                        {
                            // Each cell of the newly allocated target grid is written in place
                            // through a ref local to that array slot.
                            ref Geometry.zDL_3DPoint p = ref robjItem.Point[ii, jj];
                            p = this.Point[ii, jj];
                        }
                    }
                    // Delete is cleared first so that entries already on the target do not survive
                    // the copy. Each source entry is then rebuilt with the BoltPointMatrix
                    // constructor that takes an existing entry, so the two lists never hold the
                    // same objects.
                    robjItem.Delete.Clear();
                    foreach (var d in this.Delete)
                    {
                        robjItem.Delete.Add(new BoltPointMatrix(d));
                    }
                    // WeldPlace is copied last; the order of these scalar assignments has no
                    // effect on the result.
                    robjItem.WeldPlace = this.WeldPlace;
                }
                #endregion
            }
            #region [SecPartsEx_PatInfo：包含部品座標模様登録用]

            /// <summary>
            /// ｾｸｼｮﾝﾊﾟｰﾂ：部品/座標模様登録情報(SecPartsEx_PatInfo)
            /// </summary>
            public class SecPartsEx_PatInfo : Geometry.IDLCopy<SecPartsEx_PatInfo>
            {
                public int ShapeID;                     // 座標模様ID
                public int PatShapeID;                  // 模様形状登録用ID

                #region [Constructor]

                /// <summary>
                /// A new pattern entry has both IDs set to zero.
                /// </summary>
                public SecPartsEx_PatInfo()
                {
                    this.ShapeID = 0;
                    this.PatShapeID = 0;
                }
                /// <summary>
                /// The copy constructor runs the defaults first and then lets the source write into
                /// this instance. A local is used because this cannot be passed by ref inside a
                /// class.
                /// </summary>
                public SecPartsEx_PatInfo(ref SecPartsEx_PatInfo vobjItem)
                    : this()
                {
                    SecPartsEx_PatInfo rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                /// <summary>
                /// The by-value overload forwards to the ref overload. Neither overload changes the
                /// source, because Copy only writes to its target.
                /// </summary>
                public SecPartsEx_PatInfo(SecPartsEx_PatInfo vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref SecPartsEx_PatInfo robjItem)
                {
                    // Both members are ints, so after this call the target holds no references
                    // into the source.
                    robjItem.ShapeID = this.ShapeID;
                    robjItem.PatShapeID = this.PatShapeID;
                }
                #endregion
            }
            #endregion

            /// <summary>
            /// ｾｸｼｮﾝﾊﾟｰﾂ：部品登録情報(SecPartsEx)
            /// </summary>
            public class SecPartsEx : Info, Geometry.IDLCopy<SecPartsEx>
            {
                public Enums.SecPartsExKind Kind;                     // 情報種別
                public int MstID;                                   // ﾏｽﾀｰID
                public long Code;                                   // 予備
                public AttributeInfo Attribute;                     // 属性情報
                public int ConID;                                   // 接合MaterialID
                public SecPieceCoord Coord;                         // 配置座標・配置模様・枠ﾚｲﾔﾀｲﾌﾟ
                public Enums.SecPartsExFigureReverse FigureReverse;   // 配置ﾊﾟﾀｰﾝの左右反転
                public List<SecPartsEx_PatInfo> PatInfo;            // 登録ﾊﾟﾀｰﾝ毎の情報套

                #region [Constructor]

                /// <summary>
                /// Every reference-type member (Attribute, Coord, PatInfo) is created here. Copy
                /// and the transform methods can therefore use them without null checks on a
                /// default-built part. Kind starts as Parts, and FigureReverse starts as None.
                /// </summary>
                public SecPartsEx() : base()
                {
                    this.Kind = LN.zLNSFDLiner.Enums.SecPartsExKind.Parts;
                    this.MstID = 0;
                    this.Code = 0;
                    this.Attribute = new AttributeInfo();
                    this.ConID = 0;
                    this.Coord = new SecPieceCoord();
                    this.FigureReverse = Enums.SecPartsExFigureReverse.None;
                    this.PatInfo = new List<SecPartsEx_PatInfo>();
                }

                /// <summary>
                /// Same copy-constructor scheme: defaults first, then the source's Copy fills this
                /// instance through a local.
                /// </summary>
                public SecPartsEx(ref SecPartsEx vobjItem)
                    : this()
                {
                    SecPartsEx rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }

                public SecPartsEx(SecPartsEx vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion


                /// <summary>
                /// Only Coord is moved by the matrix; Kind, the IDs, Attribute and PatInfo are left
                /// unchanged. The method is virtual, so an override can replace this Coord-only
                /// behaviour.
                /// </summary>
                public virtual void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    Coord.Transform_Affine3D(ref vobjMatrix);
                }
                /// <summary>
                /// This is the inverse counterpart. It passes the same matrix to
                /// Coord.Transform_Affine3DInverse and touches no other member.
                /// </summary>
                public virtual void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    Coord.Transform_Affine3DInverse(ref vobjMatrix);
                }
                /// <summary>
                /// Reports the part's bounding box by merging Coord's box into an initially
                /// inverted box. It is virtual, so a subclass can merge more sources into the same
                /// result.
                /// </summary>
                public virtual void Mapping(out Geometry.zDL_3DPoint rusrMin, out Geometry.zDL_3DPoint rusrMax)
                {
                    // The outputs start at the opposite extremes, min at double.MaxValue and max
                    // at double.MinValue, so that any finite value from Coord replaces them in the
                    // comparisons below.
                    rusrMin = new Geometry.zDL_3DPoint(double.MaxValue, double.MaxValue, double.MaxValue);
                    rusrMax = new Geometry.zDL_3DPoint(double.MinValue, double.MinValue, double.MinValue);
                    Geometry.zDL_3DPoint minTrg, maxTrg;
                    this.Coord.Mapping(out minTrg, out maxTrg);
                    // Each axis is merged on its own. Example: Coord gives min (1, 2, 3) and max
                    // (4, 5, 6). double.MaxValue > 1, so min X becomes 1, and the same holds for
                    // every axis, so the result is exactly Coord's box. A NaN coordinate fails its
                    // comparison and leaves the sentinel in place.
                    if (rusrMin.X > minTrg.X)
                        rusrMin.X = minTrg.X;
                    if (rusrMin.Y > minTrg.Y)
                        rusrMin.Y = minTrg.Y;
                    if (rusrMin.Z > minTrg.Z)
                        rusrMin.Z = minTrg.Z;
                    if (rusrMax.X < maxTrg.X)
                        rusrMax.X = maxTrg.X;
                    if (rusrMax.Y < maxTrg.Y)
                        rusrMax.Y = maxTrg.Y;
                    if (rusrMax.Z < maxTrg.Z)
                        rusrMax.Z = maxTrg.Z;
                }

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref SecPartsEx robjItem)
                {
                    // The target is held in an Info-typed local so it can be passed by ref to
                    // Info.Copy, which copies the shared base state first.
                    Info rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.Kind = this.Kind;
                    robjItem.MstID = this.MstID;
                    robjItem.Code = this.Code;
                    // Attribute and Coord are filled through their own Copy methods into the
                    // target's existing members, which the constructor guarantees are non-null.
                    this.Attribute.Copy(ref robjItem.Attribute);
                    robjItem.ConID = this.ConID;
                    this.Coord.Copy(ref robjItem.Coord);
                    robjItem.FigureReverse = this.FigureReverse;
                    // PatInfo is cleared and then refilled with a new SecPartsEx_PatInfo for each
                    // source entry. Editing an entry on the copy later leaves the source's entry
                    // unchanged, and a source with an empty list leaves the target empty.
                    robjItem.PatInfo.Clear();
                    for (int ii = 0; ii < this.PatInfo.Count; ++ii)
                    {
                        robjItem.PatInfo.Add(new SecPartsEx_PatInfo(this.PatInfo[ii]));
                    }
                }
                #endregion

            }
            #endregion

            /// <summary>
            /// ｾｸｼｮﾝﾊﾟｰﾂ：SRC帯筋配置面情報(SecSRCBand_ConnectFace)
            /// </summary>
            public class SecSRCBand_ConnectFace : Geometry.IDLCopy<SecSRCBand_ConnectFace>
            {
                public int PlateNo;                 // 定着板ＮＯ

                public byte LF_PartsNo;             // 接合ﾊﾟｰﾂ№（左）
                public byte LF_FaceNo;              // 接合面№（左）

                public byte RG_PartsNo;             // 接合ﾊﾟｰﾂ№（右）
                public byte RG_FaceNo;              // 接合面№（右）

                #region [Constructor]

                /// <summary>
                /// A new face has parts number 0 and face number 1 on both the left and right side,
                /// so the default face numbers start at 1 while the parts numbers start at 0.
                /// </summary>
                public SecSRCBand_ConnectFace()
                {
                    this.PlateNo = 0;
                    this.LF_PartsNo = 0;
                    this.LF_FaceNo = 1;
                    this.RG_PartsNo = 0;
                    this.RG_FaceNo = 1;
                }
                /// <summary>
                /// Same copy-constructor scheme: defaults first, then the source copies into this
                /// instance.
                /// </summary>
                public SecSRCBand_ConnectFace(ref SecSRCBand_ConnectFace vobjItem)
                    : this()
                {
                    SecSRCBand_ConnectFace rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public SecSRCBand_ConnectFace(SecSRCBand_ConnectFace vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref SecSRCBand_ConnectFace robjItem)
                {
                    // Every field is an int or a byte, so plain assignment makes the target fully
                    // independent of the source.
                    robjItem.PlateNo = this.PlateNo;
                    robjItem.LF_PartsNo = this.LF_PartsNo;
                    robjItem.LF_FaceNo = this.LF_FaceNo;
                    robjItem.RG_PartsNo = this.RG_PartsNo;
                    robjItem.RG_FaceNo = this.RG_FaceNo;
                }
                #endregion
            }
            /// <summary>
            /// ｾｸｼｮﾝﾊﾟｰﾂ：SRC帯筋情報(SecSRCBand)
            /// </summary>
            public class SecSRCBand : JointBase, Geometry.IDLCopy<SecSRCBand>
            {
                public int MstID;                   // ﾏｽﾀｰID
                public int ConMainID;               // 接合MaterialID
                public List<SecSRCBand_ConnectFace> ConFace;  // 配置面情報

                #region [Constructor]

                /// <summary>
                /// JointBase's constructor runs first through base(); ConFace then starts as an
                /// empty list.
                /// </summary>
                public SecSRCBand()
                    : base()
                {
                    this.MstID = 0;
                    this.ConMainID = 0;
                    this.ConFace = new List<SecSRCBand_ConnectFace>();
                }
                public SecSRCBand(ref SecSRCBand vobjItem)
                    : this()
                {
                    SecSRCBand rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public SecSRCBand(SecSRCBand vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref SecSRCBand robjItem)
                {
                    // The base JointBase state is copied through a JointBase-typed local, because
                    // a ref argument must match the declared parameter type.
                    JointBase rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.MstID = this.MstID;
                    robjItem.ConMainID = this.ConMainID;
                    // ConFace is cleared, then each source face is rebuilt with the copy
                    // constructor, so the target ends with the same count but separate face
                    // objects.
                    robjItem.ConFace.Clear();
                    for (int ii = 0; ii < this.ConFace.Count; ++ii)
                    {
                        robjItem.ConFace.Add(new SecSRCBand_ConnectFace(this.ConFace[ii]));
                    }
                }
                #endregion

            }
            /// <summary>
            /// ｾｸｼｮﾝﾊﾟｰﾂ:雨押さえ情報(SecWeatherboard)
            /// </summary>
            public class SecWeatherboard : JointBase, Geometry.IDLCopy<SecWeatherboard>
            {
                // 雨押さえ登録
                public Enums.SecWeatherboardType Type;                // 雨押さえ種別
                public Enums.SecWeatherboard_Cut Cut;                     // カット
                public Enums.SecWeatherboard_CutDirect Cut_Direct;        // カットパターン
                public DataInfo ConData;                // 接合ﾊﾟｰﾂﾃﾞｰﾀ
                public byte PlateNo;                    // 定着板NO

                #region [Constructor]

                /// <summary>
                /// A new weatherboard defaults to HollowOut type, no cut and a vertical cut
                /// direction. ConData is created here so that Copy can fill it without a null
                /// check.
                /// </summary>
                public SecWeatherboard()
                    : base()
                {
                    this.Type = Enums.SecWeatherboardType.HollowOut;
                    this.Cut = Enums.SecWeatherboard_Cut.Non;
                    this.Cut_Direct = Enums.SecWeatherboard_CutDirect.Vertical;
                    this.ConData = new DataInfo();
                    this.PlateNo = 0;
                }
                public SecWeatherboard(ref SecWeatherboard vobjItem)
                    : this()
                {
                    SecWeatherboard rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public SecWeatherboard(SecWeatherboard vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref SecWeatherboard robjItem)
                {
                    // JointBase state is copied first through a base-typed local.
                    JointBase rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.Type = this.Type;
                    robjItem.Cut = this.Cut;
                    robjItem.Cut_Direct = this.Cut_Direct;
                    // ConData is filled through DataInfo.Copy into the target's own ConData field.
                    this.ConData.Copy(ref robjItem.ConData);
                    robjItem.PlateNo = this.PlateNo;
                }
                #endregion

            }
            #endregion

            #region [SecHole]

            // ｾｸｼｮﾝﾊﾟｰﾂ：帯筋切欠情報(SecHole)
            /// <summary>
            /// ｾｸｼｮﾝﾊﾟｰﾂ：帯筋切欠情報(SecHole)
            /// </summary>
            public class SecHole : Info, Geometry.IDLCopy<SecHole>
            {
                public Enums.SecHoleKind Kind;            // 帯筋切欠種別
                public long Code;                       // 追加情報
                public double RebarDia;                 // 鉄筋径
                public Geometry.zDL_3DPoint Vector;           // ﾌﾚｰﾑ配置方向
                /// <summary>
                /// Point is a two-dimensional grid. Element [0,0] is the anchor that Vector is
                /// measured from in both transform methods.
                /// </summary>
                public Geometry.zDL_3DPoint[,] Point;         // 配置座標情報
                /// <summary>
                /// In Transform_Affine3D, BasePos is the anchor that VectorRow and VectorCol are
                /// measured from.
                /// </summary>
                public Geometry.zDL_3DPoint BasePos;          // 原点(計算用)
                public Geometry.zDL_3DPoint VectorRow;        // 回転方向(計算用)
                public Geometry.zDL_3DPoint VectorCol;        // 法線方向(計算用)
                /// <summary>
                /// BzMstInfo stays null unless a caller sets it, and Copy keeps a null value null.
                /// </summary>
                public Types.BzMstInfo BzMstInfo;         // [nullable]帯筋情報(ﾌﾚｰﾑ時のみ)

                #region [Constructor]

                /// <summary>
                /// The default grid is 1x1, so Point[0,0] exists and the transform methods do not
                /// return early on a newly built notch. BzMstInfo starts null.
                /// </summary>
                public SecHole()
                {
                    this.Kind = Enums.SecHoleKind.HangHole;
                    this.Code = 0L;
                    this.RebarDia = 0.0;
                    this.Vector = new Geometry.zDL_3DPoint();
                    this.Point = new Geometry.zDL_3DPoint[1, 1];
                    this.BasePos = new Geometry.zDL_3DPoint();
                    this.VectorRow = new Geometry.zDL_3DPoint();
                    this.VectorCol = new Geometry.zDL_3DPoint();
                    this.BzMstInfo = null;
                }
                /// <summary>
                /// Same copy-constructor scheme: defaults first, then the source's Copy fills this
                /// instance, including a new Point grid.
                /// </summary>
                public SecHole(ref SecHole vobjItem)
                    : this()
                {
                    SecHole rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public SecHole(SecHole vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                /// <summary>
                /// 移動変換を行う。 SecHoleの向き、位置等を書き換える
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    // Both grid dimensions are read first. Point must not be null here, because
                    // GetLength is called on it. If either dimension is zero there is no
                    // Point[0,0] to anchor Vector, so the method returns without changing
                    // anything.
                    int cnrx = this.Point.GetLength(0);
                    int cnry = this.Point.GetLength(1);
                    if (cnrx == 0 || cnry == 0)
                        return;
                    // Direction vectors are not sent through the point conversion directly. Each
                    // one becomes a tip point (anchor plus vector); tips and anchors are
                    // converted, and the directions are rebuilt by subtraction. The tips must be
                    // computed here, before any anchor moves.
                    Geometry.zDL_3DPoint[] pos = new Geometry.zDL_3DPoint[3];
                    pos[0].X = this.Point[0, 0].X + this.Vector.X;
                    pos[0].Y = this.Point[0, 0].Y + this.Vector.Y;
                    pos[0].Z = this.Point[0, 0].Z + this.Vector.Z;
                    pos[1].X = this.BasePos.X + this.VectorRow.X;
                    pos[1].Y = this.BasePos.Y + this.VectorRow.Y;
                    pos[1].Z = this.BasePos.Z + this.VectorRow.Z;
                    pos[2].X = this.BasePos.X + this.VectorCol.X;
                    pos[2].Y = this.BasePos.Y + this.VectorCol.Y;
                    pos[2].Z = this.BasePos.Z + this.VectorCol.Z;
                    // Every grid point is converted in place through a ref to its array slot, so
                    // no temporary copy of the grid is made.
                    for (int ii = 0; ii < cnrx; ++ii)
                    {
                        for (int jj = 0; jj < cnry; ++jj)
                        {
                            vobjMatrix.ConvertDirect(ref this.Point[ii, jj]);
                        }
                    }
                    // BasePos and the three tips go through the same matrix as the grid, so the
                    // differences below are all taken in the converted space.
                    vobjMatrix.ConvertDirect(ref this.BasePos);
                    vobjMatrix.ConvertDirect(ref pos[0]);
                    vobjMatrix.ConvertDirect(ref pos[1]);
                    vobjMatrix.ConvertDirect(ref pos[2]);
                    // Worked example for a pure translation by (5, 0, 0): Point[0,0] = (10, 0, 0)
                    // with Vector (0, 0, 1) gives tip (10, 0, 1). After the move the tip is (15,
                    // 0, 1) and the anchor is (15, 0, 0), so Vector stays (0, 0, 1). Under a
                    // rotation the same steps turn Vector along with the points.
                    this.Vector.X = pos[0].X - this.Point[0, 0].X;
                    this.Vector.Y = pos[0].Y - this.Point[0, 0].Y;
                    this.Vector.Z = pos[0].Z - this.Point[0, 0].Z;
                    // VectorRow and VectorCol are rebuilt against the converted BasePos, which is
                    // the anchor their tips were built from above.
                    this.VectorRow.X = pos[1].X - this.BasePos.X;
                    this.VectorRow.Y = pos[1].Y - this.BasePos.Y;
                    this.VectorRow.Z = pos[1].Z - this.BasePos.Z;
                    this.VectorCol.X = pos[2].X - this.BasePos.X;
                    this.VectorCol.Y = pos[2].Y - this.BasePos.Y;
                    this.VectorCol.Z = pos[2].Z - this.BasePos.Z;
                }

                /// <summary>
                /// 移動変換を行う。 SecHoleの向き、位置等を書き換える
                /// <para></para>
                /// 本メソッドでは逆行列を受け取る
                /// </summary>
                public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    // The same guard as the forward transform: an empty dimension means there is
                    // no Point[0,0], so nothing is changed.
                    int cnrx = this.Point.GetLength(0);
                    int cnry = this.Point.GetLength(1);
                    if (cnrx == 0 || cnry == 0)
                        return;
                    // Here all three tips, including those for VectorRow and VectorCol, are built
                    // from Point[0,0], while BasePos is converted on its own. For an affine map
                    // the translation cancels in each difference, so the choice of anchor does not
                    // change the resulting directions.
                    Geometry.zDL_3DPoint[] pos = new Geometry.zDL_3DPoint[3];
                    pos[0].X = this.Point[0, 0].X + this.Vector.X;
                    pos[0].Y = this.Point[0, 0].Y + this.Vector.Y;
                    pos[0].Z = this.Point[0, 0].Z + this.Vector.Z;
                    pos[1].X = this.Point[0, 0].X + this.VectorRow.X;
                    pos[1].Y = this.Point[0, 0].Y + this.VectorRow.Y;
                    pos[1].Z = this.Point[0, 0].Z + this.VectorRow.Z;
                    pos[2].X = this.Point[0, 0].X + this.VectorCol.X;
                    pos[2].Y = this.Point[0, 0].Y + this.VectorCol.Y;
                    pos[2].Z = this.Point[0, 0].Z + this.VectorCol.Z;
                    for (int ii = 0; ii < cnrx; ++ii)
                    {
                        for (int jj = 0; jj < cnry; ++jj)
                        {
                            // Each grid point goes through the matrix's ConvertDirectInverse in
                            // place, where the forward method uses ConvertDirect.
                            vobjMatrix.ConvertDirectInverse(ref this.Point[ii, jj]);
                        }
                    }
                    // BasePos is converted with the same inverse call so it stays in the same
                    // space as the grid points.
                    vobjMatrix.ConvertDirectInverse(ref this.BasePos);
                    vobjMatrix.ConvertDirectInverse(ref pos[0]);
                    vobjMatrix.ConvertDirectInverse(ref pos[1]);
                    vobjMatrix.ConvertDirectInverse(ref pos[2]);
                    // Every direction is rebuilt against the converted Point[0,0], the same anchor
                    // its tip was built from above.
                    this.Vector.X = pos[0].X - this.Point[0, 0].X;
                    this.Vector.Y = pos[0].Y - this.Point[0, 0].Y;
                    this.Vector.Z = pos[0].Z - this.Point[0, 0].Z;
                    this.VectorRow.X = pos[1].X - this.Point[0, 0].X;
                    this.VectorRow.Y = pos[1].Y - this.Point[0, 0].Y;
                    this.VectorRow.Z = pos[1].Z - this.Point[0, 0].Z;
                    this.VectorCol.X = pos[2].X - this.Point[0, 0].X;
                    this.VectorCol.Y = pos[2].Y - this.Point[0, 0].Y;
                    this.VectorCol.Z = pos[2].Z - this.Point[0, 0].Z;
                }

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref SecHole robjItem)
                {
                    // Info state is copied first through an Info-typed local so it can be passed
                    // by ref to the base Copy.
                    Info rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.Kind = this.Kind;
                    robjItem.Code = this.Code;
                    robjItem.RebarDia = this.RebarDia;
                    this.Vector.Copy(ref robjItem.Vector);
                    // Point is reallocated at the source's size, so source and target never share
                    // the grid array. An empty source grid gives an empty target grid, which both
                    // transform methods then skip.
                    int cnrx = this.Point.GetLength(0);
                    int cnry = this.Point.GetLength(1);
                    robjItem.Point = new Geometry.zDL_3DPoint[cnrx, cnry];
                    for (int xdx = 0; xdx < cnrx; xdx++)
                    {
                        for (int ydx = 0; ydx < cnry; ydx++)
                        {
                            ref Geometry.zDL_3DPoint outTrg = ref robjItem.Point[xdx, ydx];
                            outTrg = this.Point[xdx, ydx];
                        }
                    }
                    // BasePos, VectorRow and VectorCol are filled through their own Copy methods
                    // into the target's fields.
                    this.BasePos.Copy(ref robjItem.BasePos);
                    this.VectorRow.Copy(ref robjItem.VectorRow);
                    this.VectorCol.Copy(ref robjItem.VectorCol);
                    // A null BzMstInfo stays null on the target. Otherwise a new BzMstInfo is
                    // built from the source's field with the ref copy constructor, so the two
                    // notches do not share it.
                    if (this.BzMstInfo == null)
                        robjItem.BzMstInfo = null;
                    else
                        robjItem.BzMstInfo = new BzMstInfo(ref this.BzMstInfo);
                }
                #endregion
            }
            /// <summary>
            /// ｾｸｼｮﾝﾊﾟｰﾂ：帯筋切欠情報接合(SecHoleConnect)
            /// </summary>
            public class SecHoleConnect : Info, Geometry.IDLCopy<SecHoleConnect>
            {
                public int SecHoleID;               // 帯筋切欠ID
                public DataInfo ConData;            // 接合情報
                public Enums.BoltConKind ConKind;     // 取り下げ区分
                public byte PartsNo;                // 切欠きPartsNo
                public byte FaceNo;                 // 切欠きFaceNo
                public double DrillDia;             // 孔径
                public MaterialHole_SlotInfo SlotInfo;  // ｽﾛｯﾄ孔情報

                #region [Constructor]

                /// <summary>
                /// PartsNo and FaceNo start at 0 (new byte() is the default byte value), and
                /// ConKind starts at Material. SlotInfo starts null, so any code reading it must
                /// check for null.
                /// </summary>
                public SecHoleConnect()
                {
                    this.SecHoleID = 0;
                    this.ConData = new DataInfo();
                    this.ConKind = Enums.BoltConKind.Material;
                    this.PartsNo = new byte();
                    this.FaceNo = new byte();
                    this.DrillDia = 0.0;
                    this.SlotInfo = null;
                }
                /// <summary>
                /// Same copy-constructor scheme: defaults first, then the source copies into this
                /// instance.
                /// </summary>
                public SecHoleConnect(ref SecHoleConnect vobjItem)
                    : this()
                {
                    SecHoleConnect rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public SecHoleConnect(SecHoleConnect vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref SecHoleConnect robjItem)
                {
                    // Info state is copied first; ConData is then filled through DataInfo.Copy
                    // into the target's own ConData field.
                    Info rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.SecHoleID = this.SecHoleID;
                    this.ConData.Copy(ref robjItem.ConData);
                    robjItem.ConKind = this.ConKind;
                    robjItem.PartsNo = this.PartsNo;
                    robjItem.FaceNo = this.FaceNo;
                    robjItem.DrillDia = this.DrillDia;
                    // A null SlotInfo is kept null. Otherwise a new MaterialHole_SlotInfo is built
                    // from the source's field, so the target does not share it.
                    if (SlotInfo == null)
                        robjItem.SlotInfo = null;
                    else
                        robjItem.SlotInfo = new MaterialHole_SlotInfo(ref this.SlotInfo);
                }
                #endregion
            }
            #endregion

            /// <summary>
            /// ﾌｫｰﾏｯﾄ登録：製品情報(Product)
            /// </summary>
            public class Product : Info, Geometry.IDLCopy<Product>
            {
                public int MainID;
                public List<int> MaterialID;

                #region [Constructor]

                /// <summary>
                /// MainID starts at 0, and MaterialID starts as an empty list.
                /// </summary>
                public Product()
                {
                    this.MainID = 0;
                    this.MaterialID = new List<int>();
                }
                public Product(ref Product vobjItem)
                    : this()
                {
                    Product rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public Product(Product vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref Product robjItem)
                {
                    Info rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.MainID = this.MainID;
                    // MaterialID is cleared before the refill so that IDs already on the target do
                    // not remain. The IDs are ints, so the target's list is independent of the
                    // source's.
                    robjItem.MaterialID.Clear();
                    for (int ii = 0; ii < this.MaterialID.Count; ++ii)
                    {
                        robjItem.MaterialID.Add(this.MaterialID[ii]);
                    }
                }
                #endregion
            }
            /// <summary>
            /// ﾌｫｰﾏｯﾄ登録：構成ﾏｰｸ情報(ColGroup)
            /// </summary>
            public class ColGroup : Info, Geometry.IDLCopy<ColGroup>
            {
                public long Code;               // 構成ﾏｰｸｺｰﾄﾞ
                public List<int> MaterialID;    // 配置ﾏﾃﾘｱﾙID

                #region [Constructor]

                /// <summary>
                /// Info's constructor runs first; Code then starts at 0 and MaterialID starts
                /// empty.
                /// </summary>
                public ColGroup()
                    : base()
                {
                    this.Code = 0L;
                    this.MaterialID = new List<int>();
                }
                public ColGroup(ref ColGroup vobjItem)
                    : this()
                {
                    ColGroup rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public ColGroup(ColGroup vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref ColGroup robjItem)
                {
                    Info rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.Code = this.Code;
                    // Same clear-then-refill as Product: the target ends with exactly the source's
                    // IDs, in the same order, in its existing list object.
                    robjItem.MaterialID.Clear();
                    for (int ii = 0; ii < this.MaterialID.Count; ++ii)
                    {
                        robjItem.MaterialID.Add(this.MaterialID[ii]);
                    }
                }
                #endregion
            }

            /// <summary>
            /// ﾌｫｰﾏｯﾄ登録：MatCompile情報(MatCompile_Shape610)
            /// </summary>
            public class MatCompile_Shape610 : Geometry.IDLCopy<MatCompile_Shape610>
            {
                public int LeftID;
                public int RightID;
                public int ReverseUD_LeftID;
                public int ReverseUD_RightID;

                #region [Constructor]

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public MatCompile_Shape610()
                {
                    // All four IDs start at 0, and MatCompile's constructor creates two of these
                    // objects with these defaults.
                    this.LeftID = 0;
                    this.RightID = 0;
                    this.ReverseUD_LeftID = 0;
                    this.ReverseUD_RightID = 0;
                }
                public MatCompile_Shape610(ref MatCompile_Shape610 vobjItem)
                    : this()
                {
                    MatCompile_Shape610 rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public MatCompile_Shape610(MatCompile_Shape610 vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref MatCompile_Shape610 robjItem)
                {
                    // The four fields are ints, so a plain assignment is a complete and
                    // independent copy.
                    robjItem.LeftID = this.LeftID;
                    robjItem.RightID = this.RightID;
                    robjItem.ReverseUD_LeftID = this.ReverseUD_LeftID;
                    robjItem.ReverseUD_RightID = this.ReverseUD_RightID;
                }
                #endregion
            }

            /// <summary>
            /// ﾌｫｰﾏｯﾄ登録：MatCompile情報(MatCompile)
            /// </summary>
            public class MatCompile : Info, Geometry.IDLCopy<MatCompile>
            {
                public int ShapeID;                                 // ﾕﾆｰｸ形状番号(ﾌにｰを構成する集合体コード)
                public int ReverseID;                               // ﾕﾆｰｸ形状番号(反転なし)
                public int GussetID;                                // ﾕﾆｰｸ形状番号(ｶﾞｾｯﾄ部のみ)
                public int RoofDbcID;                               // ﾕﾆｰｸ形状番号(折板部のみ)
                public int SecondaryID;                             // ﾕﾆｰｸ形状番号(間柱/耐震壁部のみ)
                public MatCompile_Shape610 Shape610;                // 厚6mm材向け み合わせ情報(両方の仙が掛かる時)
                public MatCompile_Shape610 Shape610_NonJointCut;    // 厚6mm材向け み合わせ情報(不整形による片方のみ仙掛かる時)
                public List<int> PartsShapeID;                      // 形状毎のﾕﾆｰｸ形状番号
                public List<int> PartsReverseID;                    // 形状毎のﾕﾆｰｸ形状番号
                public List<int> PartsGussetID;                     // 形状毎のﾕﾆｰｸ形状番号
                public List<int> PartsRoofDbcID;                    // 形状毎のﾕﾆｰｸ形状番号
                public List<int> PartsSecondaryID;                  // 形状毎のﾕﾆｰｸ形状番号
                public List<MatCompile_Shape610> PartsShape610;     // 部品毎の厚6mm材向け み合わせ情報(両方の仙が掛かる時)
                public List<MatCompile_Shape610> PartsShape610_NonJointCut; // 部品毎の厚6mm材向け み合わせ情報(不整形による片方のみ仙掛かる時)

                #region [Constructor]

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public MatCompile() : base()
                {
                    // The five whole-shape IDs start at 0.
                    this.ShapeID = 0;
                    this.ReverseID = 0;
                    this.GussetID = 0;
                    this.RoofDbcID = 0;
                    this.SecondaryID = 0;
                    // Both Shape610 members are created here and are never null on a default-built
                    // instance, so Copy calls their Copy without null checks. MatCompile2, by
                    // contrast, starts its Shape610 as null.
                    this.Shape610 = new MatCompile_Shape610();
                    this.Shape610_NonJointCut = new MatCompile_Shape610();
                    this.PartsShapeID = new List<int>();
                    this.PartsReverseID = new List<int>();
                    this.PartsGussetID = new List<int>();
                    this.PartsRoofDbcID = new List<int>();
                    this.PartsSecondaryID = new List<int>();
                    this.PartsShape610 = new List<MatCompile_Shape610>();
                    this.PartsShape610_NonJointCut = new List<MatCompile_Shape610>();
                }
                public MatCompile(ref MatCompile vobjItem)
                    : this()
                {
                    MatCompile rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public MatCompile(MatCompile vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref MatCompile robjItem)
                {
                    // Info state is copied first through an Info-typed local.
                    Info rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.ShapeID = this.ShapeID;
                    robjItem.ReverseID = this.ReverseID;
                    robjItem.GussetID = this.GussetID;
                    robjItem.RoofDbcID = this.RoofDbcID;
                    robjItem.SecondaryID = this.SecondaryID;
                    // The two Shape610 values are written into the target's existing objects
                    // through their Copy, so those objects keep their identity.
                    this.Shape610.Copy(ref robjItem.Shape610);
                    this.Shape610_NonJointCut.Copy(ref robjItem.Shape610_NonJointCut);
                    // The five per-part int lists are replaced with new List<int> copies of the
                    // source. Any list object previously taken from the target no longer belongs
                    // to it. The two Shape610 lists below are instead cleared and refilled in
                    // place, so those lists keep their identity.
                    robjItem.PartsShapeID = new List<int>(this.PartsShapeID);
                    robjItem.PartsReverseID = new List<int>(this.PartsReverseID);
                    robjItem.PartsGussetID = new List<int>(this.PartsGussetID);
                    robjItem.PartsRoofDbcID = new List<int>(this.PartsRoofDbcID);
                    robjItem.PartsSecondaryID = new List<int>(this.PartsSecondaryID);
                    // Each PartsShape610 entry is rebuilt with the copy constructor, so the
                    // target's entries are separate objects with the source's four IDs.
                    robjItem.PartsShape610.Clear();
                    for (int ii = 0; ii < this.PartsShape610.Count; ++ii)
                    {
                        robjItem.PartsShape610.Add(new MatCompile_Shape610(this.PartsShape610[ii]));
                    }
                    // The NonJointCut list follows the same clear-and-rebuild pattern, separately
                    // from the list above, so each list keeps its own count.
                    robjItem.PartsShape610_NonJointCut.Clear();
                    for (int ii = 0; ii < this.PartsShape610_NonJointCut.Count; ++ii)
                    {
                        robjItem.PartsShape610_NonJointCut.Add(new MatCompile_Shape610(this.PartsShape610_NonJointCut[ii]));
                    }
                }
                #endregion
            }

            /// <summary>
            /// ﾌｫｰﾏｯﾄ登録：MatCompile情報の調整用
            /// </summary>
            public class MatCompile2 : Geometry.IDLCopy<MatCompile2>
            {
                public int ShapeID;                                 // ﾕﾆｰｸ形状番号(ﾌにｰを構成する集合体コード)
                public int ReverseID;                               // ﾕﾆｰｸ形状番号(反転なし)
                public int GussetID;                                // ﾕﾆｰｸ形状番号(ｶﾞｾｯﾄ部のみ)
                public MatCompile_Shape610 Shape610;                // 厚6mm材向け み合わせ情報(両方の仙が掛かる時)

                #region [Constructor]

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public MatCompile2()
                {
                    // Shape610 starts null here, unlike in MatCompile; Copy handles both the null
                    // and the non-null case.
                    this.ShapeID = 0;
                    this.ReverseID = 0;
                    this.GussetID = 0;
                    this.Shape610 = null;
                }
                public MatCompile2(ref MatCompile2 vobjItem)
                    : this()
                {
                    MatCompile2 rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public MatCompile2(MatCompile2 vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref MatCompile2 robjItem)
                {
                    robjItem.ShapeID = this.ShapeID;
                    robjItem.ReverseID = this.ReverseID;
                    robjItem.GussetID = this.GussetID;
                    // A null Shape610 stays null. Otherwise a new MatCompile_Shape610 is built
                    // from the source's, so the two objects do not share it.
                    if (this.Shape610 == null)
                        robjItem.Shape610 = null;
                    else
                        robjItem.Shape610 = new MatCompile_Shape610(ref this.Shape610);
                }
                #endregion
            }

            /// <summary>
            /// ﾌｫｰﾏｯﾄ登録：ﾌにｰ名情報(ProductName)
            /// </summary>
            public class ProductName : Info, Geometry.IDLCopy<ProductName>
            {
                public string Name;     // ﾌにｰ名
                public List<int> CoreID;
                public int ProductID;
                public double Length;
                public int ShapeID;
                public int GussetID;    // ﾕﾆｰｸ形状番号(ｶﾞｾｯﾄ部のみ)
                public int RoofDbcID;
                public int SecondaryID;

                #region [Constructor]

                public ProductName()
                {
                    // Name starts as a non-null string, and CoreID starts as an empty list; all
                    // numeric fields start at zero.
                    this.Name = "";
                    this.CoreID = new List<int>();
                    this.ProductID = 0;
                    this.Length = 0.0;
                    this.ShapeID = 0;
                    this.GussetID = 0;
                    this.RoofDbcID = 0;
                    this.SecondaryID = 0;
                }
                public ProductName(ref ProductName vobjItem)
                    : this()
                {
                    ProductName rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public ProductName(ProductName vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref ProductName robjItem)
                {
                    Info rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.Name = this.Name;
                    // CoreID is cleared and refilled with the source's int values, so later
                    // changes to either list do not affect the other.
                    robjItem.CoreID.Clear();
                    for (int ii = 0; ii < this.CoreID.Count; ++ii)
                    {
                        robjItem.CoreID.Add(this.CoreID[ii]);
                    }
                    // The remaining members are scalars or strings and are assigned directly.
                    robjItem.ProductID = this.ProductID;
                    robjItem.Length = this.Length;
                    robjItem.ShapeID = this.ShapeID;
                    robjItem.GussetID = this.GussetID;
                    robjItem.RoofDbcID = this.RoofDbcID;
                    robjItem.SecondaryID = this.SecondaryID;
                }
                #endregion
            }

            /// <summary>
            /// ﾌｫｰﾏｯﾄ登録：芯名情報(CoreName)
            /// </summary>
            public class CoreName : Info, Geometry.IDLCopy<CoreName>
            {
                public string Name;     // ﾌにｰ名
                public int CoreID;
                public List<JointConnect> Material;

                public int ShapeID;
                public int GussetID;    // ﾕﾆｰｸ形状番号(ｶﾞｾｯﾄ部のみ)
                public int RoofDbcID;
                public int SecondaryID;

                #region [Constructor]

                public CoreName()
                {
                    // Name is non-null, and Material is an empty list, so Copy can call Clear on
                    // it without a null check.
                    this.Name = "";
                    this.CoreID = 0;
                    this.Material = new List<JointConnect>();
                    this.ShapeID = 0;
                    this.GussetID = 0;
                    this.RoofDbcID = 0;
                    this.SecondaryID = 0;
                }
                public CoreName(ref CoreName vobjItem)
                    : this()
                {
                    CoreName rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public CoreName(CoreName vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref CoreName robjItem)
                {
                    Info rrefItem = robjItem;
                    base.Copy(ref rrefItem);
                    robjItem.Name = this.Name;
                    robjItem.CoreID = this.CoreID;
                    // Material is cleared and then refilled with the source's own elements. No new
                    // JointConnect is built per entry, unlike the per-element rebuilds of PatInfo,
                    // ConFace and PartsShape610 in this file.
                    robjItem.Material.Clear();
                    for (int ii = 0; ii < this.Material.Count; ++ii)
                    {
                        robjItem.Material.Add(this.Material[ii]);
                    }
                    // The four shape IDs are plain ints and are copied last.
                    robjItem.ShapeID = this.ShapeID;
                    robjItem.GussetID = this.GussetID;
                    robjItem.RoofDbcID = this.RoofDbcID;
                    robjItem.SecondaryID = this.SecondaryID;
                }
                #endregion
            }

            /// <summary>
            /// 図紙枠模様登録 ｻﾌﾞ情報
            /// </summary>
            public class PatShape_InsideBoltInfo : Geometry.IDLCopy<PatShape_InsideBoltInfo>
            {
                public int Kind;                // 属性(図形属性+ﾚｲﾔ)
                public double Dia;              // 径

                #region [Constructor]

                public PatShape_InsideBoltInfo()
                {
                    // A default bolt entry has Kind 0 and Dia 0.0.
                    this.Kind = 0;
                    this.Dia = 0.0;
                }
                /// <summary>
                /// Sets both values directly. Unlike the copy constructor, it does not chain to the
                /// parameterless one, because it assigns both fields itself.
                /// </summary>
                public PatShape_InsideBoltInfo(int vintKind, double vdblDia)
                {
                    this.Kind = vintKind;
                    this.Dia = vdblDia;
                }
                /// <summary>
                /// Same copy-constructor scheme: defaults first, then the source copies its Kind
                /// and Dia into this instance.
                /// </summary>
                public PatShape_InsideBoltInfo(ref PatShape_InsideBoltInfo vobjItem)
                    : this()
                {
                    PatShape_InsideBoltInfo rrefItem = this;
                    vobjItem.Copy(ref rrefItem);
                }
                public PatShape_InsideBoltInfo(PatShape_InsideBoltInfo vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region [IDLCopy]

                /// <summary>
                /// 本クラスの複製を返す
                /// </summary>
                public void Copy(ref PatShape_InsideBoltInfo robjItem)
                {
                    // Kind is an int and Dia is a double, so plain assignment gives a full,
                    // independent copy.
                    robjItem.Kind = this.Kind;
                    robjItem.Dia = this.Dia;
                }
                #endregion
            }
            /// <summary>
            /// 図紙枠模様登録
            /// </summary>
            public partial class PatShape_Inside : Geometry.IDLCopy<PatShape_Inside>
            {
                // 内枠模様登録
                public Enums.PatShape_InsideKind ShpKind;         // 種類
                public List<Figure2D> Figure;                   // 図形データ
                public PatShape_InsideBoltInfo BoltInfo;        // ﾎﾞﾙﾄ情報

                #region [Constructor]

                public PatShape_Inside()
                {
                    // ShpKind starts at None, and Figure starts as an empty list.
                    this.ShpKind = Enums.PatShape_InsideKind.None;
                    this.Figure = new List<Figure2D>();
                    // BoltInfo starts null, so code reading it must check for null before use.
                    this.BoltInfo = null;
                }
                #endregion
            }
        }
    }
}
