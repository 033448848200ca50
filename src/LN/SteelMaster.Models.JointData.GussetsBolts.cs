/*
 * Holds the parameter sets for several joint parts (gussets, bolts, washers, pipe plates, coupler
 * sizes, roof bolts) and the Joint record that gathers one set of each. The nested classes share
 * one cloning scheme. The parameterless constructor sets defaults. The copy constructor runs it,
 * then calls the source's Copy with the new object as target. Copy writes the source's values into
 * the target and builds new instances for object-valued members rather than handing over the
 * source's references. WEB classes derived from ComWEB first let ComWEB.Copy fill the inherited
 * part, then copy their own fields.
 */
using System;
using System.Collections.Generic;
using Geometry;
using MaterialInfo = SteelFrame.BarModel.BarTypes.MaterialInfo;

namespace LN
{
    public partial class SteelMaster
    {
        #region Models

        public partial class Models
        {

            public partial class JointData
            {
                public partial class SupGusset
                {
                    public partial class WEB : ComWEB, Geometry.IDLCopy<WEB>
                    {
                        /// <summary>
                        /// Copies the ComWEB part first, then this partial's own settings, into
                        /// robjItem. Nested reference members are rebuilt, so the two objects do
                        /// not share a rib-data instance afterwards.
                        /// </summary>
                        public void Copy(ref WEB robjItem)
                        {
                            // A ref argument must be a variable of exactly the parameter's type,
                            // so the target is first held in a ComWEB local. If base.Copy assigned
                            // a new object to its ref parameter, only this local would change and
                            // robjItem would still point to the caller's object.
                            ComWEB vobjBase = robjItem;
                            base.Copy(ref vobjBase);

                            // Scalar and enum values are assigned directly; they are value types,
                            // so later edits to either object do not affect the other.
                            robjItem.GstLen = GstLen;

                            robjItem.LowerTypePLKind = LowerTypePLKind;
                            robjItem.ScallopKind = ScallopKind;
                            robjItem.ScallopRad = ScallopRad;
                            robjItem.Scallop_AngR = Scallop_AngR;

                            robjItem.TatiValue = TatiValue;
                            robjItem.PLThick_Rib = PLThick_Rib;
                            robjItem.UpperW_Rib = UpperW_Rib;
                            robjItem.LowerW_Rib = LowerW_Rib;

                            // RibData is the only member here built as a new object. Assigning the
                            // reference instead would let later edits to the copy's rib data
                            // change the source.
                            robjItem.RibData = new CommonRibData(this.RibData);

                            robjItem.KBolt = KBolt;
                            robjItem.FirstBolt = FirstBolt;
                            robjItem.RibPosition = RibPosition;
                            robjItem.LowerTatiValue = LowerTatiValue;
                            robjItem.RibMake = RibMake;
                        }
                    }
                }

                /// <summary>
                /// Connection-gusset parameters: an All wrapper holding a web gusset, an optional
                /// bolt set and piece settings.
                /// </summary>
                public class ConGusset
                {
                    /// <summary>
                    /// Top-level container stored in Joint.Info_ConGusset and cloned through Copy.
                    /// </summary>
                    public class All : Geometry.IDLCopy<All>
                    {
                        public WEB W;
                        /// <summary>
                        /// Unlike W, this bolt set may be null; the constructor leaves it null and
                        /// Copy keeps it null when the source has none.
                        /// </summary>
                        public Models.JointData.Bolt Bolt_Dbt;

                        public bool PieceTypeMat;
                        public int PieceCount;

                        /// <summary>
                        /// The defaults give a fresh web, no bolt set, PieceTypeMat off and a count
                        /// of zero, so a copy constructor always starts from a filled-in object
                        /// before Copy overwrites it.
                        /// </summary>
                        public All()
                        {
                            this.W = new WEB();
                            this.Bolt_Dbt = null;

                            this.PieceTypeMat = false;
                            this.PieceCount = 0;
                        }

