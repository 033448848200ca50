/*
 * Holds the parameter records for steel joint parts: flange and web splice plates, their welds, a
 * second bolt group with two thickness entries, the ErpMaker and end-run plate pieces, and gussets
 * with edge and connecting flange plates. The record classes set starting values in their
 * parameterless constructors and offer a Copy that writes their values into an existing instance
 * of the same type. Nested objects are replaced with newly built ones rather than shared. Most
 * copy constructors run the parameterless constructor first and then call Copy on the source with
 * the new object as the target. Web records derive from ComWEB and copy the base fields before
 * their own.
 */
namespace LN
{
    public partial class SteelMaster
    {
        public partial class Models
        {
            public partial class JointData
            {
                public partial class SplicePlate
                {
                    public partial class FlangePlate : Geometry.IDLCopy<SteelMaster.Models.JointData.SplicePlate.FlangePlate>
                    {
                        /// <summary>
                        /// Sets each field named here to a starting value. Plate standards and
                        /// sizes start at zero, the KBolt_U and KBolt_D selectors start at 255, and
                        /// UraPL_KindID starts at 1. A new Bolt is created so each plate starts
                        /// with its own bolt record, which Get_UraPLSize reads.
                        /// </summary>
                        public FlangePlate()
                        {
                            this.PLStd = 0;
                            this.PLStd_Filler = 0;
                            this.PLThick_Up_Out = 0.0;
                            this.PLThick_Up_In = 0.0;
                            this.PLThick_Dn_Out = 0.0;
                            this.PLThick_Dn_In = 0.0;
                            this.Bolt = new SteelMaster.Models.JointData.Bolt();
                            this.UraPL_KindID = 1;
                            this.UraPL_EdgeSpan = 0.0;
                            this.UraPL_Width = 0.0;
                            this.KBolt_U = 255;
                            this.KBolt_D = 255;
                            // PlateKind starts at Type1. Copy carries it over unchanged, so a copy
                            // keeps whatever kind the source holds.
                            this.PlateKind = Enums.Joint.SplEnums.PlateKindF.Type1;
                            this.PLStd_zElvodorRib = 0;
                            this.PLThick_zElvodorRib = 0.0;
                            this.Height_zElvodorRib = 0.0;
                            this.EdgeIn_zElvodorRib = 0.0;
                        }
                        /// <summary>
                        /// Runs the parameterless constructor first, so the Bolt and other fields
                        /// exist, and then lets the source overwrite them through Copy. The local
                        /// target is needed because this cannot be passed as a ref argument inside
                        /// a class. vobjItem must not be null, since Copy is called on it.
                        /// </summary>
                        public FlangePlate(ref SteelMaster.Models.JointData.SplicePlate.FlangePlate vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.SplicePlate.FlangePlate target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Returns the UraPL size. An explicit UraPL_Width wins; otherwise the size
                        /// is derived from the edge span and the vertical bolt spacing of Bolt.
                        /// Example: with UraPL_Width 0, UraPL_EdgeSpan 40, V_Dist_Out 40,
                        /// V_Dist_BtoB 60 and V_Count 3, the result is 40 + 40 + 60 × 2 = 200. With
                        /// UraPL_Width 250, the result is 250 whatever the bolt values are.
                        /// </summary>
                        public double Get_UraPLSize()
                        {
                            double size;
                            // This is an exact comparison with 0.0. Any other stored width,
                            // including a very small or negative one, is returned as it stands and
                            // is not replaced by the derived length.
                            if (this.UraPL_Width == 0.0)
                            {
                                // V_Count - 1 is the number of V_Dist_BtoB steps added. With
                                // V_Count 1 the pitch term drops out and the size is
                                // UraPL_EdgeSpan + V_Dist_Out.
                                size = this.UraPL_EdgeSpan + this.Bolt.V_Dist_Out + this.Bolt.V_Dist_BtoB * (this.Bolt.V_Count - 1);
                            }
                            else
                            {
                                size = this.UraPL_Width;
                            }
                            return size;
                        }

                        /// <summary>
                        /// Writes this plate's values into robjItem, which must already exist.
                        /// robjItem is never reassigned here, so the caller's variable still refers
                        /// to the same object afterwards. Plain values and enums are copied
                        /// directly. Bolt is rebuilt from this plate's bolt, so the two plates hold
                        /// separate Bolt instances and neither keeps a reference to the other's.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.SplicePlate.FlangePlate robjItem)
                        {
                            robjItem.PLStd = this.PLStd;
                            robjItem.PLStd_Filler = this.PLStd_Filler;
                            robjItem.PLThick_Up_Out = this.PLThick_Up_Out;
                            robjItem.PLThick_Up_In = this.PLThick_Up_In;
                            robjItem.PLThick_Dn_Out = this.PLThick_Dn_Out;
                            robjItem.PLThick_Dn_In = this.PLThick_Dn_In;
                            robjItem.Bolt = new SteelMaster.Models.JointData.Bolt(ref this.Bolt);
                            robjItem.UraPL_KindID = this.UraPL_KindID;
                            robjItem.UraPL_EdgeSpan = this.UraPL_EdgeSpan;
                            robjItem.UraPL_Width = this.UraPL_Width;
                            robjItem.KBolt_U = this.KBolt_U;
                            robjItem.KBolt_D = this.KBolt_D;
                            robjItem.PlateKind = this.PlateKind;
                            robjItem.PLStd_zElvodorRib = this.PLStd_zElvodorRib;
                            robjItem.PLThick_zElvodorRib = this.PLThick_zElvodorRib;
                            robjItem.Height_zElvodorRib = this.Height_zElvodorRib;
                            robjItem.EdgeIn_zElvodorRib = this.EdgeIn_zElvodorRib;
                        }
                    }

