/*
 * Defines the parameter records for the plates, bolts and welds of steel beam joints, plus one
 * height calculation for side splice plates. Each record type has the same three steps: a
 * parameterless constructor sets the starting values, a copy constructor runs that constructor and
 * then has the source write its values into the new object, and Copy writes the source's fields
 * into a target one by one. Types that derive from ComWEB copy their base part first and then the
 * fields they declare themselves. The All containers own one or more child records and copy them
 * by building new children with the children's own copy constructors. As a result, copying a
 * container copies every level below it. Get_H_Dist_Out_FLG is the only method that computes
 * anything; it works from material and bolt data passed to it and uses none of the records' state.
 */
using Geometry;
namespace LN
{
    public partial class SteelMaster
    {
        public partial class Models : object
        {
            public partial class JointData : object
            {
                public partial class WebGusset : object
                {
                    public partial class WEB : ComWEB, IDLCopy<WebGusset.WEB>
                    {
                        /// <summary>
                        /// Sets the starting values for a web gusset record. Both copy constructors
                        /// run this first, so any field that Copy does not assign keeps these
                        /// values. Most numbers start at 0 and most enums at their Type1 member,
                        /// but PLThick_Rib starts at -1, KBolt at 255 and RibPosition at 1, so code
                        /// that checks for an untouched record cannot treat zero as the default for
                        /// every field.
                        /// </summary>
                        public WEB()
                        {
                            GstLen = 0;
                            LowerLimit = Enums.Joint.LowerType.LowerBoltDeflection.Limit1;
                            ScallopKind = Enums.CommonEnums.Scallop.Parameter;
                            ScallopRad = 0;
                            Scallop_AngR = 0;
                            TatiValue = 0;
                            // Starts at -1, as in SpliceGusset and Stiffner.WEB. Material.WEB and
                            // Weld.WEB start this field at 0.
                            PLThick_Rib = -1;
                            UpperW_Rib = 0;
                            LowerW_Rib = 0;
                            // Each record gets its own CommonRibData object, so RibData is not
                            // null before any copy and Copy can always read it from a freshly
                            // built source.
                            RibData = new CommonRibData();
                            // Starts at 255. Each KBolt-style field in this file starts at this
                            // value, including KBolt_G and KBolt_Gst.
                            KBolt = 255;
                            LowerTypePLKind = Enums.Joint.LowerType.PLKind.Type1;
                            LowerTypePLPos = Enums.Joint.LowerType.PLPos.Type1;
                            LowerTypeOffset = 0;
                            EdgePlate = new Gusset.EdgePlate();
                            Gap_PL = 0;
                            FirstBolt = 0;
                            RibPosition = 1;
                            LowerTatiValue = 0;
                            LowerTatiKind = Enums.Joint.LowerType.TatiKind.Type1;
                            RibMake = Enums.Joint.RibMake.Type1;
                        }
                        /// <summary>
                        /// Builds a copy of vobjItem in two steps. this() first sets every default.
                        /// Then the source's Copy overwrites the fields it knows about, including
                        /// the ComWEB base part.
                        /// </summary>
                        public WEB(WebGusset.WEB vobjItem)
                            : this()
                        {
                            // A class constructor cannot pass this by ref, so a local that points
                            // at this object stands in for it. Copy only assigns into that
                            // object's fields and never reassigns the reference, so the local
                            // still points at this object afterwards.
                            WebGusset.WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Overload that takes the source by ref. It forwards to the by-value
                        /// constructor, so both overloads give the same result and neither changes
                        /// the caller's variable.
                        /// </summary>
                        public WEB(ref WebGusset.WEB vobjItem)
                            : this(vobjItem)
                        { }
                        /// <summary>
                        /// Writes this record's values into robjItem instead of returning a new
                        /// object. The ref parameter is never reassigned, so the caller's reference
                        /// still points at the same target and only that target's fields change.
                        /// </summary>
                        public void Copy(ref WEB robjItem)
                        {
                            // base.Copy takes its argument as a ref ComWEB, and a ref argument
                            // must match the parameter type exactly, so the target is first held
                            // in a ComWEB local. The base fields are copied before the fields
                            // declared in this class.
                            ComWEB objBase = robjItem;
                            base.Copy(ref objBase);
                            robjItem.GstLen = this.GstLen;
                            robjItem.LowerLimit = this.LowerLimit;
                            robjItem.ScallopKind = this.ScallopKind;
                            robjItem.ScallopRad = this.ScallopRad;
                            robjItem.Scallop_AngR = this.Scallop_AngR;
                            robjItem.TatiValue = this.TatiValue;
                            robjItem.PLThick_Rib = this.PLThick_Rib;
                            robjItem.UpperW_Rib = this.UpperW_Rib;
                            robjItem.LowerW_Rib = this.LowerW_Rib;
                            // RibData is rebuilt through the CommonRibData constructor from the
                            // source's rib data, so the target ends up with a new instance instead
                            // of the source's object.
                            robjItem.RibData = new Models.JointData.CommonRibData(this.RibData);
                            robjItem.KBolt = this.KBolt;
                            robjItem.LowerTypePLKind = this.LowerTypePLKind;
                            robjItem.LowerTypePLPos = this.LowerTypePLPos;
                            robjItem.LowerTypeOffset = this.LowerTypeOffset;
                            // Unlike RibData, EdgePlate is assigned directly and no new
                            // Gusset.EdgePlate is built here.
                            robjItem.EdgePlate = this.EdgePlate;
                            robjItem.Gap_PL = Gap_PL;
                            robjItem.FirstBolt = this.FirstBolt;
                            robjItem.RibPosition = this.RibPosition;
                            robjItem.LowerTatiValue = this.LowerTatiValue;
                            robjItem.LowerTatiKind = this.LowerTatiKind;
                            robjItem.RibMake = this.RibMake;
                        }
                    }
                }

