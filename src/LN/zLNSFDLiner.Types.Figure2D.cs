/*
 * Defines copyable records for 2D CAD figures and for the per-edge side data attached to them,
 * plus the operations the rest of the liner code applies to a figure. Figure2D stores one geometry
 * object in the untyped Figure field and tags it with Kind. Every method switches on Kind and
 * casts Figure to the matching geometry type, so Kind and Figure must always agree or the cast
 * throws. The side and extra-info classes share one copy pattern: the default constructor sets
 * known values, then the copy constructor has the source write its fields into the new instance
 * through Copy. Static helpers work over lists of figures to total an enclosed area and a bounding
 * box, and Comp decides whether two figures match within tolerances, optionally also comparing
 * weld-related side settings.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>形式型定義ｸﾗｽ</summary>
        public partial class Types
        {
            public partial class Figure2D_SideExMaterial : Geometry.IDLCopy<zLNSFDLiner.Types.Figure2D_SideExMaterial>
            {
                /// <summary>
                /// Copy constructor. this() runs first to set defaults, then the source writes its
                /// values into the new object, so any field the source's Copy does not assign keeps
                /// its default.
                /// </summary>
                public Figure2D_SideExMaterial(ref Figure2D_SideExMaterial vobjItem) : this()
                {
                    // C# does not allow passing this by ref inside a class, so the reference is
                    // held in a local first; Copy receives that local and fills the object it
                    // points to.
                    Figure2D_SideExMaterial self = this;
                    vobjItem.Copy(ref self);
                }

                /// <summary>
                /// By-value overload, so callers can copy without a ref argument. It forwards to
                /// the ref constructor, and because vobjItem is only the parameter copy of the
                /// reference, the caller's variable is never reassigned.
                /// </summary>
                public Figure2D_SideExMaterial(Figure2D_SideExMaterial vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Writes the four material fields of this instance into robjItem one by one;
                /// robjItem must already be non-null, since it is dereferenced without a check.
                /// </summary>
                public void Copy(ref Figure2D_SideExMaterial robjItem)
                {
                    robjItem.PartsNo = this.PartsNo;
                    robjItem.ConKind = this.ConKind;
                    robjItem.FaceNo = this.FaceNo;
                    robjItem.FaceEx = this.FaceEx;
                }
            }

            /// <summary>
            /// Extra side data used when a side connects to a plate: which plate, how it connects,
            /// which face, and the plate-side geometry in SideInfo.
            /// </summary>
            public class Figure2D_SideExPlate : Geometry.IDLCopy<zLNSFDLiner.Types.Figure2D_SideExPlate>
            {
                public int PlateNo;
                public Enums.PlateConKind ConKind;
                public Enums.PlateFaceKind FaceKind;
                /// <summary>
                /// Created in the default constructor, so Copy can hand the target's field to
                /// PlateFigSide.Copy without it being null, unless a caller has replaced it.
                /// </summary>
                public PlateFigSide SideInfo;

                /// <summary>
                /// Defaults are plate number 0, face connection, the upper face, and a fresh
                /// PlateFigSide, so SideInfo is not null after construction.
                /// </summary>
                public Figure2D_SideExPlate()
                {
                    this.PlateNo = 0;
                    this.ConKind = Enums.PlateConKind.Face;
                    this.FaceKind = Enums.PlateFaceKind.Up;
                    this.SideInfo = new PlateFigSide();
                }

                public Figure2D_SideExPlate(ref Figure2D_SideExPlate vobjItem) : this()
                {
                    // Same pattern as the material class: this cannot be passed by ref, so a local
                    // holds it for Copy.
                    Figure2D_SideExPlate self = this;
                    vobjItem.Copy(ref self);
                }

                public Figure2D_SideExPlate(Figure2D_SideExPlate vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies the three scalar fields directly and hands SideInfo to PlateFigSide.Copy,
                /// passing the target's field by ref so that method may write into it or replace
                /// it. this.SideInfo must be non-null here.
                /// </summary>
                public void Copy(ref Figure2D_SideExPlate robjItem)
                {
                    robjItem.PlateNo = this.PlateNo;
                    robjItem.ConKind = this.ConKind;
                    robjItem.FaceKind = this.FaceKind;
                    this.SideInfo.Copy(ref robjItem.SideInfo);
                }
            }

            /// <summary>
            /// Describes one side of a 2D figure for side-development drawing: what the side
            /// connects to (material or plate, with matching ExtraInfo), a plane vector, and the
            /// weld settings that Figure2D.Comp feeds to the weld lookup.
            /// </summary>
            public class Figure2D_SideInfo : Geometry.IDLCopy<zLNSFDLiner.Types.Figure2D_SideInfo>
            {
                public Enums.DataType Kind;
                public int KindID;
                /// <summary>
                /// Selects the runtime type of ExtraInfo. Material pairs with
                /// Figure2D_SideExMaterial and Plate pairs with Figure2D_SideExPlate; Copy relies
                /// on this pairing when it casts.
                /// </summary>
                public Enums.Figure2DSideConKind ConKind;
                /// <summary>
                /// Untyped so it can hold either side-extra class; null means no extra data.
                /// </summary>
                public object ExtraInfo;
                public Geometry.zDL_3DPoint Plane_Vector;
                public SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex WeldBuiIndex;
                public int WeldMethodID;
                public SteelFrame.WeldCommon.WeldEnums.WeldBui WeldBui;
                public Enums.Figure2DSideWeldTip WeldTip;
                public bool WeldGapHalf;
                /// <summary>
                /// Nullable bevel start value. Null stands for not set, and Copy keeps that
                /// distinct from zero.
                /// </summary>
                public System.Nullable<double> xBevelSta1;

                /// <summary>ﾃﾞｨﾌｪﾙﾄ値で初期化</summary>
                public Figure2D_SideInfo()
                {
                    // Defaults describe a plain material side with no extra info, a zero plane
                    // vector, the first weld index, weld method 0, and no bevel start.
                    this.Kind = Enums.DataType.Material;
                    this.KindID = 0;
                    this.ConKind = Enums.Figure2DSideConKind.Material;
                    this.ExtraInfo = null;
                    this.Plane_Vector = Geometry.zDL_3DPoint.Zero;
                    this.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Weld0;
                    this.WeldMethodID = 0;
                    this.WeldBui = SteelFrame.WeldCommon.WeldEnums.WeldBui.Nomal;
                    this.WeldTip = Enums.Figure2DSideWeldTip.Right;
                    this.WeldGapHalf = false;
                    this.xBevelSta1 = null;
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D_SideInfo(ref Figure2D_SideInfo vobjItem) : this()
                {
                    // this cannot be passed by ref in a class, so a local copy of the reference
                    // goes to Copy, which then overwrites the defaults set by this().
                    Figure2D_SideInfo self = this;
                    vobjItem.Copy(ref self);
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D_SideInfo(Figure2D_SideInfo vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies every field into robjItem. ExtraInfo is rebuilt through the copy
                /// constructor of its class, so the two objects do not share it.
                /// </summary>
                public void Copy(ref Figure2D_SideInfo robjItem)
                {
                    robjItem.Kind = this.Kind;
                    robjItem.KindID = this.KindID;
                    robjItem.ConKind = this.ConKind;
                    if (this.ExtraInfo != null)
                    {
                        // The cast follows ConKind: if ExtraInfo holds an object of the other
                        // class, the cast throws InvalidCastException. For any ConKind other than
                        // Material or Plate, the target's ExtraInfo is left as it was, which is
                        // null when called from the copy constructor.
                        if (this.ConKind == Enums.Figure2DSideConKind.Material)
                        {
                            robjItem.ExtraInfo = new Figure2D_SideExMaterial((Figure2D_SideExMaterial)this.ExtraInfo);
                        }
                        else if (this.ConKind == Enums.Figure2DSideConKind.Plate)
                        {
                            robjItem.ExtraInfo = new Figure2D_SideExPlate((Figure2D_SideExPlate)this.ExtraInfo);
                        }
                    }
                    else
                    {
                        // A null source clears the target, so extra data from an earlier value of
                        // robjItem does not survive.
                        robjItem.ExtraInfo = null;
                    }
                    // Assigned as is; unlike ExtraInfo, it is not rebuilt through a copy
                    // constructor.
                    robjItem.Plane_Vector = Plane_Vector;
                    robjItem.WeldBuiIndex = this.WeldBuiIndex;
                    robjItem.WeldMethodID = this.WeldMethodID;
                    robjItem.WeldBui = this.WeldBui;
                    robjItem.WeldTip = this.WeldTip;
                    robjItem.WeldGapHalf = this.WeldGapHalf;
                    if (this.xBevelSta1 == null)
                    {
                        robjItem.xBevelSta1 = null;
                    }
                    else
                    {
                        // Rebuilds the nullable from its value: a source of 12.5 yields 12.5 on
                        // the target, while null stays null.
                        robjItem.xBevelSta1 = new System.Nullable<double>(this.xBevelSta1.Value);
                    }
                }
            }

            /// <summary>
            /// Extra data for a T-diaphragm edge figure: which site of the edge it refers to and
            /// one numeric value for that site.
            /// </summary>
            public class Figure2D_ExtraTDiaEdge : Geometry.IDLCopy<zLNSFDLiner.Types.Figure2D_ExtraTDiaEdge>
            {
                public Enums.Figure2DExtraTDiaEdgeSite Site;
                public double Value;

                /// <summary>ﾃﾞｨﾌｪﾙﾄ値で初期化</summary>
                public Figure2D_ExtraTDiaEdge()
                {
                    // Defaults to the Main_Flat site with a value of 0.
                    this.Site = Enums.Figure2DExtraTDiaEdgeSite.Main_Flat;
                    this.Value = 0;
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D_ExtraTDiaEdge(ref Figure2D_ExtraTDiaEdge vobjItem) : this()
                {
                    // A local stands in for this because this cannot be passed by ref in a class;
                    // Copy then overwrites the defaults.
                    Figure2D_ExtraTDiaEdge self = this;
                    vobjItem.Copy(ref self);
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D_ExtraTDiaEdge(Figure2D_ExtraTDiaEdge vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>自身の値を引数の変数のｸﾞﾚｰﾄﾞにｺﾋﾟｰする</summary>
                public void Copy(ref Figure2D_ExtraTDiaEdge robjItem)
                {
                    robjItem.Site = this.Site;
                    robjItem.Value = this.Value;
                }
            }

            public partial class Figure2D : Geometry.IDLCopy<zLNSFDLiner.Types.Figure2D>
            {
                /// <summary>
                /// -1 is the identifier every constructor shown here assigns, used when no ID has
                /// been set.
                /// </summary>
                public int ID;
                public Enums.Figure2DKind Kind;
                /// <summary>
                /// Holds the geometry object. Its runtime type must match Kind (zDL_Line for Line,
                /// Arc2D for Arc, zDL_Circ for Circle, zDL_Ellipse for Ellipse, zDL_EllipseArc for
                /// EllipseArc), because every method casts it by Kind.
                /// </summary>
                public object Figure;
                /// <summary>
                /// Side classification. It is None unless one of the constructors taking a side
                /// kind is used.
                /// </summary>
                public Enums.Figure2DSideKind2 SideKind;
                /// <summary>
                /// Optional side-development data; null means none. When side info is compared,
                /// Comp treats exactly one null side as a mismatch.
                /// </summary>
                public Figure2D_SideInfo SideInfo;
                /// <summary>
                /// Untyped extra data, null after every constructor shown here.
                /// </summary>
                public object ExtraInfo;

                /// <summary>ﾃﾞｨﾌｪﾙﾄ値で初期化</summary>
                public Figure2D()
                {
                    // The default is a line figure with a null Figure, so the geometry methods
                    // throw on it until Figure is set.
                    this.ID = -1;
                    this.Kind = Enums.Figure2DKind.Line;
                    this.Figure = null;
                    this.SideKind = Enums.Figure2DSideKind2.None;
                    this.SideInfo = null;
                    this.ExtraInfo = null;
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D(ref Figure2D vobjItem) : this()
                {
                    // this cannot be passed by ref inside a class, so a local is used; the
                    // source's Copy then writes into this instance over the defaults.
                    Figure2D self = this;
                    vobjItem.Copy(ref self);
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D(Figure2D vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D(Geometry.zDL_Line vobjLine)
                {
                    // Each geometry constructor sets Kind to match the argument type so later
                    // casts by Kind succeed; ID stays -1 and the side data stays null.
                    this.ID = -1;
                    this.Kind = Enums.Figure2DKind.Line;
                    this.Figure = vobjLine;
                    this.SideKind = Enums.Figure2DSideKind2.None;
                    this.SideInfo = null;
                    this.ExtraInfo = null;
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D(Geometry.zDL_Line vobjLine, Enums.Figure2DSideKind2 venmSideKind)
                {
                    this.ID = -1;
                    this.Kind = Enums.Figure2DKind.Line;
                    this.Figure = vobjLine;
                    // SideKind is taken from the caller instead of None; otherwise this matches
                    // the line-only constructor.
                    this.SideKind = venmSideKind;
                    this.SideInfo = null;
                    this.ExtraInfo = null;
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D(Geometry.Arc2D vobjArc)
                {
                    // Arc form: Kind Arc pairs with an Arc2D in Figure.
                    this.ID = -1;
                    this.Kind = Enums.Figure2DKind.Arc;
                    this.Figure = vobjArc;
                    this.SideKind = Enums.Figure2DSideKind2.None;
                    this.SideInfo = null;
                    this.ExtraInfo = null;
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D(Geometry.Arc2D vobjArc, Enums.Figure2DSideKind2 venmSideKind)
                {
                    this.ID = -1;
                    this.Kind = Enums.Figure2DKind.Arc;
                    this.Figure = vobjArc;
                    this.SideKind = venmSideKind;
                    this.SideInfo = null;
                    this.ExtraInfo = null;
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D(Geometry.zDL_Circ vobjCirc)
                {
                    // Circle form. There is no overload taking a side kind for circles, ellipses
                    // or ellipse arcs.
                    this.ID = -1;
                    this.Kind = Enums.Figure2DKind.Circle;
                    this.Figure = vobjCirc;
                    this.SideKind = Enums.Figure2DSideKind2.None;
                    this.SideInfo = null;
                    this.ExtraInfo = null;
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D(Geometry.zDL_EllipseArc vobjEllipseArc)
                {
                    this.ID = -1;
                    this.Kind = Enums.Figure2DKind.EllipseArc;
                    this.Figure = vobjEllipseArc;
                    this.SideKind = Enums.Figure2DSideKind2.None;
                    this.SideInfo = null;
                    this.ExtraInfo = null;
                }

                /// <summary>指定値で初期化</summary>
                public Figure2D(Geometry.zDL_Ellipse vobjEllipse)
                {
                    this.ID = -1;
                    this.Kind = Enums.Figure2DKind.Ellipse;
                    this.Figure = vobjEllipse;
                    this.SideKind = Enums.Figure2DSideKind2.None;
                    this.SideInfo = null;
                    this.ExtraInfo = null;
                }

                /// <summary>２次元CAD図形情報を座標変換します。</summary>
                /// <param name="vobjMatrix">[I/ ]変換行列情報</param>
                public void Transform_Affine2D(ref Geometry.zDLAffine2D vobjMatrix)
                {
                    // Shortcut with mirroring off, so arc and ellipse-arc directions are kept.
                    this.Transform_Affine2D(ref vobjMatrix, false);
                }

                /// <summary>２次元CAD図形情報を座標変換します。
                /// 
                /// vblnMirror=True を指定すると、弧、楕円弧の円弧方向が反転される</summary>
                /// <param name="vobjMatrix">[I/ ]変換行列情報</param>
                public void Transform_Affine2D(ref Geometry.zDLAffine2D vobjMatrix, bool vblnMirror)
                {
                    // The figure's points are moved in place through ConvertDirect by ref. A Kind
                    // outside the five listed leaves the figure unchanged.
                    switch (this.Kind)
                    {
                        case Enums.Figure2DKind.Circle:
                            var robjCirc = (Geometry.zDL_Circ)this.Figure;
                            // Only the centre is transformed and R is not touched, so a matrix
                            // with scaling changes the circle's position but not its radius.
                            vobjMatrix.ConvertDirect(ref robjCirc.Pc);
                            break;
                        case Enums.Figure2DKind.Ellipse:
                            var robjEllipse = (Geometry.zDL_Ellipse)this.Figure;
                            vobjMatrix.ConvertDirect(ref robjEllipse.Pc);
                            // The ellipse is held as a centre plus points on its long and short
                            // axes, so transforming those three points carries both axes along.
                            vobjMatrix.ConvertDirect(ref robjEllipse.LPos);
                            vobjMatrix.ConvertDirect(ref robjEllipse.SPos);
                            break;
                        case Enums.Figure2DKind.Line:
                            var robjLine = (Geometry.zDL_Line)this.Figure;
                            vobjMatrix.ConvertDirect(ref robjLine.Ps);
                            vobjMatrix.ConvertDirect(ref robjLine.Pe);
                            break;
                        case Enums.Figure2DKind.Arc:
                            var robjArc = (Geometry.Arc2D)this.Figure;
                            vobjMatrix.ConvertDirect(ref robjArc.Pc);
                            // A full-circle arc is defined by its centre alone, so its start and
                            // end points are skipped.
                            if (!robjArc.IsCircle())
                            {
                                vobjMatrix.ConvertDirect(ref robjArc.Ps);
                                vobjMatrix.ConvertDirect(ref robjArc.Pe);
                            }
                            // A mirroring matrix reverses orientation, so the sweep direction is
                            // flipped to keep the arc covering the same points. Callers must pass
                            // true whenever the matrix mirrors.
                            if (vblnMirror)
                            {
                                if (robjArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Plus)
                                {
                                    robjArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Minus;
                                }
                                else
                                {
                                    robjArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Plus;
                                }
                            }
                            break;
                        case Enums.Figure2DKind.EllipseArc:
                            var robjEllipseArc = (Geometry.zDL_EllipseArc)this.Figure;
                            vobjMatrix.ConvertDirect(ref robjEllipseArc.Pc);
                            vobjMatrix.ConvertDirect(ref robjEllipseArc.LPos);
                            vobjMatrix.ConvertDirect(ref robjEllipseArc.SPos);
                            // Start and end matter only for a partial ellipse arc; a closed one is
                            // kept as its axes alone.
                            if (!robjEllipseArc.IsEllipse())
                            {
                                vobjMatrix.ConvertDirect(ref robjEllipseArc.Ps);
                                vobjMatrix.ConvertDirect(ref robjEllipseArc.Pe);
                            }
                            if (vblnMirror)
                            {
                                if (robjEllipseArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Plus)
                                {
                                    robjEllipseArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Minus;
                                }
                                else
                                {
                                    robjEllipseArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Plus;
                                }
                            }
                            break;
                    }
                }

                /// <summary>２次元CAD図形情報を座標変換します。</summary>
                /// <param name="vobjMatrix">[I/ ]変換行列情報</param>
                public void Transform_Affine2DInverse(ref Geometry.zDLAffine2D vobjMatrix)
                {
                    // Applies the inverse of the matrix to the same points as Transform_Affine2D.
                    // There is no mirror flag, so arc directions never change here.
                    switch (this.Kind)
                    {
                        case Enums.Figure2DKind.Circle:
                            var robjCirc = (Geometry.zDL_Circ)this.Figure;
                            vobjMatrix.ConvertDirectInverse(ref robjCirc.Pc);
                            break;
                        case Enums.Figure2DKind.Ellipse:
                            var robjEllipse = (Geometry.zDL_Ellipse)this.Figure;
                            vobjMatrix.ConvertDirectInverse(ref robjEllipse.Pc);
                            vobjMatrix.ConvertDirectInverse(ref robjEllipse.LPos);
                            vobjMatrix.ConvertDirectInverse(ref robjEllipse.SPos);
                            break;
                        case Enums.Figure2DKind.Line:
                            var robjLine = (Geometry.zDL_Line)this.Figure;
                            vobjMatrix.ConvertDirectInverse(ref robjLine.Ps);
                            vobjMatrix.ConvertDirectInverse(ref robjLine.Pe);
                            break;
                        case Enums.Figure2DKind.Arc:
                            var robjArc = (Geometry.Arc2D)this.Figure;
                            vobjMatrix.ConvertDirectInverse(ref robjArc.Pc);
                            // Full-circle arcs again keep only their centre.
                            if (!robjArc.IsCircle())
                            {
                                vobjMatrix.ConvertDirectInverse(ref robjArc.Ps);
                                vobjMatrix.ConvertDirectInverse(ref robjArc.Pe);
                            }
                            break;
                        case Enums.Figure2DKind.EllipseArc:
                            var robjEllipseArc = (Geometry.zDL_EllipseArc)this.Figure;
                            vobjMatrix.ConvertDirectInverse(ref robjEllipseArc.Pc);
                            vobjMatrix.ConvertDirectInverse(ref robjEllipseArc.LPos);
                            vobjMatrix.ConvertDirectInverse(ref robjEllipseArc.SPos);
                            if (!robjEllipseArc.IsEllipse())
                            {
                                vobjMatrix.ConvertDirectInverse(ref robjEllipseArc.Ps);
                                vobjMatrix.ConvertDirectInverse(ref robjEllipseArc.Pe);
                            }
                            break;
                    }
                }

                /// <summary>ｺﾝﾄﾛｰﾙが図形ｵﾌﾞｼﾞｪｸﾄ内にある事を確認する為に必要な最大最小座標を求める。</summary>
                public void Mapping(out Geometry.zDL_Point rusrMin, out Geometry.zDL_Point rusrMax)
                {
                    // Delegates to the geometry type's own Mapping to get the axis-aligned minimum
                    // and maximum corners.
                    switch (this.Kind)
                    {
                        case Enums.Figure2DKind.Circle:
                            Geometry.zDL_Circ robjCirc = (Geometry.zDL_Circ)this.Figure;
                            robjCirc.Mapping(out rusrMin, out rusrMax);
                            break;
                        case Enums.Figure2DKind.Ellipse:
                            Geometry.zDL_Ellipse robjEllipse = (Geometry.zDL_Ellipse)this.Figure;
                            robjEllipse.Mapping(out rusrMin, out rusrMax);
                            break;
                        case Enums.Figure2DKind.Line:
                            Geometry.zDL_Line robjLine = (Geometry.zDL_Line)this.Figure;
                            robjLine.Mapping(out rusrMin, out rusrMax);
                            break;
                        case Enums.Figure2DKind.Arc:
                            Geometry.Arc2D robjArc = (Geometry.Arc2D)this.Figure;
                            robjArc.Mapping(out rusrMin, out rusrMax);
                            break;
                        case Enums.Figure2DKind.EllipseArc:
                            Geometry.zDL_EllipseArc robjEllipseArc = (Geometry.zDL_EllipseArc)this.Figure;
                            robjEllipseArc.Mapping(out rusrMin, out rusrMax);
                            break;
                        // Unknown kinds return default points, which MappingList then folds into
                        // the overall bounds like any other result.
                        default:
                            rusrMin = default(Geometry.zDL_Point);
                            rusrMax = default(Geometry.zDL_Point);
                            break;
                    }
                }

                /// <summary>図形情報の面積を求める</summary>
                public static double CalcArea(List<zLNSFDLiner.Types.Figure2D> vcolFigure2D)
                {
                    // Works in two passes. The first sums shoelace cross terms of each edge's
                    // start and end points, plus full areas for circles and ellipses, giving the
                    // signed area of the outline made of chords. The second corrects each arc and
                    // ellipse arc by the area between its chord and its curve. Example: for a 10
                    // by 10 square of lines (0,0)->(10,0)->(10,10)->(0,10)->(0,0), the terms 0,
                    // 50, 50 and 0 give 100.
                    var rdblArea = 0.0;

                    // 外側の図形の面積を豪快に合計する

                    for (var i = 0; i < vcolFigure2D.Count; i += 1)
                    {
                        // Edges are taken in list order and each uses its own Ps and Pe, so the
                        // edges must already be chained head to tail for the cross terms to form a
                        // closed polygon.
                        Figure2D FigureWk = vcolFigure2D[i];
                        // 描画始点側。終点側から描画する場合は考慮されていない
                        switch (FigureWk.Kind)
                        {
                            // A circle adds its full area, pi R squared, whatever its direction;
                            // R=10 adds about 314.16.
                            case Enums.Figure2DKind.Circle:
                                {
                                    Geometry.zDL_Circ robjCirc = (Geometry.zDL_Circ)FigureWk.Figure;
                                    rdblArea += Math.PI * robjCirc.R * robjCirc.R;
                                }

                                break;
                            case Enums.Figure2DKind.Ellipse:
                                {
                                    Geometry.zDL_Ellipse robjEllipse = (Geometry.zDL_Ellipse)FigureWk.Figure;
                                    // LMtの場合は入ってこないはず
                                    var r長辺 = Geometry.zDLCAD.Distance.Line(ref robjEllipse.Pc, ref robjEllipse.LPos);
                                    var r短辺 = Geometry.zDLCAD.Distance.Line(ref robjEllipse.Pc, ref robjEllipse.SPos);
                                    // Uses the two centre-to-axis distances as semi-axes; for 6
                                    // and 4 this adds pi*24, about 75.40.
                                    rdblArea += Math.PI * r長辺 * r短辺;
                                }

                                break;
                            case Enums.Figure2DKind.Line:
                                {
                                    // A line adds half the cross product of its end points, which
                                    // is the signed area of the triangle they form with the
                                    // origin.
                                    Geometry.zDL_Line robjLine = (Geometry.zDL_Line)FigureWk.Figure;
                                    // 直線は三角形面積が加わる
                                    rdblArea += (robjLine.Ps.X * robjLine.Pe.Y - robjLine.Pe.X * robjLine.Ps.Y) / 2;
                                }

                                break;
                            case Enums.Figure2DKind.Arc:
                                {
                                    // At this stage an arc adds only its chord's triangle term,
                                    // exactly like a line; the curved part is added or removed in
                                    // the second pass.
                                    Geometry.Arc2D robjArc = (Geometry.Arc2D)FigureWk.Figure;
                                    // 弧も同じように計算すると三角形属性の足んない分が補えると思われる
                                    rdblArea += (robjArc.Ps.X * robjArc.Pe.Y - robjArc.Pe.X * robjArc.Ps.Y) / 2;
                                }

                                break;
                            case Enums.Figure2DKind.EllipseArc:
                                {
                                    // Ellipse arcs get the same chord term here; their curved part
                                    // comes from a point polygon in the second pass.
                                    Geometry.zDL_EllipseArc robjEllipseArc = (Geometry.zDL_EllipseArc)FigureWk.Figure;
                                    // 弧も同じように計算すると三角形属性の足んない分が補えると思われる
                                    rdblArea += (robjEllipseArc.Ps.X * robjEllipseArc.Pe.Y - robjEllipseArc.Pe.X * robjEllipseArc.Ps.Y) / 2;
                                }

                                break;
                        }
                    }

                    // The sign of the chord-outline area fixes a reference direction: a positive
                    // total maps to Minus, and zero or negative maps to Plus. Each arc's own
                    // direction is compared with it later.
                    Geometry.Arc2D.ArcEnums.ArcDirection ArcDirectionTotal;
                    // rdblArea>0ならば反時計回り  t rdblArea<0ならば時計回り
                    if (rdblArea > 0)
                    {
                        ArcDirectionTotal = Geometry.Arc2D.ArcEnums.ArcDirection.Minus;
                    }
                    else
                    {
                        ArcDirectionTotal = Geometry.Arc2D.ArcEnums.ArcDirection.Plus;
                    }

                    // From here the area is a magnitude, so the outline's winding affects the
                    // result only through the direction test.
                    rdblArea = Math.Abs(rdblArea);
                    // Shared by EllipseArcPitch across iterations through ref. It starts null and
                    // must come back non-null, since Count is read right after the call.
                    List<Geometry.zDL_Point> colPit = null;
                    // つづいて内部の図形の面積を豪快に加減算
                    for (var i = 0; i < vcolFigure2D.Count; i += 1)
                    {
                        // Lines, circles and ellipses fall through the switch with dblAreaIn 0, so
                        // they add or subtract nothing here.
                        Figure2D FigureWk = vcolFigure2D[i];
                        var dblAreaIn = 0.0;
                        var ArcDirection = Geometry.Arc2D.ArcEnums.ArcDirection.Minus;
                        switch (FigureWk.Kind)
                        {
                            // ここも描画始点側。終点側から描画する場合は考慮されていない
                            case Enums.Figure2DKind.Arc:
                                {
                                    Geometry.Arc2D robjArc = (Geometry.Arc2D)FigureWk.Figure;
                                    // Start and end angles are measured from the centre. For a
                                    // Plus arc the two angles are swapped, so the pair given to
                                    // DEGSE depends on direction, matching the angle handling in
                                    // GetLength.
                                    ArcDirection = robjArc.Direction;
                                    // 弧はそのま扇形　扇形から三角形が加算されているので減算
                                    var dblAngle1 = Geometry.zDLCAD.Angle.Line(ref robjArc.Pc, ref robjArc.Ps);
                                    var dblAngle2 = Geometry.zDLCAD.Angle.Line(ref robjArc.Pc, ref robjArc.Pe);
                                    if (robjArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Plus)
                                    {
                                        Geometry.CommonUtil.Swap(ref dblAngle1, ref dblAngle2);
                                    }

                                    // After DEGSE, dblAngle2 - dblAngle1 is used as the central
                                    // angle in degrees, as the division by 360 and the tests
                                    // against 180 show.
                                    Geometry.zDLCAD.Conv.DEGSE(ref dblAngle1, ref dblAngle2);
                                    // 扇形の中心角を求める
                                    var dblAngle = dblAngle2 - dblAngle1;
                                    // 扇形の面積
                                    dblAreaIn = Math.PI * robjArc.R * robjArc.R;
                                    // Sector area scales the disk by the angle over 360. For R=10
                                    // and 90 degrees: 314.16 * 90 / 360, about 78.54.
                                    dblAreaIn = dblAreaIn * dblAngle / 360;
                                    // 三角形の面積
                                    var dblArea3Kaku = 0.0;
                                    // At exactly 180 degrees (within Comp.DEG tolerance) the chord
                                    // passes through the centre, so the triangle term stays 0 and
                                    // the half disk is used as is.
                                    if (!Geometry.zDLCAD.Comp.DEG(dblAngle, 180))
                                    {
                                        // Triangle of the centre and the chord ends:
                                        // R*R*|sin(angle)|/2, written through 360 minus the angle,
                                        // which has the same absolute sine. For R=10 and 90
                                        // degrees: 100 * 1 * 0.5 = 50.
                                        dblArea3Kaku = robjArc.R * robjArc.R * Math.Abs(Math.Sin(Geometry.zDLCAD.Conv.ToRAD(360 - dblAngle))) * 0.5d;
                                    }

                                    // Below 180 degrees the segment is the sector minus the
                                    // triangle (78.54 - 50 = 28.54 in the example); above 180 the
                                    // triangle lies outside the chord and is added instead.
                                    if (dblAngle < 180)
                                    {
                                        dblAreaIn = dblAreaIn - dblArea3Kaku;
                                    }
                                    else if (dblAngle > 180)
                                    {
                                        dblAreaIn = dblAreaIn + dblArea3Kaku;
                                    }
                                }

                                break;
                            case Enums.Figure2DKind.EllipseArc:
                                {
                                    Geometry.zDL_EllipseArc robjEllipseArc = (Geometry.zDL_EllipseArc)FigureWk.Figure;
                                    ArcDirection = robjEllipseArc.Direction;
                                    // Ellipse arcs are split into points at pitch 0.01, and the
                                    // segment area comes from that polygon instead of an angle
                                    // formula.
                                    Geometry.zDLCAD.Analyze.EllipseArcPitch(ref robjEllipseArc.Pc, ref robjEllipseArc.LPos, ref robjEllipseArc.SPos, ref robjEllipseArc.Ps, ref robjEllipseArc.Pe, robjEllipseArc.Direction, 0.01, ref colPit);
                                    // 楕円弧は角度から扱いにくいので、ピッチ分割して頂点を求め面積を算出する
                                    if (colPit.Count != 0)
                                    {
                                        // Appending the first point closes the polygon, so the
                                        // shoelace loop also covers the edge from the last point
                                        // back to the first.
                                        colPit.Add(colPit[0]);
                                        for (var j = 0; j < colPit.Count - 1; j += 1)
                                        {
                                            dblAreaIn = dblAreaIn + (colPit[j].X * colPit[j + 1].Y - colPit[j + 1].X * colPit[j].Y) * 0.5d;
                                        }

                                        // Taken as a magnitude so the segment area does not depend
                                        // on the point order returned by the pitch call.
                                        dblAreaIn = Math.Abs(dblAreaIn);
                                    }
                                }

                                break;
                        }
                        // 扇形の面積を減算する場合と加算する場合に分けて減算
                        if (ArcDirectionTotal == ArcDirection)
                        {
                            // Equal directions add the segment area and differing directions
                            // subtract it. For lines, circles and ellipses the default Minus is
                            // compared, but the amount is 0.
                            rdblArea = rdblArea + dblAreaIn;
                        }
                        else
                        {
                            rdblArea = rdblArea - dblAreaIn;
                        }
                    }

                    // Nothing clamps the result, so it goes negative if subtracted segments
                    // outweigh the chord area.
                    return rdblArea;
                }

                /// <summary>
                /// 図形情報のリストﾞから座標最大最小座標を取得する
                /// </summary>
                public static void MappingList(List<zLNSFDLiner.Types.Figure2D> vcolFigure2D, out Geometry.zDL_Point rusrMin, out Geometry.zDL_Point rusrMax)
                {
                    // Both outputs are set to defaults first, so an empty list returns two default
                    // points instead of the sentinel extremes.
                    rusrMin = default(Geometry.zDL_Point);
                    rusrMax = default(Geometry.zDL_Point);
                    if (vcolFigure2D.Count == 0)
                    {
                        return;
                    }

                    // Sentinels: any real coordinate is below double.MaxValue and above
                    // double.MinValue (the most negative double), so the first figure's bounds
                    // always replace them.
                    rusrMin.X = double.MaxValue;
                    rusrMin.Y = double.MaxValue;
                    rusrMax.X = double.MinValue;
                    rusrMax.Y = double.MinValue;
                    for (var i = 0; i < vcolFigure2D.Count; i += 1)
                    {
                        Geometry.zDL_Point robjMin;
                        Geometry.zDL_Point robjMax;
                        // Each figure's own box is merged component by component; boxes
                        // (0,0)-(5,2) and (3,-1)-(8,1) give (0,-1)-(8,2).
                        vcolFigure2D[i].Mapping(out robjMin, out robjMax);
                        if (robjMin.X < rusrMin.X)
                        {
                            rusrMin.X = robjMin.X;
                        }

                        if (robjMin.Y < rusrMin.Y)
                        {
                            rusrMin.Y = robjMin.Y;
                        }

                        if (robjMax.X > rusrMax.X)
                        {
                            rusrMax.X = robjMax.X;
                        }

                        if (robjMax.Y > rusrMax.Y)
                        {
                            rusrMax.Y = robjMax.Y;
                        }
                    }
                }

                /// <summary>自身の始点、終点を反転する</summary>
                public void ReverseSE()
                {
                    // Reverses the drawing direction without changing the points covered. Circles
                    // and ellipses have no start or end and are left alone.
                    switch (this.Kind)
                    {
                        case Enums.Figure2DKind.Circle:
                            break;
                        case Enums.Figure2DKind.Ellipse:
                            break;
                        case Enums.Figure2DKind.Line:
                            var robjLine = (Geometry.zDL_Line)this.Figure;
                            Geometry.zDL_Point.Swap(ref robjLine.Ps, ref robjLine.Pe);
                            break;
                        case Enums.Figure2DKind.Arc:
                            var robjArc = (Geometry.Arc2D)this.Figure;
                            Geometry.zDL_Point.Swap(ref robjArc.Ps, ref robjArc.Pe);
                            // Swapping the ends alone would select the complementary arc, so the
                            // direction is flipped too, and the same curve is traced backwards.
                            if (robjArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Plus)
                            {
                                robjArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Minus;
                            }
                            else
                            {
                                robjArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Plus;
                            }
                            break;
                        case Enums.Figure2DKind.EllipseArc:
                            var robjEllipseArc = (Geometry.zDL_EllipseArc)this.Figure;
                            // Same swap and direction flip as for arcs, so the ellipse arc is
                            // traced backwards over the same points.
                            Geometry.zDL_Point.Swap(ref robjEllipseArc.Ps, ref robjEllipseArc.Pe);
                            if (robjEllipseArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Plus)
                            {
                                robjEllipseArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Minus;
                            }
                            else
                            {
                                robjEllipseArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Plus;
                            }
                            break;
                    }
                }

                /// <summary>２つの要素の本質部分が一致しているか判定する</summary>
                /// <param name="vobjItem1">[I/ ]要素１</param>
                /// <param name="vobjItem2">[I/ ]要素２</param>
                /// <param name="vdblGosa">[I/ ]消しこみ許容差</param>
                /// <returns>0:一致していない、1:一致している</returns>
                public static bool Comp(zLNSFDLiner.Types.Figure2D vobjItem1, zLNSFDLiner.Types.Figure2D vobjItem2, double vdblGosa, double vdblGosaRad)
                {
                    // Shortest form: reversed lines count as different and side info is ignored.
                    return Comp(vobjItem1, vobjItem2, vdblGosa, vdblGosaRad, false);
                }

                /// <summary>２つの要素の本質部分が一致しているか判定する</summary>
                /// <param name="vobjItem1">[I/ ]要素１</param>
                /// <param name="vobjItem2">[I/ ]要素２</param>
                /// <param name="vdblGosa">[I/ ]消しこみ許容差</param>
                /// <param name="vblnRev">[I/ ]図形を逆回転の直線も存在する物と同一とするか
                /// 　→True:存在するものとする
                /// 　→False:存在しないものとする</param>
                /// <returns>0:一致していない、1:一致している</returns>
                public static bool Comp(zLNSFDLiner.Types.Figure2D vobjItem1, zLNSFDLiner.Types.Figure2D vobjItem2, double vdblGosa, double vdblGosaRad, bool vblnRev)
                {
                    // Supplies defaults for the side-info inputs: no side comparison, thickness 0
                    // and standard -1, which the main overload reads only when vblnViewSideInfo is
                    // true.
                    return Comp(vobjItem1, vobjItem2, vdblGosa, vdblGosaRad, vblnRev, false, 0, -1);
                }

                /// <summary>２つの要素の本質部分が一致しているか判定する</summary>
                /// <param name="vobjItem1">[I/ ]要素１</param>
                /// <param name="vobjItem2">[I/ ]要素２</param>
                /// <param name="vdblGosa">[I/ ]消しこみ許容差</param>
                /// <param name="vblnRev">[I/ ]図形を逆回転の直線も存在する物と同一とするか
                /// 　→True:存在するものとする
                /// 　→False:存在しないものとする</param>
                /// <param name="vblnViewSideInfo">[I/ ]側面展開図 側面ﾀｲﾌﾟ情報を比較に加えるか
                /// 　　→True:加える
                /// 　　→False:加えない
                /// </param>
                /// <param name="vdblThick">[I/ ]甲板板厚 [mm]</param>
                /// <param name="vintStd">[I/ ]規格
                /// 　→ 0:ｲｯﾎﾟﾝ規格
                /// 　→-1:規格寸法を使用しない
                /// </param>
                /// <returns>0:一致していない、1:一致している</returns>
                public static bool Comp(zLNSFDLiner.Types.Figure2D vobjItem1, zLNSFDLiner.Types.Figure2D vobjItem2, double vdblGosa, double vdblGosaRad, bool vblnRev, bool vblnViewSideInfo, double vdblThick, int vintStd)
                {
                    // 図形の種類が違えば明らかに不一致
                    if (vobjItem1.Kind != vobjItem2.Kind)
                    {
                        // Different kinds never match, whatever the tolerances, so both casts
                        // below see the same kind.
                        return false;
                    }

                    // Starts false, so a Kind not handled by the switch is reported as a mismatch.
                    bool blnRtn = false;
                    switch (vobjItem1.Kind)
                    {
                        // 円だったら
                        case Enums.Figure2DKind.Circle:
                            Geometry.zDL_Circ robjCirc1 = (Geometry.zDL_Circ)vobjItem1.Figure;
                            Geometry.zDL_Circ robjCirc2 = (Geometry.zDL_Circ)vobjItem2.Figure;
                            // Only the circle comparison receives the angular tolerance
                            // vdblGosaRad; the other kinds use the distance tolerance alone.
                            blnRtn = Geometry.zDL_Circ.Comp(robjCirc1, robjCirc2, vdblGosa, vdblGosaRad);
                            break;
                        // 楕円だったら
                        case Enums.Figure2DKind.Ellipse:
                            Geometry.zDL_Ellipse robjEllipse1 = (Geometry.zDL_Ellipse)vobjItem1.Figure;
                            Geometry.zDL_Ellipse robjEllipse2 = (Geometry.zDL_Ellipse)vobjItem2.Figure;
                            blnRtn = Geometry.zDL_Ellipse.Comp(robjEllipse1, robjEllipse2, vdblGosa);
                            break;
                        // 直線だったら
                        case Enums.Figure2DKind.Line:
                            Geometry.zDL_Line robjLine1 = (Geometry.zDL_Line)vobjItem1.Figure;
                            Geometry.zDL_Line robjLine2 = (Geometry.zDL_Line)vobjItem2.Figure;
                            // vblnRev affects only lines; arcs and ellipse arcs are compared in
                            // their stored direction.
                            blnRtn = Geometry.zDL_Line.Comp(robjLine1, robjLine2, vdblGosa);
                            if (!blnRtn)
                            {
                                // 許可されているなら
                                if (vblnRev)
                                {
                                    // 2つ目の図形情報の始点と終点を逆に作り直してから比較する
                                    Geometry.zDL_Line robjRevLine2 = new Geometry.zDL_Line(robjLine2.Pe, robjLine2.Ps);
                                    // A new line with swapped ends is built, so the caller's
                                    // figure is not altered by the second comparison.
                                    blnRtn = Geometry.zDL_Line.Comp(robjLine1, robjRevLine2, vdblGosa);
                                }
                            }

                            break;
                        // 円弧だったら
                        case Enums.Figure2DKind.Arc:
                            {
                                Geometry.Arc2D robjArc1 = (Geometry.Arc2D)vobjItem1.Figure;
                                Geometry.Arc2D robjArc2 = (Geometry.Arc2D)vobjItem2.Figure;
                                // Arc2D.Comp decides by its own rules with vdblGosa; no reversed
                                // retry is made here.
                                blnRtn = Geometry.Arc2D.Comp(robjArc1, robjArc2, vdblGosa);
                                break;
                            }
                        // 楕円弧だったら
                        case Enums.Figure2DKind.EllipseArc:
                            {
                                Geometry.zDL_EllipseArc robjEllipseArc1 = (Geometry.zDL_EllipseArc)vobjItem1.Figure;
                                Geometry.zDL_EllipseArc robjEllipseArc2 = (Geometry.zDL_EllipseArc)vobjItem2.Figure;
                                blnRtn = Geometry.zDL_EllipseArc.Comp(robjEllipseArc1, robjEllipseArc2, vdblGosa);
                                break;
                            }
                    }

                    // 図形情報が一致しているようだ
                    if (blnRtn)
                    {
                        // 付加情報を比較するというﾌﾗｸﾞがたっているなら
                        if (vblnViewSideInfo)
                        {
                            // 側面展開情報が有効か
                            if (vobjItem1.SideInfo != null || vobjItem2.SideInfo != null)
                            {
                                // 側面展開情報が片方無いような状態が発生したら不一致としている
                                if (vobjItem1.SideInfo == null && vobjItem2.SideInfo != null)
                                {
                                    blnRtn = false;
                                    return blnRtn;
                                }
                                else if (vobjItem1.SideInfo != null && vobjItem2.SideInfo == null)
                                {
                                    blnRtn = false;
                                    return blnRtn;
                                }

                                // 界面欠開始気法が違う場合は意匠的に不一致としか言い様が無い
                                SteelFrame.WeldCommon.WeldModel.Item objWeldInfo = SteelFrame.WeldCommon.Get.WeldInfo(vobjItem1.SideInfo.WeldBuiIndex, vobjItem1.SideInfo.WeldMethodID, vdblThick, vobjItem1.SideInfo.WeldBui, vobjItem1.SideInfo.WeldGapHalf, vintStd);
                                // Both sides go through the same weld lookup with the shared
                                // thickness and standard, so the comparison uses the resulting
                                // bevel start, tip code and joint code rather than the raw index
                                // and method values.
                                var dblSta1 = objWeldInfo.Sta1;
                                var TipCode1 = objWeldInfo.TipCode;
                                var JoinCode1 = objWeldInfo.JointCode;
                                objWeldInfo = SteelFrame.WeldCommon.Get.WeldInfo(vobjItem2.SideInfo.WeldBuiIndex, vobjItem2.SideInfo.WeldMethodID, vdblThick, vobjItem2.SideInfo.WeldBui, vobjItem2.SideInfo.WeldGapHalf, vintStd);
                                var dblSta2 = objWeldInfo.Sta1;
                                var TipCode2 = objWeldInfo.TipCode;
                                var JoinCode2 = objWeldInfo.JointCode;
                                // Bevel starts are compared with the distance tolerance vdblGosa;
                                // 3.0 and 3.004 match when vdblGosa is 0.01.
                                if (!Geometry.zDLCAD.Comp.Dbl(dblSta1, dblSta2, vdblGosa))
                                {
                                    blnRtn = false;
                                }
                                else if (TipCode1 != TipCode2)
                                {
                                    blnRtn = false;
                                }
                                // 両方とも開先なしでなければ、開先の向きも比較する
                                else if (JoinCode1 != JoinCode2 || JoinCode1 != SteelFrame.WeldCommon.WeldEnums.JointKind.NoGroove)
                                {
                                    // Reached unless both joint codes are NoGroove, and then the
                                    // stored WeldTip must also match. If only one side is NoGroove
                                    // the tips are still compared, and the differing joint codes
                                    // alone do not cause a mismatch.
                                    if (vobjItem1.SideInfo.WeldTip != vobjItem2.SideInfo.WeldTip)
                                    {
                                        blnRtn = false;
                                    }
                                }
                            }
                        }
                    }

                    // True only when the geometry matches and, with side info on, either both
                    // SideInfo are null or every weld check above passed.
                    return blnRtn;
                }

                /// <summary>図形自体の長さを求める</summary>
                /// <returns>0以上の長さ</returns>
                public double GetLength()
                {
                    // Kinds outside the five return 0.
                    double dblRtn = 0;
                    switch (this.Kind)
                    {
                        // 円だったら
                        case Enums.Figure2DKind.Circle:
                            Geometry.zDL_Circ robjCirc = (Geometry.zDL_Circ)this.Figure;
                            // Circumference computed from R alone by Distance.Circ.
                            dblRtn = Geometry.zDLCAD.Distance.Circ(robjCirc.R);
                            break;
                        // 楕円だったら
                        case Enums.Figure2DKind.Ellipse:
                            Geometry.zDL_Ellipse robjEllipse = (Geometry.zDL_Ellipse)this.Figure;
                            // Perimeter of the full ellipse from its two semi-axis lengths,
                            // measured from the centre to the axis points.
                            double dblLongRadius = Geometry.zDLCAD.Distance.Line(ref robjEllipse.Pc, ref robjEllipse.LPos);
                            double dblSortRadius = Geometry.zDLCAD.Distance.Line(ref robjEllipse.Pc, ref robjEllipse.SPos);
                            dblRtn = Geometry.zDLCAD.Distance.Ellipse(dblLongRadius, dblSortRadius);
                            break;
                        // 直線だったら
                        case Enums.Figure2DKind.Line:
                            Geometry.zDL_Line robjLine = (Geometry.zDL_Line)this.Figure;
                            dblRtn = Geometry.zDLCAD.Distance.Line(ref robjLine.Ps, ref robjLine.Pe);
                            break;
                        // 円弧だったら
                        case Enums.Figure2DKind.Arc:
                            Geometry.Arc2D robjArc = (Geometry.Arc2D)this.Figure;
                            // Angles of the start and end points seen from the centre. They are
                            // swapped for Plus arcs before DEGSE, the same handling CalcArea uses,
                            // and Distance.Arc turns R and the pair into an arc length.
                            double dblAngleS = Geometry.zDLCAD.Angle.Line(ref robjArc.Pc, ref robjArc.Ps);
                            double dblAngleE = Geometry.zDLCAD.Angle.Line(ref robjArc.Pc, ref robjArc.Pe);
                            if (robjArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Plus)
                            {
                                Geometry.CommonUtil.Swap(ref dblAngleS, ref dblAngleE);
                            }

                            Geometry.zDLCAD.Conv.DEGSE(ref dblAngleS, ref dblAngleE);
                            dblRtn = Geometry.zDLCAD.Distance.Arc(robjArc.R, dblAngleS, dblAngleE);
                            break;
                        // 楕円円弧だったら
                        case Enums.Figure2DKind.EllipseArc:
                            Geometry.zDL_EllipseArc robjEllipseArc = (Geometry.zDL_EllipseArc)this.Figure;
                            double dblLongRadius2 = Geometry.zDLCAD.Distance.Line(ref robjEllipseArc.Pc, ref robjEllipseArc.LPos);
                            double dblSortRadius2 = Geometry.zDLCAD.Distance.Line(ref robjEllipseArc.Pc, ref robjEllipseArc.SPos);
                            // Angle of the long axis. Subtracting it expresses start and end in
                            // the ellipse's own frame, which Distance.EllipseArc takes along with
                            // both semi-axes; a long axis at 30 and a start point at 75 give a
                            // start of 45.
                            double dblLongAngle = Geometry.zDLCAD.Angle.Line(ref robjEllipseArc.Pc, ref robjEllipseArc.LPos);
                            double dblEllipseAngleS = Geometry.zDLCAD.Angle.Line(ref robjEllipseArc.Pc, ref robjEllipseArc.Ps) - dblLongAngle;
                            double dblEllipseAngleE = Geometry.zDLCAD.Angle.Line(ref robjEllipseArc.Pc, ref robjEllipseArc.Pe) - dblLongAngle;
                            if (robjEllipseArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Plus)
                            {
                                Geometry.CommonUtil.Swap(ref dblEllipseAngleS, ref dblEllipseAngleE);
                            }

                            Geometry.zDLCAD.Conv.DEGSE(ref dblEllipseAngleS, ref dblEllipseAngleE);
                            dblRtn = Geometry.zDLCAD.Distance.EllipseArc(dblLongRadius2, dblSortRadius2, dblEllipseAngleS, dblEllipseAngleE);
                            break;
                        default:
                            break;
                    }

                    // Not forced non-negative here; the value is whatever the distance helpers
                    // return.
                    return dblRtn;
                }
            }
        }
    }
}
