/*
 * Holds the geometry helpers of Figure2D and the data classes that describe the machining on a
 * steel plate: scallop options, holes, inside figures and joint cuts, plus a PlateParts container.
 * The Figure2D helpers pick a branch on Kind, cast Figure to the matching geometry type and either
 * read it, write it, or pass it to the zDLCAD routines. Each data class follows one pattern: a
 * default constructor sets starting values, copy constructors run those defaults and then Copy
 * overwrites them, and a static Comp (where present) checks the fields in order. PlateParts keeps
 * lists of these items and gives ID helpers for its Figure list.
 */
namespace LN
{
    using System.Collections.Generic;
    using Geometry;


    /******************************************************************/
    /// <summary>
    ///    zLNSFDLinerの型式を定義する
    /// </summary>
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            //---------------------------------------------------------------
            // 鋼板部材
            //---------------------------------------------------------------
            public partial class Figure2D : IDLCopy<Figure2D>
            {
                //---------------------------------------------------------------
                public bool Get_EdgePoint(bool vblnEdgePs, out zDL_Point rusrEdgePos)
                {
                    // Returns one end of an open figure: Ps when vblnEdgePs is true, otherwise Pe,
                    // with the result true. Circle, Ellipse and any unlisted Kind return false. An
                    // out parameter must be assigned on every path, so it is set to a fresh point
                    // first, and that point is what callers get on a false return.
                    rusrEdgePos = new zDL_Point();

                    // Each cast assumes Kind matches the runtime type held in Figure. A mismatch
                    // throws InvalidCastException instead of returning false.
                    switch (this.Kind)
                    {
                        // Circle and Ellipse are treated as having no edge point, the same as an
                        // unknown Kind.
                        case Enums.Figure2DKind.Circle:
                            return false;

                        case Enums.Figure2DKind.Ellipse:
                            return false;

                        case Enums.Figure2DKind.Line:
                            {
                                zDL_Line l = (zDL_Line)this.Figure;
                                if (vblnEdgePs == true) { rusrEdgePos = l.Ps; } else { rusrEdgePos = l.Pe; }
                            }
                            break;

                        case Enums.Figure2DKind.Arc:
                            {
                                Arc2D a = (Arc2D)this.Figure;
                                if (vblnEdgePs == true) { rusrEdgePos = a.Ps; } else { rusrEdgePos = a.Pe; }
                            }
                            break;

                        case Enums.Figure2DKind.EllipseArc:
                            {
                                zDL_EllipseArc a = (zDL_EllipseArc)this.Figure;
                                if (vblnEdgePs == true) { rusrEdgePos = a.Ps; } else { rusrEdgePos = a.Pe; }
                            }
                            break;

                        default:
                            return false;
                    }

                    // Only the Line, Arc and EllipseArc branches get here.
                    return true;
                }

                //---------------------------------------------------------------
                public bool Get_MidPoint(out zDL_Point rusrMidPos)
                {
                    // 図形の中央点を求める
                    rusrMidPos = new zDL_Point();

                    // Hands the figure's own fields by ref to the zDLCAD.MidPos routine for its
                    // kind, which writes the answer into rusrMidPos. The Arc call passes Pc, R,
                    // Ps, Pe and Direction. The EllipseArc call also adds LPos and SPos.
                    switch (this.Kind)
                    {
                        // Circle, Ellipse and unlisted kinds return false, with rusrMidPos left as
                        // the fresh point made above.
                        case Enums.Figure2DKind.Circle:
                            return false;

                        case Enums.Figure2DKind.Ellipse:
                            return false;

                        case Enums.Figure2DKind.Line:
                            {
                                zDL_Line l = (zDL_Line)this.Figure;
                                zDLCAD.MidPos.Line(ref l.Ps, ref l.Pe, ref rusrMidPos);
                            }
                            break;

                        case Enums.Figure2DKind.Arc:
                            {
                                Arc2D a = (Arc2D)this.Figure;
                                zDLCAD.MidPos.Arc(ref a.Pc, a.R, ref a.Ps, ref a.Pe, a.Direction, ref rusrMidPos);
                            }
                            break;

                        case Enums.Figure2DKind.EllipseArc:
                            {
                                zDL_EllipseArc a = (zDL_EllipseArc)this.Figure;
                                zDLCAD.MidPos.EllipseArc(ref a.Pc, ref a.LPos, ref a.SPos, ref a.Ps, ref a.Pe, a.Direction, ref rusrMidPos);
                            }
                            break;

                        default:
                            return false;
                    }

                    // True means one of the three open-figure branches filled rusrMidPos.
                    return true;
                }