                    /// <summary>
                    /// Web splice plate record. It adds a filler plate standard, a first bolt
                    /// distance, two bolt selectors and a plate position to the fields inherited
                    /// from ComWEB.
                    /// </summary>
                    public class WEB : SteelMaster.Models.JointData.ComWEB, Geometry.IDLCopy<SteelMaster.Models.JointData.SplicePlate.WEB>
                    {
                        public int PLStd_Filler;

                        public double FirstBolt;

                        public byte KBolt_G;

                        public byte KBolt_B;

                        public Enums.Joint.PlatePosition PlatePosition;

                        /// <summary>
                        /// Sets only the fields declared in this class. The ComWEB part is set by
                        /// the base constructor, which runs before this body. Both KBolt selectors
                        /// start at 255 and PlatePosition starts at BackFront.
                        /// </summary>
                        public WEB()
                        {
                            this.PLStd_Filler = 0;
                            this.FirstBolt = 0.0;
                            this.KBolt_G = 255;
                            this.KBolt_B = 255;
                            this.PlatePosition = Enums.Joint.PlatePosition.BackFront;
                        }

                        /// <summary>
                        /// Does the copying for both copy constructors; the ref overload below
                        /// forwards here. Chaining to this() first means Copy writes into an object
                        /// whose defaults, including the base part, are already in place.
                        /// </summary>
                        public WEB(SteelMaster.Models.JointData.SplicePlate.WEB vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.SplicePlate.WEB target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Forwards to the by-value overload. The ref argument is only read and
                        /// never reassigned, so both overloads give the same result.
                        /// </summary>
                        public WEB(ref SteelMaster.Models.JointData.SplicePlate.WEB vobjItem) : this(vobjItem)
                        {
                        }
                        /// <summary>
                        /// Hides ComWEB.Copy with new rather than overriding it. A call through a
                        /// ComWEB-typed reference therefore runs only the base copy and leaves the
                        /// five fields below untouched. The target is held in a ComWEB-typed local
                        /// because a ref argument must match the parameter type exactly. Base
                        /// fields are written before the derived ones.
                        /// </summary>
                        public new void Copy(ref SteelMaster.Models.JointData.SplicePlate.WEB robjItem)
                        {
                            // This local refers to the same object as robjItem, so base.Copy fills
                            // the base fields of the real target.
                            SteelMaster.Models.JointData.ComWEB baseItem = robjItem;
                            base.Copy(ref baseItem);
                            robjItem.PLStd_Filler = this.PLStd_Filler;
                            robjItem.FirstBolt = this.FirstBolt;
                            robjItem.KBolt_G = this.KBolt_G;
                            robjItem.KBolt_B = this.KBolt_B;
                            robjItem.PlatePosition = this.PlatePosition;
                        }
                    }

                    /// <summary>
                    /// Weld settings in three groups: the on/off switches Up, Dn and WEB; the weld
                    /// IDs for FU, FD and W; and the angle kinds and scallops, which exist only for
                    /// FU and FD.
                    /// </summary>
                    public class Weld : Geometry.IDLCopy<SteelMaster.Models.JointData.SplicePlate.Weld>
                    {
                        public Enums.CommonEnums.OnOff Up;

                        public Enums.CommonEnums.OnOff Dn;

                        public Enums.CommonEnums.OnOff WEB;

                        public int WeldID_FU;

                        public int WeldID_FD;

                        public int WeldID_W;

                        public Enums.Joint.Weld.AngleKind AngleKind_FU;

                        public Enums.Joint.Weld.AngleKind AngleKind_FD;

                        public SteelMaster.Models.ComWeldScallop Scallop_FU;

                        public SteelMaster.Models.ComWeldScallop Scallop_FD;

                        /// <summary>
                        /// The three switches start OFF and the three weld IDs start at 0. The two
                        /// angle kinds start unequal: Type1 for FU and Type2 for FD. Each side gets
                        /// its own ComWeldScallop instance, so a change to one scallop does not
                        /// reach the other.
                        /// </summary>
                        public Weld()
                        {
                            this.Up = Enums.CommonEnums.OnOff.OFF;
                            this.Dn = Enums.CommonEnums.OnOff.OFF;
                            this.WEB = Enums.CommonEnums.OnOff.OFF;
                            this.WeldID_FU = 0;
                            this.WeldID_FD = 0;
                            this.WeldID_W = 0;
                            this.AngleKind_FU = Enums.Joint.Weld.AngleKind.Type1;
                            this.AngleKind_FD = Enums.Joint.Weld.AngleKind.Type2;
                            this.Scallop_FU = new SteelMaster.Models.ComWeldScallop();
                            this.Scallop_FD = new SteelMaster.Models.ComWeldScallop();
                        }
                        /// <summary>
                        /// Runs the parameterless constructor, then copies the source into this
                        /// object through a local, because this cannot be passed by ref.
                        /// </summary>
                        public Weld(ref SteelMaster.Models.JointData.SplicePlate.Weld vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.SplicePlate.Weld target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Switches, IDs and angle kinds are copied as values. Each scallop is
                        /// rebuilt through the ComWeldScallop constructor that takes a source, so
                        /// the target does not hold the source's scallop instances.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.SplicePlate.Weld robjItem)
                        {
                            robjItem.Up = this.Up;
                            robjItem.Dn = this.Dn;
                            robjItem.WEB = this.WEB;
                            robjItem.WeldID_FU = this.WeldID_FU;
                            robjItem.WeldID_FD = this.WeldID_FD;
                            robjItem.WeldID_W = this.WeldID_W;
                            robjItem.AngleKind_FU = this.AngleKind_FU;
                            robjItem.AngleKind_FD = this.AngleKind_FD;
                            robjItem.Scallop_FU = new SteelMaster.Models.ComWeldScallop(this.Scallop_FU);
                            robjItem.Scallop_FD = new SteelMaster.Models.ComWeldScallop(this.Scallop_FD);
                        }
                    }

