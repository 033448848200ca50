/*
 * Holds editable settings records for girders and their ends and ribs, beams, edge sides and
 * column base plates with their bolts, bolt layouts and corner cuts, and lets each record be
 * duplicated. Their Copy(ref target) methods write this object's values into a target that already
 * exists. The copy constructors first build defaults with the parameterless constructor and then
 * call the source's Copy with the new instance as the target. Numbers, enums, ids and strings are
 * assigned directly, and most nested objects are replaced by new instances built from the
 * source's. Classes derived from DataBase run the base Copy before writing their own fields.
 */
using Geometry;
using SteelFrame;
using System;
using System.Collections.Generic;
namespace LN
{
    public partial class SteelMaster
    {
        public partial class Models
        {
            public partial class Girder : LN.SteelMaster.Models.DataBase, IDLCopy<LN.SteelMaster.Models.Girder>
            {
                #region IDLCopy メンバ

                /// <summary>
                /// Fills the target Girder from this one, starting with the DataBase fields.
                /// Material info, filler settings, the two end settings (L and R) and the rib
                /// settings each get a new object built from this girder's, rather than a shared
                /// reference. Plain values, ids and enums are assigned directly. A null target
                /// throws as soon as it is used.
                /// </summary>
                public void Copy(ref LN.SteelMaster.Models.Girder robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the Girder is first
                    // held in a local of type DataBase; the base Copy then fills that same object
                    // through it.
                    Models.DataBase robjItem1 = robjItem;
                    base.Copy(ref robjItem1);
                    robjItem.Symbol = this.Symbol;
                    robjItem.ID_FloorT = this.ID_FloorT;
                    robjItem.ID_FloorB = this.ID_FloorB;
                    robjItem.Kind = this.Kind;
                    robjItem.BzMatID = this.BzMatID;
                    // The ref overload of the MaterialInfo constructor is used here; GirderLR.Copy
                    // uses the by-value overload for the same kind of field.
                    robjItem.BzMatInfo = new BarModel.BarTypes.MaterialInfo(ref this.BzMatInfo);
                    robjItem.PartsID_Edge = this.PartsID_Edge;
                    robjItem.ID_JointL = this.ID_JointL;
                    robjItem.ID_JointR = this.ID_JointR;
                    robjItem.ID_JointM = this.ID_JointM;
                    robjItem.WplatePos = this.WplatePos;
                    robjItem.Awase = this.Awase;
                    robjItem.SetBackWebPos = this.SetBackWebPos;
                    robjItem.SetBackOffset = this.SetBackOffset;
                    robjItem.Filler = new SteelMaster.Models.FillerSetting(ref this.Filler);
                    // The left and right end settings are built separately, so the target's L and
                    // R never share an instance with each other or with the source.
                    robjItem.L = new SteelMaster.Models.GirderLR(ref this.L);
                    robjItem.R = new SteelMaster.Models.GirderLR(ref this.R);
                    robjItem.Rib = new SteelMaster.Models.GirderRib(ref this.Rib);
                    robjItem.Hanch = this.Hanch;
                    robjItem.DataVersion = this.DataVersion;
                }
                #endregion
            }

            /// <summary>
            /// Settings for one end of a girder: haunch types and dimensions for web and flange,
            /// material, side plate, cut position, column joint id and filler. A Girder keeps one
            /// instance for each end, in L and R.
            /// </summary>
            public class GirderLR : IDLCopy<Models.GirderLR>
            {
                public LN.SteelMaster.Enums.Girder.HchType_FLG HchType_FLG;
                public LN.SteelMaster.Enums.Girder.HchType_WEB HchType_WEB;
                public int BzMatID;
                public BarModel.BarTypes.MaterialInfo BzMatInfo;
                /// <summary>
                /// The length matters: Copy writes into the target's existing arrays rather than
                /// replacing them, so each target array must hold at least as many items as the
                /// source's.
                /// </summary>
                public double[] ValueWEB = new double[3];
                public double[] ValueFLG = new double[4];
                public double R_WEB;
                public double R_FLG;
                public int PartsID_SidePlate;
                public LN.SteelMaster.Enums.Girder.GirderItaKind ItaFlg;
                public double ItaDist;
                public double CutPos;
                public int ID_ColumnJoint;
                public LN.SteelMaster.Models.FillerSetting Filler;
                public LN.SteelMaster.Enums.CommonEnums.Hanch Hanch;

                /// <summary>
                /// Sets every field to a start value, including new material and filler objects and
                /// fresh zeroed arrays of 3 web values and 4 flange values. The copy constructor
                /// and Copy rely on these arrays already existing.
                /// </summary>
                public GirderLR()
                {
                    HchType_FLG = Enums.Girder.HchType_FLG.Tp1;
                    HchType_WEB = Enums.Girder.HchType_WEB.Tp1;
                    BzMatID = 0;
                    BzMatInfo = new BarModel.BarTypes.MaterialInfo();
                    ValueWEB = new double[3];
                    ValueFLG = new double[4];
                    PartsID_SidePlate = 0;
                    CutPos = 0d;
                    ItaFlg = Enums.Girder.GirderItaKind.None;
                    ItaDist = 0d;
                    ID_ColumnJoint = 0;
                    R_WEB = 0d;
                    R_FLG = 0d;
                    Filler = new SteelMaster.Models.FillerSetting();
                    Hanch = Enums.CommonEnums.Hanch.Parameter;
                }