                //---------------------------------------------------------------
                public void Set_EdgePoint(bool vblnEdgePs, ref zDL_Point rusrEdgePos)
                {
                    // The write-side twin of Get_EdgePoint. It stores rusrEdgePos into Ps when
                    // vblnEdgePs is true and into Pe otherwise. rusrEdgePos is only read. Circle,
                    // Ellipse and unlisted kinds return without writing, and the void return gives
                    // callers no sign that nothing happened.
                    switch (this.Kind)
                    {
                        case Enums.Figure2DKind.Circle:
                            return;

                        case Enums.Figure2DKind.Ellipse:
                            return;

                        case Enums.Figure2DKind.Line:
                            {
                                zDL_Line l = (zDL_Line)this.Figure;
                                if (vblnEdgePs == true) { l.Ps = rusrEdgePos; } else { l.Pe = rusrEdgePos; }
                            }
                            break;

                        case Enums.Figure2DKind.Arc:
                            {
                                Arc2D a = (Arc2D)this.Figure;
                                if (vblnEdgePs == true) { a.Ps = rusrEdgePos; } else { a.Pe = rusrEdgePos; }
                            }
                            break;

                        case Enums.Figure2DKind.EllipseArc:
                            {
                                zDL_EllipseArc a = (zDL_EllipseArc)this.Figure;
                                if (vblnEdgePs == true) { a.Ps = rusrEdgePos; } else { a.Pe = rusrEdgePos; }
                            }
                            break;

                        default:
                            return;
                    }
                }

                //---------------------------------------------------------------
                public bool Check_PointOnFig(zDL_Point vusrPos)
                {
                    // Starts at false, so a Kind not listed in the switch reports the point as not
                    // on the figure.
                    bool blnRtn = false;

                    // Unlike the edge and midpoint helpers, all five kinds are handled here,
                    // including Circle and Ellipse. Each goes to its own zDLCAD.Check routine,
                    // with the point and the cast figure passed by ref.
                    switch (this.Kind)
                    {
                        case Enums.Figure2DKind.Circle:
                            {
                                zDL_Circ l_Circ = (zDL_Circ)this.Figure;
                                blnRtn = zDLCAD.Check.PointOnCirc(ref vusrPos, ref l_Circ);
                            }
                            break;

                        case Enums.Figure2DKind.Ellipse:
                            {
                                zDL_Ellipse l_Ellipse = (zDL_Ellipse)this.Figure;
                                blnRtn = zDLCAD.Check.PointOnEllipse(ref vusrPos, ref l_Ellipse);
                            }
                            break;

                        case Enums.Figure2DKind.Line:
                            {
                                zDL_Line l_Ln = (zDL_Line)this.Figure;
                                blnRtn = zDLCAD.Check.PointOnLine(ref vusrPos, ref l_Ln);
                            }
                            break;

                        case Enums.Figure2DKind.Arc:
                            {
                                Arc2D l_Arc = (Arc2D)this.Figure;
                                blnRtn = zDLCAD.Check.PointOnArc(ref vusrPos, ref l_Arc);
                            }
                            break;

                        case Enums.Figure2DKind.EllipseArc:
                            {
                                zDL_EllipseArc l_EllipseArc = (zDL_EllipseArc)this.Figure;
                                blnRtn = zDLCAD.Check.PointOnEllipseArc(ref vusrPos, ref l_EllipseArc);
                            }
                            break;
                    }

                    return blnRtn;
                }

                //---------------------------------------------------------
                public void Copy(ref Figure2D robjItem)
                {
                    // Fills an existing target, not a new one. ID and Kind are copied first. Then
                    // Figure is replaced with a newly constructed object of the matching geometry
                    // type, built from this one through that type's ref constructor.
                    robjItem.ID = this.ID;
                    robjItem.Kind = this.Kind;

                    // For a Kind outside these five, robjItem.Figure keeps whatever it held
                    // before, even though its Kind has already been overwritten above.
                    switch (this.Kind)
                    {
                        case Enums.Figure2DKind.Circle:
                            {
                                zDL_Circ vobjItem = (zDL_Circ)this.Figure;
                                robjItem.Figure = new zDL_Circ(ref vobjItem);
                            }
                            break;

                        case Enums.Figure2DKind.Ellipse:
                            {
                                zDL_Ellipse vobjItem = (zDL_Ellipse)this.Figure;
                                robjItem.Figure = new zDL_Ellipse(ref vobjItem);
                            }
                            break;

                        case Enums.Figure2DKind.Line:
                            {
                                zDL_Line vobjItem = (zDL_Line)this.Figure;
                                robjItem.Figure = new zDL_Line(ref vobjItem);
                            }
                            break;

                        case Enums.Figure2DKind.Arc:
                            {
                                Arc2D vobjItem = (Arc2D)this.Figure;
                                robjItem.Figure = new Arc2D(ref vobjItem);
                            }
                            break;

                        case Enums.Figure2DKind.EllipseArc:
                            {
                                zDL_EllipseArc vobjItem = (zDL_EllipseArc)this.Figure;
                                robjItem.Figure = new zDL_EllipseArc(ref vobjItem);
                            }
                            break;
                    }

                    robjItem.SideKind = this.SideKind;

                    // A null SideInfo stays null on the target. Otherwise a new Figure2D_SideInfo
                    // is built from this one, so the target never receives this object's SideInfo
                    // reference.
                    if (this.SideInfo == null)
                    {
                        robjItem.SideInfo = null;
                    }
                    else
                    {
                        robjItem.SideInfo = new zLNSFDLiner.Types.Figure2D_SideInfo(ref this.SideInfo);
                    }

                    // ExtraInfo is carried over only when it is a Figure2D_ExtraTDiaEdge, and then
                    // as a new instance. Any other object in ExtraInfo, like null, leaves the
                    // target with null.
                    if (this.ExtraInfo is Figure2D_ExtraTDiaEdge)
                    {
                        robjItem.ExtraInfo = new Types.Figure2D_ExtraTDiaEdge((Types.Figure2D_ExtraTDiaEdge)this.ExtraInfo);
                    }
                    else
                    {
                        robjItem.ExtraInfo = null;
                    }
                }
            }

