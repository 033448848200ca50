/*
 * Defines the BaseRib, BaseSupportPlate, BasePCut and Base_Mitevik model records of
 * SteelMaster.Models, and most carry a default constructor, a ref copy constructor and an IDLCopy
 * Copy method. A copy constructor stores this in a local and passes it to the source's Copy, which
 * writes each field onto that same new object. Copy rebuilds nested objects through their own
 * constructors and does not share references, and it gives the rib detail list a new list and new
 * elements. The Tio classes split into an _Input branch with text fields and a _Dt branch with
 * point lists, arrays and sets, both built over shared _Base classes. Each derived _Input Copy
 * runs the base Copy on the same target before it copies its own fields.
 */
using System;
using System.Collections.Generic;
using Geometry;
using static SteelFrame.BarModel.BarTypes;

namespace LN
{
    public partial class SteelMaster
    {
        public partial class Models
        {
            /// <summary>
            /// Holds one rib setup: an ID, the input kind, the summary input and the per-rib detail
            /// list. Copy gives the target a new BaseRibInput, a new list and new list elements.
            /// </summary>
            public class BaseRibAll : IDLCopy<BaseRibAll>
            {
                public int ID_Rib;
                public Enums.Base.RibInputKind InputKind;
                public BaseRibInput RibInput;
                public List<BaseRibDetailOne> RibDetail;

                public BaseRibAll()
                {
                    this.ID_Rib = 0;
                    this.InputKind = Enums.Base.RibInputKind.Normal;
                    this.RibInput = new BaseRibInput();
                    this.RibDetail = new List<BaseRibDetailOne>();
                }
                /// <summary>
                /// This copy constructor does not chain to this(), so the fields start as 0 and
                /// null until Copy assigns all four. It throws instead if the source's RibInput or
                /// RibDetail is null. The local v_this is needed because this cannot be passed by
                /// ref inside a class.
                /// </summary>
                public BaseRibAll(ref BaseRibAll vobjItem)
                {
                    BaseRibAll v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                /// <summary>
                /// Writes into the object that robjItem refers to; the ref is never used to swap in
                /// another instance. ID_Rib and InputKind are value copies, while RibInput is
                /// rebuilt through its ref copy constructor, which in turn rebuilds Data_H, Data_V
                /// and Data_P.
                /// </summary>
                public void Copy(ref BaseRibAll robjItem)
                {
                    robjItem.ID_Rib = this.ID_Rib;
                    robjItem.InputKind = this.InputKind;
                    robjItem.RibInput = new BaseRibInput(ref this.RibInput);
                    // The list and each BaseRibDetailOne are new, so changing an element's Shift
                    // through one object does not show through the other. Adding or removing
                    // elements affects only one list. A null source list throws.
                    robjItem.RibDetail = this.RibDetail.ConvertAll(d => new BaseRibDetailOne(d));

                }
            }

            /// <summary>
            /// One set of count, pitch and width settings. BaseRibInput keeps two separate
            /// instances, Data_H and Data_V. Count is a byte, so it holds 0 to 255, and wider
            /// integer values need a cast to be stored.
            /// </summary>
            public class BaseRibInputOne : IDLCopy<BaseRibInputOne>
            {
                public byte Count;
                public double Pitch;
                public Enums.Base.RibWidthKind WidthKind;
                public double WidthValue;

                public BaseRibInputOne()
                {
                    this.Count = 0;
                    this.Pitch = 0.0;
                    // WidthKind starts at Master with WidthValue 0.0, the same pair of defaults
                    // BaseRibDetailOne uses.
                    this.WidthKind = Enums.Base.RibWidthKind.Master;
                    this.WidthValue = 0.0;
                }
                /// <summary>
                /// Chaining to this() sets the defaults first, and Copy then overwrites every
                /// field, so the result matches the source whatever the defaults are. A null
                /// vobjItem throws at the Copy call.
                /// </summary>
                public BaseRibInputOne(ref BaseRibInputOne vobjItem) : this()
                {
                    BaseRibInputOne v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public void Copy(ref BaseRibInputOne robjItem)
                {
                    robjItem.Count = this.Count;
                    robjItem.Pitch = this.Pitch;
                    robjItem.WidthKind = this.WidthKind;
                    robjItem.WidthValue = this.WidthValue;

                }
            }


            /// <summary>
            /// Count and pitch pair that BaseSupportPlate uses twice, as Data_H and Data_V. It has
            /// the same Count and Pitch fields as BaseRibInputOne but no width settings, and as a
            /// separate class it cannot stand in for that type.
            /// </summary>
            public class BaseSupportPlateInputOne : IDLCopy<BaseSupportPlateInputOne>
            {
                public byte Count;
                public double Pitch;