                    /// <summary>
                    /// Record for a second bolt group with its own first bolt distance, a position
                    /// HPos, and two entries T1 and T2. Each entry has a position, a thickness and
                    /// a DisBasis that selects the basis of that position.
                    /// </summary>
                    public class SRC : Geometry.IDLCopy<SteelMaster.Models.JointData.SplicePlate.SRC>
                    {
                        public double FirstBolt2;

                        public SteelMaster.Models.JointData.Bolt Bolt2;

                        public double HPos;

                        public Enums.SRC.DisBasis T1PosBasis;

                        public double T1Pos;

                        public double T1Thick;

                        public Enums.SRC.DisBasis T2PosBasis;

                        public double T2Pos;

                        public double T2Thick;

                        /// <summary>
                        /// Both position bases start at DisBasis.HPos, and every distance and
                        /// thickness starts at 0.0. Bolt2 is created fresh so each record owns its
                        /// bolt group.
                        /// </summary>
                        public SRC()
                        {
                            this.FirstBolt2 = 0.0;
                            this.Bolt2 = new SteelMaster.Models.JointData.Bolt();
                            this.HPos = 0.0;
                            this.T1PosBasis = Enums.SRC.DisBasis.HPos;
                            this.T1Pos = 0.0;
                            this.T1Thick = 0.0;
                            this.T2PosBasis = Enums.SRC.DisBasis.HPos;
                            this.T2Pos = 0.0;
                            this.T2Thick = 0.0;
                        }
                        /// <summary>
                        /// The parameterless constructor runs first, then the source copies itself
                        /// into this object through a local target.
                        /// </summary>
                        public SRC(ref SteelMaster.Models.JointData.SplicePlate.SRC vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.SplicePlate.SRC target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// All values are copied directly except Bolt2, which is rebuilt through
                        /// the Bolt ref copy constructor so the two records hold separate bolt
                        /// instances.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.SplicePlate.SRC robjItem)
                        {
                            robjItem.FirstBolt2 = this.FirstBolt2;
                            robjItem.Bolt2 = new SteelMaster.Models.JointData.Bolt(ref this.Bolt2);
                            robjItem.HPos = this.HPos;
                            robjItem.T1PosBasis = this.T1PosBasis;
                            robjItem.T1Pos = this.T1Pos;
                            robjItem.T1Thick = this.T1Thick;
                            robjItem.T2PosBasis = this.T2PosBasis;
                            robjItem.T2Pos = this.T2Pos;
                            robjItem.T2Thick = this.T2Thick;
                        }
                    }
                }

                /// <summary>
                /// Groups the ErpMaker records. All joins a type, a mark, a Piece, a MakerSplice
                /// and a material size.
                /// </summary>
                public class ErpMaker
                {
                    public class All : Geometry.IDLCopy<SteelMaster.Models.JointData.ErpMaker.All>
                    {
                        public SteelMaster.Enums.Joint.EPieceMaker.EType EType;

                        public string Mark;

                        public SteelMaster.Models.JointData.ErpMaker.Piece Piece;

                        public SteelMaster.Models.JointData.ErpMaker.MakerSplice SPL;

                        public SteelFrame.BarModel.BarTypes.MaterialInfo MakerSize;

                        /// <summary>
                        /// EType starts at Maker and Mark starts empty. Piece, SPL and MakerSize
                        /// are created fresh, so every All owns its parts from the start.
                        /// </summary>
                        public All()
                        {
                            this.EType = SteelMaster.Enums.Joint.EPieceMaker.EType.Maker;
                            this.Mark = "";
                            this.Piece = new SteelMaster.Models.JointData.ErpMaker.Piece();
                            this.SPL = new SteelMaster.Models.JointData.ErpMaker.MakerSplice();
                            this.MakerSize = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                        }
                        /// <summary>
                        /// Builds the defaults first, then takes every value from the source
                        /// through Copy.
                        /// </summary>
                        public All(ref SteelMaster.Models.JointData.ErpMaker.All vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.ErpMaker.All target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Mark is assigned by reference, which is harmless because strings cannot
                        /// be changed. Piece and SPL are rebuilt through their ref copy
                        /// constructors, and MakerSize through the MaterialInfo constructor that
                        /// takes a source, so no nested record is shared between source and target.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.ErpMaker.All robjItem)
                        {
                            robjItem.EType = this.EType;
                            robjItem.Mark = this.Mark;
                            robjItem.Piece = new SteelMaster.Models.JointData.ErpMaker.Piece(ref this.Piece);
                            robjItem.SPL = new SteelMaster.Models.JointData.ErpMaker.MakerSplice(ref this.SPL);
                            robjItem.MakerSize = new SteelFrame.BarModel.BarTypes.MaterialInfo(this.MakerSize);
                        }
                    }

                    /// <summary>
                    /// ErpMaker piece: plate standard and thicknesses, a shift, a weld gap and a
                    /// bolt group.
                    /// </summary>
                    public class Piece : Geometry.IDLCopy<SteelMaster.Models.JointData.ErpMaker.Piece>
                    {
                        public int PLStd;

                        public double PLThick;

                        public double Shift;

                        public double PLThick_TatekataAceEP;

                        public double WeldGap_ATOMU;

                        public SteelMaster.Models.JointData.Bolt Bolt;