                        /// <summary>
                        /// Runs the default constructor first so every member exists, then lets the
                        /// source overwrite them through its own Copy.
                        /// </summary>
                        public All(ref All vobjItem)
                            : this()
                        {
                            // In a class, this cannot be passed by ref, so it is placed in a local
                            // first. Copy then writes through the local into this same object.
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        /// <summary>
                        /// Builds a new WEB from the source's W instead of sharing it, then handles
                        /// the optional bolt set and the two piece fields.
                        /// </summary>
                        public void Copy(ref All robjItem)
                        {
                            robjItem.W = new WEB(ref this.W);

                            // Null stays null on the target. For example, copying a source with no
                            // bolt set onto a target that had one clears the target's bolt set
                            // instead of keeping the target's old one.
                            if (this.Bolt_Dbt == null)
                            {
                                robjItem.Bolt_Dbt = null;
                            }
                            else
                            {
                                robjItem.Bolt_Dbt = new Models.JointData.Bolt(ref this.Bolt_Dbt);
                            }

                            robjItem.PieceTypeMat = PieceTypeMat;
                            robjItem.PieceCount = PieceCount;
                        }
                    }

                    /// <summary>
                    /// Web-side gusset settings layered on ComWEB: gusset length, lower plate type,
                    /// scallop, rib plate sizes and placement, two bolt kinds, first bolt, cut
                    /// position and rib make.
                    /// </summary>
                    public class WEB : ComWEB, Geometry.IDLCopy<WEB>
                    {
                        public double GstLen;

                        public Enums.Joint.LowerType.PLKind LowerTypePLKind;
                        public Enums.CommonEnums.Scallop ScallopKind;
                        public double ScallopRad;
                        public double Scallop_AngR;

                        public double TatiValue;
                        public double PLThick_Rib;
                        public double UpperW_Rib;
                        public double LowerW_Rib;

                        /// <summary>
                        /// Rib details kept as a separate object; Copy rebuilds it so clones never
                        /// share it.
                        /// </summary>
                        public CommonRibData DRib;

                        /// <summary>
                        /// Two separate byte-sized bolt kinds. A byte holds 0 to 255, and both
                        /// start at the top of that range.
                        /// </summary>
                        public byte KBoltD;
                        public byte KBoltU;
                        public double FirstBolt;

                        public Enums.CommonEnums.OnOff CutPosition;
                        public double CutPositionValue;

                        public byte RibPosition;

                        public double LowerTatiValue;

                        public Enums.Joint.RibMake RibMake;

                        /// <summary>
                        /// Most numbers start at zero and the enums at their first listed kind.
                        /// PLThick_Rib, KBoltD/KBoltU and RibPosition are the exceptions, and Copy
                        /// carries them over unchanged.
                        /// </summary>
                        public WEB()
                        {
                            GstLen = 0;

                            LowerTypePLKind = Enums.Joint.LowerType.PLKind.Type1;
                            ScallopKind = Enums.CommonEnums.Scallop.Parameter;
                            ScallopRad = 0;
                            Scallop_AngR = 0;

                            TatiValue = 0;
                            // Starts at -1 rather than zero, unlike the other rib sizes. Code that
                            // tests for this value will see it on any clone of an untouched
                            // object.
                            PLThick_Rib = -1;
                            UpperW_Rib = 0;
                            LowerW_Rib = 0;

                            DRib = new CommonRibData();

                            // 255 is byte.MaxValue, the same starting value Pipe.All uses for its
                            // KBolt.
                            KBoltD = 255;
                            KBoltU = 255;
                            FirstBolt = 0;

                            CutPosition = Enums.CommonEnums.OnOff.OFF;
                            CutPositionValue = 0;

                            // Rib position starts at 1, not 0.
                            RibPosition = 1;
                            LowerTatiValue = 0;

                            RibMake = Enums.Joint.RibMake.Type1;
                        }