                /// <summary>
                /// Builds defaults through this() and then lets the source write its values over
                /// them. After this(), ValueWEB and ValueFLG are arrays of length 3 and 4, ready
                /// for Copy to fill them.
                /// </summary>
                public GirderLR(ref SteelMaster.Models.GirderLR vobjItem) : this()
                {
                    // `this` cannot be passed by ref inside a class, so it is held in a local that
                    // can be.
                    LN.SteelMaster.Models.GirderLR robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                #region IDLCopy メンバ

                /// <summary>
                /// Copies each end setting into the target. The two value arrays are copied item by
                /// item into the target's own arrays, so source and target never share an array. If
                /// a source array is longer than the target's, Array.CopyTo throws
                /// ArgumentException; for example, a 4-item ValueWEB copied into the default 3-item
                /// array fails. A shorter source leaves the target's trailing items as they were.
                /// </summary>
                public void Copy(ref LN.SteelMaster.Models.GirderLR robjItem)
                {
                    robjItem.HchType_FLG = this.HchType_FLG;
                    robjItem.HchType_WEB = this.HchType_WEB;
                    robjItem.BzMatID = this.BzMatID;
                    robjItem.BzMatInfo = new BarModel.BarTypes.MaterialInfo(this.BzMatInfo);
                    this.ValueWEB.CopyTo(robjItem.ValueWEB, 0);
                    this.ValueFLG.CopyTo(robjItem.ValueFLG, 0);
                    robjItem.PartsID_SidePlate = this.PartsID_SidePlate;
                    robjItem.CutPos = this.CutPos;
                    robjItem.ItaFlg = this.ItaFlg;
                    robjItem.ItaDist = this.ItaDist;
                    robjItem.ID_ColumnJoint = this.ID_ColumnJoint;
                    robjItem.R_WEB = this.R_WEB;
                    robjItem.R_FLG = this.R_FLG;
                    // The filler is rebuilt from the source's filler, so later edits to the
                    // target's filler go through a different object.
                    robjItem.Filler = new SteelMaster.Models.FillerSetting(ref this.Filler);
                    robjItem.Hanch = this.Hanch;
                }
                #endregion
            }

            /// <summary>
            /// Rib settings for a girder: part id, rib kind, position kind, a position value and a
            /// connection position kind. All of these are plain values, so Copy needs no nested
            /// objects.
            /// </summary>
            public class GirderRib : IDLCopy<Models.GirderRib>
            {
                public int ID_Parts;
                public LN.SteelMaster.Enums.Girder.RibKind RibKind;
                public LN.SteelMaster.Enums.Girder.RibPosKind RibPosKind;
                public double Position;
                public LN.SteelMaster.Enums.Girder.RibConPosKind RibConPosKind;
                /// <summary>
                /// The defaults describe no rib: RibKind None, position 0, with the first position
                /// kind and connection type.
                /// </summary>
                public GirderRib()
                {
                    ID_Parts = 0;
                    RibKind = Enums.Girder.RibKind.None;
                    RibPosKind = Enums.Girder.RibPosKind.Pos;
                    Position = 0d;
                    RibConPosKind = Enums.Girder.RibConPosKind.Type1;
                }
                /// <summary>
                /// Takes its values from the source through Copy after the defaults are set, so a
                /// null source throws a NullReferenceException.
                /// </summary>
                public GirderRib(ref SteelMaster.Models.GirderRib vobjItem) : this()
                {
                    LN.SteelMaster.Models.GirderRib robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                #region IDLCopy メンバ

                /// <summary>
                /// Each field is a value type, so plain assignment fully separates the target from
                /// the source.
                /// </summary>
                public void Copy(ref LN.SteelMaster.Models.GirderRib robjItem)
                {
                    robjItem.ID_Parts = this.ID_Parts;
                    robjItem.RibKind = this.RibKind;
                    robjItem.RibPosKind = this.RibPosKind;
                    robjItem.Position = this.Position;
                    robjItem.RibConPosKind = this.RibConPosKind;
                }

                #endregion
            }
            /// <summary>
            /// A beam record on top of the shared DataBase fields. It holds top and bottom floor
            /// ids, material, left, right and middle joint ids, edge and filler part ids, kind,
            /// filler settings, haunch mode and a data version.
            /// </summary>
            public class Beam : LN.SteelMaster.Models.DataBase, IDLCopy<LN.SteelMaster.Models.Beam>
            {
                public LN.SteelMaster.Enums.CommonEnums.OnOff Symbol;

                public int ID_FloorT;
                public int ID_FloorB;

                public int BzMatID;
                public BarModel.BarTypes.MaterialInfo BzMatInfo;

                public int ID_JointL;

                public int ID_JointR;
                public int ID_JointM;

                public int PartsID_Edge;
                public int PartsID_Filler;

                public LN.SteelMaster.Enums.Beam.Kind Kind;
                public LN.SteelMaster.Models.FillerSetting Filler;

                public LN.SteelMaster.Enums.CommonEnums.Hanch Hanch;
                public int DataVersion;

                /// <summary>
                /// The defaults: symbol off, all ids 0, the first beam kind, the parameter haunch
                /// mode, version 0, and fresh material and filler objects.
                /// </summary>
                public Beam()
                {
                    Symbol = Enums.CommonEnums.OnOff.OFF;
                    ID_FloorT = 0;
                    ID_FloorB = 0;
                    BzMatID = 0;
                    BzMatInfo = new BarModel.BarTypes.MaterialInfo();
                    ID_JointL = 0;
                    ID_JointR = 0;
                    ID_JointM = 0;
                    PartsID_Edge = 0;
                    PartsID_Filler = 0;
                    Kind = Enums.Beam.Kind.Type1;
                    Filler = new SteelMaster.Models.FillerSetting();
                    Hanch = Enums.CommonEnums.Hanch.Parameter;
                    DataVersion = 0;
                }
                /// <summary>
                /// Builds defaults and then copies from the source. The by-ref constructor below
                /// forwards here, so both forms behave the same.
                /// </summary>
                public Beam(SteelMaster.Models.Beam vobjItem) : this()
                {
                    LN.SteelMaster.Models.Beam robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }

                /// <summary>
                /// The ref form only forwards to the by-value constructor. Nothing is written back
                /// to the caller's variable.
                /// </summary>
                public Beam(ref SteelMaster.Models.Beam vobjItem)
                    : this(vobjItem)
                { }
                #region IDLCopy メンバ

                /// <summary>
                /// Fills the target from this beam, with the DataBase fields first, then the beam's
                /// own values. Material info and filler settings are rebuilt as new objects; all
                /// other fields are ids, enums or numbers that are assigned directly.
                /// </summary>
                public void Copy(ref LN.SteelMaster.Models.Beam robjItem)
                {
                    // The upcast local is needed because the base Copy takes `ref DataBase`, and a
                    // Beam variable cannot be passed there directly.
                    SteelMaster.Models.DataBase robjDataBase = robjItem;
                    base.Copy(ref robjDataBase);
                    robjItem.Symbol = this.Symbol;
                    robjItem.ID_FloorT = this.ID_FloorT;
                    robjItem.ID_FloorB = this.ID_FloorB;
                    robjItem.BzMatID = this.BzMatID;
                    robjItem.BzMatInfo = new BarModel.BarTypes.MaterialInfo(ref this.BzMatInfo);
                    robjItem.ID_JointL = this.ID_JointL;
                    robjItem.ID_JointR = this.ID_JointR;
                    robjItem.ID_JointM = this.ID_JointM;
                    robjItem.PartsID_Edge = this.PartsID_Edge;
                    robjItem.PartsID_Filler = this.PartsID_Filler;
                    robjItem.Kind = this.Kind;
                    robjItem.Filler = new SteelMaster.Models.FillerSetting(ref this.Filler);
                    robjItem.Hanch = this.Hanch;
                    robjItem.DataVersion = this.DataVersion;
                }
                #endregion
            }

            /// <summary>
            /// The shape of one edge side, given by a shape kind, X and Y values and a value R,
            /// with a static equality test.
            /// </summary>
            public class EdgeSide : IDLCopy<Models.EdgeSide>
            {
                public LN.SteelMaster.Enums.CommonEnums.HagoSideShape Shape;
                public double X;
                public double Y;
                public double R;

                public EdgeSide()
                {
                    Shape = Enums.CommonEnums.HagoSideShape.None;
                    X = 0d;
                    Y = 0d;
                    R = 0d;
                }

                /// <summary>
                /// Copies through Copy after the defaults are set. The source is taken by value
                /// here, unlike most copy constructors in this file.
                /// </summary>
                public EdgeSide(SteelMaster.Models.EdgeSide vobjItem)
                    : this()
                {
                    LN.SteelMaster.Models.EdgeSide robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }

                #region IDLCopy メンバ

                /// <summary>
                /// All four fields are value types, so the target ends up fully independent of the
                /// source.
                /// </summary>
                public void Copy(ref LN.SteelMaster.Models.EdgeSide robjItem)
                {
                    robjItem.Shape = this.Shape;
                    robjItem.X = this.X;
                    robjItem.Y = this.Y;
                    robjItem.R = this.R;
                }

                /// <summary>
                /// Compares two edge sides field by field and returns false at the first field that
                /// differs, checking Shape, then X, Y and R. The doubles are compared exactly, so
                /// values that differ only by rounding (0.1 + 0.2 against 0.3) count as different.
                /// Because NaN is never equal to itself, a side whose X is NaN compares unequal
                /// even to itself. A null argument throws a NullReferenceException when its Shape
                /// is read.
                /// </summary>
                public static bool Comp(ref LN.SteelMaster.Models.EdgeSide vobjItem1, ref LN.SteelMaster.Models.EdgeSide vobjItem2)
                {
                    if (vobjItem1.Shape != vobjItem2.Shape)
                    {
                        return false;
                    }

                    // Checking starts with the cheap enum comparison, so sides of different shapes
                    // are rejected before any coordinate is looked at.
                    if (vobjItem1.X != vobjItem2.X)
                    {
                        return false;
                    }

                    if (vobjItem1.Y != vobjItem2.Y)
                    {
                        return false;
                    }

                    if (vobjItem1.R != vobjItem2.R)
                    {
                        return false;
                    }
                    return true;
                }

                #endregion
            }