            //---------------------------------------------------------------
            // ●加工
            //---------------------------------------------------------------
            // スカラップ
            // 足し算
            public class PlateScallop_ExtraIndividual : IDLCopy<PlateScallop_ExtraIndividual>
            {
                /// <summary>
                /// Scallop settings made of a Kind and two doubles, R and AngR. The default
                /// constructor sets Kind to Scallop and both numbers to 0.
                /// </summary>
                public Enums.PlateScallopKind Kind;
                public double R;
                public double AngR;

                public PlateScallop_ExtraIndividual()
                {
                    this.Kind = zLNSFDLiner.Enums.PlateScallopKind.Scallop;
                    this.R = 0;
                    this.AngR = 0;
                }

                public PlateScallop_ExtraIndividual(ref PlateScallop_ExtraIndividual vobjItem)
                    : this()
                {
                    // Inside a class, `this` cannot be passed by ref, so it is put in a local
                    // first. Copy then overwrites, on this same object, the defaults that this()
                    // has just set.
                    PlateScallop_ExtraIndividual l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                /// <summary>
                /// Non-ref overload that forwards to the ref constructor. The parameter is a local
                /// copy of the caller's reference, so the ref cannot rebind the caller's variable.
                /// </summary>
                public PlateScallop_ExtraIndividual(PlateScallop_ExtraIndividual vobjItem)
                    : this(ref vobjItem) { }

                /// <summary>
                /// Kind must be equal, and the doubles go through zDLCAD.Comp.Dbl; the first
                /// mismatch returns false. Both arguments are read without a null check, so both
                /// must be non-null.
                /// </summary>
                public static bool Comp(
                    Types.PlateScallop_ExtraIndividual vobjItem1,
                    Types.PlateScallop_ExtraIndividual vobjItem2)
                {
                    if (vobjItem1.Kind != vobjItem2.Kind) return false;

                    if (!(zDLCAD.Comp.Dbl(vobjItem1.R, vobjItem2.R))) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.AngR, vobjItem2.AngR))) return false;