                /// <summary>
                /// Groups the parts of a two-plate gusset splice: the gusset plate data in
                /// SpliceGusset, the ComWEB-based SpliceFiller, and the ConnectFLG plate data.
                /// </summary>
                public class GussetPlateTwo
                {
                    /// <summary>
                    /// Container that owns one instance of each GussetPlateTwo part. Copying it
                    /// copies each part through that part's own copy constructor.
                    /// </summary>
                    public class All : IDLCopy<GussetPlateTwo.All>
                    {
                        public Models.JointData.GussetPlateTwo.SpliceGusset Gst;

                        public SpliceFiller Spl;
                        public ConnectFLG ConnectFLG;

                        /// <summary>
                        /// All three parts are created here, so Gst, Spl and ConnectFLG are not
                        /// null after construction. Copy depends on this when a freshly built
                        /// object is the source.
                        /// </summary>
                        public All()
                        {
                            this.Gst = new GussetPlateTwo.SpliceGusset();
                            this.Spl = new SpliceFiller();
                            this.ConnectFLG = new ConnectFLG();
                        }
                        public All(ref GussetPlateTwo.All vobjItem)
                            : this()
                        {
                            GussetPlateTwo.All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Replaces each part of the target with a new copy of this object's part.
                        /// After the call, the target and the source hold separate SpliceGusset,
                        /// SpliceFiller and ConnectFLG objects, so changing a part's fields on one
                        /// side leaves the other side's part as it was.
                        /// </summary>
                        public void Copy(ref GussetPlateTwo.All robjItem)
                        {
                            // The field is passed by ref only because that constructor takes its
                            // argument by ref. The constructor only reads it, so this.Gst remains
                            // the same object.
                            robjItem.Gst = new GussetPlateTwo.SpliceGusset(ref this.Gst);
                            robjItem.Spl = new SpliceFiller(ref this.Spl);
                            robjItem.ConnectFLG = new ConnectFLG(ref this.ConnectFLG);
                        }
                    }
                    /// <summary>
                    /// Holds the plate size and kind, scallop, rib, lower-type, weld ID, weld angle
                    /// and weld scallop settings of the two-plate splice gusset. It does not derive
                    /// from ComWEB, so its Copy has no base step and lists each field itself.
                    /// </summary>
                    public class SpliceGusset : IDLCopy<GussetPlateTwo.SpliceGusset>
                    {
                        public Enums.Joint.Gs2Enums.GstPlateWidthKind GstPlateWidthKind;
                        public Enums.Joint.Gs2Enums.GstPlateKind GstPlateKind;
                        public int PLStd;
                        public double PLThick;
                        public double PLWidth;
                        public Enums.CommonEnums.Scallop ScallopKind;
                        public double ScallopRad;
                        public double Scallop_AngR;
                        public double PLThick_Rib;
                        public double UpperW_Rib;
                        public double LowerW_Rib;
                        public CommonRibData DRib;
                        public Enums.Joint.LowerType.PLKind LowerTypePLKind;
                        public Enums.Joint.LowerType.PLPos LowerTypePLPos;
                        public double LowerTypeOffset;
                        public double LowerTatiValue;
                        public Enums.Joint.LowerType.TatiKind LowerTatiKind;

                        public Enums.Joint.RibMake RibMake;

                        public Enums.CommonEnums.OnOff WeldFLG;
                        public double GstLen;
                        public Enums.CommonEnums.OnOff WeldFLG_Dn;
                        public int WeldID_FU;
                        public int WeldID_FD;
                        public int WeldID_W;

                        public Enums.Joint.Weld.AngleKind AngleKind_FU;
                        public Enums.Joint.Weld.AngleKind AngleKind_FD;

                        public Models.ComWeldScallop Scallop_FU;
                        public Models.ComWeldScallop Scallop_FD;