            /// <summary>
            /// A column base plate record on top of DataBase. It holds plate size and thickness,
            /// material, maker data, listing position, anchor bolts and bolt layout, corner cuts,
            /// ribs, support plate, stiffener, weld settings and several optional sub-records that
            /// stay null until they are set.
            /// </summary>
            public class Base : SteelMaster.Models.DataBase, IDLCopy<Models.Base>
            {
                public LN.SteelMaster.Enums.CommonEnums.OnOff Symbol;
                public LN.SteelMaster.Enums.Base.Kind BaseKind;
                public int BzMatID;
                public BarModel.BarTypes.MaterialInfo BzMatInfo;
                public int ID_StdBPL;
                public double PLThick;
                public zDL_Point Size;
                public string BaseKey;
                public LN.SteelMaster.Enums.Base.ReadyKind ColumnShape;
                public int MatID_Maker;
                public BarModel.BarTypes.Material MakerSize;
                public LN.SteelMaster.Models.BaseListInfo ListInfo;
                public LN.SteelMaster.Enums.Base.PipeShape PipeShape;
                public double InsideDiameter;
                public zDL_Point Alignment;
                public zDL_Point AlignmentSp;
                public double DrillDiameter;
                public double Gap2CA;
                public LN.SteelMaster.Models.BaseBolt Bolt;
                public int ID_Stud;
                public LN.SteelMaster.Enums.Base.RotFlg RotFlg;
                public double Edge1;
                public double Edge2;
                public LN.SteelMaster.Models.BaseEdgeCut EdgeCut;
                public LN.SteelMaster.Models.BaseRibAll RibAll;
                public LN.SteelMaster.Models.BaseSupportPlate SupportPlate;
                public LN.SteelMaster.Models.BasePCut PCut;
                public int Stiffener_StdID;
                public double Stiffener_Thick;
                public byte KBolt;
                public int PLCount;
                public bool blnMode_JointPipe;
                /// <summary>
                /// Starts as null in both constructors, and Copy keeps it null in the target when
                /// the source is null.
                /// </summary>
                public LN.SteelMaster.Models.SRCBase SRCBase;
                public int Version;
                public LN.SteelMaster.Models.Base_Mitevik MitevikInfo;
                public LN.SteelMaster.Enums.Base.LDoubleNut LDoubleNut_Value;
                public string LDoubleNut_String;
                public string Add_ListInfo;
                public LN.SteelMaster.Models.Base_Mitevik_Tio_Input Mitevik_Tio_Info;
                public int WeldID_FU;
                public int WeldID_FD;
                public int WeldID_W;
                public LN.SteelMaster.Enums.Joint.Weld.AngleKind AngleKind_FU;
                public LN.SteelMaster.Enums.Joint.Weld.AngleKind AngleKind_FD;
                public LN.SteelMaster.Models.ComWeldScallop Scallop_FU;
                public LN.SteelMaster.Models.ComWeldScallop Scallop_FD;
                public LN.SteelMaster.Enums.Base.TeiPlateKind TeiPlateKind;
                public int BzMatID_TeiPlate;
                public double HoleEdge;
                public double HoleEdgePos;
                /// <summary>
                /// The parameterless defaults. SRCBase, MitevikInfo and Mitevik_Tio_Info start
                /// null, while every other nested object is created here, so code reading a default
                /// Base must check those three for null before use.
                /// </summary>
                public Base()
                {
                    Symbol = Enums.CommonEnums.OnOff.OFF;
                    BaseKind = Enums.Base.Kind.SBase;
                    BzMatID = 0;
                    BzMatInfo = new BarModel.BarTypes.MaterialInfo();
                    ID_StdBPL = 0;
                    PLThick = 0d;
                    Size = new zDL_Point();
                    BaseKey = "";
                    ColumnShape = Enums.Base.ReadyKind.Column;
                    MatID_Maker = 0;
                    MakerSize = new BarModel.BarTypes.Material();
                    ListInfo = new SteelMaster.Models.BaseListInfo();
                    PipeShape = Enums.Base.PipeShape.Rect;
                    InsideDiameter = 0d;
                    Alignment = new zDL_Point();
                    AlignmentSp = new zDL_Point();
                    DrillDiameter = 0d;
                    Gap2CA = 0d;
                    Bolt = new SteelMaster.Models.BaseBolt();
                    ID_Stud = 0;
                    RotFlg = Enums.Base.RotFlg.Ang0;
                    Edge1 = 0d;
                    Edge2 = 0d;
                    EdgeCut = new SteelMaster.Models.BaseEdgeCut();
                    RibAll = new SteelMaster.Models.BaseRibAll();
                    SupportPlate = new SteelMaster.Models.BaseSupportPlate();
                    PCut = new LN.SteelMaster.Models.BasePCut();
                    Stiffener_StdID = 0;
                    Stiffener_Thick = 0;
                    KBolt = byte.MaxValue;
                    PLCount = 1;
                    blnMode_JointPipe = false;
                    this.SRCBase = null;
                    Version = 1;
                    MitevikInfo = null;
                    LDoubleNut_Value = Enums.Base.LDoubleNut.Parameter;
                    LDoubleNut_String = "";
                    Add_ListInfo = "";
                    Mitevik_Tio_Info = null;
                    WeldID_FU = 0;
                    WeldID_FD = 0;
                    WeldID_W = 0;
                    AngleKind_FU = Enums.Joint.Weld.AngleKind.Type1;
                    AngleKind_FD = Enums.Joint.Weld.AngleKind.Type1;
                    Scallop_FU = new SteelMaster.Models.ComWeldScallop();
                    Scallop_FD = new SteelMaster.Models.ComWeldScallop();
                    TeiPlateKind = Enums.Base.TeiPlateKind.Rect;
                    BzMatID_TeiPlate = 0;
                    HoleEdge = 0d;
                    HoleEdgePos = 0d;
                }
                /// <summary>
                /// Sets the same defaults as the parameterless constructor, except for
                /// DrillDiameter and a bolt created with the given length. It writes every value
                /// itself instead of chaining to this(), so a new field needs its default added to
                /// both constructors.
                /// </summary>
                public Base(double vdblBoltLength, double vdblDrillDiameter)
                {
                    Symbol = Enums.CommonEnums.OnOff.OFF;
                    BaseKind = Enums.Base.Kind.SBase;
                    BzMatID = 0;
                    BzMatInfo = new BarModel.BarTypes.MaterialInfo();
                    ID_StdBPL = 0;
                    PLThick = 0d;
                    Size = new zDL_Point();
                    BaseKey = "";
                    ColumnShape = Enums.Base.ReadyKind.Column;
                    MatID_Maker = 0;
                    MakerSize = new BarModel.BarTypes.Material();
                    ListInfo = new SteelMaster.Models.BaseListInfo();
                    PipeShape = Enums.Base.PipeShape.Rect;
                    InsideDiameter = 0d;
                    Alignment = new zDL_Point();
                    AlignmentSp = new zDL_Point();
                    DrillDiameter = vdblDrillDiameter;
                    Gap2CA = 0d;
                    // The bolt length only goes to BaseBolt(double), which sets Length after its
                    // own defaults; for example, new Base(300, 24) gives Bolt.Length 300 and
                    // DrillDiameter 24.
                    Bolt = new SteelMaster.Models.BaseBolt(vdblBoltLength);
                    ID_Stud = 0;
                    RotFlg = Enums.Base.RotFlg.Ang0;
                    Edge1 = 0d;
                    Edge2 = 0d;
                    EdgeCut = new LN.SteelMaster.Models.BaseEdgeCut();
                    RibAll = new LN.SteelMaster.Models.BaseRibAll();
                    SupportPlate = new LN.SteelMaster.Models.BaseSupportPlate();
                    PCut = new LN.SteelMaster.Models.BasePCut();
                    Stiffener_StdID = 0;
                    Stiffener_Thick = 0;
                    KBolt = byte.MaxValue;
                    PLCount = 1;
                    blnMode_JointPipe = false;
                    SRCBase = null;
                    Version = 1;
                    MitevikInfo = null;
                    LDoubleNut_Value = Enums.Base.LDoubleNut.Parameter;
                    LDoubleNut_String = "";
                    Add_ListInfo = "";
                    Mitevik_Tio_Info = null;
                    WeldID_FU = 0;
                    WeldID_FD = 0;
                    WeldID_W = 0;
                    AngleKind_FU = Enums.Joint.Weld.AngleKind.Type1;
                    AngleKind_FD = Enums.Joint.Weld.AngleKind.Type1;
                    Scallop_FU = new SteelMaster.Models.ComWeldScallop();
                    Scallop_FD = new SteelMaster.Models.ComWeldScallop();
                    TeiPlateKind = Enums.Base.TeiPlateKind.Rect;
                    BzMatID_TeiPlate = 0;
                    HoleEdge = 0d;
                    HoleEdgePos = 0d;
                }
                /// <summary>
                /// Builds the defaults and then overwrites them through Copy. The nested objects
                /// made by this() are replaced by the ones Copy creates from the source.
                /// </summary>
                public Base(SteelMaster.Models.Base vobjItem) : this()
                {
                    LN.SteelMaster.Models.Base robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                /// <summary>
                /// Forwards to the by-value constructor, so the caller's variable is never changed.
                /// </summary>
                public Base(ref SteelMaster.Models.Base vobjItem) :
                    this(vobjItem)
                { }
                #region IDLCopy メンバ

                /// <summary>
                /// Fills the target base plate from this one, starting with the DataBase fields.
                /// Points, material, maker size, list info, bolt, edge cuts, ribs, support plate,
                /// stamped cut (PCut) and scallops are each rebuilt as new objects. The three
                /// optional sub-records are copied only when present. Strings are assigned
                /// directly, which is harmless because .NET strings are immutable.
                /// </summary>
                public void Copy(ref LN.SteelMaster.Models.Base robjItem)
                {
                    SteelMaster.Models.DataBase robjDataBase = robjItem;
                    // Runs the shared DataBase part of the copy before any base-plate field, using
                    // the same upcast-to-local step as Beam.Copy.
                    base.Copy(ref robjDataBase);
                    robjItem.Symbol = this.Symbol;
                    robjItem.BaseKind = this.BaseKind;
                    robjItem.BzMatID = this.BzMatID;
                    robjItem.BzMatInfo = new BarModel.BarTypes.MaterialInfo(this.BzMatInfo);
                    robjItem.ID_StdBPL = this.ID_StdBPL;
                    robjItem.PLThick = this.PLThick;
                    // A new point is built from the source's Size; Alignment and AlignmentSp below
                    // are handled the same way.
                    robjItem.Size = new zDL_Point(this.Size);
                    robjItem.BaseKey = this.BaseKey;
                    robjItem.ColumnShape = this.ColumnShape;
                    robjItem.MatID_Maker = this.MatID_Maker;
                    robjItem.MakerSize = new BarModel.BarTypes.Material(this.MakerSize);
                    robjItem.ListInfo = new SteelMaster.Models.BaseListInfo(ref this.ListInfo);
                    robjItem.PipeShape = this.PipeShape;
                    robjItem.InsideDiameter = this.InsideDiameter;
                    robjItem.Alignment = new zDL_Point(this.Alignment);
                    robjItem.AlignmentSp = new zDL_Point(this.AlignmentSp);
                    robjItem.DrillDiameter = this.DrillDiameter;
                    robjItem.Gap2CA = this.Gap2CA;
                    // The bolt is rebuilt through BaseBolt's copy constructor, which also gives
                    // the target its own bolt input and its own coordinate list.
                    robjItem.Bolt = new SteelMaster.Models.BaseBolt(ref this.Bolt);
                    robjItem.ID_Stud = this.ID_Stud;
                    robjItem.RotFlg = this.RotFlg;
                    robjItem.Edge1 = this.Edge1;
                    robjItem.Edge2 = this.Edge2;
                    robjItem.EdgeCut = new SteelMaster.Models.BaseEdgeCut(ref this.EdgeCut);
                    robjItem.RibAll = new SteelMaster.Models.BaseRibAll(ref this.RibAll);
                    robjItem.SupportPlate = new SteelMaster.Models.BaseSupportPlate(ref 
                    this.SupportPlate);
                    robjItem.PCut = new  SteelMaster.Models.BasePCut(ref this.PCut);
                    robjItem.Stiffener_StdID = this.Stiffener_StdID;
                    robjItem.Stiffener_Thick = this.Stiffener_Thick;
                    robjItem.KBolt = this.KBolt;
                    robjItem.PLCount = this.PLCount;
                    robjItem.blnMode_JointPipe = this.blnMode_JointPipe;
                    // SRCBase is null by default, so the copy constructor runs only when there is
                    // a source object. A null source leaves the target's SRCBase null rather than
                    // making an empty one.
                    if (this.SRCBase == null)
                    {
                        robjItem.SRCBase = null;
                    }
                    else
                    {
                        robjItem.SRCBase = new LN.SteelMaster.Models.SRCBase(ref this.SRCBase);
                    }
                    robjItem.Version = this.Version;
                    // MitevikInfo is also null by default and is copied the same way: null stays
                    // null, and otherwise a new Base_Mitevik is made.
                    if (this.MitevikInfo == null)
                    {
                        robjItem.MitevikInfo = null;
                    }
                    else
                    {
                        robjItem.MitevikInfo = new LN.SteelMaster.Models.Base_Mitevik(this.MitevikInfo);
                    }
                    robjItem.LDoubleNut_Value = this.LDoubleNut_Value;
                    robjItem.LDoubleNut_String = this.LDoubleNut_String;
                    robjItem.Add_ListInfo = this.Add_ListInfo;
                    // Mitevik_Tio_Info follows the same null-preserving rule.
                    if (this.Mitevik_Tio_Info == null)
                    {
                        robjItem.Mitevik_Tio_Info = null;
                    }
                    else
                    {
                        robjItem.Mitevik_Tio_Info = new LN.SteelMaster.Models.Base_Mitevik_Tio_Input(ref 
                        this.Mitevik_Tio_Info);
                    }
                    robjItem.WeldID_FU = this.WeldID_FU;
                    robjItem.WeldID_FD = this.WeldID_FD;
                    robjItem.WeldID_W = this.WeldID_W;
                    robjItem.AngleKind_FU = this.AngleKind_FU;
                    robjItem.AngleKind_FD = this.AngleKind_FD;
                    // Each scallop setting gets its own new object, so the upper and lower
                    // scallops of the target stay separate from each other and from the source.
                    robjItem.Scallop_FU =new LN.SteelMaster.Models.ComWeldScallop(this.Scallop_FU);
                    robjItem.Scallop_FD = new LN.SteelMaster.Models.ComWeldScallop(this.Scallop_FD);
                    robjItem.TeiPlateKind = this.TeiPlateKind;
                    robjItem.BzMatID_TeiPlate = this.BzMatID_TeiPlate;
                    robjItem.HoleEdge = this.HoleEdge;
                    robjItem.HoleEdgePos = this.HoleEdgePos;
                }
                #endregion
            }