                        /// <summary>
                        /// Every size starts at zero except WeldGap_ATOMU, which starts at 7.0.
                        /// Copy carries the current value over, so this default reaches only
                        /// records built from scratch.
                        /// </summary>
                        public Piece()
                        {
                            this.PLStd = 0;
                            this.PLThick = 0.0;
                            this.Shift = 0.0;
                            this.PLThick_TatekataAceEP = 0.0;
                            this.WeldGap_ATOMU = 7.0;
                            this.Bolt = new SteelMaster.Models.JointData.Bolt();
                        }
                        public Piece(ref SteelMaster.Models.JointData.ErpMaker.Piece vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.ErpMaker.Piece target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Values are copied directly; Bolt is rebuilt through its ref copy
                        /// constructor so the two pieces hold separate bolt instances.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.ErpMaker.Piece robjItem)
                        {
                            robjItem.PLStd = this.PLStd;
                            robjItem.PLThick = this.PLThick;
                            robjItem.Shift = this.Shift;
                            robjItem.PLThick_TatekataAceEP = this.PLThick_TatekataAceEP;
                            robjItem.WeldGap_ATOMU = this.WeldGap_ATOMU;
                            robjItem.Bolt = new SteelMaster.Models.JointData.Bolt(ref this.Bolt);
                        }
                    }

                    /// <summary>
                    /// Splice plate for ErpMaker: standard, thickness, width and one bolt selector,
                    /// all plain values.
                    /// </summary>
                    public class MakerSplice : Geometry.IDLCopy<SteelMaster.Models.JointData.ErpMaker.MakerSplice>
                    {
                        public int PLStd;

                        public double PLThick;

                        public double PLWidth;

                        public byte KBolt;

                        /// <summary>
                        /// Sizes start at zero and the bolt selector at 255, as in the other
                        /// records here.
                        /// </summary>
                        public MakerSplice()
                        {
                            this.PLStd = 0;
                            this.PLThick = 0.0;
                            this.PLWidth = 0.0;
                            this.KBolt = 255;
                        }
                        public MakerSplice(ref SteelMaster.Models.JointData.ErpMaker.MakerSplice vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.ErpMaker.MakerSplice target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// With no nested objects, these four assignments leave the target sharing
                        /// nothing with the source.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.ErpMaker.MakerSplice robjItem)
                        {
                            robjItem.PLStd = this.PLStd;
                            robjItem.PLThick = this.PLThick;
                            robjItem.PLWidth = this.PLWidth;
                            robjItem.KBolt = this.KBolt;
                        }
                    }
                }

                /// <summary>
                /// Groups the end-run plate records. All pairs an ErpSplice with a Piece.
                /// </summary>
                public class EndRunPlate
                {
                    public class All : Geometry.IDLCopy<SteelMaster.Models.JointData.EndRunPlate.All>
                    {
                        public SteelMaster.Models.JointData.EndRunPlate.ErpSplice Spl;

                        public SteelMaster.Models.JointData.EndRunPlate.Piece Piece;

                        /// <summary>
                        /// Both parts are created fresh, so every All owns its own splice and
                        /// piece.
                        /// </summary>
                        public All()
                        {
                            this.Spl = new SteelMaster.Models.JointData.EndRunPlate.ErpSplice();
                            this.Piece = new SteelMaster.Models.JointData.EndRunPlate.Piece();
                        }
                        public All(ref SteelMaster.Models.JointData.EndRunPlate.All vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.EndRunPlate.All target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Both parts are rebuilt through their ref copy constructors. The
                        /// ErpSplice one forwards to its by-value overload, which also copies the
                        /// ComWEB fields.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.EndRunPlate.All robjItem)
                        {
                            robjItem.Spl = new SteelMaster.Models.JointData.EndRunPlate.ErpSplice(ref this.Spl);
                            robjItem.Piece = new SteelMaster.Models.JointData.EndRunPlate.Piece(ref this.Piece);
                        }
                    }

                    /// <summary>
                    /// Adds GapCol and one bolt selector to the fields inherited from ComWEB.
                    /// </summary>
                    public class ErpSplice : SteelMaster.Models.JointData.ComWEB, Geometry.IDLCopy<SteelMaster.Models.JointData.EndRunPlate.ErpSplice>
                    {
                        public double GapCol;

                        public byte KBolt;

                        /// <summary>
                        /// Only GapCol and KBolt are set here; the base constructor has already set
                        /// the ComWEB fields.
                        /// </summary>
                        public ErpSplice()
                        {
                            this.GapCol = 0.0;
                            this.KBolt = 255;
                        }
                        /// <summary>
                        /// Runs the defaults, then copies base and derived fields from the source
                        /// through Copy.
                        /// </summary>
                        public ErpSplice(SteelMaster.Models.JointData.EndRunPlate.ErpSplice vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.EndRunPlate.ErpSplice target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Forwards to the by-value overload; the ref argument is only read.
                        /// </summary>
                        public ErpSplice(ref SteelMaster.Models.JointData.EndRunPlate.ErpSplice vobjItem) : this(vobjItem)
                        {
                        }
                        /// <summary>
                        /// Follows the same steps as SplicePlate.WEB.Copy: base fields first
                        /// through a ComWEB-typed local, then GapCol and KBolt. Because this method
                        /// hides the base one instead of overriding it, a call through a ComWEB
                        /// reference copies only the base part.
                        /// </summary>
                        public new void Copy(ref SteelMaster.Models.JointData.EndRunPlate.ErpSplice robjItem)
                        {
                            SteelMaster.Models.JointData.ComWEB baseItem = robjItem;
                            base.Copy(ref baseItem);
                            robjItem.GapCol = this.GapCol;
                            robjItem.KBolt = this.KBolt;
                        }
                    }