                        /// <summary>
                        /// Copy constructor. It sets defaults via this() before Copy runs, so
                        /// ComWEB's constructor has already run on the new object when base.Copy
                        /// fills it.
                        /// </summary>
                        public WEB(WEB vobjItem)
                            : this()
                        {
                            WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        /// <summary>
                        /// The ref overload just forwards to the by-value constructor. The argument
                        /// is never reassigned, so the caller's variable is left untouched. It
                        /// matches the new WEB(ref …) calls made by the All classes.
                        /// </summary>
                        public WEB(ref WEB vobjItem)
                            : this(vobjItem)
                        {
                        }

                        /// <summary>
                        /// Same order as the partial class above: base part first, then every field
                        /// this class declares, in declaration order.
                        /// </summary>
                        public void Copy(ref WEB robjItem)
                        {
                            ComWEB vobjBase = robjItem;
                            base.Copy(ref vobjBase);

                            robjItem.GstLen = GstLen;

                            robjItem.LowerTypePLKind = LowerTypePLKind;
                            robjItem.ScallopKind = ScallopKind;
                            robjItem.ScallopRad = ScallopRad;
                            robjItem.Scallop_AngR = Scallop_AngR;

                            robjItem.TatiValue = TatiValue;
                            robjItem.PLThick_Rib = PLThick_Rib;
                            robjItem.UpperW_Rib = UpperW_Rib;
                            robjItem.LowerW_Rib = LowerW_Rib;

                            // A new CommonRibData is built from the source's DRib so the two webs
                            // hold separate rib objects.
                            robjItem.DRib = new CommonRibData(this.DRib);

                            robjItem.KBoltD = KBoltD;
                            robjItem.KBoltU = KBoltU;
                            robjItem.FirstBolt = FirstBolt;

                            robjItem.CutPosition = CutPosition;
                            robjItem.CutPositionValue = CutPositionValue;

                            robjItem.RibPosition = RibPosition;
                            robjItem.LowerTatiValue = LowerTatiValue;

                            robjItem.RibMake = RibMake;
                        }
                    }
                }

                /// <summary>
                /// Parameters for the first brace bolt joint: a web wrapper whose WEB adds washer
                /// material and washer shape to ComWEB.
                /// </summary>
                public class BraceBolt1
                {
                    public class All : Geometry.IDLCopy<All>
                    {
                        public WEB W;

                        public All()
                        {
                            this.W = new WEB();
                        }

                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        public void Copy(ref All robjItem)
                        {
                            robjItem.W = new WEB(ref this.W);
                        }
                    }

                    /// <summary>
                    /// The constructor swaps the inherited Bolt for a new one, and the class adds
                    /// washer material information and a washer shape.
                    /// </summary>
                    public class WEB : ComWEB, IDLCopy<WEB>
                    {
                        public MaterialInfo Washer_BzMatInfo;
                        public Washer Washer;

                        /// <summary>
                        /// The base constructor runs first, so the Bolt set below replaces whatever
                        /// ComWEB's constructor put there.
                        /// </summary>
                        public WEB()
                            : base()
                        {
                            // Assigns a new Bolt object to the member inherited from ComWEB, since
                            // this class declares no Bolt of its own.
                            this.Bolt = new Bolt();

                            this.Washer_BzMatInfo = new MaterialInfo();

                            this.Washer = new Washer();
                        }

                        public WEB(WEB vobjItem)
                            : this()
                        {
                            WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        public WEB(ref WEB vobjItem)
                            : this(vobjItem)
                        {
                        }

                        /// <summary>
                        /// The base copy handles the inherited members, including Bolt. The two
                        /// washer members are then rebuilt from the source.
                        /// </summary>
                        public void Copy(ref WEB robjItem)
                        {
                            ComWEB vobjBase = robjItem;
                            base.Copy(ref vobjBase);

                            // A new MaterialInfo built from the source's washer material, so
                            // material edits on the copy stay local.
                            robjItem.Washer_BzMatInfo = new MaterialInfo(Washer_BzMatInfo);

                            // The washer is cloned through its own copy constructor rather than
                            // shared.
                            robjItem.Washer = new Washer(ref this.Washer);
                        }
                    }

                    /// <summary>
                    /// Washer shape and plate sizes. It holds only an enum and doubles, so its Copy
                    /// is a plain field-by-field assignment.
                    /// </summary>
                    public class Washer : Geometry.IDLCopy<Washer>
                    {
                        public Enums.Joint.Brace.WasherShape Type;
                        public double PLHeight;
                        public double PLLength;
                        public double InRad;