                        /// <summary>
                        /// Numbers start at 0, enums at Type1, Parameter or OFF, and PLThick_Rib at
                        /// -1. DRib and both weld scallop objects are created here, so none of the
                        /// reference fields is null on a new object.
                        /// </summary>
                        public SpliceGusset()
                        {
                            GstPlateWidthKind = Enums.Joint.Gs2Enums.GstPlateWidthKind.Type1;
                            GstPlateKind = Enums.Joint.Gs2Enums.GstPlateKind.Type1;
                            PLStd = 0;
                            PLThick = 0;
                            PLWidth = 0;
                            ScallopKind = Enums.CommonEnums.Scallop.Parameter;
                            ScallopRad = 0;
                            Scallop_AngR = 0;
                            // Starts at -1, the same as in WebGusset.WEB and Stiffner.WEB.
                            PLThick_Rib = -1;
                            UpperW_Rib = 0;
                            LowerW_Rib = 0;
                            DRib = new CommonRibData();
                            LowerTypePLKind = Enums.Joint.LowerType.PLKind.Type1;
                            LowerTypePLPos = Enums.Joint.LowerType.PLPos.Type1;
                            LowerTypeOffset = 0;
                            LowerTatiValue = 0;
                            LowerTatiKind = Enums.Joint.LowerType.TatiKind.Type1;
                            RibMake = Enums.Joint.RibMake.Type1;
                            WeldFLG = Enums.CommonEnums.OnOff.OFF;
                            GstLen = 0;
                            WeldFLG_Dn = Enums.CommonEnums.OnOff.OFF;
                            WeldID_FU = 0;
                            WeldID_FD = 0;
                            WeldID_W = 0;
                            AngleKind_FU = Enums.Joint.Weld.AngleKind.Type1;
                            AngleKind_FD = Enums.Joint.Weld.AngleKind.Type1;
                            Scallop_FU = new ComWeldScallop();
                            Scallop_FD = new ComWeldScallop();
                        }
                        /// <summary>
                        /// Same two-step copy as the other records: the defaults from this() first,
                        /// then the source's Copy overwrites each field declared in this class.
                        /// </summary>
                        public SpliceGusset(ref GussetPlateTwo.SpliceGusset vobjItem)
                            : this()
                        {
                            GussetPlateTwo.SpliceGusset objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Copies each of the fields declared in this class. DRib, Scallop_FU and
                        /// Scallop_FD are rebuilt through their constructors so the target gets its
                        /// own instances. The remaining fields are numbers or enums and are copied
                        /// by value.
                        /// </summary>
                        public void Copy(ref GussetPlateTwo.SpliceGusset robjItem)
                        {
                            robjItem.GstPlateWidthKind = this.GstPlateWidthKind;
                            robjItem.GstPlateKind = this.GstPlateKind;
                            robjItem.PLStd = this.PLStd;
                            robjItem.PLThick = this.PLThick;
                            robjItem.PLWidth = this.PLWidth;
                            robjItem.ScallopKind = this.ScallopKind;
                            robjItem.ScallopRad = this.ScallopRad;
                            robjItem.Scallop_AngR = this.Scallop_AngR;
                            robjItem.PLThick_Rib = this.PLThick_Rib;
                            robjItem.UpperW_Rib = this.UpperW_Rib;
                            robjItem.LowerW_Rib = this.LowerW_Rib;
                            robjItem.DRib = new Models.JointData.CommonRibData(this.DRib);
                            robjItem.LowerTypePLKind = this.LowerTypePLKind;
                            robjItem.LowerTypePLPos = this.LowerTypePLPos;
                            robjItem.LowerTypeOffset = this.LowerTypeOffset;
                            robjItem.LowerTatiValue = this.LowerTatiValue;
                            robjItem.LowerTatiKind = this.LowerTatiKind;
                            robjItem.RibMake = this.RibMake;
                            robjItem.WeldFLG = this.WeldFLG;
                            robjItem.GstLen = this.GstLen;
                            robjItem.WeldFLG_Dn = this.WeldFLG_Dn;
                            robjItem.WeldID_FU = this.WeldID_FU;
                            robjItem.WeldID_FD = this.WeldID_FD;
                            robjItem.WeldID_W = this.WeldID_W;
                            robjItem.AngleKind_FU = this.AngleKind_FU;
                            robjItem.AngleKind_FD = this.AngleKind_FD;
                            robjItem.Scallop_FU = new ComWeldScallop(this.Scallop_FU);
                            robjItem.Scallop_FD = new ComWeldScallop(this.Scallop_FD);
                        }
                    }
                    /// <summary>
                    /// Adds PLStd_Filler, FirstBolt, KBolt_G and KBolt_Gst to the ComWEB base data.
                    /// </summary>
                    public class SpliceFiller : ComWEB, IDLCopy<GussetPlateTwo.SpliceFiller>
                    {
                        public int PLStd_Filler;
                        public double FirstBolt;
                        public byte KBolt_G;
                        public byte KBolt_Gst;
                        /// <summary>
                        /// Sets only the four fields declared here. ComWEB's parameterless
                        /// constructor runs before this body and sets up the base part.
                        /// </summary>
                        public SpliceFiller()
                        {
                            PLStd_Filler = 0;
                            FirstBolt = 0;
                            // Both bolt bytes start at 255, the same as every KBolt field in this
                            // file.
                            KBolt_G = 255;
                            KBolt_Gst = 255;
                        }
                        /// <summary>
                        /// Creates the defaults first and then lets the source copy both its ComWEB
                        /// part and its own four fields into this object.
                        /// </summary>
                        public SpliceFiller(GussetPlateTwo.SpliceFiller vobjItem)
                            : this()
                        {
                            GussetPlateTwo.SpliceFiller objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// By-ref overload that forwards to the by-value constructor. It exists so
                        /// that GussetPlateTwo.All.Copy can pass its field with ref.
                        /// </summary>
                        public SpliceFiller(ref GussetPlateTwo.SpliceFiller vobjItem)
                            : this(vobjItem)
                        { }
                        /// <summary>
                        /// Copies the ComWEB part through a ComWEB-typed local, because the ref
                        /// parameter requires the exact type. It then copies the four fields
                        /// declared here, which are all numbers, so no nested object is rebuilt.
                        /// </summary>
                        public void Copy(ref SpliceFiller robjItem)
                        {
                            ComWEB objBase = robjItem;
                            base.Copy(ref objBase);
                            robjItem.PLStd_Filler = this.PLStd_Filler;
                            robjItem.FirstBolt = this.FirstBolt;
                            robjItem.KBolt_G = this.KBolt_G;
                            robjItem.KBolt_Gst = this.KBolt_Gst;
                        }
                    }
                    /// <summary>
                    /// Plate data for the flange connection: PLStd, PLThick and PLWidth, plus the
                    /// Plate_Height and Positon enum choices.
                    /// </summary>
                    public class ConnectFLG : IDLCopy<ConnectFLG>
                    {
                        public int PLStd;
                        public double PLThick;
                        public double PLWidth;