            /// <summary>
            /// Listing settings for a base plate: a Draw byte, a point and a Rotate byte.
            /// </summary>
            public class BaseListInfo : IDLCopy<Models.BaseListInfo>
            {
                public byte Draw;
                public zDL_Point Point;
                public byte Rotate;

                /// <summary>
                /// Starts with Draw 2, Rotate 1 and a new point.
                /// </summary>
                public BaseListInfo()
                {
                    Draw = 2;
                    Point = new zDL_Point();
                    Rotate = 1;
                }
                /// <summary>
                /// Copies through Copy after the defaults are set, so the new instance gets its own
                /// point.
                /// </summary>
                public BaseListInfo(ref SteelMaster.Models.BaseListInfo vobjItem) : this()
                {
                    LN.SteelMaster.Models.BaseListInfo robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                #region IDLCopy メンバ

                public void Copy(ref LN.SteelMaster.Models.BaseListInfo robjItem)
                {
                    robjItem.Draw = this.Draw;
                    // This uses the ref overload of the zDL_Point constructor, while Base.Copy
                    // uses the by-value one for its points.
                    robjItem.Point = new zDL_Point(ref this.Point);
                    robjItem.Rotate = this.Rotate;
                }
                #endregion
            }

            /// <summary>
            /// Bolt settings for an edge plate: connection kind, bolt kind, diameter, drill
            /// diameter, length, hole, layout input, coordinates, L1–L3 and D values, bolt source,
            /// anchor bolt ids and shape. BaseBolt has a constructor that converts one of these
            /// into a BaseBolt.
            /// </summary>
            public class EdgePlateBolt : IDLCopy<Models.EdgePlateBolt>
            {
                public LN.SteelMaster.Enums.Joint.GstEnums.EdgePlateConnect Connect;