                    /// <summary>
                    /// End-run plate piece: kind, thickness, spans, gaps, a scallop switch with its
                    /// shift, shape and line length, a first bolt distance and a shift.
                    /// </summary>
                    public class Piece : Geometry.IDLCopy<SteelMaster.Models.JointData.EndRunPlate.Piece>
                    {
                        public int PLStd;

                        public Enums.Joint.EPiece.Type Kind;

                        public double PLThick;

                        public double DnSpan;

                        public double CutWidth;

                        public double GapCol;

                        public double Gap;

                        public Enums.CommonEnums.OnOff Scallop;

                        public double FirstBolt;

                        public double ScallopShift;

                        public Enums.Joint.EPiece.ScallopShape ScallopShape;

                        public double ScallopLineLength;

                        public double Shift;

                        /// <summary>
                        /// Scallop starts OFF and both enum kinds start at Type1; every length and
                        /// gap starts at 0.0.
                        /// </summary>
                        public Piece()
                        {
                            this.PLStd = 0;
                            this.Kind = Enums.Joint.EPiece.Type.Type1;
                            this.PLThick = 0.0;
                            this.DnSpan = 0.0;
                            this.CutWidth = 0.0;
                            this.GapCol = 0.0;
                            this.Gap = 0.0;
                            this.Scallop = Enums.CommonEnums.OnOff.OFF;
                            this.FirstBolt = 0.0;
                            this.ScallopShift = 0.0;
                            this.ScallopShape = Enums.Joint.EPiece.ScallopShape.Type1;
                            this.ScallopLineLength = 0.0;
                            this.Shift = 0.0;
                        }

                        /// <summary>
                        /// Runs the parameterless constructor, then lets the source overwrite all
                        /// fields through Copy.
                        /// </summary>
                        public Piece(ref SteelMaster.Models.JointData.EndRunPlate.Piece vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.EndRunPlate.Piece target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Copies all thirteen fields by value. With no nested objects, source and
                        /// target share nothing afterwards.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.EndRunPlate.Piece robjItem)
                        {
                            robjItem.PLStd = this.PLStd;
                            robjItem.Kind = this.Kind;
                            robjItem.PLThick = this.PLThick;
                            robjItem.DnSpan = this.DnSpan;
                            robjItem.CutWidth = this.CutWidth;
                            robjItem.GapCol = this.GapCol;
                            robjItem.Gap = this.Gap;
                            robjItem.Scallop = this.Scallop;
                            robjItem.FirstBolt = this.FirstBolt;
                            robjItem.ScallopShift = this.ScallopShift;
                            robjItem.ScallopShape = this.ScallopShape;
                            robjItem.ScallopLineLength = this.ScallopLineLength;
                            robjItem.Shift = this.Shift;
                        }
                    }
                }

                /// <summary>
                /// Groups the gusset records. All joins a WEB, two piece settings and a ConnectFLG,
                /// and WEB embeds an EdgePlate.
                /// </summary>
                public class Gusset
                {
                    public class All : Geometry.IDLCopy<SteelMaster.Models.JointData.Gusset.All>
                    {
                        public SteelMaster.Models.JointData.Gusset.WEB W;

                        public bool PieceTypeMat;

                        public int PieceCount;

                        public SteelMaster.Models.JointData.Gusset.ConnectFLG ConnectFLG;

                        /// <summary>
                        /// W and ConnectFLG are created fresh; PieceTypeMat starts false and
                        /// PieceCount at 0.
                        /// </summary>
                        public All()
                        {
                            this.W = new SteelMaster.Models.JointData.Gusset.WEB();
                            this.PieceTypeMat = false;
                            this.PieceCount = 0;
                            this.ConnectFLG = new SteelMaster.Models.JointData.Gusset.ConnectFLG();
                        }
                        /// <summary>
                        /// Builds the defaults, then takes every value from the source through
                        /// Copy.
                        /// </summary>
                        public All(ref SteelMaster.Models.JointData.Gusset.All vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.Gusset.All target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// W and ConnectFLG are rebuilt through their ref copy constructors, and
                        /// the W one forwards to the WEB by-value overload. PieceTypeMat and
                        /// PieceCount are plain values.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.Gusset.All robjItem)
                        {
                            robjItem.W = new SteelMaster.Models.JointData.Gusset.WEB(ref this.W);
                            robjItem.PieceTypeMat = this.PieceTypeMat;
                            robjItem.PieceCount = this.PieceCount;
                            robjItem.ConnectFLG = new SteelMaster.Models.JointData.Gusset.ConnectFLG(ref this.ConnectFLG);
                        }
                    }

                    /// <summary>
                    /// Gusset web record. It adds to the ComWEB fields a gusset length, scallop and
                    /// rib sizes, a rib record, lower-type options, an edge plate, bolt settings,
                    /// weld switches and IDs, flange angle kinds and scallops, high-skip settings
                    /// and support rib data.
                    /// </summary>
                    public class WEB : SteelMaster.Models.JointData.ComWEB, Geometry.IDLCopy<SteelMaster.Models.JointData.Gusset.WEB>
                    {
                        public double GstLen;

                        public SteelMaster.Enums.Joint.LowerType.LowerBoltDeflection LowerLimit;

                        public Enums.CommonEnums.Scallop ScallopKind;

                        public double ScallopRad;

                        public double Scallop_AngR;

                        public double TatiValue;

                        public double PLThick_Rib;

                        public double UpperW_Rib;

                        public double LowerW_Rib;

                        public SteelMaster.Models.JointData.CommonRibData DRib;

                        public byte KBolt;

