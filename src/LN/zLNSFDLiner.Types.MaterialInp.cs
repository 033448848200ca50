/*
 * Gives the material records of zLNSFDLiner.Types a copy routine each: structural parts, concrete
 * lines, per-kind input settings and the Material record itself. Most classes follow one pattern.
 * A parameterless constructor sets defaults, a ref copy constructor hands a local alias of this to
 * the source's Copy, a non-ref overload forwards to it, and Copy writes each field into an
 * existing target. Nested objects such as coordinates, lines and the hole and plate lists get new
 * instances instead of shared references. Fields typed as object are cast by a companion kind
 * enum. Material also pushes one affine matrix through its base line, coordinate system and parts.
 */
using System;

namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public partial class MaterialParts : Geometry.IDLCopy<MaterialParts>
            {
                /// <summary>
                /// Writes the part's fields into an existing robjItem. Scalars and enums are
                /// assigned directly. Coord, Hance, SRCCombo, Component and every Hole and Plate
                /// entry are rebuilt through copy constructors, so the target holds its own objects
                /// for these members instead of the source's references. robjItem's Hole and Plate
                /// lists must already exist, because they are cleared and refilled, not replaced.
                /// </summary>
                public void Copy(ref MaterialParts robjItem)
                {
                    robjItem.BzMatID = BzMatID;
                    robjItem.BzInfoID = BzInfoID;
                    robjItem.Set = Set;
                    robjItem.SB_Tilt = SB_Tilt;
                    robjItem.SB_Rise = SB_Rise;
                    robjItem.Length = Length;
                    robjItem.Length_Hance = Length_Hance;
                    robjItem.CoordKind = CoordKind;

                    // Coord is stored as object, so CoordKind chooses the concrete type it is cast
                    // to. A Coord whose runtime type does not match CoordKind throws
                    // InvalidCastException at the cast. A kind other than Straight or Arch leaves
                    // robjItem.Coord as it was.
                    switch (CoordKind)
                    {
                        case Enums.MaterialCoordKind.Straight:
                            {
                                MaterialCoord objCoord;

                                // The cast goes through a local because a ref argument must be a
                                // variable, not a cast expression.
                                objCoord = (MaterialCoord)Coord;
                                robjItem.Coord = new MaterialCoord(ref objCoord);
                                break;

                            }
                        case Enums.MaterialCoordKind.Arch:
                            {
                                MaterialCoordArch objCoord;

                                // Same local-variable step as the Straight case, for the arch
                                // coordinate type.
                                objCoord = (MaterialCoordArch)Coord;
                                robjItem.Coord = new MaterialCoordArch(ref objCoord);
                                break;

                            }
                    }

                    // A null Hance stays null on the target; only a present one is copied through
                    // its constructor.
                    if (Hance == null) robjItem.Hance = null;
                    else robjItem.Hance = new MaterialHance(ref Hance);

                    // SRCCombo follows the same null-or-copy rule as Hance.
                    if (SRCCombo == null) robjItem.SRCCombo = null;
                    else robjItem.SRCCombo = new MaterialSRCCombo(ref SRCCombo);

                    // Clearing first makes the target's list match the source even when robjItem
                    // is a reused object. For example, a target holding 2 holes that receives a
                    // source with 3 ends with 3 holes, not 5.
                    robjItem.Hole.Clear();
                    for (int i = 0; i < this.Hole.Count; i++)
                        robjItem.Hole.Add(new MaterialHole(this.Hole[i]));

                    // Plates are cleared and rebuilt the same way, one new Plate per source entry,
                    // in the same order.
                    robjItem.Plate.Clear();
                    for (int i = 0; i < this.Plate.Count; i++)
                        robjItem.Plate.Add(new Plate(this.Plate[i]));

                    robjItem.Spread = Spread;
                    robjItem.SpreadPattern = SpreadPattern;
                    robjItem.Expand = Expand;
                    // Component follows the same null-or-copy rule, so the target never receives
                    // the source's Component instance.
                    if (Component == null) robjItem.Component = null;
                    else robjItem.Component = new Component(ref Component);

                }

            }

            /// <summary>
            /// Adds flag, kind, attribute, master reference and compile data to MaterialParts, and
            /// adds a Copy overload that runs the base copy before its own fields.
            /// </summary>
            public class MaterialParts2 : MaterialParts, Geometry.IDLCopy<MaterialParts2>
            {
                public Enums.MaterialFlag Flag;
                public bool SplitInvalid;
                public Enums.MaterialKind2 Kind;
                public AttributeInfo Attribute;
                public SteelMaster.Enums.MstKind MstKind;
                public int MstID;
                public MatCompile2 MatCompile;

                /// <summary>
                /// The base constructor runs first, then these defaults. Attribute gets a fresh
                /// object, which Copy relies on because it calls this.Attribute.Copy.
                /// </summary>
                public MaterialParts2()
                    : base()
                {
                    this.Flag = Enums.MaterialFlag.Real;
                    this.SplitInvalid = false;
                    this.Kind = Enums.MaterialKind2.Joint;
                    this.Attribute = new AttributeInfo();
                    this.MstKind = SteelMaster.Enums.MstKind.None;
                    this.MstID = 0;
                    // MatCompile starts null, and Copy carries a null MatCompile over as null.
                    this.MatCompile = null;
                }

                /// <summary>
                /// this() first sets every default, including a non-null Attribute. vobjItem.Copy
                /// then overwrites the fields. objThis exists because this cannot be passed by ref
                /// inside a class.
                /// </summary>
                public MaterialParts2(ref MaterialParts2 vobjItem) : this()
                {
                    MaterialParts2 objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                /// <summary>
                /// Forwards to the ref constructor, so callers can pass any expression rather than
                /// only a variable.
                /// </summary>
                public MaterialParts2(MaterialParts2 vobjItem) : this(ref vobjItem) { }

                public void Copy(ref MaterialParts2 robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the MaterialParts2
                    // target is held in a MaterialParts variable for the base Copy. Both name the
                    // same object, so the base fields land on robjItem itself.
                    MaterialParts objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.Flag = this.Flag;
                    robjItem.SplitInvalid = this.SplitInvalid;
                    robjItem.Kind = this.Kind;

                    // The attribute is copied by AttributeInfo's own Copy into robjItem's field,
                    // which is passed by ref. this.Attribute must not be null or the call throws,
                    // which the constructor prevents unless the field is reassigned.
                    this.Attribute.Copy(ref robjItem.Attribute);

                    robjItem.MstKind = MstKind;
                    robjItem.MstID = MstID;

                    // Either keeps null or gives the target a new MatCompile2, so the two parts
                    // never share one compile object.
                    if (this.MatCompile == null)
                        robjItem.MatCompile = null;
                    else
                        robjItem.MatCompile = new MatCompile2(ref this.MatCompile);
                }

            }
            
            /// <summary>
            /// Pairs a line kind with a coordinate object of the matching type. Straight goes with
            /// MaterialCoord and Arch with MaterialCoordArch, the same rule MaterialParts uses.
            /// </summary>
            public class MaterialConcrete : Geometry.IDLCopy<MaterialConcrete>
            {
                public Enums.MaterialCoordKind LineKind;
                public object Coord;           //MaterialCoord or MaterialCoordArch

                public MaterialConcrete()
                {
                    this.LineKind = Enums.MaterialCoordKind.Straight;
                    this.Coord = null;
                }
                /// <summary>
                /// Unlike MaterialParts2, this constructor does not chain to this(). The fields
                /// start at C# defaults (Coord null) until vobjItem.Copy assigns them, so a
                /// LineKind outside the two handled cases yields a null Coord.
                /// </summary>
                public MaterialConcrete(ref MaterialConcrete vobjItem)
                {
                    MaterialConcrete objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public MaterialConcrete(MaterialConcrete vobjItem) : this(ref vobjItem) { }


                public void Copy(ref MaterialConcrete robjItem)
                {
                    robjItem.LineKind = LineKind;

                    // The cast must match LineKind or it throws InvalidCastException. Each handled
                    // case stores a new coordinate object rather than the source's reference.
                    switch (LineKind)
                    {
                        case Enums.MaterialCoordKind.Straight:
                            {
                                MaterialCoord objCoord;

                                objCoord = (MaterialCoord)Coord;
                                robjItem.Coord = new MaterialCoord(ref objCoord);
                                break;

                            }
                        case Enums.MaterialCoordKind.Arch:
                            {
                                MaterialCoordArch objCoord;

                                objCoord = (MaterialCoordArch)Coord;
                                robjItem.Coord = new MaterialCoordArch(ref objCoord);
                                break;
                            }

                    }

                }

            }

            /// <summary>
            /// Holds only ints and a double. Copy assigns all four fields, so the copy constructor
            /// can skip the parameterless defaults without leaving anything unset.
            /// </summary>
            public class MaterialInpColumn : Geometry.IDLCopy<MaterialInpColumn>
            {
                public int UpKeyID;
                public int DnKeyID;
                public double Angle;
                public int PairID;           //対ID

                public MaterialInpColumn()
                {
                    this.UpKeyID = 0;
                    this.DnKeyID = 0;
                    this.Angle = 0;
                    this.PairID = 0;
                }
                public MaterialInpColumn(ref MaterialInpColumn vobjItem)
                {
                    MaterialInpColumn objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public MaterialInpColumn(MaterialInpColumn vobjItem) : this(ref vobjItem) { }


                public void Copy(ref MaterialInpColumn robjItem)
                {
                    robjItem.UpKeyID = UpKeyID;
                    robjItem.DnKeyID = DnKeyID;
                    robjItem.Angle = Angle;
                    robjItem.PairID = PairID;
                }
            }

            /// <summary>
            /// Input settings for a girder. Copy assigns every one of its eight fields, so a copy
            /// needs no defaults first.
            /// </summary>
            public class MaterialInpGirder : Geometry.IDLCopy<MaterialInpGirder>
            {
                public Enums.InpUpDown UpDown;
                public double UpDownValue;
                public Enums.InpMstReverse MstReverse;
                public Enums.InpDrawType Framing_DrawType;
                public double LFJointDist;
                public double RGJointDist;
                public bool Sope_BeamFace;
                public int PairID;           //対ID

                public MaterialInpGirder()
                {
                    // Defaults: Steel for UpDown, Normal for MstReverse, All for Framing_DrawType,
                    // and 0 or false for the rest.
                    this.UpDown = Enums.InpUpDown.Steel;
                    this.UpDownValue = 0;
                    this.MstReverse = Enums.InpMstReverse.Normal;
                    this.Framing_DrawType = Enums.InpDrawType.All;
                    this.LFJointDist = 0;
                    this.RGJointDist = 0;
                    this.Sope_BeamFace = false;
                    this.PairID = 0;
                }
                public MaterialInpGirder(ref MaterialInpGirder vobjItem)
                {
                    MaterialInpGirder objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public MaterialInpGirder(MaterialInpGirder vobjItem) : this(ref vobjItem) { }


                public void Copy(ref MaterialInpGirder robjItem)
                {
                    robjItem.UpDown = UpDown;
                    robjItem.UpDownValue = UpDownValue;
                    robjItem.MstReverse = MstReverse;
                    robjItem.Framing_DrawType = Framing_DrawType;
                    robjItem.LFJointDist = LFJointDist;
                    robjItem.RGJointDist = RGJointDist;
                    robjItem.Sope_BeamFace = Sope_BeamFace;
                    robjItem.PairID = PairID;
                }
            }

            /// <summary>
            /// Input settings for a brace: two shift points with their up-down values, two flange
            /// values, an optional base position line and a pair ID.
            /// </summary>
            public class MaterialInpBrace : Geometry.IDLCopy<MaterialInpBrace>
            {
                public Geometry.zDL_Point LfShift;
                public double LfUD_Value;
                public Geometry.zDL_Point RgShift;
                public double RgUD_Value;
                public bool EdgeUD;
                public double FlgUL;
                public double FlgDR;
                public Geometry.zDL_3DLine BasePosLine;
                public int PairID;           //対ID

                public MaterialInpBrace()
                {
                    this.LfShift = Geometry.zDL_Point.Zero;
                    this.LfUD_Value = 0;
                    this.RgShift = Geometry.zDL_Point.Zero;
                    this.RgUD_Value = 0;
                    this.EdgeUD = false;
                    // FlgUL and FlgDR start at double.MinValue rather than 0. Copy passes whatever
                    // value is present straight through.
                    this.FlgUL = double.MinValue;
                    this.FlgDR = double.MinValue;
                    this.BasePosLine = null;
                    this.PairID = 0;
                }
                public MaterialInpBrace(ref MaterialInpBrace vobjItem)
                {
                    MaterialInpBrace objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public MaterialInpBrace(MaterialInpBrace vobjItem) : this(ref vobjItem) { }


                public void Copy(ref MaterialInpBrace robjItem)
                {
                    // LfShift and RgShift are assigned directly, not through a copy constructor,
                    // unlike BasePosLine below.
                    robjItem.LfShift = LfShift;
                    robjItem.LfUD_Value = LfUD_Value;
                    robjItem.RgShift = RgShift;
                    robjItem.RgUD_Value = RgUD_Value;
                    robjItem.EdgeUD = EdgeUD;
                    robjItem.FlgUL = FlgUL;
                    robjItem.FlgDR = FlgDR;
                    // BasePosLine defaults to null and stays null on the target. Otherwise the
                    // target gets its own zDL_3DLine built from the source line.
                    if (BasePosLine == null) robjItem.BasePosLine = null;
                    else
                        robjItem.BasePosLine = new Geometry.zDL_3DLine(ref BasePosLine);
                    robjItem.PairID = PairID;
                }

            }

            /// <summary>
            /// Links this input to another material by its ID and the edge given by
            /// SupMaterialEdge, which defaults to Start.
            /// </summary>
            public class MaterialInpStrut : Geometry.IDLCopy<MaterialInpStrut>
            {
                //参照しているBracingのID
                public int SupMaterialID;
                public Enums.MaterialEdge SupMaterialEdge;

                public MaterialInpStrut()
                {
                    this.SupMaterialID = 0;
                    this.SupMaterialEdge = Enums.MaterialEdge.Start;
                }
                public MaterialInpStrut(ref MaterialInpStrut vobjItem)
                {
                    MaterialInpStrut objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public MaterialInpStrut(MaterialInpStrut vobjItem) : this(ref vobjItem) { }


                public void Copy(ref MaterialInpStrut robjItem)
                {
                    robjItem.SupMaterialID = SupMaterialID;
                    robjItem.SupMaterialEdge = SupMaterialEdge;
                }


            }

            /// <summary>
            /// Three roof IDs, all 0 by default. Copy assigns each one, so a copy matches field for
            /// field.
            /// </summary>
            public class MaterialInpRoofPurlin : Geometry.IDLCopy<MaterialInpRoofPurlin>
            {
                public int RoofFaceID;
                public int RoofPanelID;
                public int RoofPairID;

                public MaterialInpRoofPurlin()
                {
                    this.RoofFaceID = 0;
                    this.RoofPanelID = 0;
                    this.RoofPairID = 0;
                }
                public MaterialInpRoofPurlin(ref MaterialInpRoofPurlin vobjItem)
                {
                    MaterialInpRoofPurlin objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public MaterialInpRoofPurlin(MaterialInpRoofPurlin vobjItem) : this(ref vobjItem) { }


                public void Copy(ref MaterialInpRoofPurlin robjItem)
                {
                    robjItem.RoofFaceID = RoofFaceID;
                    robjItem.RoofPanelID = RoofPanelID;
                    robjItem.RoofPairID = RoofPairID;
                }


            }

            /// <summary>
            /// Three wall IDs plus Dimension and CrossView, which default to Rank1 and Auto. Copy
            /// assigns all five fields.
            /// </summary>
            public class MaterialInpWallMaterial : Geometry.IDLCopy<MaterialInpWallMaterial>
            {
                public int WallWindowID;
                public int WallPanelID;
                public int WallPairID;
                public Enums.MaterialInpWallDimension Dimension;
                public Enums.MaterialInpWallCrossView CrossView;

                public MaterialInpWallMaterial()
                {
                    this.WallWindowID = 0;
                    this.WallPanelID = 0;
                    this.WallPairID = 0;
                    this.Dimension = Enums.MaterialInpWallDimension.Rank1;
                    this.CrossView = Enums.MaterialInpWallCrossView.Auto;
                }
                public MaterialInpWallMaterial(ref MaterialInpWallMaterial vobjItem)
                {
                    MaterialInpWallMaterial objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public MaterialInpWallMaterial(MaterialInpWallMaterial vobjItem) : this(ref vobjItem) { }

                public void Copy(ref MaterialInpWallMaterial robjItem)
                {
                    robjItem.WallWindowID = WallWindowID;
                    robjItem.WallPanelID = WallPanelID;
                    robjItem.WallPairID = WallPairID;
                    robjItem.Dimension = Dimension;
                    robjItem.CrossView = CrossView;
                }
            }

            /// <summary>
            /// A single material ID. Copy and both constructors only move that one int.
            /// </summary>
            public class MaterialInpElvodor_FLGBrace : Geometry.IDLCopy<MaterialInpElvodor_FLGBrace>
            {
                //参照しているBracingのID
                public int SupMaterialID;
                public MaterialInpElvodor_FLGBrace()
                {
                    this.SupMaterialID = 0;
                }
                public MaterialInpElvodor_FLGBrace(ref MaterialInpElvodor_FLGBrace vobjItem)
                {
                    MaterialInpElvodor_FLGBrace objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public MaterialInpElvodor_FLGBrace(MaterialInpElvodor_FLGBrace vobjItem) : this(ref vobjItem) { }


                public void Copy(ref MaterialInpElvodor_FLGBrace robjItem)
                {
                    robjItem.SupMaterialID = SupMaterialID;
                }


            }

            /// <summary>
            /// A single up-down value, 0 by default, copied as-is.
            /// </summary>
            public class MaterialInpElvodor_BeamRoof : Geometry.IDLCopy<MaterialInpElvodor_BeamRoof>
            {
                public double UpDownValue;
                public MaterialInpElvodor_BeamRoof()
                {
                    this.UpDownValue = 0;
                }
                public MaterialInpElvodor_BeamRoof(ref MaterialInpElvodor_BeamRoof vobjItem)
                {
                    MaterialInpElvodor_BeamRoof objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public MaterialInpElvodor_BeamRoof(MaterialInpElvodor_BeamRoof vobjItem) : this(ref vobjItem) { }


                public void Copy(ref MaterialInpElvodor_BeamRoof robjItem)
                {
                    robjItem.UpDownValue = UpDownValue;
                }
            }


            public partial class Material : Info, Geometry.IDLCopy<Material>
            {
                /// <summary>
                /// Flag through VH are plain values or small objects the constructor fills. Floor,
                /// Attribute, LF and RG start as new instances, never null.
                /// </summary>
                public Enums.MaterialFlag Flag;
                public Enums.InpType InpType;
                public Enums.MaterialKind Kind;
                public string Name;
                public string Comment;
                public long Code;
                public long Code_ColumnUp;
                public Enums.InpFace InpFace;
                public int InpFaceID;
                public DataRange Floor;
                public AttributeInfo Attribute;
                public int ColorInfoID;           //ColorInfoID
                public int SlopeID;
                public SteelMaster.Enums.MstKind MstKind;
                public int MstID;
                public string MatName;
                public double Length;
                public double Length_Hance;
                public SteelFrame.BarModel.BarEnums.Pair Pair;
                public MaterialConnect LF;
                public MaterialConnect RG;
                public int MD_CoreID;
                public Enums.MaterialSet Set;
                public Enums.MaterialBasisFLG BasisFLG;
                public Enums.MaterialBasisWEB BasisWEB;
                public Enums.MaterialGirderVH VH;                        //垂直平行指定

                /// <summary>
                /// LineKind decides the runtime types of BaseLine and Coord. Straight pairs
                /// zDL_3DLine with MaterialCoord, and Arch pairs Arc3D with MaterialCoordArch, as
                /// the transform methods' casts require.
                /// </summary>
                public Enums.MaterialCoordKind LineKind;
                public object BaseLine;       //zDL_3DLine or Arc3D
                public object Coord;          // MaterialCoord or MaterialCoordArch

                /// <summary>
                /// The parts move with the material: both transform methods apply their matrix to
                /// each entry.
                /// </summary>
                public System.Collections.Generic.List<MaterialParts> Parts;

                public int ThroughCoreID;
                /// <summary>
                /// PairFillerID and RipSupportID are created empty, so callers can add IDs without
                /// checking for null.
                /// </summary>
                public System.Collections.Generic.List<int> PairFillerID;
                public System.Collections.Generic.List<int> RipSupportID;
                public object InpData;        //各種部材のInput時に一時的に保持するイメージ
                /// <summary>
                /// Keys are bytes and values doubles; the constructor creates it empty.
                /// </summary>
                public System.Collections.Generic.Dictionary<byte, Double> Edit_RCFrame;


                /// <summary>
                /// Defaults describe a single, straight column on the framing face. BaseLine and
                /// Coord stay null, so geometry must be assigned before either transform method is
                /// called, or the call on the cast result fails.
                /// </summary>
                public Material()
                {
                    this.Flag = Enums.MaterialFlag.Real;
                    this.InpType = Enums.InpType.Column;
                    this.Kind = Enums.MaterialKind.Column;
                    this.Name = "";
                    this.Comment = "";
                    this.Code = 0;
                    this.Code_ColumnUp = 0;
                    this.InpFace = Enums.InpFace.Framing;
                    this.InpFaceID = 0;
                    this.Floor = new DataRange();
                    this.Attribute = new AttributeInfo();
                    this.ColorInfoID = 0;
                    this.SlopeID = 0;
                    this.MstKind = SteelMaster.Enums.MstKind.Column;
                    this.MstID = 0;
                    this.MatName = "";
                    this.Length = 0;
                    this.Length_Hance = 0;
                    this.Pair = SteelFrame.BarModel.BarEnums.Pair.Single;
                    this.LF = new MaterialConnect();
                    this.RG = new MaterialConnect();
                    this.MD_CoreID = 0;
                    this.Set = Enums.MaterialSet.VerticalUpLeft;
                    this.BasisFLG = Enums.MaterialBasisFLG.Core;
                    this.BasisWEB = Enums.MaterialBasisWEB.Core;
                    this.VH = Enums.MaterialGirderVH.Vertical_Plus;
                    this.LineKind = Enums.MaterialCoordKind.Straight;
                    this.BaseLine = null;
                    this.Coord = null;
                    this.Parts = new System.Collections.Generic.List<MaterialParts>();
                    this.ThroughCoreID = 0;
                    this.PairFillerID = new System.Collections.Generic.List<int>();
                    this.RipSupportID = new System.Collections.Generic.List<int>();
                    this.InpData = null;

                    this.Edit_RCFrame = new System.Collections.Generic.Dictionary<byte, Double>();
                }

                /// <summary>
                /// Chains to this() so every list and nested object exists before vobjItem.Copy
                /// writes into this through the objThis alias.
                /// </summary>
                public Material(ref Material vobjItem) : this()
                {
                    Material objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                /// <summary>
                /// Forwards to the ref copy constructor so a non-variable expression can be passed.
                /// </summary>
                public Material(Material vobjItem) : this(ref vobjItem) { }

                /// <summary>
                /// Applies one matrix, in order, to the base line, the coordinate system and each
                /// part. LineKind chooses the casts. A kind other than Straight or Arch transforms
                /// nothing.
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    switch (LineKind)
                    {
                        case Enums.MaterialCoordKind.Straight:
                            {
                                Geometry.zDL_3DLine BaseLineXYZ;
                                MaterialCoord CoordUV;

                                // BaseLine and Coord must hold the Straight types here, or the
                                // casts throw InvalidCastException.
                                BaseLineXYZ = (Geometry.zDL_3DLine)BaseLine;
                                BaseLineXYZ.Transform_Affine3D(ref vobjMatrix);
                                CoordUV = (MaterialCoord)Coord;
                                CoordUV.Transform_Affine3D(ref vobjMatrix);

                                // An empty Parts list skips the loop, so only the line and
                                // coordinates move.
                                for (int Ind1 = 0; Ind1 < Parts.Count; Ind1++)
                                {
                                    Parts[Ind1].Transform_Affine3D(ref vobjMatrix);
                                }

                                break;
                            }

                        case Enums.MaterialCoordKind.Arch:
                            {
                                Geometry.Arc3D BaseLineXYZ;
                                MaterialCoordArch CoordUV;

                                // Arc3D and MaterialCoordArch are required for Arch. A material
                                // whose geometry was stored under the other kind throws at the
                                // cast.
                                BaseLineXYZ = (Geometry.Arc3D)BaseLine;
                                BaseLineXYZ.Transform_Affine3D(ref vobjMatrix);
                                CoordUV = (MaterialCoordArch)Coord;
                                CoordUV.Transform_Affine3D(ref vobjMatrix);

                                for (int Ind1 = 0; Ind1 < Parts.Count; Ind1++)
                                {
                                    Parts[Ind1].Transform_Affine3D(ref vobjMatrix);
                                }

                                break;
                            }
                    }
                }

                /// <summary>
                /// Mirrors Transform_Affine3D with the same casts and order. It calls each object's
                /// Transform_Affine3DInverse with the given matrix, so the base line, coordinate
                /// system and every part are handled alike.
                /// </summary>
                public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    switch (LineKind)
                    {
                        case Enums.MaterialCoordKind.Straight:
                            {
                                Geometry.zDL_3DLine BaseLineXYZ;
                                MaterialCoord CoordUV;


                                BaseLineXYZ = (Geometry.zDL_3DLine)BaseLine;
                                BaseLineXYZ.Transform_Affine3DInverse(ref vobjMatrix);
                                CoordUV = (MaterialCoord)Coord;
                                CoordUV.Transform_Affine3DInverse(ref vobjMatrix);

                                for (int Ind1 = 0; Ind1 < Parts.Count; Ind1++)
                                {
                                    Parts[Ind1].Transform_Affine3DInverse(ref vobjMatrix);
                                }

                                break;
                            }

                        case Enums.MaterialCoordKind.Arch:
                            {
                                Geometry.Arc3D BaseLineXYZ;
                                MaterialCoordArch CoordUV;

                                BaseLineXYZ = (Geometry.Arc3D)BaseLine;
                                BaseLineXYZ.Transform_Affine3DInverse(ref vobjMatrix);
                                CoordUV = (MaterialCoordArch)Coord;
                                CoordUV.Transform_Affine3DInverse(ref vobjMatrix);

                                // Parts receive the inverse call after the arc and its
                                // coordinates, each with the same matrix.
                                for (int Ind1 = 0; Ind1 < Parts.Count; Ind1++)
                                {
                                    Parts[Ind1].Transform_Affine3DInverse(ref vobjMatrix);
                                }

                                break;
                            }
                    }

                }

            }

        }
    }
}