                public int BoltKind;
                public double Diameter;
                public double DrillDiameter;
                public double Length;
                public double Hole;

                public SteelMaster.Models.BaseBoltInput Input;
                public List<zDL_Point> Coord;

                public double L1;
                public double L2;
                public double L3;
                public double D;

                public LN.SteelMaster.Enums.Joint.Base.UseBolt UseBolt;
                public int AnchorBolt_ID;
                public int AnchorBolt_StdID;

                public LN.SteelMaster.Enums.Base.BoltShape Shape;

                public EdgePlateBolt()
                {
                    Connect = Enums.Joint.GstEnums.EdgePlateConnect.Type1;
                    BoltKind = 0;
                    Diameter = 0d;
                    // DrillDiameter and Length start at double.MaxValue rather than 0, and that
                    // value carries over into any BaseBolt converted from an edge plate bolt that
                    // was never filled in.
                    DrillDiameter = double.MaxValue;
                    Length = double.MaxValue;
                    Hole = 0d;
                    Input = new SteelMaster.Models.BaseBoltInput();
                    Coord = new List<zDL_Point>();
                    L1 = 0d;
                    L2 = 0d;
                    L3 = 0d;
                    D = 0d;
                    UseBolt = Enums.Joint.Base.UseBolt.BoltMst;
                    AnchorBolt_ID = 0;
                    AnchorBolt_StdID = 0;
                    Shape = Enums.Base.BoltShape.J;
                }
                /// <summary>
                /// Copies through Copy after the defaults are set, so the new instance gets its own
                /// input object and coordinate list.
                /// </summary>
                public EdgePlateBolt(ref SteelMaster.Models.EdgePlateBolt vobjItem) : this()
                {
                    LN.SteelMaster.Models.EdgePlateBolt robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                #region IDLCopy メンバ

                /// <summary>
                /// Copies every edge-plate bolt setting into the target. The input is rebuilt and
                /// the coordinate list is a new list, while numbers and enums are assigned
                /// directly.
                /// </summary>
                public void Copy(ref LN.SteelMaster.Models.EdgePlateBolt robjItem)
                {
                    robjItem.Connect = this.Connect;
                    robjItem.BoltKind = this.BoltKind;
                    robjItem.Diameter = this.Diameter;
                    robjItem.DrillDiameter = this.DrillDiameter;
                    robjItem.Length = this.Length;
                    robjItem.Hole = this.Hole;
                    robjItem.Input = new LN.SteelMaster.Models.BaseBoltInput(ref this.Input);
                    // The new list holds the same elements as the source list, but adding or
                    // removing points in one list does not change the other. A null Coord makes
                    // the List constructor throw ArgumentNullException.
                    robjItem.Coord = new List<zDL_Point>(this.Coord);
                    robjItem.L1 = this.L1;
                    robjItem.L2 = this.L2;
                    robjItem.L3 = this.L3;
                    robjItem.D = this.D;
                    robjItem.UseBolt = this.UseBolt;
                    robjItem.AnchorBolt_ID = this.AnchorBolt_ID;
                    robjItem.AnchorBolt_StdID = this.AnchorBolt_StdID;
                    robjItem.Shape = this.Shape;
                }

                #endregion
            }