                        public SteelMaster.Enums.Joint.LowerType.PLKind LowerTypePLKind;

                        public SteelMaster.Enums.Joint.LowerType.PLPos LowerTypePLPos;

                        public double LowerTypeOffset;

                        public SteelMaster.Models.JointData.Gusset.EdgePlate EdgePlate;

                        public double Gap_PL;

                        public double FirstBolt;

                        public byte GstBoltType;

                        public Enums.CommonEnums.OnOff WeldFLG;

                        public Enums.CommonEnums.OnOff WeldFLG_Dn;

                        public SteelMaster.Enums.Joint.WeldGstShp WeldGstShape;

                        public SteelMaster.Enums.Joint.WeldGstWEB WeldGstWEB;

                        public SteelMaster.Enums.Joint.LowerType.MLower3Kiri CutType;

                        public double LowerTatiValue;

                        public SteelMaster.Enums.Joint.LowerType.TatiKind LowerTatiKind;

                        public SteelMaster.Enums.Joint.RibMake RibMake;

                        public Enums.CommonEnums.OnOff WeldWEB;

                        public int WeldID_FU;

                        public int WeldID_FD;

                        public int WeldID_W;

                        public SteelMaster.Enums.Joint.Weld.AngleKind AngleKind_FU;

                        public SteelMaster.Enums.Joint.Weld.AngleKind AngleKind_FD;

                        public SteelMaster.Models.ComWeldScallop Scallop_FU;

                        public SteelMaster.Models.ComWeldScallop Scallop_FD;

                        public SteelMaster.Enums.Joint.GstEnums.HighSkip HighSkip_Flag;

                        public HighSkipTable.Records.Value HighSkip_Weld;

                        public int SupportRib_ID;

                        public string SupportRib_Pitch_V;

                        /// <summary>
                        /// Sets each field declared in this class; the ComWEB part is set by the
                        /// base constructor. DRib, EdgePlate, Scallop_FU, Scallop_FD and
                        /// HighSkip_Weld are created fresh, so no two WEB instances start out
                        /// sharing them.
                        /// </summary>
                        public WEB()
                        {
                            this.GstLen = 0.0;
                            this.LowerLimit = Enums.Joint.LowerType.LowerBoltDeflection.Limit1;
                            this.ScallopKind = Enums.CommonEnums.Scallop.Parameter;
                            this.ScallopRad = 0.0;
                            this.Scallop_AngR = 0.0;
                            this.TatiValue = 0.0;
                            // PLThick_Rib starts at -1.0, while UpperW_Rib and LowerW_Rib start at
                            // 0.0. Copy carries the value over unchanged, so a copy keeps -1.0
                            // until a caller sets it.
                            this.PLThick_Rib = -1.0;
                            this.UpperW_Rib = 0.0;
                            this.LowerW_Rib = 0.0;
                            this.DRib = new SteelMaster.Models.JointData.CommonRibData();
                            this.KBolt = 255;
                            this.LowerTypePLKind = Enums.Joint.LowerType.PLKind.Type1;
                            this.LowerTypePLPos = Enums.Joint.LowerType.PLPos.Type1;
                            this.LowerTypeOffset = 0.0;
                            this.EdgePlate = new SteelMaster.Models.JointData.Gusset.EdgePlate();
                            this.Gap_PL = 0.0;
                            this.FirstBolt = 0.0;
                            this.GstBoltType = 0;
                            this.WeldFLG = Enums.CommonEnums.OnOff.OFF;
                            this.WeldFLG_Dn = Enums.CommonEnums.OnOff.OFF;
                            // WeldGstShape starts at Slope and WeldGstWEB at Auto, while the two
                            // flange weld switches start OFF.
                            this.WeldGstShape = Enums.Joint.WeldGstShp.Slope;
                            this.WeldGstWEB = Enums.Joint.WeldGstWEB.Auto;
                            this.CutType = Enums.Joint.LowerType.MLower3Kiri.Type1;
                            this.LowerTatiValue = 0.0;
                            this.LowerTatiKind = Enums.Joint.LowerType.TatiKind.Type1;
                            this.RibMake = Enums.Joint.RibMake.Type1;
                            this.WeldWEB = Enums.CommonEnums.OnOff.OFF;
                            this.WeldID_FU = 0;
                            this.WeldID_FD = 0;
                            this.WeldID_W = 0;
                            // The flange angle kinds start at Type1 for FU and Type2 for FD, the
                            // same starting values that SplicePlate.Weld uses.
                            this.AngleKind_FU = Enums.Joint.Weld.AngleKind.Type1;
                            this.AngleKind_FD = Enums.Joint.Weld.AngleKind.Type2;
                            this.Scallop_FU = new SteelMaster.Models.ComWeldScallop();
                            this.Scallop_FD = new SteelMaster.Models.ComWeldScallop();
                            this.HighSkip_Flag = Enums.Joint.GstEnums.HighSkip.Parameter;
                            this.HighSkip_Weld = new HighSkipTable.Records.Value(0, 0.0, 0.0);
                            this.SupportRib_ID = 0;
                            this.SupportRib_Pitch_V = "";
                        }
                        /// <summary>
                        /// Does the copying for both copy constructors: defaults first through
                        /// this(), then base and derived fields from the source.
                        /// </summary>
                        public WEB(SteelMaster.Models.JointData.Gusset.WEB vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.Gusset.WEB target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Forwards to the by-value overload; the ref argument is only read.
                        /// </summary>
                        public WEB(ref SteelMaster.Models.JointData.Gusset.WEB vobjItem) : this(vobjItem)
                        {
                        }
                        /// <summary>
                        /// Copies the ComWEB fields first through a ComWEB-typed local, then every
                        /// field declared here. DRib, EdgePlate, both scallops and HighSkip_Weld
                        /// are rebuilt from the source. SupportRib_Pitch_V is shared, which is
                        /// harmless because strings cannot change. A call through a ComWEB
                        /// reference runs only the hidden base copy.
                        /// </summary>
                        public new void Copy(ref SteelMaster.Models.JointData.Gusset.WEB robjItem)
                        {
                            SteelMaster.Models.JointData.ComWEB baseItem = robjItem;
                            base.Copy(ref baseItem);
                            robjItem.GstLen = this.GstLen;
                            robjItem.LowerLimit = this.LowerLimit;
                            robjItem.ScallopKind = this.ScallopKind;
                            robjItem.ScallopRad = this.ScallopRad;
                            robjItem.Scallop_AngR = this.Scallop_AngR;
                            robjItem.TatiValue = this.TatiValue;
                            robjItem.PLThick_Rib = this.PLThick_Rib;
                            robjItem.UpperW_Rib = this.UpperW_Rib;
                            robjItem.LowerW_Rib = this.LowerW_Rib;
                            robjItem.DRib = new SteelMaster.Models.JointData.CommonRibData(this.DRib);
                            robjItem.KBolt = this.KBolt;
                            robjItem.LowerTypePLKind = this.LowerTypePLKind;
                            robjItem.LowerTypePLPos = this.LowerTypePLPos;
                            robjItem.LowerTypeOffset = this.LowerTypeOffset;
                            // EdgePlate goes through its ref copy constructor, which also rebuilds
                            // the edge plate's Alignment and Bolt, so the target's edge plate is
                            // independent at that level.
                            robjItem.EdgePlate = new SteelMaster.Models.JointData.Gusset.EdgePlate(ref this.EdgePlate);
                            robjItem.Gap_PL = this.Gap_PL;
                            robjItem.FirstBolt = this.FirstBolt;
                            robjItem.GstBoltType = this.GstBoltType;
                            robjItem.WeldFLG = this.WeldFLG;
                            robjItem.WeldFLG_Dn = this.WeldFLG_Dn;
                            robjItem.WeldGstShape = this.WeldGstShape;
                            robjItem.WeldGstWEB = this.WeldGstWEB;
                            robjItem.CutType = this.CutType;
                            robjItem.LowerTatiValue = this.LowerTatiValue;
                            robjItem.LowerTatiKind = this.LowerTatiKind;
                            robjItem.RibMake = this.RibMake;
                            robjItem.WeldWEB = this.WeldWEB;
                            robjItem.WeldID_FU = this.WeldID_FU;
                            robjItem.WeldID_FD = this.WeldID_FD;
                            robjItem.WeldID_W = this.WeldID_W;
                            robjItem.AngleKind_FU = this.AngleKind_FU;
                            robjItem.AngleKind_FD = this.AngleKind_FD;
                            robjItem.Scallop_FU = new SteelMaster.Models.ComWeldScallop(this.Scallop_FU);
                            robjItem.Scallop_FD = new SteelMaster.Models.ComWeldScallop(this.Scallop_FD);
                            robjItem.HighSkip_Flag = this.HighSkip_Flag;
                            robjItem.HighSkip_Weld = new HighSkipTable.Records.Value(this.HighSkip_Weld);
                            robjItem.SupportRib_ID = this.SupportRib_ID;
                            robjItem.SupportRib_Pitch_V = this.SupportRib_Pitch_V;
                        }
                    }