                        /// <summary>
                        /// The default shape is Rect, and all three dimensions are zero.
                        /// </summary>
                        public Washer()
                        {
                            this.Type = Enums.Joint.Brace.WasherShape.Rect;
                            this.PLHeight = 0;
                            this.PLLength = 0;
                            this.InRad = 0;
                        }

                        public Washer(ref Washer vobjItem)
                            : this()
                        {
                            Washer objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        /// <summary>
                        /// All four members are value types, so these assignments fully separate
                        /// the copy from the source.
                        /// </summary>
                        public void Copy(ref Washer robjItem)
                        {
                            robjItem.Type = Type;
                            robjItem.PLHeight = PLHeight;
                            robjItem.PLLength = PLLength;
                            robjItem.InRad = InRad;
                        }
                    }
                }

                /// <summary>
                /// Parameters for a material-to-material connection: a single flange-side bolt
                /// block.
                /// </summary>
                public class ConMatMat
                {
                    public class All : IDLCopy<All>
                    {
                        public FLG FBolt;

                        public All()
                        {
                            this.FBolt = new FLG();
                        }

                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        /// <summary>
                        /// Replaces the target's flange block with a new one cloned from the
                        /// source.
                        /// </summary>
                        public void Copy(ref All robjItem)
                        {
                            robjItem.FBolt = new FLG(ref this.FBolt);
                        }
                    }

                    /// <summary>
                    /// A bolt set plus a bolt shift and a filler part id, which starts at 0.
                    /// </summary>
                    public class FLG : IDLCopy<FLG>
                    {
                        public Models.JointData.Bolt Bolt;

                        public double BoltShift;

                        public int ID_Parts_Filler;

                        public FLG()
                        {
                            this.Bolt = new Models.JointData.Bolt();

                            this.BoltShift = 0;
                            this.ID_Parts_Filler = 0;
                        }

                        public FLG(FLG vobjItem)
                            : this()
                        {
                            FLG objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        public FLG(ref FLG vobjItem)
                            : this(vobjItem)
                        {
                        }

                        /// <summary>
                        /// The bolt set is rebuilt through its ref copy constructor. The shift and
                        /// id are plain values.
                        /// </summary>
                        public void Copy(ref FLG robjItem)
                        {
                            robjItem.Bolt = new Models.JointData.Bolt(ref this.Bolt);
                            robjItem.BoltShift = this.BoltShift;
                            robjItem.ID_Parts_Filler = this.ID_Parts_Filler;
                        }
                    }
                }

                /// <summary>
                /// Pipe joint plate settings: plate standard and thickness, plate size point,
                /// inside and drill diameters, base bolt and rib data, and a bolt kind.
                /// </summary>
                public class Pipe
                {
                    public class All : Geometry.IDLCopy<All>
                    {
                        public int PLStd;
                        public double PLThick;
                        /// <summary>
                        /// Plate size held as a zDL_Point object; Copy builds a new point from it.
                        /// </summary>
                        public Geometry.zDL_Point Size;

                        public double InsideDiameter;
                        public double DrillDiameter;

                        public BaseBolt Bolt;
                        public BaseRibAll RibAll;

                        public byte KBolt;

                        public All()
                        {
                            PLStd = 0;
                            PLThick = 0;
                            Size = new Geometry.zDL_Point();

                            InsideDiameter = 0;
                            // Drill diameter starts at double.MaxValue rather than zero. The same
                            // value is passed to the BaseBolt constructor below and is copied
                            // through unchanged.
                            DrillDiameter = double.MaxValue;

                            // BaseBolt takes a number at construction; here it receives
                            // double.MaxValue.
                            Bolt = new BaseBolt(double.MaxValue);
                            RibAll = new BaseRibAll();

                            KBolt = 255;
                        }

                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        /// <summary>
                        /// The point, bolt and rib objects are all rebuilt from the source's
                        /// objects. Numbers and the bolt kind are assigned.
                        /// </summary>
                        public void Copy(ref All robjItem)
                        {
                            robjItem.PLStd = PLStd;
                            robjItem.PLThick = PLThick;
                            robjItem.Size = new Geometry.zDL_Point(Size);

                            robjItem.InsideDiameter = InsideDiameter;
                            robjItem.DrillDiameter = DrillDiameter;

                            robjItem.Bolt = new BaseBolt(ref Bolt);
                            robjItem.RibAll = new BaseRibAll(ref RibAll);

                            robjItem.KBolt = KBolt;
                        }
                    }
                }