            /// <summary>
            /// Anchor bolt settings for a base plate: bolt id, diameter, length, layout input,
            /// coordinates, shape, standard id, L1–L3 and D values, bolt source and joint anchor
            /// bolt id.
            /// </summary>
            public class BaseBolt : IDLCopy<Models.BaseBolt>
            {
                public int BoltID;
                public double Diameter;
                public double Length;
                public SteelMaster.Models.BaseBoltInput Input;
                public List<zDL_Point> Coord;
                public LN.SteelMaster.Enums.Base.BoltShape Shape;
                public int StdID;
                public double L1;
                public double L2;
                public double L3;
                public double D;
                public LN.SteelMaster.Enums.Joint.Base.UseBolt UseBolt_JointMst;
                public int AnchorBoltID_Joint;

                /// <summary>
                /// The defaults: zero sizes and ids, J shape, the BoltMst source, an empty
                /// coordinate list and a fresh input.
                /// </summary>
                public BaseBolt()
                {
                    BoltID = 0;
                    Diameter = 0d;
                    Length = 0d;
                    Input = new SteelMaster.Models.BaseBoltInput();
                    Coord = new List<zDL_Point>();
                    Shape = Enums.Base.BoltShape.J;
                    StdID = 0;
                    L1 = 0d;
                    L2 = 0d;
                    L3 = 0d;
                    D = 0d;
                    UseBolt_JointMst = Enums.Joint.Base.UseBolt.BoltMst;
                    AnchorBoltID_Joint = 0;
                }

                /// <summary>
                /// Sets the length only after this() has run, so every other field keeps its
                /// default; new BaseBolt(300) differs from new BaseBolt() only in Length.
                /// </summary>
                public BaseBolt(double vdblBoltLength) : this()
                {
                    Length = vdblBoltLength;
                }
                /// <summary>
                /// Copies from another BaseBolt through Copy after the defaults are set.
                /// </summary>
                public BaseBolt(ref SteelMaster.Models.BaseBolt vobjItem) : this()
                {
                    LN.SteelMaster.Models.BaseBolt robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                /// <summary>
                /// Converts an edge plate bolt into a base bolt, with these fields renamed on the
                /// way: BoltKind goes to BoltID, AnchorBolt_StdID to StdID, UseBolt to
                /// UseBolt_JointMst and AnchorBolt_ID to AnchorBoltID_Joint. Connect, DrillDiameter
                /// and Hole have no BaseBolt field and are not carried over.
                /// </summary>
                public BaseBolt(ref SteelMaster.Models.EdgePlateBolt vobjEdgePlateBolt) : this()
                {
                    BoltID = vobjEdgePlateBolt.BoltKind;
                    Diameter = vobjEdgePlateBolt.Diameter;
                    // An unfilled edge plate bolt has Length double.MaxValue, so the converted
                    // bolt has that length as well, not BaseBolt's default of 0.
                    Length = vobjEdgePlateBolt.Length;
                    Input = new SteelMaster.Models.BaseBoltInput(vobjEdgePlateBolt.Input);
                    // The new list holds the same points as the source list, so adding or removing
                    // points later does not affect the edge plate bolt's list.
                    Coord = new List<zDL_Point>(vobjEdgePlateBolt.Coord);
                    Shape = vobjEdgePlateBolt.Shape;
                    StdID = vobjEdgePlateBolt.AnchorBolt_StdID;
                    L1 = vobjEdgePlateBolt.L1;
                    L2 = vobjEdgePlateBolt.L2;
                    L3 = vobjEdgePlateBolt.L3;
                    D = vobjEdgePlateBolt.D;
                    UseBolt_JointMst = vobjEdgePlateBolt.UseBolt;
                    AnchorBoltID_Joint = vobjEdgePlateBolt.AnchorBolt_ID;
                }
                #region IDLCopy メンバ

                /// <summary>
                /// Copies every bolt field into the target, with a rebuilt input and a new
                /// coordinate list; all other fields are values.
                /// </summary>
                public void Copy(ref LN.SteelMaster.Models.BaseBolt robjItem)
                {
                    robjItem.BoltID = this.BoltID;
                    robjItem.Diameter = this.Diameter;
                    robjItem.Length = this.Length;
                    robjItem.Input = new LN.SteelMaster.Models.BaseBoltInput(ref this.Input);
                    // The new list holds the source's elements, so adding or removing points on
                    // either side does not change the other list.
                    robjItem.Coord = new List<zDL_Point>(this.Coord);
                    robjItem.Shape = this.Shape;
                    robjItem.StdID = this.StdID;
                    robjItem.L1 = this.L1;
                    robjItem.L2 = this.L2;
                    robjItem.L3 = this.L3;
                    robjItem.D = this.D;
                    robjItem.UseBolt_JointMst = this.UseBolt_JointMst;
                    robjItem.AnchorBoltID_Joint = this.AnchorBoltID_Joint;
                }
                #endregion
            }