                    /// <summary>
                    /// Edge plate record. Exist switches it on or off, and the other fields give
                    /// its standard, size, alignment point, bolts, bolt selector, basis,
                    /// TeiPlateKind and a BzMatID_TeiPlate ID.
                    /// </summary>
                    public class EdgePlate : Geometry.IDLCopy<SteelMaster.Models.JointData.Gusset.EdgePlate>
                    {
                        public Enums.CommonEnums.OnOff Exist;

                        public int PLStd;

                        public double PLThick;

                        public double PLWidth;

                        public double PLHeight;

                        public Geometry.zDL_Point Alignment;

                        public SteelMaster.Models.EdgePlateBolt Bolt;

                        public byte KBolt;

                        public SteelMaster.Enums.Joint.GstEnums.EdgePlateBasis PlateBasis;

                        public SteelMaster.Enums.Base.TeiPlateKind TeiPlateKind;

                        public int BzMatID_TeiPlate;

                        /// <summary>
                        /// Exist starts OFF, sizes start at 0.0, Alignment starts at the default
                        /// value of zDL_Point, KBolt at 255 and TeiPlateKind at Rect.
                        /// </summary>
                        public EdgePlate()
                        {
                            this.Exist = Enums.CommonEnums.OnOff.OFF;
                            this.PLStd = 0;
                            this.PLThick = 0.0;
                            this.PLWidth = 0.0;
                            this.PLHeight = 0.0;
                            this.Alignment = default(Geometry.zDL_Point);
                            this.Bolt = new SteelMaster.Models.EdgePlateBolt();
                            this.KBolt = 255;
                            this.PlateBasis = SteelMaster.Enums.Joint.GstEnums.EdgePlateBasis.Type1;
                            this.TeiPlateKind = SteelMaster.Enums.Base.TeiPlateKind.Rect;
                            this.BzMatID_TeiPlate = 0;
                        }
                        /// <summary>
                        /// Runs the defaults, then lets the source overwrite them through Copy with
                        /// a local target.
                        /// </summary>
                        public EdgePlate(ref SteelMaster.Models.JointData.Gusset.EdgePlate vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.Gusset.EdgePlate target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// Alignment and Bolt are rebuilt from the source through their
                        /// constructors; the remaining fields are plain values and enums.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.Gusset.EdgePlate robjItem)
                        {
                            robjItem.Exist = this.Exist;
                            robjItem.PLStd = this.PLStd;
                            robjItem.PLThick = this.PLThick;
                            robjItem.PLWidth = this.PLWidth;
                            robjItem.PLHeight = this.PLHeight;
                            robjItem.Alignment = new Geometry.zDL_Point(this.Alignment);
                            robjItem.Bolt = new SteelMaster.Models.EdgePlateBolt(ref this.Bolt);
                            robjItem.KBolt = this.KBolt;
                            robjItem.PlateBasis = this.PlateBasis;
                            robjItem.TeiPlateKind = this.TeiPlateKind;
                            robjItem.BzMatID_TeiPlate = this.BzMatID_TeiPlate;
                        }
                    }