                        public Enums.Joint.ConnectFLG.Plate_Height Plate_Height;

                        public Enums.Joint.ConnectFLG.Positon Positon;

                        public ConnectFLG()
                        {
                            PLStd=0;
                            PLThick=0;
                            // PLWidth starts at -1, while PLStd and PLThick start at 0.
                            PLWidth=-1;
                            Plate_Height=Enums.Joint.ConnectFLG.Plate_Height.Type1;
                            Positon=Enums.Joint.ConnectFLG.Positon.Type1;
                        }
                        /// <summary>
                        /// Builds the defaults, then has the source overwrite all five fields.
                        /// </summary>
                        public ConnectFLG(ref ConnectFLG vobjItem)
                            : this()
                        {
                            ConnectFLG objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// All five fields hold numbers or enum values, so the target shares no
                        /// object with this record after the copy.
                        /// </summary>
                        public void Copy(ref ConnectFLG robjItem)
                        {
                            robjItem.PLStd = this.PLStd;
                            robjItem.PLThick = this.PLThick;
                            robjItem.PLWidth = this.PLWidth;
                            robjItem.Plate_Height = this.Plate_Height;
                            robjItem.Positon = this.Positon;
                        }
                    }

                }


                /// <summary>
                /// Wraps a single join plate WEB record in an All container. It uses the same
                /// create-then-copy steps as GussetPlateTwo.All.
                /// </summary>
                public class JoinPlate : object
                {
                    public class All : IDLCopy<JoinPlate.All>
                    {
                        public JoinPlate.WEB W;

                        public All()
                        {
                            // W is created here, so a new container never holds a null W.
                            this.W = new JoinPlate.WEB();
                        }
                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Replaces the target's W with a new copy of this W instead of sharing it.
                        /// </summary>
                        public void Copy(ref All robjItem)
                        {
                            robjItem.W = new JoinPlate.WEB(ref this.W);
                        }
                    }
                    /// <summary>
                    /// Join plate settings: ID_Std, PLThick, the EdgeX and EdgeY values, a GstType,
                    /// the _FU, _FD and _W weld IDs, the two weld angle kinds and two weld scallop
                    /// objects.
                    /// </summary>
                    public class WEB : IDLCopy<JoinPlate.WEB>
                    {
                        public int ID_Std;
                        public double PLThick;
                        public double EdgeX;
                        public double EdgeY;
                        public Enums.Joint.JoinPlate.GstType GstType;
                        public int WeldID_FU;
                        public int WeldID_FD;
                        public int WeldID_W;
                        public Enums.Joint.Weld.AngleKind AngleKind_FU;
                        public Enums.Joint.Weld.AngleKind AngleKind_FD;
                        public ComWeldScallop Scallop_FU;
                        public ComWeldScallop Scallop_FD;