                public BaseSupportPlateInputOne()
                {
                    this.Count = 0;
                    this.Pitch = 0.0;
                }
                public BaseSupportPlateInputOne(ref BaseSupportPlateInputOne vobjItem) : this()
                {
                    BaseSupportPlateInputOne v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                /// <summary>
                /// Both fields are value types, so two assignments give a copy with no link back to
                /// the source.
                /// </summary>
                public void Copy(ref BaseSupportPlateInputOne robjItem)
                {
                    robjItem.Count = this.Count;
                    robjItem.Pitch = this.Pitch;

                }
            }

            /// <summary>
            /// Count plus RotAngle, both starting at 0. BaseRibInput keeps one instance as Data_P
            /// beside its two BaseRibInputOne sets.
            /// </summary>
            public class BaseRibInputPipeOne : IDLCopy<BaseRibInputPipeOne>
            {
                public byte Count;
                public double RotAngle;

                public BaseRibInputPipeOne()
                {
                    this.Count = 0;
                    this.RotAngle = 0.0;
                }
                public BaseRibInputPipeOne(ref BaseRibInputPipeOne vobjItem) : this()
                {
                    BaseRibInputPipeOne v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public void Copy(ref BaseRibInputPipeOne robjItem)
                {
                    robjItem.Count = this.Count;
                    robjItem.RotAngle = this.RotAngle;

                }
            }

            /// <summary>
            /// Groups the Data_H and Data_V sets, a SetCorner switch that starts at OFF, and the
            /// Data_P set. BaseRibAll owns one of these as RibInput and copies it through the ref
            /// constructor below.
            /// </summary>
            public class BaseRibInput : IDLCopy<BaseRibInput>
            {
                public BaseRibInputOne Data_H;
                public BaseRibInputOne Data_V;
                public Enums.Base.SetCornerRib SetCorner;
                public BaseRibInputPipeOne Data_P;

                public BaseRibInput()
                {
                    this.Data_H = new BaseRibInputOne();
                    this.Data_V = new BaseRibInputOne();
                    this.SetCorner = Enums.Base.SetCornerRib.OFF;
                    this.Data_P = new BaseRibInputPipeOne();
                }

                /// <summary>
                /// this() builds three default sub-objects, which Copy replaces at once with new
                /// copies of the source's, so the defaults made here are discarded.
                /// </summary>
                public BaseRibInput(ref BaseRibInput vobjItem) : this()
                {
                    BaseRibInput v_this = this;
                    vobjItem.Copy(ref v_this);

                }

                /// <summary>
                /// Each sub-object is rebuilt through its ref copy constructor, so a later change
                /// to robjItem.Data_H.Pitch leaves this.Data_H unchanged. Only SetCorner, an enum,
                /// is assigned directly. A null Data_H, Data_V or Data_P on the source makes the
                /// matching constructor throw.
                /// </summary>
                public void Copy(ref BaseRibInput robjItem)
                {
                    robjItem.Data_H = new BaseRibInputOne(ref this.Data_H);
                    robjItem.Data_V = new BaseRibInputOne(ref this.Data_V);
                    robjItem.SetCorner = this.SetCorner;
                    robjItem.Data_P = new BaseRibInputPipeOne(ref this.Data_P);

                }
            }

            /// <summary>
            /// One per-rib entry in BaseRibAll.RibDetail: a position, a shift and a width setting.
            /// It overrides Equals and GetHashCode over all four fields, so two separate instances
            /// holding the same values compare equal.
            /// </summary>
            public class BaseRibDetailOne : IDLCopy<BaseRibDetailOne>
            {
                public Enums.Base.RibPosition Pos;
                public double Shift;
                public Enums.Base.RibWidthKind WidthKind;
                public double WidthValue;