                    /// <summary>
                    /// Connecting flange plate for a gusset: standard, thickness, width, gap, a
                    /// height option and a position option.
                    /// </summary>
                    public class ConnectFLG : Geometry.IDLCopy<SteelMaster.Models.JointData.Gusset.ConnectFLG>
                    {
                        public int PLStd;

                        public double PLThick;

                        public double PLWidth;

                        public double Gap;

                        public Enums.Joint.ConnectFLG.Plate_Height Plate_Height;

                        public Enums.Joint.ConnectFLG.Positon Positon;

                        /// <summary>
                        /// PLWidth starts at -1.0, while PLThick and Gap start at 0.0. Both enum
                        /// options start at Type1.
                        /// </summary>
                        public ConnectFLG()
                        {
                            this.PLStd = 0;
                            this.PLThick = 0.0;
                            this.PLWidth = -1.0;
                            this.Gap = 0.0;
                            this.Plate_Height = SteelMaster.Enums.Joint.ConnectFLG.Plate_Height.Type1;
                            this.Positon = SteelMaster.Enums.Joint.ConnectFLG.Positon.Type1;
                        }
                        /// <summary>
                        /// Runs the defaults, then takes every value from the source through Copy.
                        /// </summary>
                        public ConnectFLG(ref SteelMaster.Models.JointData.Gusset.ConnectFLG vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.Gusset.ConnectFLG target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// All six fields are values or enums, so the copy shares nothing with the
                        /// source.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.Gusset.ConnectFLG robjItem)
                        {
                            robjItem.PLStd = this.PLStd;
                            robjItem.PLThick = this.PLThick;
                            robjItem.PLWidth = this.PLWidth;
                            robjItem.Gap = this.Gap;
                            robjItem.Plate_Height = this.Plate_Height;
                            robjItem.Positon = this.Positon;
                        }
                    }
                }

                public partial class WebGusset
                {
                    /// <summary>
                    /// Wraps a single WebGusset.WEB.
                    /// </summary>
                    public class All : Geometry.IDLCopy<SteelMaster.Models.JointData.WebGusset.All>
                    {
                        public SteelMaster.Models.JointData.WebGusset.WEB W;

                        public All()
                        {
                            this.W = new SteelMaster.Models.JointData.WebGusset.WEB();
                        }
                        /// <summary>
                        /// This constructor does not chain to this(), so W is not preset here. Copy
                        /// assigns W from the source, so the new object still ends up with its own
                        /// WEB.
                        /// </summary>
                        public All(ref SteelMaster.Models.JointData.WebGusset.All vobjItem)
                        {
                            SteelMaster.Models.JointData.WebGusset.All target = this;
                            vobjItem.Copy(ref target);
                        }

                        /// <summary>
                        /// W is rebuilt through the WebGusset.WEB ref copy constructor instead of
                        /// being shared.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.WebGusset.All robjItem)
                        {
                            robjItem.W = new SteelMaster.Models.JointData.WebGusset.WEB(ref this.W);
                        }
                    }

                    public partial class WEB : SteelMaster.Models.JointData.ComWEB, Geometry.IDLCopy<SteelMaster.Models.JointData.WebGusset.WEB>
                    {
                        /// <summary>
                        /// Most field names match Gusset.WEB, but the rib record is named RibData
                        /// instead of DRib, RibPosition is added, and the weld, cut and high-skip
                        /// fields of Gusset.WEB are absent here. Moving data between the two types
                        /// therefore needs field-by-field mapping.
                        /// </summary>
                        public double GstLen;

                        public SteelMaster.Enums.Joint.LowerType.LowerBoltDeflection LowerLimit;

                        public Enums.CommonEnums.Scallop ScallopKind;

                        public double ScallopRad;

                        public double Scallop_AngR;

                        public double TatiValue;

                        public double PLThick_Rib;

                        public double UpperW_Rib;

                        public double LowerW_Rib;

                        public SteelMaster.Models.JointData.CommonRibData RibData;

                        public byte KBolt;

                        public SteelMaster.Enums.Joint.LowerType.PLKind LowerTypePLKind;

                        public SteelMaster.Enums.Joint.LowerType.PLPos LowerTypePLPos;

                        public double LowerTypeOffset;

                        /// <summary>
                        /// Reuses the Gusset.EdgePlate record type, so the defaults and copy steps
                        /// of that class apply to this field.
                        /// </summary>
                        public SteelMaster.Models.JointData.Gusset.EdgePlate EdgePlate;

                        public double Gap_PL;

                        public double FirstBolt;

                        public byte RibPosition;

                        public double LowerTatiValue;

                        public SteelMaster.Enums.Joint.LowerType.TatiKind LowerTatiKind;

                        public SteelMaster.Enums.Joint.RibMake RibMake;
                    }
                }
            }
        }
    }
}