                        /// <summary>
                        /// Numbers start at 0 and enums at Type1. Both scallop objects are created
                        /// so they are not null on a new record.
                        /// </summary>
                        public WEB()
                        {
                            ID_Std = 0;
                            PLThick = 0;
                            EdgeX = 0;
                            EdgeY = 0;
                            GstType = Enums.Joint.JoinPlate.GstType.Type1;
                            WeldID_FU = 0;
                            WeldID_FD = 0;
                            WeldID_W = 0;
                            AngleKind_FU = Enums.Joint.Weld.AngleKind.Type1;
                            AngleKind_FD = Enums.Joint.Weld.AngleKind.Type1;
                            Scallop_FU = new ComWeldScallop();
                            Scallop_FD = new ComWeldScallop();
                        }
                        /// <summary>
                        /// Copy constructor: defaults from this(), then every field from the source
                        /// through its Copy.
                        /// </summary>
                        public WEB(ref JoinPlate.WEB vobjItem)
                            : this()
                        {
                            JoinPlate.WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Scallop_FU and Scallop_FD are rebuilt through the ComWeldScallop
                        /// constructor. The other ten fields are numbers or enums and are copied by
                        /// value.
                        /// </summary>
                        public void Copy(ref JoinPlate.WEB robjItem)
                        {
                            robjItem.ID_Std = this.ID_Std;
                            robjItem.PLThick = this.PLThick;
                            robjItem.EdgeX = this.EdgeX;
                            robjItem.EdgeY = this.EdgeY;
                            robjItem.GstType = this.GstType;
                            robjItem.WeldID_FU = this.WeldID_FU;
                            robjItem.WeldID_FD = this.WeldID_FD;
                            robjItem.WeldID_W = this.WeldID_W;
                            robjItem.AngleKind_FU = this.AngleKind_FU;
                            robjItem.AngleKind_FD = this.AngleKind_FD;
                            robjItem.Scallop_FU = new ComWeldScallop(this.Scallop_FU);
                            robjItem.Scallop_FD = new ComWeldScallop(this.Scallop_FD);
                        }
                    }
                }


                /// <summary>
                /// Container for the stiffener web record, with the same single-field,
                /// create-then-copy structure as JoinPlate.
                /// </summary>
                public class Stiffner : object
                {
                    public class All : IDLCopy<Stiffner.All>
                    {
                        public Stiffner.WEB W;

                        public All()
                        {
                            this.W = new Stiffner.WEB();
                        }
                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        public void Copy(ref All robjItem)
                        {
                            // Copies the stiffener record by building a new Stiffner.WEB from
                            // this.W, so the two containers never share W.
                            robjItem.W = new Stiffner.WEB(ref this.W);
                        }
                    }
                    /// <summary>
                    /// Stiffener web data on top of ComWEB: scallop kind and sizes, FirstBolt,
                    /// GstBoltType, PLThick_Rib, KBolt, a plate width kind and PLWidth.
                    /// </summary>
                    public class WEB : ComWEB, IDLCopy<Stiffner.WEB>
                    {
                        public Enums.CommonEnums.Scallop ScallopKind;
                        public double ScallopRad;
                        public double Scallop_AngR;
                        public double FirstBolt;
                        public byte GstBoltType;
                        public double PLThick_Rib;
                        public byte KBolt;

                        public Enums.Joint.StiffenerEnums.GstPlateWidthKind GstPlateWidthKind;

                        public double PLWidth;

                        /// <summary>
                        /// PLThick_Rib starts at -1 and KBolt at 255. Every other number starts at
                        /// 0, and the enums start at Parameter and Type1.
                        /// </summary>
                        public WEB()
                        {
                            ScallopKind = Enums.CommonEnums.Scallop.Parameter;
                            ScallopRad = 0;
                            Scallop_AngR = 0;
                            FirstBolt = 0;
                            GstBoltType = 0;
                            PLThick_Rib = -1;
                            KBolt = 255;
                            GstPlateWidthKind = Enums.Joint.StiffenerEnums.GstPlateWidthKind.Type1;
                            PLWidth = 0;
                        }
                        /// <summary>
                        /// Runs the defaults and then the source's Copy, which fills both the
                        /// ComWEB part and the nine fields declared here.
                        /// </summary>
                        public WEB(WEB vobjItem)
                            : this()
                        {
                            WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        public WEB(ref WEB vobjItem)
                            : this(vobjItem)
                        { }
                        /// <summary>
                        /// Copies the base part first through a ComWEB local, then the nine fields
                        /// declared here. All of them are numbers, bytes or enums, so this step
                        /// creates no nested object.
                        /// </summary>
                        public void Copy(ref WEB robjItem)
                        {
                            ComWEB objBase = robjItem;
                            base.Copy(ref objBase);

                            robjItem.ScallopKind = this.ScallopKind;
                            robjItem.ScallopRad = this.ScallopRad;
                            robjItem.Scallop_AngR = this.Scallop_AngR;
                            robjItem.FirstBolt = this.FirstBolt;
                            robjItem.GstBoltType = this.GstBoltType;
                            robjItem.PLThick_Rib = this.PLThick_Rib;
                            robjItem.KBolt = this.KBolt;
                            robjItem.GstPlateWidthKind = this.GstPlateWidthKind;
                            robjItem.PLWidth = this.PLWidth;
                        }
                    }
                }


                /// <summary>
                /// Pairs a web-side WEB record with a SEC record. Each holds its own Bolt object.
                /// </summary>
                public class Material : object
                {
                    public class All : IDLCopy<Material.All>
                    {
                        public Material.WEB W;
                        public Material.SEC S;