                /// <summary>
                /// Holds a fixed group of three combination ids.
                /// </summary>
                public class SRCConv
                {
                    public class All : Geometry.IDLCopy<All>
                    {
                        public int[] CombinationID;

                        public All()
                        {
                            // A fresh object always has a zero-filled array of length 3, which
                            // Copy relies on.
                            CombinationID = new int[3];
                        }

                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        /// <summary>
                        /// Writes into the target's existing array element by element instead of
                        /// swapping arrays, so each object keeps its own array. Both arrays must
                        /// have at least three entries; a shorter one throws
                        /// IndexOutOfRangeException. Any entries past index 2 are not copied.
                        /// </summary>
                        public void Copy(ref All robjItem)
                        {
                            robjItem.CombinationID[0] = CombinationID[0];
                            robjItem.CombinationID[1] = CombinationID[1];
                            robjItem.CombinationID[2] = CombinationID[2];
                        }
                    }
                }

                /// <summary>
                /// Brace edge bolt joint. It is not created by Joint's constructor and stays null
                /// there until assigned.
                /// </summary>
                public class BraceEdgeBolt
                {
                    public class All : Geometry.IDLCopy<All>
                    {
                        public WEB W;

                        public All()
                        {
                            this.W = new WEB();
                        }

                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        public void Copy(ref All robjItem)
                        {
                            robjItem.W = new WEB(ref this.W);
                        }
                    }

                    /// <summary>
                    /// Adds no fields to ComWEB; it exists as a separate type so this joint kind
                    /// has its own WEB and copy methods.
                    /// </summary>
                    public class WEB : SteelMaster.Models.JointData.ComWEB, Geometry.IDLCopy<WEB>
                    {
                        public WEB()
                        {
                        }

                        public WEB(WEB vobjItem)
                            : this()
                        {
                            WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        public WEB(ref WEB vobjItem)
                            : this(vobjItem)
                        {
                        }

                        /// <summary>
                        /// With no fields of its own, copying consists only of the ComWEB copy.
                        /// </summary>
                        public void Copy(ref WEB robjItem)
                        {
                            ComWEB vobjBase = robjItem;
                            base.Copy(ref vobjBase);
                        }
                    }
                }

                /// <summary>
                /// Coupler part linked to SRC construction: a mark string, three sizes and the
                /// manufacturer's standard size.
                /// </summary>
                public class ReadyColumnCoupler
                {
                    public class All : Geometry.IDLCopy<All>
                    {
                        /// <summary>
                        /// Starts as an empty string rather than null.
                        /// </summary>
                        public string Mark;

                        public double Size_H;  // 材料サイズ
                        public double Size_W1;
                        public double Size_W2;

                        public SteelFrame.BarModel.BarTypes.MaterialInfo MakerSize;  // メーカー規格サイズ

                        public All()
                        {
                            this.Mark = "";

                            this.Size_H = 0;
                            this.Size_W1 = 0;
                            this.Size_W2 = 0;

                            this.MakerSize = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                        }

                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        /// <summary>
                        /// Mark is a string, which is immutable, so sharing the reference is
                        /// enough. MakerSize is the only member rebuilt.
                        /// </summary>
                        public void Copy(ref All robjItem)
                        {
                            robjItem.Mark = this.Mark;

                            robjItem.Size_H = this.Size_H;
                            robjItem.Size_W1 = this.Size_W1;
                            robjItem.Size_W2 = this.Size_W2;

                            // A new MaterialInfo built from the source's manufacturer size, so the
                            // coupler clones do not share it.
                            robjItem.MakerSize = new SteelFrame.BarModel.BarTypes.MaterialInfo(this.MakerSize);

                        }
                    }
                }

