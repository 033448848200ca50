/*
 * Holds record classes of the master data store for extended part data: figure comparison helpers,
 * hole and material records, part groups, rotation axes, kanzashi placement records and
 * temporary-piece records. Most classes follow one pattern: a default constructor sets fixed
 * starting values, a copy constructor (and sometimes a Copy(ref) method) rebuilds nested materials
 * and lists as new objects, and an instance Comp forwards to a static Comp. Each static Comp
 * checks fields in a fixed order and returns false at the first difference. FiguresEqual checks a
 * figure's geometry itself and hands its side info and extra edge info to SideInfosEqual and
 * ExtraEdgesEqual.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    /// <summary>材料マスタの新しいバージョンのデータを保持する</summary>
    public partial class MasterDataStore
    {

        public partial class Records
        {
            //==============================
            /// <summary>部材管理情報部材TBLアイテム</summary>
            public partial class PartsEx_Parts : Records.DataBase
            {
                /// <summary>
                /// Decides whether two Figure2D values describe the same figure, in five stages
                /// that each return false on the first mismatch: Kind, the kind-specific geometry
                /// through each type's own Comp, SideKind, SideInfo, and extra edge info. Both
                /// arguments are dereferenced at once, so neither may be null. If Kind is outside
                /// the five switch cases, bln stays false and the figures are reported unequal even
                /// when every other field matches.
                /// </summary>
                private static bool FiguresEqual(zLNSFDLiner.Types.Figure2D vobjBase, zLNSFDLiner.Types.Figure2D vobjDest)
                {
                    if (vobjBase.Kind != vobjDest.Kind)
                    {
                        return false;
                    }
                    // bln records only the geometry stage. It becomes true only when both Figure
                    // objects cast to the type that Kind names and that type's Comp agrees. A
                    // Figure whose runtime type doesn't match its Kind casts to null, which yields
                    // false instead of an exception.
                    bool bln = false;
                    // The ten typed locals are declared before the switch, two per case. Each pair
                    // is assigned and read only inside its own case.
                    Geometry.zDL_Circ Circ_Base;
                    Geometry.zDL_Circ Circ_Dest;
                    Geometry.zDL_Ellipse Ellipse_Base;
                    Geometry.zDL_Ellipse Ellipse_Dest;
                    Geometry.zDL_Line Line_Base;
                    Geometry.zDL_Line Line_Dest;
                    Geometry.Arc2D Arc_Base;
                    Geometry.Arc2D Arc_Dest;
                    Geometry.zDL_EllipseArc EllipseArc_Base;
                    Geometry.zDL_EllipseArc EllipseArc_Dest;

                    // Both sides already share one Kind here, so switching on vobjBase.Kind picks the
                    // cast for both figures.
                    switch (vobjBase.Kind)
                    {
                        case zLNSFDLiner.Enums.Figure2DKind.Circle:
                            Circ_Base = vobjBase.Figure as Geometry.zDL_Circ;
                            Circ_Dest = vobjDest.Figure as Geometry.zDL_Circ;
                            // The null checks come first in the && chain, so a failed cast
                            // short-circuits before Comp is called on the base circle with the
                            // dest circle as argument. The cases below repeat this pattern for
                            // their own types.
                            if (Circ_Base != null && Circ_Dest != null && Circ_Base.Comp(Circ_Dest) == true)
                            {
                                bln = true;
                            }
                            break;

                        case zLNSFDLiner.Enums.Figure2DKind.Ellipse:
                            Ellipse_Base = vobjBase.Figure as Geometry.zDL_Ellipse;
                            Ellipse_Dest = vobjDest.Figure as Geometry.zDL_Ellipse;
                            if (Ellipse_Base != null && Ellipse_Dest != null && Ellipse_Base.Comp(Ellipse_Dest) == true)
                            {
                                bln = true;
                            }
                            break;

                        case zLNSFDLiner.Enums.Figure2DKind.Line:
                            Line_Base = vobjBase.Figure as Geometry.zDL_Line;
                            Line_Dest = vobjDest.Figure as Geometry.zDL_Line;
                            if (Line_Base != null && Line_Dest != null && Line_Base.Comp(Line_Dest) == true)
                            {
                                bln = true;
                            }
                            break;

                        case zLNSFDLiner.Enums.Figure2DKind.Arc:
                            Arc_Base = vobjBase.Figure as Geometry.Arc2D;
                            Arc_Dest = vobjDest.Figure as Geometry.Arc2D;
                            if (Arc_Base != null && Arc_Dest != null && Arc_Base.Comp(Arc_Dest) == true)
                            {
                                bln = true;
                            }
                            break;

                        case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                            EllipseArc_Base = vobjBase.Figure as Geometry.zDL_EllipseArc;
                            EllipseArc_Dest = vobjDest.Figure as Geometry.zDL_EllipseArc;
                            if (EllipseArc_Base != null && EllipseArc_Dest != null && EllipseArc_Base.Comp(EllipseArc_Dest) == true)
                            {
                                bln = true;
                            }
                            break;
                    }
                    // Stops here when the geometry stage failed, so SideKind and SideInfo are only
                    // examined for figures whose shapes already match.
                    if (bln == false)
                    {
                        return false;
                    }

                    if (vobjBase.SideKind != vobjDest.SideKind)
                    {
                        return false;
                    }

                    // Both null passes this stage, exactly one null fails it, and two present
                    // values go through SideInfosEqual field by field.
                    if (vobjBase.SideInfo != null && vobjDest.SideInfo != null)
                    {
                        if (SideInfosEqual(vobjBase.SideInfo, vobjDest.SideInfo) == false)
                        {
                            return false;
                        }
                    }
                    else if (vobjBase.SideInfo != null || vobjDest.SideInfo != null)
                    {
                        return false;
                    }

                    // Only ExtraInfo of type Figure2D_ExtraTDiaEdge is compared. If both sides
                    // hold some other ExtraInfo type, both casts give null and the stage passes
                    // without looking at them. If one side is a TDiaEdge and the other holds
                    // anything else or null, the figures are unequal.
                    zLNSFDLiner.Types.Figure2D_ExtraTDiaEdge ETDE_Base = vobjBase.ExtraInfo as zLNSFDLiner.Types.Figure2D_ExtraTDiaEdge;
                    zLNSFDLiner.Types.Figure2D_ExtraTDiaEdge ETDE_Dest = vobjDest.ExtraInfo as zLNSFDLiner.Types.Figure2D_ExtraTDiaEdge;
                    if (ETDE_Base != null && ETDE_Dest != null)
                    {
                        if (ExtraEdgesEqual(ETDE_Base, ETDE_Dest) == false)
                        {
                            return false;
                        }
                    }
                    else if (ETDE_Base != null || ETDE_Dest != null)
                    {
                        return false;
                    }

                    // Reached only when all five stages agree.
                    return true;
                }
                /// <summary>
                /// Compares two side-info records that FiguresEqual has already checked for null.
                /// It checks Kind and ConKind first, then the connection-specific ExtraInfo, then
                /// the plane vector and the five weld fields. Every check returns false at the
                /// first difference, so the order only decides how early a mismatch ends the call.
                /// </summary>
                private static bool SideInfosEqual(zLNSFDLiner.Types.Figure2D_SideInfo vobjBase, zLNSFDLiner.Types.Figure2D_SideInfo vobjDest)
                {
                    if (vobjBase.Kind != vobjDest.Kind)
                    {
                        return false;
                    }
                    // ConKind must match before the switch, because the switch reads only the base
                    // side's value and uses it to pick the cast for both sides.
                    if (vobjBase.ConKind != vobjDest.ConKind)
                    {
                        return false;
                    }

                    // ConKind values other than Material and Plate skip the extra-info comparison
                    // entirely and go straight to the plane and weld checks.
                    switch (vobjBase.ConKind)
                    {
                        case zLNSFDLiner.Enums.Figure2DSideConKind.Material:
                            zLNSFDLiner.Types.Figure2D_SideExMaterial w_Mat = vobjBase.ExtraInfo as zLNSFDLiner.Types.Figure2D_SideExMaterial;
                            zLNSFDLiner.Types.Figure2D_SideExMaterial x_Mat = vobjDest.ExtraInfo as zLNSFDLiner.Types.Figure2D_SideExMaterial;
                            // This follows the same null rule as SideInfo. Two
                            // Figure2D_SideExMaterial objects are compared on PartsNo, ConKind,
                            // FaceNo and FaceEx. One present and one absent is unequal, and
                            // neither present leaves nothing to compare.
                            if (w_Mat != null && x_Mat != null)
                            {
                                if (w_Mat.PartsNo != x_Mat.PartsNo)
                                {
                                    return false;
                                }
                                if (w_Mat.ConKind != x_Mat.ConKind)
                                {
                                    return false;
                                }
                                if (w_Mat.FaceNo != x_Mat.FaceNo)
                                {
                                    return false;
                                }
                                if (w_Mat.FaceEx != x_Mat.FaceEx)
                                {
                                    return false;
                                }
                            }
                            else if (w_Mat != null || x_Mat != null)
                            {
                                return false;
                            }

                            break;

                        case zLNSFDLiner.Enums.Figure2DSideConKind.Plate:
                            zLNSFDLiner.Types.Figure2D_SideExPlate w_Plate = vobjBase.ExtraInfo as zLNSFDLiner.Types.Figure2D_SideExPlate;
                            zLNSFDLiner.Types.Figure2D_SideExPlate x_Plate = vobjDest.ExtraInfo as zLNSFDLiner.Types.Figure2D_SideExPlate;
                            // Plate extra info always compares PlateNo and the plate ConKind. Once
                            // those match, the plate ConKind decides which further field counts.
                            if (w_Plate != null && x_Plate != null)
                            {
                                if (w_Plate.PlateNo != x_Plate.PlateNo)
                                {
                                    return false;
                                }
                                if (w_Plate.ConKind != x_Plate.ConKind)
                                {
                                    return false;
                                }
                                // Face connections compare FaceKind only, Side connections compare
                                // SideInfo only, and any other plate ConKind compares neither. For
                                // example, two Face plates with different SideInfo still match
                                // here.
                                if (w_Plate.ConKind == zLNSFDLiner.Enums.PlateConKind.Face)
                                {
                                    if (w_Plate.FaceKind != x_Plate.FaceKind)
                                    {
                                        return false;
                                    }
                                }
                                else if (w_Plate.ConKind == zLNSFDLiner.Enums.PlateConKind.Side)
                                {
                                    // This compares contents, so two equal but separate SideInfo
                                    // objects count as equal. Two nulls are equal, one null is not.
                                    if (Equals(w_Plate.SideInfo, x_Plate.SideInfo) == false)
                                    {
                                        return false;
                                    }
                                }
                            }
                            else if (w_Plate != null || x_Plate != null)
                            {
                                return false;
                            }

                            break;
                    }

                    // Runs for every ConKind, including the ones the switch skipped. The plane
                    // vector is compared through its own Comp rather than by reference.
                    if (vobjBase.Plane_Vector.Comp(vobjDest.Plane_Vector) == false)
                    {
                        return false;
                    }

                    // The weld fields are compared with != on their declared types, so numeric
                    // values must match exactly. The checks run in this order: index, method ID,
                    // WeldBui, WeldTip, WeldGapHalf.
                    if (vobjBase.WeldBuiIndex != vobjDest.WeldBuiIndex)
                    {
                        return false;
                    }

                    if (vobjBase.WeldMethodID != vobjDest.WeldMethodID)
                    {
                        return false;
                    }

                    if (vobjBase.WeldBui != vobjDest.WeldBui)
                    {
                        return false;
                    }

                    if (vobjBase.WeldTip != vobjDest.WeldTip)
                    {
                        return false;
                    }

                    if (vobjBase.WeldGapHalf != vobjDest.WeldGapHalf)
                    {
                        return false;
                    }

                    return true;
                }

                /// <summary>
                /// Compares the two fields of a TDia edge, Site and Value. Both records must be
                /// non-null, which FiguresEqual ensures before calling.
                /// </summary>
                private static bool ExtraEdgesEqual(zLNSFDLiner.Types.Figure2D_ExtraTDiaEdge vobjBase, zLNSFDLiner.Types.Figure2D_ExtraTDiaEdge vobjDest)
                {
                    if (vobjBase.Site != vobjDest.Site)
                    {
                        return false;
                    }
                    if (vobjBase.Value != vobjDest.Value)
                    {
                        return false;
                    }

                    return true;
                }

            }

            /// <summary>部材延長情報アイテム</summary>
            public class PartsEx_Hole
            {
                /// <summary>形状</summary>
                public Enums.PartsEx.HoleShape Shape;
                /// <summary>位置</summary>
                public Geometry.zDL_Point Pos;
                /// <summary>穴直径　Shape == Circle</summary>
                public double Diameter3;
                /// <summary>穴幅　Shape == RoundHole</summary>
                public double Width;
                /// <summary>ベクトル</summary>
                public Geometry.zDL_Point Vector;
                /// <summary>角半径　Shape == RoundHole</summary>
                public double CornerR;

                /// <summary>
                /// Default hole: Circle shape at the origin, zero diameter, width and corner
                /// radius, and a direction vector of (1, 0). Diameter3 is documented for Circle and
                /// Width with CornerR for RoundHole, but every field is set whatever the shape.
                /// </summary>
                public PartsEx_Hole()
                {
                    Shape = Enums.PartsEx.HoleShape.Circle;
                    Pos = new Geometry.zDL_Point(0, 0);
                    Diameter3 = 0;
                    Width = 0;
                    Vector = new Geometry.zDL_Point(1, 0);
                    CornerR = 0;
                }
                /// <summary>
                /// vobjOther must not be null. Each field is taken over directly, and Pos and
                /// Vector are assigned as they are rather than constructed anew as in the default
                /// constructor.
                /// </summary>
                public PartsEx_Hole(Records.PartsEx_Hole vobjOther)
                {
                    Shape = vobjOther.Shape;
                    Pos = vobjOther.Pos;
                    Diameter3 = vobjOther.Diameter3;
                    Width = vobjOther.Width;
                    Vector = vobjOther.Vector;
                    CornerR = vobjOther.CornerR;
                }
                /// <summary>
                /// Forwards to the static form with this as the base, so only the argument can be
                /// null. A null vobjOther returns false.
                /// </summary>
                public bool Comp(Records.PartsEx_Hole vobjOther)
                {
                    return PartsEx_Hole.Comp(this, vobjOther);
                }
                /// <summary>
                /// Two nulls are equal and one null is unequal. Otherwise all six fields are
                /// compared regardless of Shape, so a Circle hole that still carries Width 5
                /// differs from an otherwise identical Circle hole with Width 0. Doubles are
                /// compared with !=, so 12.0 and 12.0000001 count as different.
                /// </summary>
                public static bool Comp(Records.PartsEx_Hole vobjBase, Records.PartsEx_Hole vobjDest)
                {
                    if (vobjBase == null && vobjDest == null)
                    {
                        return true;
                    }
                    if (vobjBase != null && vobjDest == null)
                    {
                        return false;
                    }
                    if (vobjBase == null && vobjDest != null)
                    {
                        return false;
                    }

                    if (vobjBase.Shape != vobjDest.Shape)
                    {
                        return false;
                    }
                    // Positions and vectors go through zDL_Point.Comp instead of !=, so their
                    // equality rule is whatever that method applies.
                    if (vobjBase.Pos.Comp(vobjDest.Pos) == false)
                    {
                        return false;
                    }
                    if (vobjBase.Diameter3 != vobjDest.Diameter3)
                    {
                        return false;
                    }
                    if (vobjBase.Width != vobjDest.Width)
                    {
                        return false;
                    }
                    if (vobjBase.Vector.Comp(vobjDest.Vector) == false)
                    {
                        return false;
                    }
                    if (vobjBase.CornerR != vobjDest.CornerR)
                    {
                        return false;
                    }

                    return true;
                }
            }
            /// <summary>穴情報(マット)</summary>
            public class PartsEx_HoleMat
            {
                /// <summary>マットの面NO</summary>
                public Byte FaceNo;
                /// <summary>位置</summary>
                public Geometry.zDL_Point Pos;
                /// <summary>位置の拡張形式</summary>
                public Geometry.zDL_3DPoint Pos_ShapeYen;
                /// <summary>形状</summary>
                public Enums.PartsEx.HoleShape Shape;
                /// <summary>穴直径　HoleShape == Circle</summary>
                public double Diameter4;
                /// <summary>穴幅　HoleShape == RoundHole</summary>
                public double Width;
                /// <summary>ベクトル</summary>
                public Geometry.zDL_Point Vector;
                /// <summary>ベクトルの拡張形式</summary>
                public Geometry.zDL_3DPoint Vector_ShapeYen;
                /// <summary>角半径　HoleShape == RoundHole</summary>
                public double CornerR;

                /// <summary>
                /// Default mat hole: face 1, 2D position at the origin, direction (1, 0), and
                /// Circle shape with zero sizes. The 3D forms Pos_ShapeYen and Vector_ShapeYen both
                /// start at (0, 0, 0), so the default 3D vector has zero length while the 2D one
                /// points along X.
                /// </summary>
                public PartsEx_HoleMat()
                {
                    FaceNo = 1;
                    Pos = new Geometry.zDL_Point(0, 0);
                    Pos_ShapeYen = new Geometry.zDL_3DPoint(0, 0, 0);
                    Shape = Enums.PartsEx.HoleShape.Circle;
                    Diameter4 = 0;
                    Width = 0;
                    Vector = new Geometry.zDL_Point(1, 0);
                    Vector_ShapeYen = new Geometry.zDL_3DPoint(0, 0, 0);
                    CornerR = 0;
                }
                /// <summary>
                /// vobjOther must not be null. Every field, including both the 2D and the 3D forms,
                /// is assigned straight from it.
                /// </summary>
                public PartsEx_HoleMat(Records.PartsEx_HoleMat vobjOther)
                {
                    FaceNo = vobjOther.FaceNo;
                    Pos = vobjOther.Pos;
                    Pos_ShapeYen = vobjOther.Pos_ShapeYen;
                    Shape = vobjOther.Shape;
                    Diameter4 = vobjOther.Diameter4;
                    Width = vobjOther.Width;
                    Vector = vobjOther.Vector;
                    Vector_ShapeYen = vobjOther.Vector_ShapeYen;
                    CornerR = vobjOther.CornerR;
                }
                public bool Comp(Records.PartsEx_HoleMat vobjOther)
                {
                    return PartsEx_HoleMat.Comp(this, vobjOther);
                }
                /// <summary>
                /// Null handling matches PartsEx_Hole.Comp. Both the 2D and the 3D forms of
                /// position and vector are compared, so two holes with the same Pos but different
                /// Pos_ShapeYen are unequal. As in PartsEx_Hole, size fields are compared exactly
                /// and whatever the Shape.
                /// </summary>
                public static bool Comp(Records.PartsEx_HoleMat vobjBase, Records.PartsEx_HoleMat vobjDest)
                {
                    if (vobjBase == null && vobjDest == null)
                    {
                        return true;
                    }
                    if (vobjBase != null && vobjDest == null)
                    {
                        return false;
                    }
                    if (vobjBase == null && vobjDest != null)
                    {
                        return false;
                    }

                    if (vobjBase.FaceNo != vobjDest.FaceNo)
                    {
                        return false;
                    }
                    if (vobjBase.Pos.Comp(vobjDest.Pos) == false)
                    {
                        return false;
                    }
                    if (vobjBase.Pos_ShapeYen.Comp(vobjDest.Pos_ShapeYen) == false)
                    {
                        return false;
                    }
                    if (vobjBase.Shape != vobjDest.Shape)
                    {
                        return false;
                    }
                    if (vobjBase.Diameter4 != vobjDest.Diameter4)
                    {
                        return false;
                    }
                    if (vobjBase.Width != vobjDest.Width)
                    {
                        return false;
                    }
                    if (vobjBase.Vector.Comp(vobjDest.Vector) == false)
                    {
                        return false;
                    }
                    if (vobjBase.Vector_ShapeYen.Comp(vobjDest.Vector_ShapeYen) == false)
                    {
                        return false;
                    }
                    if (vobjBase.CornerR != vobjDest.CornerR)
                    {
                        return false;
                    }

                    return true;
                }
            }
            /// <summary>材料情報アイテム</summary>
            public class PartsEx_Material : Geometry.IDLCopy<Records.PartsEx_Material>
            {
                /// <summary>材料識別ID</summary>
                public int ID;
                /// <summary>材料名</summary>
                public string Name;
                /// <summary>適用部材の材料マスタID</summary>
                public int BzMatID;
                /// <summary>適用部材の材料マスタ情報</summary>
                public SteelFrame.BarModel.BarTypes.Material BaseMaterial;
                /// <summary>材料の長さ</summary>
                public double Length;
                /// <summary>材料の基準</summary>
                public Enums.PartsEx.MatBasis MatBasis;
                /// <summary>順序</summary>
                public zLNSFDLiner.Enums.MaterialSet Set;
                /// <summary>切込長さF(先端)</summary>
                public double SlantStartF;
                /// <summary>切込長さW(先端)</summary>
                public double SlantStartW;
                /// <summary>切込長さF(後端)</summary>
                public double SlantEndF;
                /// <summary>切込長さW(後端)</summary>
                public double SlantEndW;

                /// <summary>
                /// Default material: ID and BzMatID 0, empty name, a new default Material, zero
                /// length and slant lengths, CenterCenter basis and VerticalUpLeft order.
                /// </summary>
                public PartsEx_Material()
                {
                    this.ID = 0;
                    this.Name = "";
                    this.BzMatID = 0;
                    this.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    this.Length = 0;
                    this.MatBasis = Enums.PartsEx.MatBasis.CenterCenter;
                    this.Set = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
                    this.SlantStartF = 0;
                    this.SlantStartW = 0;
                    this.SlantEndF = 0;
                    this.SlantEndW = 0;
                }
                /// <summary>
                /// vobjItem must not be null. BaseMaterial is rebuilt through the Material copy
                /// constructor, so the new record has its own Material object; the other fields are
                /// plain assignments.
                /// </summary>
                public PartsEx_Material(Records.PartsEx_Material vobjItem)
                {
                    this.ID = vobjItem.ID;
                    this.Name = vobjItem.Name;
                    this.BzMatID = vobjItem.BzMatID;
                    this.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(vobjItem.BaseMaterial);
                    this.Length = vobjItem.Length;
                    this.MatBasis = vobjItem.MatBasis;
                    this.Set = vobjItem.Set;
                    this.SlantStartF = vobjItem.SlantStartF;
                    this.SlantStartW = vobjItem.SlantStartW;
                    this.SlantEndF = vobjItem.SlantEndF;
                    this.SlantEndW = vobjItem.SlantEndW;
                }
                /// <summary>
                /// Writes this record's values into an existing robjItem. The reference itself is
                /// never replaced, so robjItem must not be null. As in the copy constructor,
                /// robjItem gets a newly constructed BaseMaterial.
                /// </summary>
                public void Copy(ref Records.PartsEx_Material robjItem)
                {
                    robjItem.ID = this.ID;
                    robjItem.Name = this.Name;
                    robjItem.BzMatID = this.BzMatID;
                    robjItem.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(this.BaseMaterial);
                    robjItem.Length = this.Length;
                    robjItem.MatBasis = this.MatBasis;
                    robjItem.Set = this.Set;
                    robjItem.SlantStartF = this.SlantStartF;
                    robjItem.SlantStartW = this.SlantStartW;
                    robjItem.SlantEndF = this.SlantEndF;
                    robjItem.SlantEndW = this.SlantEndW;
                }

                public bool Comp(Records.PartsEx_Material vobjDest)
                {
                    return PartsEx_Material.Comp(this, vobjDest);
                }
                /// <summary>
                /// Neither argument is checked for null; both are dereferenced at once. ID and
                /// BzMatID are not compared, so two records with different IDs but the same name,
                /// material, length, basis, order and slant lengths count as equal.
                /// </summary>
                public static bool Comp(Records.PartsEx_Material vobjBase, Records.PartsEx_Material vobjDest)
                {
                    // The BaseMaterial comparison goes through MaterialsEqual, and a false
                    // result from it ends the comparison.
                    if (MasterDataStore.MaterialsEqual(vobjBase.BaseMaterial, vobjDest.BaseMaterial) == false)
                    {
                        return false;
                    }
                    if (vobjBase.Name != vobjDest.Name)
                    {
                        return false;
                    }
                    if (vobjBase.Length != vobjDest.Length)
                    {
                        return false;
                    }
                    if (vobjBase.MatBasis != vobjDest.MatBasis)
                    {
                        return false;
                    }
                    if (vobjBase.Set != vobjDest.Set)
                    {
                        return false;
                    }
                    if (vobjBase.SlantStartF != vobjDest.SlantStartF)
                    {
                        return false;
                    }
                    if (vobjBase.SlantStartW != vobjDest.SlantStartW)
                    {
                        return false;
                    }
                    if (vobjBase.SlantEndF != vobjDest.SlantEndF)
                    {
                        return false;
                    }
                    if (vobjBase.SlantEndW != vobjDest.SlantEndW)
                    {
                        return false;
                    }


                    return true;
                }
            }
            /// <summary>材料のアイテム</summary>
            public class PartsEx_Material2 : Records.DataBase
            {
                /// <summary>部材GUID。空欄可</summary>
                public string GUID;
                /// <summary>解析ID</summary>
                public string PSID;
                /// <summary>会社名</summary>
                public string Company;
                /// <summary>担当者名</summary>
                public string Owner;
                /// <summary>適用部材の材料マスタID</summary>
                public int BzMatID;
                /// <summary>適用部材の材料マスタ情報</summary>
                public SteelFrame.BarModel.BarTypes.Material BaseMaterial;
                /// <summary>材料の長さ</summary>
                public double Length;
                /// <summary>材料の基準</summary>
                public Enums.PartsEx.MatBasis MatBasis;
                /// <summary>順序</summary>
                public zLNSFDLiner.Enums.MaterialSet Set;
                /// <summary>切込長さF(先端)</summary>
                public double SlantStartF;
                /// <summary>切込長さW(先端)</summary>
                public double SlantStartW;
                /// <summary>切込長さF(後端)</summary>
                public double SlantEndF;
                /// <summary>切込長さW(後端)</summary>
                public double SlantEndW;
                /// <summary>穴明け情報</summary>
                public List<Records.PartsEx_HoleMat> HoleInfo;
                /// <summary>まっすぐに作る向き</summary>
                public Enums.PartsEx.MatStraightDir MatStraightDir;

                /// <summary>
                /// Default record: empty GUID, PSID, company and owner strings, BzMatID 0, a new
                /// default Material, zero length and slant lengths, CenterCenter basis,
                /// VerticalUpLeft order, an empty hole list and Vertical straight direction.
                /// </summary>
                public PartsEx_Material2()
                {
                    this.GUID = "";
                    this.PSID = "";
                    this.Company = "";
                    this.Owner = "";
                    this.BzMatID = 0;
                    this.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    this.Length = 0;
                    this.MatBasis = Enums.PartsEx.MatBasis.CenterCenter;
                    this.Set = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
                    this.SlantStartF = 0;
                    this.SlantStartW = 0;
                    this.SlantEndF = 0;
                    this.SlantEndW = 0;
                    this.HoleInfo = new List<Records.PartsEx_HoleMat>();
                    this.MatStraightDir = Enums.PartsEx.MatStraightDir.Vertical;
                }

                public PartsEx_Material2(Records.PartsEx_Material2 vobjOther)
                {
                    // 自身のコピー
                    Records.DataBase wobjDatabase = this;
                    // The argument is typed Records.DataBase, and a ref argument must match its
                    // parameter type exactly. So this call goes to the Copy that takes ref
                    // Records.DataBase, which fills the DataBase-level data of this from vobjOther
                    // before the fields below are set.
                    vobjOther.Copy(ref wobjDatabase);

                    this.GUID = vobjOther.GUID;
                    this.PSID = vobjOther.PSID;
                    this.Company = vobjOther.Company;
                    this.Owner = vobjOther.Owner;
                    this.BzMatID = vobjOther.BzMatID;
                    this.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(vobjOther.BaseMaterial);
                    this.Length = vobjOther.Length;
                    this.MatBasis = vobjOther.MatBasis;
                    this.Set = vobjOther.Set;
                    this.SlantStartF = vobjOther.SlantStartF;
                    this.SlantStartW = vobjOther.SlantStartW;
                    this.SlantEndF = vobjOther.SlantEndF;
                    this.SlantEndW = vobjOther.SlantEndW;
                    // HoleInfo gets a new list of new PartsEx_HoleMat copies, so adding or
                    // removing holes on the copy leaves vobjOther's list alone. vobjOther.HoleInfo
                    // must not be null, since it is enumerated.
                    this.HoleInfo = new List<Records.PartsEx_HoleMat>();
                    foreach (Records.PartsEx_HoleMat wobjHoleInfo in vobjOther.HoleInfo)
                    {
                        this.HoleInfo.Add(new Records.PartsEx_HoleMat(wobjHoleInfo));
                    }
                    this.MatStraightDir = vobjOther.MatStraightDir;
                }
                /// <summary>
                /// Behaves the same as the by-value copy constructor; the ref form only forwards to
                /// it.
                /// </summary>
                public PartsEx_Material2(ref Records.PartsEx_Material2 vobjOther)
                    : this(vobjOther)
                {
                }
                public void Copy(ref Records.PartsEx_Material2 robjItem)
                {
                    // 親クラスコピー
                    Records.DataBase wobjDatabase = robjItem;
                    // Copies the DataBase-level data from this into robjItem through the base
                    // class's Copy, before the derived fields. robjItem must not be null, because
                    // it is only written into.
                    base.Copy(ref wobjDatabase);

                    robjItem.GUID = this.GUID;
                    robjItem.PSID = this.PSID;
                    robjItem.Company = this.Company;
                    robjItem.Owner = this.Owner;
                    robjItem.BzMatID = this.BzMatID;
                    robjItem.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(this.BaseMaterial);
                    robjItem.Length = this.Length;
                    robjItem.MatBasis = this.MatBasis;
                    robjItem.Set = this.Set;
                    robjItem.SlantStartF = this.SlantStartF;
                    robjItem.SlantStartW = this.SlantStartW;
                    robjItem.SlantEndF = this.SlantEndF;
                    robjItem.SlantEndW = this.SlantEndW;
                    // robjItem's existing HoleInfo list is replaced, not cleared, so any other
                    // holder of the old list keeps its contents.
                    robjItem.HoleInfo = new List<Records.PartsEx_HoleMat>();
                    foreach (Records.PartsEx_HoleMat wobjHoleInfo in this.HoleInfo)
                    {
                        robjItem.HoleInfo.Add(new Records.PartsEx_HoleMat(wobjHoleInfo));
                    }
                    robjItem.MatStraightDir = this.MatStraightDir;
                }

                /// <summary>他の材料情報と比較する</summary>
                /// <param name="vobjBase_Parent">比較元の部材のペア先部材</param>
                /// <param name="vobjDest">比較先の情報</param>
                /// <param name="vobjDest_Parent">比較先の部材のペア先部材</param>
                public bool Comp(Records.PartsEx_Material2 vobjBase_Parent , Records.PartsEx_Material2 vobjDest, Records.PartsEx_Material2 vobjDest_Parent)
                {
                    // Forwards with this as the base, so only vobjDest and the two parents can be
                    // null.
                    return PartsEx_Material2.Comp(this, vobjBase_Parent, vobjDest, vobjDest_Parent);
                }
                /// <summary>他の材料情報と比較する</summary>
                /// <param name="vobjBase">比較元の情報</param>
                /// <param name="vobjBase_Parent">比較元の部材のペア先部材</param>
                /// <param name="vobjDest">比較先の情報</param>
                /// <param name="vobjDest_Parent">比較先の部材のペア先部材</param>
                public static bool Comp(Records.PartsEx_Material2 vobjBase, Records.PartsEx_Material2 vobjBase_Parent, Records.PartsEx_Material2 vobjDest, Records.PartsEx_Material2 vobjDest_Parent)
                {
                    // Two nulls are equal and one null is unequal. These checks also let the
                    // recursive parent comparison below handle parents that are absent.
                    if (vobjBase == null == true && vobjDest == null == true)
                    {
                        return true;
                    }
                    if (vobjBase != null == true && vobjDest == null == true)
                    {
                        return false;
                    }
                    if (vobjBase == null == true && vobjDest != null == true)
                    {
                        return false;
                    }

                    // GUIDがある場合、GUIDで判定
                    bool bln_GUID_Base = !string.IsNullOrEmpty(vobjBase.GUID);
                    // If either side has a non-empty GUID, the GUIDs alone decide and nothing else
                    // is compared. "A" against "A" is equal even if the lengths differ, and "A"
                    // against "" is unequal. Only when both GUIDs are null or empty does the
                    // field-by-field comparison run.
                    bool bln_GUID_Dest = !string.IsNullOrEmpty(vobjDest.GUID);
                    if (bln_GUID_Base == true || bln_GUID_Dest == true)
                    {
                        return vobjBase.GUID == vobjDest.GUID;
                    }

                    // Parents are compared by recursing with null grandparents, so the recursion
                    // goes one level deep. Two null parents pass, one null parent fails, and two
                    // present parents are compared by GUID or by their own fields.
                    if (Comp(vobjBase_Parent, null, vobjDest_Parent, null) == false)
                    {
                        return false;
                    }
                    // This class is not partial and declares none of Name, NickName or DMemo, so
                    // all three are inherited. PSID, Company, Owner and BzMatID take no part in
                    // the comparison.
                    if (vobjBase.Name != vobjDest.Name)
                    {
                        return false;
                    }
                    if (vobjBase.NickName != vobjDest.NickName)
                    {
                        return false;
                    }
                    if (vobjBase.DMemo != vobjDest.DMemo)
                    {
                        return false;
                    }

                    if (MasterDataStore.MaterialsEqual(vobjBase.BaseMaterial, vobjDest.BaseMaterial) == false)
                    {
                        return false;
                    }
                    if (vobjBase.Length != vobjDest.Length)
                    {
                        return false;
                    }
                    if (vobjBase.MatBasis != vobjDest.MatBasis)
                    {
                        return false;
                    }
                    if (vobjBase.Set != vobjDest.Set)
                    {
                        return false;
                    }
                    if (vobjBase.SlantStartF != vobjDest.SlantStartF)
                    {
                        return false;
                    }
                    if (vobjBase.SlantStartW != vobjDest.SlantStartW)
                    {
                        return false;
                    }
                    if (vobjBase.SlantEndF != vobjDest.SlantEndF)
                    {
                        return false;
                    }
                    if (vobjBase.SlantEndW != vobjDest.SlantEndW)
                    {
                        return false;
                    }
                    // Holes are compared by position in the list, so the same holes in a different
                    // order make the records unequal. For example, [h1, h2] against [h2, h1] fails
                    // at index 0 unless h1 and h2 themselves compare equal.
                    if (vobjBase.HoleInfo.Count != vobjDest.HoleInfo.Count)
                    {
                        return false;
                    }
                    for (int wl_Cnt = 0; wl_Cnt < vobjBase.HoleInfo.Count; wl_Cnt++)
                    {
                        if (vobjBase.HoleInfo[wl_Cnt].Comp(vobjDest.HoleInfo[wl_Cnt]) == false)
                        {
                            return false;
                        }
                    }
                    if (vobjBase.MatStraightDir != vobjDest.MatStraightDir)
                    {
                        return false;
                    }


                    return true;
                }
            }

            ///==============================
            /// <summary>グループアイテム</summary>
            public class PartsEx_Group
            {
                /// <summary>識別ID</summary>
                public int ID;
                /// <summary>部材グループコード</summary>
                public int Code;
                /// <summary>部材グループ名</summary>
                public string Name;

                /// <summary>
                /// Default group: ID and Code 0, and an empty name.
                /// </summary>
                public PartsEx_Group()
                {
                    ID = 0;
                    Code = 0;
                    Name = "";
                }
                /// <summary>
                /// The ref and by-value constructors copy the same three fields, and vobjItem must
                /// not be null in either.
                /// </summary>
                public PartsEx_Group(ref Records.PartsEx_Group vobjItem)
                {
                    ID = vobjItem.ID;
                    Code = vobjItem.Code;
                    Name = vobjItem.Name;
                }
                public PartsEx_Group(Records.PartsEx_Group vobjItem)
                {
                    ID = vobjItem.ID;
                    Code = vobjItem.Code;
                    Name = vobjItem.Name;
                }
                public bool Comp(Records.PartsEx_Group vobjDest)
                {
                    return PartsEx_Group.Comp(this, vobjDest);
                }
                /// <summary>
                /// Neither argument is checked for null. ID is not compared, so groups with the
                /// same Code and Name are equal whatever their IDs.
                /// </summary>
                public static bool Comp(Records.PartsEx_Group vobjBase, Records.PartsEx_Group vobjDest)
                {

                    if (vobjBase.Code != vobjDest.Code)
                    {
                        return false;
                    }
                    if (vobjBase.Name != vobjDest.Name)
                    {
                        return false;
                    }

                    return true;
                }
            }

            ///====================
            /// <summary>軸情報</summary>
            public class DimAngle
            {
                /// <summary>回転軸の対象軸</summary>
                public MasterDataStore.Enums.PartsEx.XYZ Dimension = Enums.PartsEx.XYZ.X;
                /// <summary>回転角度</summary>
                public double Angle;

                /// <summary>
                /// Leaves Dimension at its field initializer X and Angle at 0.
                /// </summary>
                public DimAngle()
                {

                }
                /// <summary>
                /// vobjOther must not be null. Both fields are copied as they are.
                /// </summary>
                public DimAngle(Records.DimAngle vobjOther)
                {
                    this.Dimension = vobjOther.Dimension;
                    this.Angle = vobjOther.Angle;
                }

                /// <summary>文字列で値を取得する</summary>
                public override string ToString()
                {
                    // Joins the axis name and the angle with a comma; for example, Y and 90 give
                    // "Y,90". double.ToString() uses the current culture, so the decimal separator
                    // in the angle follows the locale.
                    return this.Dimension.ToString() + "," + this.Angle.ToString();
                }

            }

            ///===================
            /// <summary>かんざし配置部材アイテム</summary>
            public class Kanzashi : Records.DataBase
            {
                /// <summary>かんざし種類</summary>
                public Enums.Kanzashi.Type Type;
                /// <summary>基準</summary>
                public Enums.Kanzashi.Basis Basis;
                /// <summary>面</summary>
                public Enums.Kanzashi.Face Face;

                /// <summary>区画BZ内容1</summary>
                public Records.KanzashiBz1 PartOne;

                /// <summary>区画BZ内容2</summary>
                public Records.KanzashiBz2 PartTwo;

                /// <summary>
                /// Default placement: Single type, Center basis and Intact face. Two new zone
                /// records are created, so PartOne and PartTwo are not null after construction.
                /// </summary>
                public Kanzashi()
                {
                    this.Type = Enums.Kanzashi.Type.Single;
                    this.Basis = Enums.Kanzashi.Basis.Center;
                    this.Face = Enums.Kanzashi.Face.Intact;
                    this.PartOne = new Records.KanzashiBz1();
                    this.PartTwo = new Records.KanzashiBz2();
                }
                /// <summary>
                /// The base constructor takes the DataBase-level data from vobjItem. The two zone
                /// records are rebuilt through their copy constructors, so the new placement owns
                /// its own zone objects.
                /// </summary>
                public Kanzashi(Records.Kanzashi vobjItem)
                    : base(vobjItem)
                {
                    this.Type = vobjItem.Type;
                    this.Basis = vobjItem.Basis;
                    this.Face = vobjItem.Face;
                    this.PartOne = new Records.KanzashiBz1(ref vobjItem.PartOne);
                    this.PartTwo = new Records.KanzashiBz2(ref vobjItem.PartTwo);
                }
                /// <summary>
                /// Only forwards to the by-value copy constructor.
                /// </summary>
                public Kanzashi(ref Records.Kanzashi vobjItem)
                    : this(vobjItem)
                {
                }
            }
            /// <summary>かんざし配置部材区域情報1アイテム</summary>
            public class KanzashiBz1 : Geometry.IDLCopy<Records.KanzashiBz1>
            {
                /// <summary>適用部材の材料マスタID</summary>
                public int BzMatID;
                /// <summary>適用部材の材料マスタ情報</summary>
                public SteelFrame.BarModel.BarTypes.Material BaseMaterial;
                /// <summary>長さ</summary>
                public double Lenght;
                /// <summary>PL高さ</summary>
                public double PLHeight;
                /// <summary>すみ肉溶接サイズ</summary>
                public double WeldLen;

                /// <summary>
                /// Default zone: BzMatID 0, a new default Material, and zero length, PL height and
                /// weld size.
                /// </summary>
                public KanzashiBz1()
                {
                    BzMatID = 0;
                    BaseMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    Lenght = 0;
                    PLHeight = 0;
                    WeldLen = 0;
                }
                /// <summary>
                /// robjItem is passed by ref but only read. BaseMaterial is built with the Material
                /// constructor that takes ref, whereas Copy below uses the by-value constructor.
                /// </summary>
                public KanzashiBz1(ref Records.KanzashiBz1 robjItem)
                {
                    this.BzMatID = robjItem.BzMatID;
                    this.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(ref robjItem.BaseMaterial);
                    this.Lenght = robjItem.Lenght;
                    this.PLHeight = robjItem.PLHeight;
                    this.WeldLen = robjItem.WeldLen;
                }
                /// <summary>
                /// Writes into an existing robjItem, which must not be null, and gives it a newly
                /// constructed Material.
                /// </summary>
                public void Copy(ref Records.KanzashiBz1 robjItem)
                {
                    robjItem.BzMatID = this.BzMatID;
                    robjItem.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(this.BaseMaterial);
                    robjItem.Lenght = this.Lenght;
                    robjItem.PLHeight = this.PLHeight;
                    robjItem.WeldLen = this.WeldLen;
                }
            }
            /// <summary>かんざし配置部材区域情報2アイテム</summary>
            public class KanzashiBz2 : Geometry.IDLCopy<Records.KanzashiBz2>
            {
                /// <summary>適用部材の材料マスタID</summary>
                public int BzMatID;
                /// <summary>適用部材の材料マスタ情報</summary>
                public SteelFrame.BarModel.BarTypes.Material BaseMaterial;
                /// <summary>長さ</summary>
                public double Lenght;
                /// <summary>PL高さ</summary>
                public double PLHeight;
                /// <summary>すみ肉溶接サイズ</summary>
                public double WeldLen;

                /// <summary>
                /// KanzashiBz2 mirrors KanzashiBz1 field for field, and its defaults are the same.
                /// </summary>
                public KanzashiBz2()
                {
                    BzMatID = 0;
                    BaseMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    Lenght = 0;
                    PLHeight = 0;
                    WeldLen = 0;
                }
                /// <summary>
                /// Uses the same copy pattern as KanzashiBz1: read through ref, with a new Material
                /// built from the source's BaseMaterial.
                /// </summary>
                public KanzashiBz2(ref Records.KanzashiBz2 robjItem)
                {
                    this.BzMatID = robjItem.BzMatID;
                    this.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(ref robjItem.BaseMaterial);
                    this.Lenght = robjItem.Lenght;
                    this.PLHeight = robjItem.PLHeight;
                    this.WeldLen = robjItem.WeldLen;
                }
                /// <summary>
                /// Overwrites the fields of an existing robjItem and gives it its own new Material.
                /// </summary>
                public void Copy(ref Records.KanzashiBz2 robjItem)
                {
                    robjItem.BzMatID = this.BzMatID;
                    robjItem.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(this.BaseMaterial);
                    robjItem.Lenght = this.Lenght;
                    robjItem.PLHeight = this.PLHeight;
                    robjItem.WeldLen = this.WeldLen;
                }
            }

            /// <summary>一時構造部材アイテム</summary>
            public class TempPieceParts : Records.DataBase
            {
                /// <summary>一時構造部材種別</summary>
                public Enums.TempPiece.Kind Kind;
                /// <summary>適用部材の材料マスタID</summary>
                public int BzMatID;
                /// <summary>適用部材の材料マスタ情報</summary>
                public SteelFrame.BarModel.BarTypes.Material BaseMaterial;
                /// <summary>ネットフックアイテム</summary>
                public Records.TempPiecePartsData.NetHook NetHook;
                /// <summary>吊りピースアイテム</summary>
                public Records.TempPiecePartsData.HangPiece HangPiece;
                /// <summary>吊り孔アイテム</summary>
                public Records.TempPiecePartsData.HangHole HangHole;
                /// <summary>存置片付けアイテム</summary>
                public Records.TempPiecePartsData.BuiltPiece BuiltPiece;
                /// <summary>親綱アイテム</summary>
                public Records.TempPiecePartsData.LifelinePiece LifelinePiece;
                /// <summary>墜落防止器具アイテム</summary>
                public Records.TempPiecePartsData.FallStop FallStop;
                /// <summary>孔セットアイテム</summary>
                public Records.TempPiecePartsData.HoleSet HoleSet;
                /// <summary>ハイステージアイテム</summary>
                public Records.TempPiecePartsData.HighStage HighStage;

                /// <summary>
                /// Creates all eight sub-records whatever Kind is, so each of them exists and can
                /// be read even though Kind starts as NetHook.
                /// </summary>
                public TempPieceParts()
                {
                    this.Kind = Enums.TempPiece.Kind.NetHook;
                    this.BzMatID = 0;
                    this.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    this.NetHook = new Records.TempPiecePartsData.NetHook();
                    this.HangPiece = new Records.TempPiecePartsData.HangPiece();
                    this.HangHole = new Records.TempPiecePartsData.HangHole();
                    this.BuiltPiece = new Records.TempPiecePartsData.BuiltPiece();
                    this.LifelinePiece = new Records.TempPiecePartsData.LifelinePiece();
                    this.FallStop = new Records.TempPiecePartsData.FallStop();
                    this.HoleSet = new Records.TempPiecePartsData.HoleSet();
                    this.HighStage = new Records.TempPiecePartsData.HighStage();
                }
                /// <summary>
                /// The base constructor copies the DataBase-level data. The Material and each
                /// sub-record are rebuilt through their ref copy constructors, so the copy has its
                /// own objects. vobjItem and every sub-record it holds must be non-null.
                /// </summary>
                public TempPieceParts(Records.TempPieceParts vobjItem)
                    : base(vobjItem)
                {
                    this.Kind = vobjItem.Kind;
                    this.BzMatID = vobjItem.BzMatID;
                    this.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(ref vobjItem.BaseMaterial);
                    this.NetHook = new Records.TempPiecePartsData.NetHook(ref vobjItem.NetHook);
                    this.HangPiece = new Records.TempPiecePartsData.HangPiece(ref vobjItem.HangPiece);
                    this.HangHole = new Records.TempPiecePartsData.HangHole(ref vobjItem.HangHole);
                    this.BuiltPiece = new Records.TempPiecePartsData.BuiltPiece(ref vobjItem.BuiltPiece);
                    this.LifelinePiece = new Records.TempPiecePartsData.LifelinePiece(ref vobjItem.LifelinePiece);
                    this.FallStop = new Records.TempPiecePartsData.FallStop(ref vobjItem.FallStop);
                    this.HoleSet = new Records.TempPiecePartsData.HoleSet(ref vobjItem.HoleSet);
                    this.HighStage = new Records.TempPiecePartsData.HighStage(ref vobjItem.HighStage);
                }
                /// <summary>
                /// Only forwards to the by-value copy constructor.
                /// </summary>
                public TempPieceParts(ref Records.TempPieceParts vobjItem)
                    : this(vobjItem)
                {
                }

            }

            /// <summary>一時構造部材アイテム</summary>
            public partial class TempPiecePartsData
            {
                /// <summary>
                /// Has no state of its own; the class serves as a container for the nested record
                /// types.
                /// </summary>
                public TempPiecePartsData()
                {
                }

                /// <summary>ネットフック情報</summary>
                public class NetHook
                {
                    /// <summary>ネットフック種別</summary>
                    public Enums.TempPiece.NetHookKind Kind;
                    /// <summary>Vネットフック情報</summary>
                    public Records.TempPiecePartsData.NetHookV VShape;
                    /// <summary>ボルト式ネットフック情報</summary>
                    public Records.TempPiecePartsData.NetHookBolt Bolt;
                    /// <summary>U字管式ネットフック情報</summary>
                    public Records.TempPiecePartsData.NetHookU UShape;
                    /// <summary>すみ肉溶接長さ</summary>
                    public double WeldLen;
                    /// <summary>面積</summary>
                    public double Area;
                    /// <summary>質量</summary>
                    public double Mass;

                    /// <summary>
                    /// Default net hook: Vertical2 kind, with all three variant records created
                    /// whichever kind is in use, and zero weld length, area and mass.
                    /// </summary>
                    public NetHook()
                    {
                        Kind = Enums.TempPiece.NetHookKind.Vertical2;
                        VShape = new Records.TempPiecePartsData.NetHookV();
                        Bolt = new Records.TempPiecePartsData.NetHookBolt();
                        UShape = new Records.TempPiecePartsData.NetHookU();
                        WeldLen = 0;
                        Area = 0;
                        Mass = 0;
                    }
                    /// <summary>
                    /// The three variant records are rebuilt through their ref copy constructors.
                    /// vobjItem and its three variants must not be null.
                    /// </summary>
                    public NetHook(ref Records.TempPiecePartsData.NetHook vobjItem)
                    {
                        this.Kind = vobjItem.Kind;
                        this.VShape = new Records.TempPiecePartsData.NetHookV(ref vobjItem.VShape);
                        this.Bolt = new Records.TempPiecePartsData.NetHookBolt(ref vobjItem.Bolt);
                        this.UShape = new Records.TempPiecePartsData.NetHookU(ref vobjItem.UShape);
                        this.WeldLen = vobjItem.WeldLen;
                        this.Area = vobjItem.Area;
                        this.Mass = vobjItem.Mass;
                    }
                }

                /// <summary>ネットフック-V形式の情報</summary>
                public partial class NetHookV
                {
                    /// <summary>L1</summary>
                    public double Len1;
                    /// <summary>L2</summary>
                    public double Len2;
                    /// <summary>R(曲げ半径)</summary>
                    public double Radius;
                    /// <summary>曲げ角度</summary>
                    public double Angle;
                    /// <summary>ギャップ</summary>
                    public double Gap;

                    /// <summary>
                    /// All five dimensions start at 0.
                    /// </summary>
                    public NetHookV()
                    {
                        Len1 = 0;
                        Len2 = 0;
                        Radius = 0;
                        Angle = 0;
                        Gap = 0;
                    }
                }
            }
        }
    }
}