                        public All()
                        {
                            this.W = new Material.WEB();
                            this.S = new Material.SEC();
                        }
                        /// <summary>
                        /// Same two-step copy: both children are created by this(), then replaced
                        /// by the source's Copy.
                        /// </summary>
                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Both children are rebuilt from this object's children, so the target's W
                        /// and S are new instances.
                        /// </summary>
                        public void Copy(ref All robjItem)
                        {
                            robjItem.W = new Material.WEB(ref this.W);
                            robjItem.S = new Material.SEC(ref this.S);
                        }
                    }
                    /// <summary>
                    /// Material web settings: a MatPosition, a Bolt layout object, Gap_Mat,
                    /// PLThick_Rib, KBolt, GstBoltType and FirstBolt.
                    /// </summary>
                    public class WEB : IDLCopy<Material.WEB>
                    {
                        public Enums.Joint.MatEnums.Position MatPosition;
                        public Models.JointData.Bolt Bolt;
                        public double Gap_Mat;
                        public double PLThick_Rib;
                        public byte KBolt;
                        public byte GstBoltType;
                        public double FirstBolt;

                        public WEB()
                        {
                            MatPosition = Enums.Joint.MatEnums.Position.Type1;
                            Bolt = new Models.JointData.Bolt();
                            Gap_Mat = 0;
                            // Starts at 0, unlike the -1 start used for PLThick_Rib in the web
                            // gusset, splice gusset and stiffener records.
                            PLThick_Rib = 0;
                            KBolt = 255;
                            GstBoltType = 0;
                            FirstBolt = 0;
                        }
                        public WEB(ref Material.WEB vobjItem)
                            : this()
                        {
                            Material.WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Bolt is rebuilt through Bolt's by-ref constructor, so the target gets
                        /// its own Bolt instance. The other six fields are copied by value.
                        /// </summary>
                        public void Copy(ref Material.WEB robjItem)
                        {
                            robjItem.MatPosition = this.MatPosition;
                            robjItem.Bolt = new Models.JointData.Bolt(ref this.Bolt);
                            robjItem.Gap_Mat = this.Gap_Mat;
                            robjItem.PLThick_Rib = this.PLThick_Rib;
                            robjItem.KBolt = this.KBolt;
                            robjItem.GstBoltType = this.GstBoltType;
                            robjItem.FirstBolt = this.FirstBolt;
                        }
                    }
                    /// <summary>
                    /// Section-side material data: a Bolt layout object and the BoltInputKind
                    /// choice.
                    /// </summary>
                    public class SEC : IDLCopy<Material.SEC>
                    {
                        public Models.JointData.Bolt Bolt;

                        public Enums.Joint.MatEnums.BoltInputKind BoltInputKind;

                        public SEC()
                        {
                            Bolt = new Models.JointData.Bolt();
                            BoltInputKind = Enums.Joint.MatEnums.BoltInputKind.Type1;
                        }
                        public SEC(ref Material.SEC vobjItem)
                            : this()
                        {
                            Material.SEC objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Rebuilds Bolt for the target and copies BoltInputKind by value.
                        /// </summary>
                        public void Copy(ref Material.SEC robjItem)
                        {
                            robjItem.Bolt = new Models.JointData.Bolt(ref this.Bolt);
                            robjItem.BoltInputKind = this.BoltInputKind;
                        }
                    }
                }

                /// <summary>
                /// Container for the weld web record, with the same single-field structure as
                /// JoinPlate and Stiffner.
                /// </summary>
                public class Weld : object
                {
                    public class All : IDLCopy<Weld.All>
                    {
                        public Weld.WEB W;

                        public All()
                        {
                            this.W = new Weld.WEB();
                        }
                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        public void Copy(ref All robjItem)
                        {
                            // Gives the target a new Weld.WEB built from this.W.
                            robjItem.W = new Weld.WEB(ref this.W);
                        }
                    }
                    /// <summary>
                    /// Weld settings: the _FU, _FD and _W weld IDs, two angle kinds, PLThick_Rib,
                    /// PLStd_Rib, the WScNonCtW and WScNonCtH sizes, and two weld scallop objects.
                    /// </summary>
                    public class WEB : IDLCopy<Weld.WEB>
                    {
                        public int WeldID_FU;
                        public int WeldID_FD;
                        public int WeldID_W;
                        public Enums.Joint.Weld.AngleKind AngleKind_FU;
                        public Enums.Joint.Weld.AngleKind AngleKind_FD;
                        public double PLThick_Rib;
                        public int PLStd_Rib;


                        public double WScNonCtW;
                        public double WScNonCtH;
                        public ComWeldScallop Scallop_FU;
                        public ComWeldScallop Scallop_FD;