                /// <summary>
                /// Roof-deck corner bolt part; same layout as BraceEdgeBolt, with a WEB that is
                /// only ComWEB.
                /// </summary>
                public class RoofCornerBolt
                {
                    public class All : Geometry.IDLCopy<All>
                    {
                        public WEB W;

                        public All()
                        {
                            this.W = new WEB();
                        }

                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        public void Copy(ref All robjItem)
                        {
                            robjItem.W = new WEB(ref this.W);
                        }
                    }

                    /// <summary>
                    /// No extra fields; Copy forwards entirely to ComWEB.Copy.
                    /// </summary>
                    public class WEB : SteelMaster.Models.JointData.ComWEB, Geometry.IDLCopy<WEB>
                    {
                        public WEB()
                        {
                        }

                        public WEB(WEB vobjItem)
                            : this()
                        {
                            WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        public WEB(ref WEB vobjItem)
                            : this(vobjItem)
                        {
                        }

                        public void Copy(ref WEB robjItem)
                        {
                            ComWEB vobjBase = robjItem;
                            base.Copy(ref vobjBase);
                        }
                    }
                }

                /// <summary>
                /// Roof-deck connecting bolt part; again only a ComWEB-based web wrapped in All.
                /// </summary>
                public class RoofConnectBolt
                {
                    public class All : Geometry.IDLCopy<All>
                    {
                        public WEB W;

                        public All()
                        {
                            this.W = new WEB();
                        }

                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        public void Copy(ref All robjItem)
                        {
                            robjItem.W = new WEB(ref this.W);
                        }
                    }

                    /// <summary>
                    /// No extra fields; Copy forwards entirely to ComWEB.Copy.
                    /// </summary>
                    public class WEB : SteelMaster.Models.JointData.ComWEB, Geometry.IDLCopy<WEB>
                    {
                        public WEB()
                        {
                        }

                        public WEB(WEB vobjItem)
                            : this()
                        {
                            WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }

                        public WEB(ref WEB vobjItem)
                            : this(vobjItem)
                        {
                        }

                        public void Copy(ref WEB robjItem)
                        {
                            ComWEB vobjBase = robjItem;
                            base.Copy(ref vobjBase);
                        }
                    }
                }
            }  // class 終わり


            public partial class Joint : DataBase, IDLCopy<Joint>
            {

                // ジョイント大分類
                public Enums.Joint.Kind Kind;
                // 継手基本種別（継手生成関数の関連付け）
                public Enums.Joint.ConType ConType;
                // ID_Mattype（個別材料の場合）
                public int BzMatID;
                // 材料基本情報（個別材料の場合）
                public MaterialInfo BzMatInfo;

                // デフォルト作図区分
                public Enums.Joint.DrawJointConnect DrawJointConnect;

                /// <summary>
                /// Flag and value kept as a pair; the constructor sets the flag false and the value
                /// to a new MaterialSet.
                /// </summary>
                public bool Use_Set_Child;
                public zLNSFDLiner.Enums.MaterialSet Value_Set_Child;

                /// <summary>
                /// Switch for the _P material id and info below, which start at 0 and a new
                /// MaterialInfo.
                /// </summary>
                public bool UseSize_P;
                // ID_Mattype（個別材料の場合）
                public int BzMatID_P;
                // 材料基本情報（個別材料の場合）
                public MaterialInfo BzMatInfo_P;

                // 追加部材材質指定ＩＤ
                public int SpMatID;
                /// <summary>
                /// Second additional-member material id, alongside SpMatID; both start at 0.
                /// </summary>
                public int SpMatID2;
                // 材料基本情報（個別材料または追加部材の場合、柱仕口プレートの場合）
                public MaterialInfo SpBzMatInfo;
                /// <summary>
                /// Second material info, matching SpMatID2. It gets its own new instance in the
                /// constructor.
                /// </summary>
                public MaterialInfo SpBzMatInfo2;

                // オブジェクト間（代表線間）の座標差
                public double Gap;
                /// <summary>
                /// Separate gap value for the flange, also defaulting to 0.
                /// </summary>
                public double GapFLG;