            /// <summary>
            /// The bolt layout input: a bolt count, an arrangement type and four values A–D.
            /// BaseBolt and EdgePlateBolt both hold one of these.
            /// </summary>
            public class BaseBoltInput : IDLCopy<Models.BaseBoltInput>
            {
                public byte Count;
                public LN.SteelMaster.Enums.Base.BoltArr Arr;
                public double ValueA;
                public double ValueB;
                public double ValueC;
                public double ValueD;

                public BaseBoltInput()
                {
                    Count = 0;
                    Arr = Enums.Base.BoltArr.Tp0;
                    ValueA = 0d;
                    ValueB = 0d;
                    ValueC = 0d;
                    ValueD = 0d;
                }
                /// <summary>
                /// Copies through Copy after the defaults are set. The by-value overload below
                /// forwards here, so BaseBolt's conversion constructor can pass a plain field.
                /// </summary>
                public BaseBoltInput(ref SteelMaster.Models.BaseBoltInput vobjItem) : this()
                {
                    LN.SteelMaster.Models.BaseBoltInput robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                /// <summary>
                /// The parameter is a local copy of the reference, so passing it on by ref cannot
                /// change the caller's variable.
                /// </summary>
                public BaseBoltInput(SteelMaster.Models.BaseBoltInput vobjItem) :
                    this(ref vobjItem)
                { }
                #region IDLCopy メンバ

                public void Copy(ref LN.SteelMaster.Models.BaseBoltInput robjItem)
                {
                    robjItem.Count = this.Count;
                    robjItem.Arr = this.Arr;
                    robjItem.ValueA = this.ValueA;
                    robjItem.ValueB = this.ValueB;
                    robjItem.ValueC = this.ValueC;
                    robjItem.ValueD = this.ValueD;
                }
                #endregion
            }

            /// <summary>
            /// One corner cut of a base plate: a cut kind, a width and a height.
            /// </summary>
            public class BaseEdgeCutOne : IDLCopy<Models.BaseEdgeCutOne>
            {
                public LN.SteelMaster.Enums.Base.EdgeCutKind Kind;
                public double Width;
                public double Height;

                public BaseEdgeCutOne()
                {
                    Kind = Enums.Base.EdgeCutKind.None;
                    Width = 0d;
                    Height = 0d;
                }
                /// <summary>
                /// Copies through Copy after the defaults are set: no cut, with zero width and
                /// height.
                /// </summary>
                public BaseEdgeCutOne(ref SteelMaster.Models.BaseEdgeCutOne vobjItem) : this()
                {
                    LN.SteelMaster.Models.BaseEdgeCutOne robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                #region IDLCopy メンバ

                /// <summary>
                /// All three fields are values, so the target is independent of the source after
                /// the copy.
                /// </summary>
                public void Copy(ref LN.SteelMaster.Models.BaseEdgeCutOne robjItem)
                {
                    robjItem.Kind = this.Kind;
                    robjItem.Width = this.Width;
                    robjItem.Height = this.Height;
                }

                #endregion
            }
            public partial class BaseEdgeCut : IDLCopy<Models.BaseEdgeCut>
            {
                /// <summary>
                /// Each corner has its own BaseEdgeCutOne, so changing one corner never changes
                /// another.
                /// </summary>
                public LN.SteelMaster.Models.BaseEdgeCutOne LeftUpper;
                public LN.SteelMaster.Models.BaseEdgeCutOne RightUpper;
                public LN.SteelMaster.Models.BaseEdgeCutOne LeftDown;
                public LN.SteelMaster.Models.BaseEdgeCutOne RightDown;

                /// <summary>
                /// Creates four separate cut records that all start with no cut.
                /// </summary>
                public BaseEdgeCut()
                {
                    LeftUpper = new SteelMaster.Models.BaseEdgeCutOne();
                    RightUpper = new SteelMaster.Models.BaseEdgeCutOne();
                    LeftDown = new SteelMaster.Models.BaseEdgeCutOne();
                    RightDown = new SteelMaster.Models.BaseEdgeCutOne();
                }
                /// <summary>
                /// Builds the four default corners and then lets the source's Copy write over them.
                /// </summary>
                public BaseEdgeCut(ref SteelMaster.Models.BaseEdgeCut vobjItem) : this()
                {
                    LN.SteelMaster.Models.BaseEdgeCut robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                /// <summary>
                /// The by-value form forwards to the ref form; Base.Copy calls the ref form
                /// directly.
                /// </summary>
                public BaseEdgeCut(SteelMaster.Models.BaseEdgeCut vobjItem) :
                    this(ref vobjItem)
                { }
            }
        }
    }
}