                public BaseRibDetailOne()
                {
                    this.Pos = Enums.Base.RibPosition.Left;
                    this.Shift = 0.0;
                    this.WidthKind = Enums.Base.RibWidthKind.Master;
                    this.WidthValue = 0.0;
                }
                public BaseRibDetailOne(ref BaseRibDetailOne vobjItem) : this()
                {
                    BaseRibDetailOne v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                /// <summary>
                /// Value-parameter overload that BaseRibAll.Copy calls from its ConvertAll lambda.
                /// It forwards to the ref overload, and because the parameter is its own variable,
                /// the caller's reference is never changed.
                /// </summary>
                public BaseRibDetailOne(BaseRibDetailOne vobjItem) : this(ref vobjItem)
                {
                }
                /// <summary>
                /// All four fields are enums or doubles, so assigning them one by one leaves the
                /// target with no link to this object.
                /// </summary>
                public void Copy(ref BaseRibDetailOne robjItem)
                {
                    robjItem.Pos = this.Pos;
                    robjItem.Shift = this.Shift;
                    robjItem.WidthKind = this.WidthKind;
                    robjItem.WidthValue = this.WidthValue;

                }
                /// <summary>
                /// In C#, + binds tighter than ^, so this is Pos's hash XOR the sum of the other
                /// three hashes. For example, if Pos hashes to 1 and the other three hashes add up
                /// to 6, the result is 1 ^ 6 = 7. The sum wraps on overflow in the default
                /// unchecked context.
                /// </summary>
                public override int GetHashCode()
                {
                    return Pos.GetHashCode() ^ Shift.GetHashCode() + WidthKind.GetHashCode() + WidthValue.GetHashCode();
                }
                /// <summary>
                /// Compares all four fields with ==, and the doubles exactly with no tolerance, so
                /// 1.0 and 1.0000001 count as different. The cast throws InvalidCastException when
                /// obj is another type, and a null obj makes the first field read of target throw
                /// NullReferenceException.
                /// </summary>
                override public bool Equals(object obj)
                {
                    BaseRibDetailOne target = (BaseRibDetailOne)obj;
                    if (this.Pos == target.Pos && this.Shift == target.Shift && this.WidthKind == target.WidthKind && this.WidthValue == target.WidthValue)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }



            }


            /// <summary>
            /// Material, kind, two count and pitch sets, and scallop settings. ScallopKind starts
            /// at Parameter here, while Base_Mitevik_Tio_Rib_Base starts its ScallopKind at
            /// Scallop.
            /// </summary>
            public class BaseSupportPlate : IDLCopy<BaseSupportPlate>
            {
                public int MatID;
                /// <summary>
                /// MatID and MatInfo are set and copied independently, and no code here derives one
                /// from the other.
                /// </summary>
                public MaterialInfo MatInfo;
                public Enums.Base.SupportPlateKind Kind;
                public BaseSupportPlateInputOne Data_H;
                public BaseSupportPlateInputOne Data_V;
                public Enums.CommonEnums.Scallop ScallopKind;
                public double ScallopSize;
                public double Scallop_AngR;

                public BaseSupportPlate()
                {
                    this.MatID = 0;
                    this.MatInfo = new MaterialInfo();
                    this.Kind = Enums.Base.SupportPlateKind.Type1;
                    this.Data_H = new BaseSupportPlateInputOne();
                    this.Data_V = new BaseSupportPlateInputOne();
                    this.ScallopKind = Enums.CommonEnums.Scallop.Parameter;
                    this.ScallopSize = 0.0;
                    this.Scallop_AngR = 0.0;

                }
                public BaseSupportPlate(ref BaseSupportPlate vobjItem) : this()
                {
                    BaseSupportPlate v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public BaseSupportPlate(BaseSupportPlate vobjItem) : this(ref vobjItem)
                {
                }
                /// <summary>
                /// MatInfo and both input sets are rebuilt through ref copy constructors, and the
                /// enums and doubles are assigned directly. Because the ref constructor chained to
                /// this(), the MaterialInfo and input sets it made are replaced here.
                /// </summary>
                public void Copy(ref BaseSupportPlate robjItem)
                {
                    robjItem.MatID = this.MatID;
                    robjItem.MatInfo = new MaterialInfo(ref this.MatInfo);
                    robjItem.Kind = this.Kind;
                    robjItem.Data_H = new BaseSupportPlateInputOne(ref this.Data_H);
                    robjItem.Data_V = new BaseSupportPlateInputOne(ref this.Data_V);
                    robjItem.ScallopKind = this.ScallopKind;
                    robjItem.ScallopSize = this.ScallopSize;
                    robjItem.Scallop_AngR = this.Scallop_AngR;

                }
            }

            /// <summary>
            /// Width, Height and Radius, all starting at 0.0. The ref constructor skips this(),
            /// which changes nothing because Copy assigns all three fields.
            /// </summary>
            public class BasePCut : IDLCopy<BasePCut>
            {
                public double Width;
                public double Height;
                public double Radius;

                public BasePCut()
                {
                    this.Width = 0.0;
                    this.Height = 0.0;
                    this.Radius = 0.0;

                }
                public BasePCut(ref BasePCut vobjItem)
                {
                    BasePCut v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public BasePCut(BasePCut vobjItem)
                    : this(ref vobjItem)
                {
                }
                public void Copy(ref BasePCut robjItem)
                {
                    robjItem.Width = this.Width;
                    robjItem.Height = this.Height;
                    robjItem.Radius = this.Radius;

                }
            }

            /// <summary>
            /// Combines the upper plate, lower plate, rib and the Edge value. Copy builds each part
            /// through its value-parameter constructor, which forwards to the ref one, so every
            /// part of the copy is a separate instance from the source's.
            /// </summary>
            public class Base_Mitevik : IDLCopy<Base_Mitevik>
            {
                public Base_Mitevik_Plate_Up Plate_Up;
                public Base_Mitevik_Plate_Dn Plate_Dn;
                public Base_Mitevik_Rib Rib;
                public double Edge;