                /// <summary>
                /// These part-data holders are always created by the constructor, so code reading
                /// them from a default-built Joint gets non-null objects.
                /// </summary>
                public Models.JointData.SplicePlate.All Info_Spl;
                public Models.JointData.EndRunPlate.All Info_Erp;
                public Models.JointData.ErpMaker.All Info_ErpMaker;
                public Models.JointData.Gusset.All Info_Gst;
                public Models.JointData.WebGusset.All Info_WGst;
                public Models.JointData.GussetPlateTwo.All Info_Gs2;
                public Models.Base Info_Base;
                public Models.JointData.JoinPlate.All Info_JoinPL;
                public Models.JointData.SBPlate.All Info_SBPL;
                public Models.JointData.Stiffner.All Info_Sti;
                public Models.JointData.Material.All Info_Mat;
                public Models.JointData.Weld.All Info_Weld;
                public Models.JointData.SpliceTee.All Info_SpT;
                public Models.JointData.BraceSheet.All Info_BrcSheet;
                public Models.JointData.BraceMaker.All Info_BrcMaker;
                public Models.JointData.BraceSplSheet.All Info_BrcSplSheet;
                public Models.JointData.BraceCrossPlt.All Info_BrcCrossPlt;
                public Models.JointData.BraceKm.All Info_BrcKm;
                public Models.JointData.StrutGusset.All Info_StrutGusset;
                public Models.JointData.SupGusset.All Info_SupGusset;
                public Models.JointData.ConGusset.All Info_ConGusset;
                public Models.JointData.BraceBolt1.All Info_BrcBolt1;
                public Models.JointData.ConMatMat.All Info_ConMatMat;
                public Models.JointData.Pipe.All Info_Pipe;
                public Models.JointData.SRCConv.All Info_SRCConv;

                /// <summary>
                /// Field initializers run before the constructor body, and the body assigns the
                /// same values again. Because every constructor chains to Joint(), a change made
                /// only in an initializer here is overwritten.
                /// </summary>
                public int ID_SidePlate = 0;
                /// <summary>
                /// Starts null, unlike the Info_ members above, and is not created by the
                /// constructor.
                /// </summary>
                public Models.JointData.SidePlate2.All Info_Sp_PLT = null;

                /// <summary>
                /// Six int lists, one per web or flange side, each empty by default. The
                /// constructor body replaces these initializer lists with new empty ones.
                /// </summary>
                public List<int> colBoltDelWEB_M1 = new List<int>();
                public List<int> colBoltDelWEB_C1 = new List<int>();
                public List<int> colBoltDelWEB_M2 = new List<int>();
                public List<int> colBoltDelWEB_C2 = new List<int>();
                public List<int> colBoltDelFLG_M1 = new List<int>();
                public List<int> colBoltDelFLG_C1 = new List<int>();

                /// <summary>
                /// These four optional parts start null and stay null after construction. Code
                /// reading them must check for null before use.
                /// </summary>
                public Models.JointData.BraceEdgeBolt.All Info_BrcEdgeBolt = null;

                // SRC工事屋連携の連結部品
                public Models.JointData.ReadyColumnCoupler.All Info_ReadyColumnCoupler = null;

                // ルーフデッキ用コーナー部品
                public Models.JointData.RoofCornerBolt.All Info_RoofCornerBolt = null;