                        /// <summary>
                        /// WScNonCtW and WScNonCtH start at double.MaxValue instead of 0. In any
                        /// comparison against a finite size, that default is the larger value. The
                        /// other numbers start at 0 and both scallop objects are created.
                        /// </summary>
                        public WEB()
                        {
                            WeldID_FU = 0;
                            WeldID_FD= 0;
                            WeldID_W= 0;
                            AngleKind_FU=Enums.Joint.Weld.AngleKind.Type1;
                            AngleKind_FD=Enums.Joint.Weld.AngleKind.Type1;
                            PLThick_Rib= 0;
                            PLStd_Rib = 0;
                            WScNonCtW = double.MaxValue;
                            WScNonCtH = double.MaxValue;
                            Scallop_FU=new ComWeldScallop();
                            Scallop_FD = new ComWeldScallop();
                        }
                        /// <summary>
                        /// Copy constructor: defaults first, then the source writes all eleven
                        /// fields.
                        /// </summary>
                        public WEB(ref Weld.WEB vobjItem)
                            : this()
                        {
                            Weld.WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Rebuilds both scallop objects for the target. The IDs, angle kinds, rib
                        /// values and both WSc sizes are copied as plain values, including a
                        /// double.MaxValue default.
                        /// </summary>
                        public void Copy(ref Weld.WEB robjItem)
                        {
                            robjItem.WeldID_FU = this.WeldID_FU;
                            robjItem.WeldID_FD = this.WeldID_FD;
                            robjItem.WeldID_W = this.WeldID_W;
                            robjItem.AngleKind_FU = this.AngleKind_FU;
                            robjItem.AngleKind_FD = this.AngleKind_FD;
                            robjItem.PLThick_Rib = this.PLThick_Rib;
                            robjItem.PLStd_Rib = this.PLStd_Rib;
                            robjItem.WScNonCtW = this.WScNonCtW;
                            robjItem.WScNonCtH = this.WScNonCtH;
                            robjItem.Scallop_FU = new ComWeldScallop(this.Scallop_FU);
                            robjItem.Scallop_FD = new ComWeldScallop(this.Scallop_FD);
                        }
                    }
                }

                public partial class SidePlate2 : object
                {
                    /// <summary>
                    /// 小梁継手 スプライスプレートの高さ寸法
                    /// </summary>
                    public static double Get_H_Dist_Out_FLG(SteelFrame.BarModel.BarTypes.MaterialInfo vobjSpBzMatInfo, double vdblGap, double vdblCut_CT, JointData.Bolt vobjBolt)
                    {
                        // Chooses the starting height by shape. For T, LT and ST it is Material.WH
                        // minus vdblCut_CT. For every other shape it is Material.FH, and
                        // vdblCut_CT is not used. For example, a T shape with WH 200 and
                        // vdblCut_CT 15 starts at 185.
                        double dblH=vobjSpBzMatInfo.Material.Shape==SteelFrame.BarModel.BarEnums.Shape.T
                                             || vobjSpBzMatInfo.Material.Shape==SteelFrame.BarModel.BarEnums.Shape.LT
                                             || vobjSpBzMatInfo.Material.Shape==SteelFrame.BarModel.BarEnums.Shape.ST?vobjSpBzMatInfo.Material.WH-vdblCut_CT:vobjSpBzMatInfo.Material.FH;

                        //隙間を引く
                        dblH = dblH - vdblGap;


                        // Subtracts H_Dist_In and H_Count-1 spacings of H_Dist_BtoB from the
                        // height that remains after the gap. For example, FH 300, gap 10,
                        // H_Dist_In 40, H_Dist_BtoB 60 and H_Count 3 give 300 - 10 - 40 - 60*2 =
                        // 130. Nothing clamps the result, so it is negative whenever the
                        // subtractions exceed the height.
                        return dblH - vobjBolt.H_Dist_In - vobjBolt.H_Dist_BtoB * (vobjBolt.H_Count-1);
                    }


                    /// <summary>
                    /// Side plate container: the FLGInput choice, a SpPlateFlangeData and a SEC for
                    /// the upper side and for the lower side, and Gap_CT_Up and Gap_CT_Dn.
                    /// SidePlate2.WEB is not held here and is copied separately.
                    /// </summary>
                    public class All : IDLCopy<SidePlate2.All>
                    {
                        public Enums.Joint.SpPlateEnums.FLGInput FLGInput;

                        public SpPlateFlangeData FlangeUp;
                        public SEC SectionUp;

                        public SpPlateFlangeData FlangeDown;
                        public SEC SectionDown;

                        public double Gap_CT_Up;
                        public double Gap_CT_Dn;

                        /// <summary>
                        /// All four nested records are created here, so Copy can pass each of them
                        /// to a by-ref constructor without a null check.
                        /// </summary>
                        public All()
                        {
                            FLGInput = Enums.Joint.SpPlateEnums.FLGInput.Type1;
                            FlangeUp=new SpPlateFlangeData();
                            SectionUp=new SEC();
                            FlangeDown = new SpPlateFlangeData();
                            SectionDown = new SEC();
                            Gap_CT_Up=0;
                            Gap_CT_Dn = 0;
                        }
                        public All(ref All vobjItem)
                            : this()
                        {
                            All objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Rebuilds the two flange records and the two SEC records through their
                        /// by-ref copy constructors. FLGInput and both gap values are copied by
                        /// value.
                        /// </summary>
                        public void Copy(ref All robjItem)
                        {
                            robjItem.FLGInput = this.FLGInput;
                            robjItem.FlangeUp = new SpPlateFlangeData(ref this.FlangeUp);
                            robjItem.SectionUp = new SEC(ref this.SectionUp);
                            robjItem.FlangeDown = new SpPlateFlangeData(ref this.FlangeDown);
                            robjItem.SectionDown = new SEC(ref this.SectionDown);
                            robjItem.Gap_CT_Up = this.Gap_CT_Up;
                            robjItem.Gap_CT_Dn = this.Gap_CT_Dn;
                        }

                    }
                    /// <summary>
                    /// Side plate web data on top of ComWEB: FirstBolt, the two Gap_CT values and
                    /// KBolt.
                    /// </summary>
                    public class WEB : ComWEB, IDLCopy<SidePlate2.WEB>
                    {
                        public double FirstBolt;