                public Base_Mitevik()
                {
                    this.Plate_Up = new Base_Mitevik_Plate_Up();
                    this.Plate_Dn = new Base_Mitevik_Plate_Dn();
                    this.Rib = new Base_Mitevik_Rib();
                    this.Edge = 0.0;

                }
                /// <summary>
                /// Without this(), the three parts stay null until Copy assigns them. A null part
                /// on the source throws from its copy constructor, so no half-filled object comes
                /// back.
                /// </summary>
                public Base_Mitevik(ref Base_Mitevik vobjItem)
                {
                    Base_Mitevik v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik(Base_Mitevik vobjItem)
                    : this(ref vobjItem)
                {
                }
                public void Copy(ref Base_Mitevik robjItem)
                {
                    robjItem.Plate_Up = new Base_Mitevik_Plate_Up(this.Plate_Up);
                    robjItem.Plate_Dn = new Base_Mitevik_Plate_Dn(this.Plate_Dn);
                    robjItem.Rib = new Base_Mitevik_Rib(this.Rib);
                    robjItem.Edge = this.Edge;

                }
            }

            /// <summary>
            /// Thick and Std are both value types, so Copy's two assignments give a copy with no
            /// link back to the source.
            /// </summary>
            public class Base_Mitevik_Plate_Up : IDLCopy<Base_Mitevik_Plate_Up>
            {

                public double Thick;
                public int Std;

                public Base_Mitevik_Plate_Up()
                {
                    this.Thick = 0.0;
                    this.Std = 0;
                }
                public Base_Mitevik_Plate_Up(ref Base_Mitevik_Plate_Up vobjItem)
                {
                    Base_Mitevik_Plate_Up v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Plate_Up(Base_Mitevik_Plate_Up vobjItem)
                    : this(ref vobjItem)
                {
                }
                public void Copy(ref Base_Mitevik_Plate_Up robjItem)
                {
                    robjItem.Thick = this.Thick;
                    robjItem.Std = this.Std;

                }
            }

            /// <summary>
            /// Std with the two sizes Size_X and Size_Y. Unlike Base_Mitevik_Plate_Up it has no
            /// Thick field, so the two plate types cannot be swapped.
            /// </summary>
            public class Base_Mitevik_Plate_Dn : IDLCopy<Base_Mitevik_Plate_Dn>
            {

                public int Std;
                public double Size_X;
                public double Size_Y;

                public Base_Mitevik_Plate_Dn()
                {
                    this.Std = 0;
                    this.Size_X = 0.0;
                    this.Size_Y = 0.0;
                }
                public Base_Mitevik_Plate_Dn(ref Base_Mitevik_Plate_Dn vobjItem)
                {
                    Base_Mitevik_Plate_Dn v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Plate_Dn(Base_Mitevik_Plate_Dn vobjItem)
                    : this(ref vobjItem)
                {
                }
                public void Copy(ref Base_Mitevik_Plate_Dn robjItem)
                {
                    robjItem.Std = this.Std;
                    robjItem.Size_X = this.Size_X;
                    robjItem.Size_Y = this.Size_Y;
                }
            }

            /// <summary>
            /// Five value fields copied one by one. TatiValue_U and TatiValue_D are stored as
            /// separate doubles, and neither is derived from the other here.
            /// </summary>
            public class Base_Mitevik_Rib : IDLCopy<Base_Mitevik_Rib>
            {
                public double Thick;
                public int Std;
                public double Size_V;
                public double TatiValue_U;
                public double TatiValue_D;

                public Base_Mitevik_Rib()
                {
                    this.Thick = 0.0;
                    this.Std = 0;
                    this.Size_V = 0.0;
                    this.TatiValue_U = 0.0;
                    this.TatiValue_D = 0.0;

                }
                public Base_Mitevik_Rib(ref Base_Mitevik_Rib vobjItem)
                {
                    Base_Mitevik_Rib v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Rib(Base_Mitevik_Rib vobjItem)
                    : this(ref vobjItem)
                {
                }
                public void Copy(ref Base_Mitevik_Rib robjItem)
                {
                    robjItem.Thick = this.Thick;
                    robjItem.Std = this.Std;
                    robjItem.Size_V = this.Size_V;
                    robjItem.TatiValue_U = this.TatiValue_U;
                    robjItem.TatiValue_D = this.TatiValue_D;

                }
            }

            /// <summary>
            /// Input-side tie-off record. It holds the text values the user entered for plane, side
            /// and rib, plus the shared length data. Base_Mitevik_Tio_Dt holds the matching data form.
            /// </summary>
            public class Base_Mitevik_Tio_Input : IDLCopy<Base_Mitevik_Tio_Input>
            {