                // ルーフデッキ用連結部品
                public Models.JointData.RoofConnectBolt.All Info_RoofConnectBolt = null;
                /// <summary>
                /// Fills every member with a default, creating each always-present Info_ holder and
                /// leaving the optional parts null, and then applies standard defaults.
                /// </summary>
                public Joint()
                {
                    this.Kind = Enums.Joint.Kind.None;
                    this.ConType = Enums.Joint.ConType.None;
                    this.BzMatID = 0;
                    this.BzMatInfo = new MaterialInfo();
                    this.DrawJointConnect = Enums.Joint.DrawJointConnect.ON;

                    this.Use_Set_Child = false;
                    this.Value_Set_Child = new zLNSFDLiner.Enums.MaterialSet();

                    this.UseSize_P = false;
                    this.BzMatID_P = 0;
                    this.BzMatInfo_P = new MaterialInfo();

                    this.SpMatID = 0;
                    this.SpMatID2 = 0;
                    this.SpBzMatInfo = new MaterialInfo();
                    this.SpBzMatInfo2 = new MaterialInfo();

                    // These new lists replace the ones made by the field initializers, so every
                    // Joint starts with its own empty lists.
                    this.colBoltDelWEB_M1 = new List<int>();
                    this.colBoltDelWEB_C1 = new List<int>();
                    this.colBoltDelWEB_M2 = new List<int>();
                    this.colBoltDelWEB_C2 = new List<int>();
                    this.colBoltDelFLG_M1 = new List<int>();
                    this.colBoltDelFLG_C1 = new List<int>();

                    this.Gap = 0;
                    this.GapFLG = 0;

                    this.Info_Spl = new Models.JointData.SplicePlate.All();
                    this.Info_Erp = new Models.JointData.EndRunPlate.All();
                    this.Info_ErpMaker = new Models.JointData.ErpMaker.All();
                    this.Info_Gst = new Models.JointData.Gusset.All();
                    this.Info_WGst = new Models.JointData.WebGusset.All();
                    this.Info_Gs2 = new Models.JointData.GussetPlateTwo.All();
                    // The base data is built with double.MaxValue for both arguments, matching the
                    // MaxValue starting values used in Pipe.All.
                    this.Info_Base = new Models.Base(double.MaxValue, double.MaxValue);
                    this.Info_JoinPL = new Models.JointData.JoinPlate.All();
                    this.Info_SBPL = new Models.JointData.SBPlate.All();
                    this.Info_Sti = new Models.JointData.Stiffner.All();
                    this.Info_Mat = new Models.JointData.Material.All();
                    this.Info_Weld = new Models.JointData.Weld.All();
                    this.Info_SpT = new Models.JointData.SpliceTee.All();
                    this.Info_BrcSheet = new Models.JointData.BraceSheet.All();
                    this.Info_BrcMaker = new Models.JointData.BraceMaker.All();
                    this.Info_BrcSplSheet = new Models.JointData.BraceSplSheet.All();
                    this.Info_BrcCrossPlt = new Models.JointData.BraceCrossPlt.All();
                    this.Info_BrcKm = new Models.JointData.BraceKm.All();
                    this.Info_StrutGusset = new Models.JointData.StrutGusset.All();
                    this.Info_SupGusset = new Models.JointData.SupGusset.All();
                    this.Info_ConGusset = new Models.JointData.ConGusset.All();
                    this.Info_BrcBolt1 = new Models.JointData.BraceBolt1.All();
                    this.Info_ConMatMat = new Models.JointData.ConMatMat.All();
                    this.Info_Pipe = new Models.JointData.Pipe.All();
                    this.Info_SRCConv = new Models.JointData.SRCConv.All();

                    // Reset to the same null and zero values as the initializers, so the optional
                    // parts are absent on a fresh Joint.
                    this.ID_SidePlate = 0;
                    this.Info_Sp_PLT = null;

                    this.Info_BrcEdgeBolt = null;

                    this.Info_ReadyColumnCoupler = null;

                    this.Info_RoofCornerBolt = null;

                    this.Info_RoofConnectBolt = null;

                    // Runs last so Set_StdDefValue sees a fully built object and can overwrite any
                    // of the values above. It receives this object through a local, because this
                    // cannot be passed by ref.
                    Joint objThis = this;
                    Set_StdDefValue(ref objThis);
                }

                /// <summary>
                /// Forwards to the by-value copy constructor; the ref argument is never reassigned.
                /// </summary>
                public Joint(ref Models.Joint vobjItem)
                    : this(vobjItem)
                {
                }

                /// <summary>
                /// Chains to Joint(), so defaults and Set_StdDefValue are applied first. The
                /// source's Copy then writes into this new object.
                /// </summary>
                public Joint(Models.Joint vobjItem)
                    : this()
                {
                    Joint objThis = this;
                    vobjItem.Copy(ref objThis);
                }
            }

        }

        #endregion
    }
}