                        /// <summary>
                        /// 上フランジの端からのスプライスプレート位置
                        /// （開先部分までの距離）
                        /// </summary>
                        public double Gap_CT_Up;
                        /// <summary>
                        /// 下フランジの端からのスプライスプレート位置
                        /// （開先部分までの距離）
                        /// </summary>
                        public double Gap_CT_Dn;

                        public byte KBolt;

                        /// <summary>
                        /// Only the four fields declared here are set. ComWEB's parameterless
                        /// constructor has already run for the base part.
                        /// </summary>
                        public WEB()
                        {
                            FirstBolt = 0;
                            Gap_CT_Up = 0;
                            Gap_CT_Dn = 0;
                            KBolt = 255;
                        }
                        /// <summary>
                        /// Same two-step copy: defaults, then the source's Copy for the base part
                        /// and these four fields.
                        /// </summary>
                        public WEB(WEB vobjItem)
                            : this()
                        {
                            WEB objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        public WEB(ref WEB vobjItem)
                            : this(vobjItem)
                        { }
                        /// <summary>
                        /// Copies the base part first through a ComWEB local, then the four fields
                        /// declared here. All four are plain values.
                        /// </summary>
                        public void Copy(ref WEB robjItem)
                        {
                            ComWEB objBase = robjItem;
                            base.Copy(ref objBase);
                            robjItem.FirstBolt = this.FirstBolt;
                            robjItem.Gap_CT_Up = this.Gap_CT_Up;
                            robjItem.Gap_CT_Dn = this.Gap_CT_Dn;
                            robjItem.KBolt = KBolt;
                        }
                    }
                    /// <summary>
                    /// Per-flange splice plate data: a Bolt layout, Edge, KBolt, the two cut
                    /// positions, Weight, Name_CT and FLGPlateKind.
                    /// </summary>
                    public class SpPlateFlangeData : IDLCopy<SidePlate2.SpPlateFlangeData>
                    {
                        public JointData.Bolt Bolt;
                        public double Edge;
                        public byte KBolt;

                        /// <summary>
                        /// 切り欠き位置(W方向)
                        /// </summary>
                        public double Cut_W;

                        /// <summary>
                        /// 切り欠き位置(F方向)
                        /// </summary>
                        public double Cut_F;

                        /// <summary>
                        /// スプライスプレートの重量
                        /// </summary>
                        public double Weight;

                        public string Name_CT;
                        public Enums.Joint.SpPlateEnums.FLGPLateKind FLGPlateKind;

                        public SpPlateFlangeData()
                        {
                            // Bolt is created here, so Copy can always rebuild it from a freshly
                            // built source.
                            Bolt = new JointData.Bolt();
                            Edge = 0;
                            KBolt = 255;
                            Cut_W = 0;
                            Cut_F = 0;
                            Weight = 0;
                            Name_CT = "";
                            // Unlike most enum defaults in this file, this one starts at the Rib
                            // member, not a Type1 member.
                            FLGPlateKind=Enums.Joint.SpPlateEnums.FLGPLateKind.Rib;
                        }
                        /// <summary>
                        /// Builds the defaults, then lets the source overwrite every field through
                        /// its Copy.
                        /// </summary>
                        public SpPlateFlangeData(ref SpPlateFlangeData vobjItem)
                            : this()
                        {
                            SpPlateFlangeData objThis = this;
                            vobjItem.Copy(ref objThis);
                        }
                        /// <summary>
                        /// Only Bolt is rebuilt. Name_CT is assigned by reference, but .NET strings
                        /// are immutable, so neither side can change the other's name through it.
                        /// The remaining fields are numbers, bytes or an enum.
                        /// </summary>
                        public void Copy(ref SpPlateFlangeData robjItem)
                        {
                            robjItem.Bolt = new JointData.Bolt(ref this.Bolt);
                            robjItem.Edge = this.Edge;
                            robjItem.KBolt = this.KBolt;
                            robjItem.Cut_W = Cut_W;
                            robjItem.Cut_F = this.Cut_F;
                            robjItem.Weight = this.Weight;
                            robjItem.Name_CT = this.Name_CT;
                            robjItem.FLGPlateKind = this.FLGPlateKind;
                        }
                    }
                    public partial class SEC : IDLCopy<SidePlate2.SEC>
                    {
                        /// <summary>
                        /// Bolt layout for this section record. All keeps one SEC in SectionUp and
                        /// another in SectionDown.
                        /// </summary>
                        public JointData.Bolt Bolt;
                        /// <summary>
                        /// On/off switch stored next to Bolt for this side.
                        /// </summary>
                        public Enums.CommonEnums.OnOff InsideBolt;
                    }
                }
            }
        }
    }
}