                /// <summary>
                /// The same Base_Mitevik_Tio_L type appears in Base_Mitevik_Tio_Dt, and each Copy
                /// builds a new one from the source's LengthData.
                /// </summary>
                public Base_Mitevik_Tio_L LengthData;
                public Base_Mitevik_Tio_Plane_Input Plane;
                public Base_Mitevik_Tio_Side_Input Side;
                public Base_Mitevik_Tio_Rib_Input Rib;

                public Base_Mitevik_Tio_Input()
                {

                    this.LengthData = new Base_Mitevik_Tio_L();
                    this.Plane = new Base_Mitevik_Tio_Plane_Input();
                    this.Side = new Base_Mitevik_Tio_Side_Input();
                    this.Rib = new Base_Mitevik_Tio_Rib_Input();

                }
                public Base_Mitevik_Tio_Input(ref Base_Mitevik_Tio_Input vobjItem) 
                {
                    Base_Mitevik_Tio_Input v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Input(Base_Mitevik_Tio_Input vobjItem) : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Each part is rebuilt through its value-parameter constructor. The three _Input
                /// parts chain to this() and then run their own Copy, which first copies the base
                /// part (ABolt, Bolt or the rib sizes) and then the strings.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Input robjItem)
                {
                    robjItem.LengthData = new Base_Mitevik_Tio_L(this.LengthData);
                    robjItem.Plane = new Base_Mitevik_Tio_Plane_Input(this.Plane);
                    robjItem.Side = new Base_Mitevik_Tio_Side_Input(this.Side);
                    robjItem.Rib = new Base_Mitevik_Tio_Rib_Input(this.Rib);
                }
            }


            /// <summary>
            /// Data-side twin of Base_Mitevik_Tio_Input. It uses the same length type, but plane, side
            /// and rib use the _Dt types instead of _Input.
            /// </summary>
            public class Base_Mitevik_Tio_Dt : IDLCopy<Base_Mitevik_Tio_Dt>
            {
                public Base_Mitevik_Tio_L LengthData;
                public Base_Mitevik_Tio_Plane_Dt Plane;
                public Base_Mitevik_Tio_Side_Dt Side;
                public Base_Mitevik_Tio_Rib_Dt Rib;