                    return true;
                }

                /// <summary>
                /// Assigns the fields into the given target. The target must already exist; it is
                /// not replaced.
                /// </summary>
                public void Copy(ref PlateScallop_ExtraIndividual robjItem)
                {
                    robjItem.Kind = this.Kind;
                    robjItem.R = this.R;
                    robjItem.AngR = this.AngR;
                }
            }

            // スカラップ
            // 上書き
            public class PlateScallop_ExtraIndividual2 : IDLCopy<PlateScallop_ExtraIndividual2>
            {
                /// <summary>
                /// Here R is an Enums.PlateScallopR value, not a number; the numbers are R_Value
                /// and R_Add. Copy and Comp cover all five fields.
                /// </summary>
                public Enums.PlateScallopKind Kind;
                public Enums.PlateScallopR R;
                public double R_Value;
                public double R_Add;
                public double AngR;

                public PlateScallop_ExtraIndividual2()
                {
                    this.Kind = zLNSFDLiner.Enums.PlateScallopKind.Scallop;
                    // Starts as PlateScallopR.Value, with every numeric field at 0.
                    this.R = zLNSFDLiner.Enums.PlateScallopR.Value;
                    this.R_Value = 0;
                    this.R_Add = 0;
                    this.AngR = 0;
                }

                public PlateScallop_ExtraIndividual2(ref PlateScallop_ExtraIndividual2 vobjItem)
                    : this()
                {
                    // Same ref-local trick as the other copy constructors: defaults first, then
                    // Copy.
                    PlateScallop_ExtraIndividual2 l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                public PlateScallop_ExtraIndividual2(PlateScallop_ExtraIndividual2 vobjItem)
                    : this(ref vobjItem) { }

                public static bool Comp(
                    Types.PlateScallop_ExtraIndividual2 vobjItem1,
                    Types.PlateScallop_ExtraIndividual2 vobjItem2)
                {
                    // The two enum fields use plain inequality and the three doubles use
                    // zDLCAD.Comp.Dbl. The order only decides which mismatch stops the check
                    // first.
                    if (vobjItem1.Kind != vobjItem2.Kind) return false;
                    if (vobjItem1.R != vobjItem2.R) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.R_Value, vobjItem2.R_Value))) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.R_Add, vobjItem2.R_Add))) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.AngR, vobjItem2.AngR))) return false;

                    return true;
                }

                public void Copy(ref PlateScallop_ExtraIndividual2 robjItem)
                {
                    robjItem.Kind = this.Kind;
                    robjItem.R = this.R;
                    robjItem.R_Value = this.R_Value;
                    robjItem.R_Add = this.R_Add;
                    robjItem.AngR = this.AngR;
                }
            }

            // スカラップ
            // 半径指定
            public class PlateScallop_ExtraIndividualR : IDLCopy<PlateScallop_ExtraIndividualR>
            {
                /// <summary>
                /// Variant with a single double R, starting at 0.
                /// </summary>
                public double R;

                public PlateScallop_ExtraIndividualR()
                {
                    this.R = 0;
                }

                public PlateScallop_ExtraIndividualR(ref PlateScallop_ExtraIndividualR vobjItem)
                    : this()
                {
                    // Defaults, then Copy, on the same instance.
                    PlateScallop_ExtraIndividualR l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                public PlateScallop_ExtraIndividualR(PlateScallop_ExtraIndividualR vobjItem)
                    : this(ref vobjItem) { }

                public static bool Comp(
                    Types.PlateScallop_ExtraIndividualR vobjItem1,
                    Types.PlateScallop_ExtraIndividualR vobjItem2)
                {
                    // Equality comes down to this one zDLCAD.Comp.Dbl check on R.
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.R, vobjItem2.R))) return false;

                    return true;
                }

                public void Copy(ref PlateScallop_ExtraIndividualR robjItem)
                {
                    robjItem.R = this.R;
                }
            }

            // スカラップ統合用
            // 溶接スカラップ用
            // 溶接スカラップ除外寸法指定
            public class PlateScallop_ExtraIndividualWeldNonScallopCut : IDLCopy<PlateScallop_ExtraIndividualWeldNonScallopCut>
            {
                /// <summary>
                /// A pair of doubles. Unlike the other scallop variants, they start at
                /// double.MaxValue, not 0, so a fresh instance does not match one whose values were
                /// set to 0.
                /// </summary>
                public double WScNonCtW;
                public double WScNonCtH;

                public PlateScallop_ExtraIndividualWeldNonScallopCut()
                {
                    this.WScNonCtW = double.MaxValue;
                    this.WScNonCtH = double.MaxValue;
                }

                public PlateScallop_ExtraIndividualWeldNonScallopCut(ref PlateScallop_ExtraIndividualWeldNonScallopCut vobjItem)
                    : this()
                {
                    // Runs this() first, so MaxValue is in place until Copy overwrites both
                    // fields.
                    PlateScallop_ExtraIndividualWeldNonScallopCut l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                public PlateScallop_ExtraIndividualWeldNonScallopCut(PlateScallop_ExtraIndividualWeldNonScallopCut vobjItem)
                    : this(ref vobjItem) { }

                public static bool Comp(
                    Types.PlateScallop_ExtraIndividualWeldNonScallopCut vobjItem1,
                    Types.PlateScallop_ExtraIndividualWeldNonScallopCut vobjItem2)
                {
                    // Both fields must pass zDLCAD.Comp.Dbl; W is checked before H.
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.WScNonCtW, vobjItem2.WScNonCtW))) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.WScNonCtH, vobjItem2.WScNonCtH))) return false;

                    return true;
                }

                public void Copy(ref PlateScallop_ExtraIndividualWeldNonScallopCut robjItem)
                {
                    robjItem.WScNonCtW = this.WScNonCtW;
                    robjItem.WScNonCtH = this.WScNonCtH;
                }
            }

            // 溶接スカラップ用
            public class PlateScallop_ExtraIndividualWeldScallop : IDLCopy<PlateScallop_ExtraIndividualWeldScallop>
            {
                /// <summary>
                /// Joins a Kind with R1, R2 and Angle, plus the same WScNonCtW/WScNonCtH pair as
                /// PlateScallop_ExtraIndividualWeldNonScallopCut. Copy and Comp each cover all six
                /// fields.
                /// </summary>
                public Enums.PlateWeldScallopKind Kind;
                public double R1;
                public double R2;
                public double Angle;
                public double WScNonCtW;
                public double WScNonCtH;

                public PlateScallop_ExtraIndividualWeldScallop()
                {
                    // Kind starts as None, yet R1, R2 and Angle already start at 10, 35 and 35,
                    // and the W/H pair at double.MaxValue. A default instance therefore carries
                    // nonzero numbers.
                    this.Kind = Enums.PlateWeldScallopKind.None;
                    this.R1 = 10;
                    this.R2 = 35;
                    this.Angle = 35;
                    this.WScNonCtW = double.MaxValue;
                    this.WScNonCtH = double.MaxValue;
                }

                public PlateScallop_ExtraIndividualWeldScallop(ref PlateScallop_ExtraIndividualWeldScallop vobjItem)
                    : this()
                {
                    // Defaults from this(), then Copy replaces all six fields.
                    PlateScallop_ExtraIndividualWeldScallop l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                public PlateScallop_ExtraIndividualWeldScallop(PlateScallop_ExtraIndividualWeldScallop vobjItem)
                    : this(ref vobjItem) { }

                public static bool Comp(
                    Types.PlateScallop_ExtraIndividualWeldScallop vobjItem1,
                    Types.PlateScallop_ExtraIndividualWeldScallop vobjItem2)
                {
                    // Kind is compared exactly and the five doubles through zDLCAD.Comp.Dbl, in
                    // declaration order.
                    if (vobjItem1.Kind != vobjItem2.Kind) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.R1, vobjItem2.R1))) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.R2, vobjItem2.R2))) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.Angle, vobjItem2.Angle))) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.WScNonCtW, vobjItem2.WScNonCtW))) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.WScNonCtH, vobjItem2.WScNonCtH))) return false;

                    return true;
                }

                public void Copy(ref PlateScallop_ExtraIndividualWeldScallop robjItem)
                {
                    robjItem.Kind = this.Kind;
                    robjItem.R1 = this.R1;
                    robjItem.R2 = this.R2;
                    robjItem.Angle = this.Angle;
                    robjItem.WScNonCtW = this.WScNonCtW;
                    robjItem.WScNonCtH = this.WScNonCtH;
                }
            }

            // スカラップ
            public class PlateScallop : IDLCopy<PlateScallop>
            {
                /// <summary>
                /// Site starts as IDia. FigID1 and FigID2 are plain ints, and nothing in this class
                /// checks them against any figure list.
                /// </summary>
                public Enums.PlateScallopSite Site;
                public int FigID1;
                public int FigID2;
                /// <summary>
                /// Declared as object. Copy recognises the five PlateScallop_Extra* classes above
                /// by their runtime type.
                /// </summary>
                public object ExtraInfo; // null=なし, PlateScallop_ExtraIndividual=単体データ

                public PlateScallop()
                {
                    this.Site = Enums.PlateScallopSite.IDia;
                    this.FigID1 = 0;
                    this.FigID2 = 0;
                    this.ExtraInfo = null;
                }

                public PlateScallop(ref PlateScallop vobjItem)
                    : this()
                {
                    PlateScallop l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                public PlateScallop(PlateScallop vobjItem)
                    : this(ref vobjItem) { }

                /// <summary>
                /// Copies Site and both IDs, then rebuilds ExtraInfo. It tests the runtime type
                /// against each class in turn, builds a new instance of the first match and returns
                /// at once.
                /// </summary>
                public void Copy(ref PlateScallop robjItem)
                {
                    robjItem.Site = this.Site;
                    robjItem.FigID1 = this.FigID1;
                    robjItem.FigID2 = this.FigID2;

                    // Null is handled first so the type tests below never see it.
                    if (this.ExtraInfo == null) { robjItem.ExtraInfo = null; return; }

                    if (this.ExtraInfo is Types.PlateScallop_ExtraIndividual)
                    { robjItem.ExtraInfo = new Types.PlateScallop_ExtraIndividual((Types.PlateScallop_ExtraIndividual)this.ExtraInfo); return; }

                    if (this.ExtraInfo is Types.PlateScallop_ExtraIndividual2)
                    { robjItem.ExtraInfo = new Types.PlateScallop_ExtraIndividual2((Types.PlateScallop_ExtraIndividual2)this.ExtraInfo); return; }

                    if (this.ExtraInfo is Types.PlateScallop_ExtraIndividualR)
                    { robjItem.ExtraInfo = new Types.PlateScallop_ExtraIndividualR((Types.PlateScallop_ExtraIndividualR)this.ExtraInfo); return; }

                    if (this.ExtraInfo is Types.PlateScallop_ExtraIndividualWeldNonScallopCut)
                    { robjItem.ExtraInfo = new Types.PlateScallop_ExtraIndividualWeldNonScallopCut((Types.PlateScallop_ExtraIndividualWeldNonScallopCut)this.ExtraInfo); return; }

                    // An ExtraInfo of any other type matches no test, so robjItem.ExtraInfo keeps
                    // its earlier value rather than being set to null or copied.
                    if (this.ExtraInfo is Types.PlateScallop_ExtraIndividualWeldScallop)
                    { robjItem.ExtraInfo = new Types.PlateScallop_ExtraIndividualWeldScallop((Types.PlateScallop_ExtraIndividualWeldScallop)this.ExtraInfo); return; }
                }
            }

            //---------------------------------------------------------------
            // ●孔

            public class PlateHole_Extra : IDLCopy<PlateHole_Extra>
            {
                /// <summary>
                /// Shape starts as Oval, with Width, Vector and CornerR at zero values. PlateHole's
                /// transforms treat Vector as an offset that starts at the hole's Pos.
                /// </summary>
                public Enums.PlateHole_ExtraShape Shape;
                public double Width;
                public zDL_Point Vector;
                public double CornerR;

                public PlateHole_Extra()
                {
                    this.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval;
                    this.Width = 0;
                    this.Vector = new zDL_Point();
                    this.CornerR = 0;
                }

                public PlateHole_Extra(ref PlateHole_Extra vobjItem)
                    : this()
                {
                    PlateHole_Extra l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                public PlateHole_Extra(PlateHole_Extra vobjItem)
                    : this(ref vobjItem) { }

                public static bool Comp(
                    Types.PlateHole_Extra vobjItem1,
                    Types.PlateHole_Extra vobjItem2)
                {
                    // Shape is compared exactly, Width and CornerR through zDLCAD.Comp.Dbl, and
                    // Vector through zDL_Point.Comp.
                    if (vobjItem1.Shape != vobjItem2.Shape) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.Width, vobjItem2.Width))) return false;
                    if (!(zDL_Point.Comp(ref vobjItem1.Vector, ref vobjItem2.Vector))) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.CornerR, vobjItem2.CornerR))) return false;

                    return true;
                }

                public void Copy(ref PlateHole_Extra robjItem)
                {
                    // Plain assignment into an existing target; Vector is assigned as is, with no
                    // new zDL_Point built.
                    robjItem.Shape = this.Shape;
                    robjItem.Width = this.Width;
                    robjItem.Vector = this.Vector;
                    robjItem.CornerR = this.CornerR;
                }
            }

            // 穴
            public class PlateHole : IDLCopy<PlateHole>
            {
                /// <summary>
                /// Kind starts as CFTPlacingHole and Dia at 0. Extra is optional and null by
                /// default, and Comp, Copy and both transforms each test it for null before use.
                /// </summary>
                public Enums.PlateHoleKind Kind;
                public double Dia;
                public zDL_Point Pos;
                public PlateHole_Extra Extra;

                public PlateHole()
                {
                    this.Kind = Enums.PlateHoleKind.CFTPlacingHole;
                    this.Dia = 0;
                    this.Pos = new zDL_Point();
                    this.Extra = null;
                }

                public PlateHole(ref PlateHole vobjItem)
                    : this()
                {
                    PlateHole l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                public PlateHole(PlateHole vobjItem)
                    : this(ref vobjItem) { }

                /// <summary>
                /// Moves the hole through the matrix while keeping Extra.Vector tied to it. The tip
                /// Pos+Vector is taken before Pos changes, both points go through ConvertDirect,
                /// and Vector is rebuilt as the new tip minus the new Pos. Example: with Pos (10,0)
                /// and Vector (5,0) under a pure shift of (100,0), the tip goes from (15,0) to
                /// (115,0), Pos to (110,0), and Vector comes back as (5,0). A shift leaves the
                /// vector as it was.
                /// </summary>
                public void Transform_Affine2D(ref zDLAffine2D vobjMatrix)
                {
                    // Must be filled before Pos is converted. Done afterwards, it would add the
                    // vector to the already moved position.
                    zDL_Point gOrigin = new zDL_Point();
                    if (this.Extra != null)
                    {
                        gOrigin.X = this.Pos.X + this.Extra.Vector.X;
                        gOrigin.Y = this.Pos.Y + this.Extra.Vector.Y;
                    }

                    // Pos is converted in place by ref whether or not Extra exists.
                    vobjMatrix.ConvertDirect(ref this.Pos);
                    if (this.Extra != null)
                    {
                        vobjMatrix.ConvertDirect(ref gOrigin);

                        // Taking the difference, rather than converting Vector itself as a point,
                        // keeps the translation part of the matrix out of the vector.
                        this.Extra.Vector.X = gOrigin.X - this.Pos.X;
                        this.Extra.Vector.Y = gOrigin.Y - this.Pos.Y;
                    }
                }

                /// <summary>
                /// Same tip-based steps as Transform_Affine2D, but both Pos and the tip go through
                /// ConvertDirectInverse.
                /// </summary>
                public void Transform_Affine2DInverse(ref zDLAffine2D vobjMatrix)
                {
                    // Captured before Pos is converted, for the same reason as in
                    // Transform_Affine2D.
                    zDL_Point gOrigin = new zDL_Point();
                    if (this.Extra != null)
                    {
                        gOrigin.X = this.Pos.X + this.Extra.Vector.X;
                        gOrigin.Y = this.Pos.Y + this.Extra.Vector.Y;
                    }

                    vobjMatrix.ConvertDirectInverse(ref this.Pos);
                    if (this.Extra != null)
                    {
                        vobjMatrix.ConvertDirectInverse(ref gOrigin);

                        this.Extra.Vector.X = gOrigin.X - this.Pos.X;
                        this.Extra.Vector.Y = gOrigin.Y - this.Pos.Y;
                    }
                }

                /// <summary>
                /// Compares Kind, Dia and Pos, then Extra: two nulls match, exactly one null fails,
                /// and two objects go to PlateHole_Extra.Comp. Both holes must be non-null.
                /// </summary>
                public static bool Comp(
                    Types.PlateHole vobjItem1,
                    Types.PlateHole vobjItem2)
                {
                    if (vobjItem1.Kind != vobjItem2.Kind) return false;
                    if (!(zDLCAD.Comp.Dbl(vobjItem1.Dia, vobjItem2.Dia))) return false;
                    if (!(zDL_Point.Comp(ref vobjItem1.Pos, ref vobjItem2.Pos))) return false;

                    if (vobjItem1.Extra == null)
                    {
                        if (vobjItem2.Extra != null) return false;
                    }
                    else
                    {
                        if (vobjItem2.Extra == null) return false;
                        if (!(Types.PlateHole_Extra.Comp(vobjItem1.Extra, vobjItem2.Extra))) return false;
                    }

                    return true;
                }

                /// <summary>
                /// Kind, Dia and Pos are assigned directly.
                /// </summary>
                public void Copy(ref PlateHole robjItem)
                {
                    robjItem.Kind = this.Kind;
                    robjItem.Dia = this.Dia;
                    robjItem.Pos = this.Pos;
                    // A null source clears the target's Extra.
                    if (this.Extra == null)
                    {
                        robjItem.Extra = null;
                    }
                    else
                    {
                        // If the target has no Extra yet, a new one is built from this Extra.
                        // Otherwise the target's existing Extra is overwritten in place through
                        // PlateHole_Extra.Copy, so anything holding that object sees the new
                        // values.
                        if (robjItem.Extra == null)
                        {
                            robjItem.Extra = new Types.PlateHole_Extra(this.Extra);
                        }
                        else
                        {
                            this.Extra.Copy(ref robjItem.Extra);
                        }
                    }
                }
            }

            //---------------------------------------------------------------
            // ●内部
            //---------------------------------------------------------------
            public class PlateInside : IDLCopy<PlateInside>
            {
                /// <summary>
                /// Ordered list of Figure2D items, started empty. Comp and Copy walk it by index.
                /// </summary>
                public List<Types.Figure2D> Figure;

                public PlateInside()
                {
                    this.Figure = new List<Types.Figure2D>();
                }

                public PlateInside(ref PlateInside vobjItem)
                    : this()
                {
                    PlateInside l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                public PlateInside(PlateInside vobjItem)
                    : this(ref vobjItem) { }

                public static bool Comp(
                    Types.PlateInside vobjItem1,
                    Types.PlateInside vobjItem2)
                {
                    // Lengths are checked first so the indexed loop cannot run past the shorter
                    // list. The check is order-sensitive: the same figures in another order
                    // compare unequal.
                    if (vobjItem1.Figure.Count != vobjItem2.Figure.Count) return false;
                    for (int i = 0; i < vobjItem1.Figure.Count; i++)
                    {
                        // Each pair goes to Figure2D.Comp with the fixed arguments 1e-08 and 0.01.
                        if (!(Types.Figure2D.Comp(vobjItem1.Figure[i], vobjItem2.Figure[i], 1e-08, 0.01))) return false;
                    }

                    return true;
                }

                public void Copy(ref PlateInside robjItem)
                {
                    // Keeps the target's own list object. It clears it and appends a new Figure2D
                    // built from each source item, in the same order.
                    robjItem.Figure.Clear();
                    for (int i = 0; i < this.Figure.Count; i++)
                    {
                        robjItem.Figure.Add(new Types.Figure2D(this.Figure[i]));
                    }
                }
            }

            //---------------------------------------------------------------
            // ●ジョイントカット
            //---------------------------------------------------------------
            // ジョイントカット
            public class PlateJointCut : IDLCopy<PlateJointCut>
            {
                /// <summary>
                /// Edge starts as Start and SideKind as None. WebR starts at 0 and Vector as a new
                /// point.
                /// </summary>
                public Enums.MaterialEdge Edge;

                public Enums.Figure2DSideKind2 SideKind;
                /// <summary>
                /// Starts as an empty list that Copy refills rather than replaces.
                /// </summary>
                public List<zDL_Point> BasePos;
                public zDL_Point Vector;

                public double WebR;

                public PlateJointCut()
                {
                    this.Edge = zLNSFDLiner.Enums.MaterialEdge.Start;

                    this.SideKind = Enums.Figure2DSideKind2.None;
                    this.BasePos = new List<zDL_Point>();
                    this.Vector = new zDL_Point();

                    this.WebR = 0;
                }

                public PlateJointCut(ref PlateJointCut vobjItem)
                    : this()
                {
                    PlateJointCut l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                public PlateJointCut(PlateJointCut vobjItem)
                    : this(ref vobjItem) { }

                public void Copy(ref PlateJointCut robjItem)
                {
                    robjItem.Edge = this.Edge;

                    robjItem.SideKind = this.SideKind;
                    // The target's BasePos list is cleared and reused, so any other holder of that
                    // list object sees the new contents.
                    robjItem.BasePos.Clear();
                    for (int i = 0; i < this.BasePos.Count; i++)
                    {
                        // Elements are appended as they are, in source order; no new zDL_Point is
                        // built for them.
                        robjItem.BasePos.Add(this.BasePos[i]);
                    }
                    robjItem.Vector = this.Vector;

                    robjItem.WebR = this.WebR;
                }
            }

            //---------------------------------------------------------------
            // ●鋼板部材データ
            //---------------------------------------------------------------
            public partial class PlateParts : IDLCopy<PlateParts>
            {
                /// <summary>
                /// The plate's figure list. Set_AutoFigID, CreateID and Get_FigIndex all work on
                /// the Figure2D IDs in it.
                /// </summary>
                public List<Types.Figure2D> Figure;

                //基準線
                public zDL_Line FitMark;

                //3次元位置
                public zDL_3DPoint[] Pos3D;

                //スカラップ
                public List<Types.PlateScallop> Scallop;

                //穴
                public List<Types.PlateHole> Hole;

                //内部
                public List<Types.PlateInside> Inside;

                //ジョイントカット
                public List<Types.PlateJointCut> JointCut;

                //メッキ用の穴
                public List<Types.PlateHole> xHole_Plating;

                //-------------------------------------------------------------
                public PlateParts()
                {
                    this.Figure = new List<Types.Figure2D>();

                    // FitMark starts null, so code reading it has to allow a plate without one.
                    this.FitMark = null;
                    // A fixed three-element array. The elements start as default(zDL_3DPoint)
                    // until filled.
                    this.Pos3D = new zDL_3DPoint[3];

                    // Every list starts empty rather than null, so the collections can be iterated
                    // without null checks.
                    this.Scallop = new List<Types.PlateScallop>();
                    this.Hole = new List<Types.PlateHole>();
                    this.Inside = new List<Types.PlateInside>();
                    this.JointCut = new List<Types.PlateJointCut>();
                    this.xHole_Plating = new List<Types.PlateHole>();
                }

                //-------------------------------------------------------------
                public PlateParts(ref PlateParts vobjItem)
                    : this()
                {
                    // Same ref-local pattern: defaults first, then Copy fills this instance.
                    PlateParts l_Self = this;
                    vobjItem.Copy(ref l_Self);
                }

                //-------------------------------------------------------------
                public PlateParts(PlateParts vobjItem)
                    : this(ref vobjItem) { }

                //-------------------------------------------------------------
                public void Set_AutoFigID()
                {
                    // サイド情報がある可能性あり。
                    for (int i = 0; i < this.Figure.Count; i++)
                    {
                        // Sets each ID to its list position, 0, 1, 2 and so on, so that
                        // Get_FigIndex(k) returns k afterwards. IDs kept elsewhere, such as
                        // FigID1/FigID2 in the Scallop list, are not changed here.
                        this.Figure[i].ID = i;
                    }
                }

                //-------------------------------------------------------------
                public int CreateID()
                {
                    // Returns one more than the largest ID. l_Max starts at 0, so an empty list or
                    // all-negative IDs give 1. IDs {0, 3, 5} give 6.
                    int l_Max = 0;
                    HashSet<int> l_HashSet = new HashSet<int>();
                    for (int i = 0; i < this.Figure.Count; i++)
                    {
                        if (l_Max < this.Figure[i].ID)
                        {
                            l_Max = this.Figure[i].ID;
                        }
                        // The set is only consulted on the fallback path below.
                        l_HashSet.Add(this.Figure[i].ID);
                    }

                    // If some ID is int.MaxValue, adding 1 would overflow. In that case the
                    // smallest unused non-negative ID is searched upward from 0 instead; IDs {0,
                    // 1, int.MaxValue} give 2.
                    if (l_Max < int.MaxValue)
                    {
                        return l_Max + 1;
                    }
                    else
                    {
                        int l_NewID = -1;
                        do
                        {
                            // Starts at -1 and is incremented before the first test, so 0 is the
                            // first candidate checked.
                            l_NewID++;
                        } while (l_HashSet.Contains(l_NewID));

                        return l_NewID;
                    }
                }

                //-------------------------------------------------------------
                public int Get_FigIndex(int vintFigID)
                {
                    // Linear scan. It returns the index of the first figure whose ID matches, or
                    // -1 when none does; with duplicate IDs, only the first is found.
                    int l_FigIndex = -1;
                    for (int i = 0; i < this.Figure.Count; i++)
                    {
                        if (this.Figure[i].ID == vintFigID)
                        {
                            l_FigIndex = i;
                            break;
                        }
                    }

                    return l_FigIndex;
                }
            }
        }
    }
}