                public Base_Mitevik_Tio_Dt()
                {
                    this.LengthData = new Base_Mitevik_Tio_L();
                    this.Plane = new Base_Mitevik_Tio_Plane_Dt();
                    this.Side = new Base_Mitevik_Tio_Side_Dt();
                    this.Rib = new Base_Mitevik_Tio_Rib_Dt();

                }
                public Base_Mitevik_Tio_Dt(ref Base_Mitevik_Tio_Dt vobjItem)
                {
                    Base_Mitevik_Tio_Dt v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Dt(Base_Mitevik_Tio_Dt vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Only LengthData uses the same type as in the _Input record. Plane, Side and Rib
                /// go through the _Dt constructors, which chain to this() before copying.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Dt robjItem)
                {

                    robjItem.LengthData = new Base_Mitevik_Tio_L(this.LengthData);
                    robjItem.Plane = new Base_Mitevik_Tio_Plane_Dt(this.Plane);
                    robjItem.Side = new Base_Mitevik_Tio_Side_Dt(this.Side);
                    robjItem.Rib = new Base_Mitevik_Tio_Rib_Dt(this.Rib);

                }
            }

            /// <summary>
            /// Material ID and info sit beside Length, Weight, Shift and Alignment_Y, and all six
            /// are copied field by field.
            /// </summary>
            public class Base_Mitevik_Tio_L : IDLCopy<Base_Mitevik_Tio_L>
            {
                public int BzMatID;
                public MaterialInfo BzMatInfo;
                public double Length;
                public double Weight;
                public double Shift;
                public double Alignment_Y;


                public Base_Mitevik_Tio_L()
                {
                    this.BzMatID = 0;
                    this.BzMatInfo = new MaterialInfo();
                    this.Length = 0.0;
                    this.Weight = 0.0;
                    this.Shift = 0.0;
                    this.Alignment_Y = 0.0;


                }
                public Base_Mitevik_Tio_L(ref Base_Mitevik_Tio_L vobjItem)
                {
                    Base_Mitevik_Tio_L v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_L(Base_Mitevik_Tio_L vobjItem)
                    : this(ref vobjItem)
                {
                }
                public void Copy(ref Base_Mitevik_Tio_L robjItem)
                {
                    robjItem.BzMatID = this.BzMatID;
                    // Uses MaterialInfo's value-parameter constructor, where BaseSupportPlate.Copy
                    // uses the ref one; either way the target gets a new MaterialInfo.
                    robjItem.BzMatInfo = new MaterialInfo(this.BzMatInfo);
                    robjItem.Length = this.Length;
                    robjItem.Weight = this.Weight;
                    robjItem.Shift = this.Shift;
                    robjItem.Alignment_Y = this.Alignment_Y;

                }
            }

            /// <summary>
            /// Side bolt record. Its defaults differ from Base_Mitevik_Tio_ABolt: DrillDia and Length
            /// start at Double.MaxValue, not 0.
            /// </summary>
            public class Base_Mitevik_Tio_Bolt : IDLCopy<Base_Mitevik_Tio_Bolt>
            {
                public int Kind;
                public double Dia;
                public double DrillDia;
                public double Length;

                public Base_Mitevik_Tio_Bolt()
                {
                    this.Kind = 0;
                    this.Dia = 0.0;
                    this.DrillDia = Double.MaxValue;
                    this.Length = Double.MaxValue;

                }
                /// <summary>
                /// Without this(), DrillDia and Length start at 0.0 and not Double.MaxValue here,
                /// but Copy overwrites all four fields, so the copy carries the source's values.
                /// </summary>
                public Base_Mitevik_Tio_Bolt(ref Base_Mitevik_Tio_Bolt vobjItem)
                {
                    Base_Mitevik_Tio_Bolt v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Bolt(Base_Mitevik_Tio_Bolt vobjItem)
                    : this(ref vobjItem)
                {
                }
                public void Copy(ref Base_Mitevik_Tio_Bolt robjItem)
                {
                    robjItem.Kind = this.Kind;
                    robjItem.Dia = this.Dia;
                    robjItem.DrillDia = this.DrillDia;
                    robjItem.Length = this.Length;

                }
            }

            //Plane側
            public class Base_Mitevik_Tio_ABolt : IDLCopy<Base_Mitevik_Tio_ABolt>
            {
                /// <summary>
                /// A new anchor bolt starts at 0.0 for every size and at shape J. These defaults
                /// differ from the Double.MaxValue defaults in Base_Mitevik_Tio_Bolt.
                /// </summary>
                public int BoltID;
                public double Dia;
                public double DrillDia;
                public double Length;
                public Enums.Base.BoltShape Shape;
                public int StandardId;
                public double Leg1;
                public double Leg2;
                public double Leg3;
                public double Depth;

                public Base_Mitevik_Tio_ABolt()
                {
                    this.BoltID = 0;
                    this.Dia = 0.0;
                    this.DrillDia = 0.0;
                    this.Length = 0.0;
                    this.Shape = Enums.Base.BoltShape.J;
                    this.StandardId = 0;
                    this.Leg1 = 0.0;
                    this.Leg2 = 0.0;
                    this.Leg3 = 0.0;
                    this.Depth = 0.0;

                }
                public Base_Mitevik_Tio_ABolt(ref Base_Mitevik_Tio_ABolt vobjItem)
                {
                    Base_Mitevik_Tio_ABolt v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_ABolt(Base_Mitevik_Tio_ABolt vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Ten value fields copied one by one. A field added to this class must also be
                /// added here, or copies made through the ref constructor leave it at its C#
                /// default, since that constructor skips this().
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_ABolt robjItem)
                {
                    robjItem.BoltID = this.BoltID;
                    robjItem.Dia = this.Dia;
                    robjItem.DrillDia = this.DrillDia;
                    robjItem.Length = this.Length;
                    robjItem.Shape = this.Shape;
                    robjItem.StandardId = this.StandardId;
                    robjItem.Leg1 = this.Leg1;
                    robjItem.Leg2 = this.Leg2;
                    robjItem.Leg3 = this.Leg3;
                    robjItem.Depth = this.Depth;
                }
            }

            /// <summary>
            /// Shared base of the plane _Input and _Dt classes, and ABolt is its only field.
            /// </summary>
            public class Base_Mitevik_Tio_Plane_Base : IDLCopy<Base_Mitevik_Tio_Plane_Base>
            {
                public Base_Mitevik_Tio_ABolt ABolt;

                public Base_Mitevik_Tio_Plane_Base()
                {
                    this.ABolt = new Base_Mitevik_Tio_ABolt();

                }
                public Base_Mitevik_Tio_Plane_Base(ref Base_Mitevik_Tio_Plane_Base vobjItem)
                {
                    Base_Mitevik_Tio_Plane_Base v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Plane_Base(Base_Mitevik_Tio_Plane_Base vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Base_Mitevik_Tio_Plane_Input.Copy calls this on its derived target, so ABolt is
                /// replaced on that same object. Through a Base_Mitevik_Tio_Plane_Base reference
                /// only this overload is visible, so only ABolt is copied.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Plane_Base robjItem)
                {


                    robjItem.ABolt = new Base_Mitevik_Tio_ABolt(ref this.ABolt);

                }
            }


            //Side側
            public class Base_Mitevik_Tio_Side_Base : IDLCopy<Base_Mitevik_Tio_Side_Base>
            {
                /// <summary>
                /// Shared base of the side _Input class, and its single Bolt starts with the
                /// Base_Mitevik_Tio_Bolt defaults.
                /// </summary>
                public Base_Mitevik_Tio_Bolt Bolt;

                public Base_Mitevik_Tio_Side_Base()
                {
                    this.Bolt = new Base_Mitevik_Tio_Bolt();

                }
                public Base_Mitevik_Tio_Side_Base(ref Base_Mitevik_Tio_Side_Base vobjItem)
                {
                    Base_Mitevik_Tio_Side_Base v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Side_Base(Base_Mitevik_Tio_Side_Base vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Replaces Bolt with a new instance. Derived Copy methods reach this through a
                /// base-typed alias of their own target.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Side_Base robjItem)
                {
                    robjItem.Bolt = new Base_Mitevik_Tio_Bolt(ref this.Bolt);

                }
            }


            //Rib側
            public class Base_Mitevik_Tio_Rib_Base : IDLCopy<Base_Mitevik_Tio_Rib_Base>
            {
                /// <summary>
                /// Seven value fields shared with the rib _Input class, with ScallopKind starting
                /// at Scallop and the other six at zero.
                /// </summary>
                public double Thick;
                public int Std;
                public double EdgeIn;
                public double TatiValue;
                public Enums.CommonEnums.Scallop ScallopKind;
                public double ScallopRad;
                public double Scallop_AngR;

                public Base_Mitevik_Tio_Rib_Base()
                {
                    this.Thick = 0.0;
                    this.Std = 0;
                    this.EdgeIn = 0.0;
                    this.TatiValue = 0.0;
                    this.ScallopKind = Enums.CommonEnums.Scallop.Scallop;
                    this.ScallopRad = 0.0;
                    this.Scallop_AngR = 0.0;

                }
                public Base_Mitevik_Tio_Rib_Base(ref Base_Mitevik_Tio_Rib_Base vobjItem)
                {
                    Base_Mitevik_Tio_Rib_Base v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Rib_Base(Base_Mitevik_Tio_Rib_Base vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// All fields are value types, so this gives a copy with no shared state.
                /// Base_Mitevik_Tio_Rib_Input.Copy calls it before copying RibValue.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Rib_Base robjItem)
                {
                    robjItem.Thick = this.Thick;
                    robjItem.Std = this.Std;
                    robjItem.EdgeIn = this.EdgeIn;
                    robjItem.TatiValue = this.TatiValue;
                    robjItem.ScallopKind = this.ScallopKind;
                    robjItem.ScallopRad = this.ScallopRad;
                    robjItem.Scallop_AngR = this.Scallop_AngR;
                }
            }

            // 各側にしないと、Viewをつくるときに、HとVが別々になって面倒になる。
            // INPUT入力用
            /// <summary>
            /// 通りタイオフプレート情報のプレート情報クラスの入力用
            /// </summary>
            public class Base_Mitevik_Tio_Plane_Input : Base_Mitevik_Tio_Plane_Base
                                                                         ,IDLCopy<Base_Mitevik_Tio_Plane_Input>
            {

                /// <summary>
                /// Text fields that start empty, and nothing in this class parses them into ABolt.
                /// </summary>
                public string ABoltValue_H;
                public string ABoltValue_V;

                public string DelABoltValue;


                public Base_Mitevik_Tio_Plane_Input()
                {

                    this.ABoltValue_H = "";
                    this.ABoltValue_V = "";

                    this.DelABoltValue = "";

                }
                /// <summary>
                /// this() first runs Base_Mitevik_Tio_Plane_Base(), creating ABolt, and then sets
                /// the strings. Copy then replaces both.
                /// </summary>
                public Base_Mitevik_Tio_Plane_Input(ref Base_Mitevik_Tio_Plane_Input vobjItem) : this()
                {
                    Base_Mitevik_Tio_Plane_Input v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Plane_Input(Base_Mitevik_Tio_Plane_Input vobjItem) : this(ref vobjItem)
                {
                }
                /// <summary>
                /// A ref argument must match the parameter type exactly, so robjItem is first held
                /// in a base-typed local before base.Copy. Both variables refer to the same object,
                /// so the base fields land on robjItem. The strings are then assigned by reference,
                /// and since strings are immutable, this ties nothing between the two objects.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Plane_Input robjItem)
                {
                    Base_Mitevik_Tio_Plane_Base vobjItem = robjItem;
                    base.Copy(ref vobjItem);

                    robjItem.ABoltValue_H = this.ABoltValue_H;
                    robjItem.ABoltValue_V = this.ABoltValue_V;
                    robjItem.DelABoltValue = this.DelABoltValue;

                }
            }

            /// <summary>
            /// 通りタイオフプレート情報[H側,V側]の入力用
            /// </summary>
            public class Base_Mitevik_Tio_Side_Input : Base_Mitevik_Tio_Side_Base
                                                                         ,IDLCopy<Base_Mitevik_Tio_Side_Input>
            {
                public string BoltValue_H;
                public string BoltValue_V;
                public string DelBoltValue;

                /// <summary>
                /// Base_Mitevik_Tio_Side_Base() has already created Bolt by the time these strings are
                /// set.
                /// </summary>
                public Base_Mitevik_Tio_Side_Input()
                {
                    this.BoltValue_H = "";
                    this.BoltValue_V = "";
                    this.DelBoltValue = "";
                }
                public Base_Mitevik_Tio_Side_Input(ref Base_Mitevik_Tio_Side_Input vobjItem) : this()
                {
                    Base_Mitevik_Tio_Side_Input v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Side_Input(Base_Mitevik_Tio_Side_Input vobjItem) : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Same two-step order as the plane copy: base.Copy replaces Bolt on the same
                /// object through the base-typed alias, and then the three strings are assigned.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Side_Input robjItem)
                {
                    Base_Mitevik_Tio_Side_Base vobjItem = robjItem;
                    base.Copy(ref vobjItem);

                    robjItem.BoltValue_H = this.BoltValue_H;
                    robjItem.BoltValue_V = this.BoltValue_V;
                    robjItem.DelBoltValue = this.DelBoltValue;

                }
            }

            /// <summary>
            /// 通りタイオフプレート情報[リブ]の入力用
            /// </summary>
            public class Base_Mitevik_Tio_Rib_Input : Base_Mitevik_Tio_Rib_Base
                                                                         ,IDLCopy<Base_Mitevik_Tio_Rib_Input>
            {
                /// <summary>
                /// Starts empty and is the only field this class adds to the rib base values.
                /// </summary>
                public string RibValue;

                public Base_Mitevik_Tio_Rib_Input()
                {
                    this.RibValue = "";

                }
                public Base_Mitevik_Tio_Rib_Input(ref Base_Mitevik_Tio_Rib_Input vobjItem) : this()
                {
                    Base_Mitevik_Tio_Rib_Input v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Rib_Input(Base_Mitevik_Tio_Rib_Input vobjItem) : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Copies the seven base values onto robjItem through the base-typed alias, then
                /// RibValue.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Rib_Input robjItem)
                {
                    Base_Mitevik_Tio_Rib_Base vobjItem = robjItem;

                    base.Copy(ref vobjItem);

                    robjItem.RibValue = this.RibValue;

                }
            }



            // DATA INPUT用
            /// <summary>
            /// 通りタイオフプレート情報のプレート情報クラスのデータ入力用
            /// </summary>
            public partial class Base_Mitevik_Tio_Plane_Dt : Base_Mitevik_Tio_Plane_Base
                                                                         ,IDLCopy<Base_Mitevik_Tio_Plane_Dt>
            {
                /// <summary>
                /// Starts as an empty list, and the ref constructor's this() call creates it before
                /// Copy runs.
                /// </summary>
                public List<zDL_Point> ABoltMove;
                public int BoltCount_Col;
                public int BoltCount_Row;
                /// <summary>
                /// Starts as a 1 by 1 array while both counts start at 0, so its size does not
                /// follow BoltCount_Col and BoltCount_Row in this constructor.
                /// </summary>
                public zDL_Point[,] Point;

                /// <summary>
                /// As a HashSet, it drops entries that BoltPointMatrix's own equality treats as
                /// duplicates.
                /// </summary>
                public HashSet<zLNSFDLiner.Types.BoltPointMatrix> Delete;


                public Base_Mitevik_Tio_Plane_Dt()
                {

                    this.ABoltMove = new List<zDL_Point>();
                    this.BoltCount_Col = 0;
                    this.BoltCount_Row = 0;
                    this.Point = new zDL_Point[1, 1];
                    this.Delete = new HashSet<zLNSFDLiner.Types.BoltPointMatrix>();
                }
                /// <summary>
                /// Chains to this(), so ABolt, the list, the array and the set all exist before
                /// Copy is called on the source with this new object as target.
                /// </summary>
                public Base_Mitevik_Tio_Plane_Dt(ref Base_Mitevik_Tio_Plane_Dt vobjItem) : this()
                {
                    Base_Mitevik_Tio_Plane_Dt v_this = this;
                    vobjItem.Copy(ref v_this);

                }
                public Base_Mitevik_Tio_Plane_Dt(Base_Mitevik_Tio_Plane_Dt vobjItem) : this(ref vobjItem)
                {
                }
            }
        }
    }

    // END CLASS
}
