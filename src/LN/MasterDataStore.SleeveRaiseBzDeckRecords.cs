/*
 * Defines master-record data classes that do nothing but set defaults and copy values field by
 * field. They cover sleeve details, raised-beam details, deck sub-plate details and parts, plus
 * the equality test of a nested link key. Each top record (Sleeve, RaiseBz, DeckSubPL, PartsEx)
 * derives from DataBase and owns sub-records. Its default constructor creates them, and its copy
 * constructor runs the DataBase copy first, then copies every sub-record through that sub-record's
 * own ref constructor. The Copy methods from Geometry.IDLCopy work the other way, writing this
 * object's values into an existing target, and some of them leave the target's material object
 * untouched.
 */
using System;
using System.Collections.Generic;

namespace LN {
    public partial class MasterDataStore {

        private static partial class KeyHolder {
            public partial class LinkKey {
                /// <summary>
                /// Two keys are equal when both MasterId and Link_Gider match, so keys that differ
                /// only in other members compare equal. The argument is cast directly to LinkKey
                /// with no type test first.
                /// </summary>
                public override bool Equals(object obj) {
                    var w_key = (LinkKey)obj;
                    if (MasterId == w_key.MasterId && Link_Gider == w_key.Link_Gider) { return true; } return false;
                }
            }
        }

        public partial class Records {

            #region DataBase
            /// <summary>
            /// Shared header of the records below: an id, an order number, a parent id, a byte flag
            /// and three texts. Sleeve, RaiseBz, DeckSubPL, ComList and PartsEx inherit these
            /// fields and, with them, this Copy, which moves only these seven fields.
            /// </summary>
            public class DataBase : Geometry.IDLCopy<Records.DataBase> {
                public int RecordId;
                public int OrderNo;
                public int ParentID;
                public byte MakeFlg;
                public string Name;
                public string NickName;
                public string DMemo;

                /// <summary>
                /// Text fields start as empty strings rather than null, so a fresh record can be
                /// read or compared without null checks.
                /// </summary>
                public DataBase() {
                    this.RecordId = 0;
                    this.OrderNo = 0;
                    this.ParentID = 0;
                    this.MakeFlg = 0;
                    this.Name = "";
                    this.NickName = "";
                    this.DMemo = "";
                }

                /// <summary>
                /// Copies the seven header fields one by one. Strings are shared between source and
                /// copy, which is harmless because strings are immutable. A null source throws
                /// NullReferenceException at the first field read.
                /// </summary>
                public DataBase(ref Records.DataBase vobjItem) {
                    this.RecordId = vobjItem.RecordId;
                    this.OrderNo = vobjItem.OrderNo;
                    this.ParentID = vobjItem.ParentID;
                    this.MakeFlg = vobjItem.MakeFlg;
                    this.Name = vobjItem.Name;
                    this.NickName = vobjItem.NickName;
                    this.DMemo = vobjItem.DMemo;
                }

                /// <summary>
                /// Lets callers pass a plain reference; the parameter is a local variable, so
                /// taking it by ref here cannot change the caller's variable. The derived copy
                /// constructors reach the header copy through this overload via base(vobjItem).
                /// </summary>
                public DataBase(Records.DataBase vobjItem) : this(ref vobjItem) { }

                /// <summary>
                /// Writes this record's header values into an existing target and overwrites its
                /// fields. The target must already exist.
                /// </summary>
                public void Copy(ref Records.DataBase robjItem) {
                    robjItem.RecordId = RecordId;
                    robjItem.OrderNo = OrderNo;
                    robjItem.ParentID = ParentID;
                    robjItem.MakeFlg = MakeFlg;
                    robjItem.Name = Name;
                    robjItem.NickName = NickName;
                    robjItem.DMemo = DMemo;
                }
            }
            #endregion
            #region ComList
            /// <summary>
            /// Flat record that holds three material slots side by side, each an id paired with a
            /// MaterialInfo, plus sleeve and size values. It declares no copy constructor, so only
            /// the default constructor and the inherited header Copy apply.
            /// </summary>
            public class ComList : Records.DataBase {
                public int BzMatID1;
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo1;
                public int BzMatID2;
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo2;
                public int BzMatID3;
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo3;
                public Enums.Sleeve.Kind SleeveKind;
                public string SleeveKey;
                /// <summary>
                /// Nullable, so null means no ring type is set; the default constructor leaves it
                /// null.
                /// </summary>
                public LN.zLNBzMst2_ReadyMade.Enums.HIRingType? HIRingType;
                public int Kind;
                public double Width;
                public double Height;
                public Enums.Stud.MatKind StudMatKind;

                /// <summary>
                /// Each MaterialInfo slot gets its own new object, so the three slots never share
                /// an instance. The header fields are reset first by the implicit call to
                /// DataBase().
                /// </summary>
                public ComList() {
                    this.BzMatID1 = 0;
                    this.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    this.BzMatID2 = 0;
                    this.BzMatInfo2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    this.BzMatID3 = 0;
                    this.BzMatInfo3 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    this.SleeveKind = Enums.Sleeve.Kind.Sleeve;
                    this.SleeveKey = "";
                    this.HIRingType = null;
                    this.Kind = 0;
                    this.Width = 0.0;
                    this.Height = 0.0;
                    this.StudMatKind = Enums.Stud.MatKind.H;
                }
            }
            #endregion

            #region 梁貫通孔補強ディテール
            /// <summary>
            /// Record that combines size, sleeve kind and key with two owned sub-records: the core
            /// material (SVmat) and the plate settings (PL).
            /// </summary>
            public class Sleeve : Records.DataBase {
                public double Size;
                public double Size_Real;
                public Enums.Sleeve.Kind SleeveKind;
                public int SleeveKeyID;
                public string SleeveKey;
                public LN.zLNBzMst2_ReadyMade.Enums.HIRingType? HIRingType;
                /// <summary>
                /// Owned sub-record: the constructors below create or copy it and never share it
                /// with another Sleeve.
                /// </summary>
                public Records.Sleevemat SVmat;
                public Records.SleevePL PL;

                public Sleeve() {
                    this.Size = 0.0;
                    this.Size_Real = 0.0;
                    this.SleeveKind = Enums.Sleeve.Kind.Sleeve;
                    this.SleeveKeyID = 0;
                    this.SleeveKey = "";
                    this.HIRingType = null;
                    this.SVmat = new Records.Sleevemat();
                    this.PL = new Records.SleevePL();
                }

                /// <summary>
                /// The header is copied first through base(vobjItem). The sub-records are then
                /// rebuilt through their ref constructors, so changing the copy's SVmat or PL does
                /// not touch the source's.
                /// </summary>
                public Sleeve(Records.Sleeve vobjItem)
                    : base(vobjItem) {
                    this.Size = vobjItem.Size;
                    this.Size_Real = vobjItem.Size_Real;
                    this.SleeveKind = vobjItem.SleeveKind;
                    this.SleeveKeyID = vobjItem.SleeveKeyID;
                    this.SleeveKey = vobjItem.SleeveKey;
                    this.HIRingType = vobjItem.HIRingType;
                    this.SVmat = new Records.Sleevemat(ref vobjItem.SVmat);
                    this.PL = new Records.SleevePL(ref vobjItem.PL);
                }

                /// <summary>
                /// The ref overload only forwards to the value overload above, which is the reverse
                /// of DataBase, where the value overload forwards to the ref one.
                /// </summary>
                public Sleeve(ref Records.Sleeve vobjItem)
                    : this(vobjItem) { }
            }
            #endregion
            #region 梁貫通孔補強ディテール スリーブ芯材
            /// <summary>
            /// Core-material sub-record of a Sleeve: a use flag (ON by default), a material id and
            /// a Material object.
            /// </summary>
            public class Sleevemat : Geometry.IDLCopy<Records.Sleevemat> {
                public Enums.Sleeve.Use UseFlg;
                public int BzMatID;
                public SteelFrame.BarModel.BarTypes.Material BzMat;

                public Sleevemat() {
                    this.UseFlg = Enums.Sleeve.Use.ON;
                    this.BzMatID = 0;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material();
                }

                /// <summary>
                /// Builds an independent copy, including a new Material made from the source's
                /// BzMat.
                /// </summary>
                public Sleevemat(ref Records.Sleevemat robjItem) {
                    this.UseFlg = robjItem.UseFlg;
                    this.BzMatID = robjItem.BzMatID;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material(ref robjItem.BzMat);
                }

                /// <summary>
                /// Transfers only UseFlg and BzMatID. The target keeps its own BzMat object. For
                /// example, copying a source with BzMatID 5 onto a target holding 2 leaves the
                /// target with id 5 and its old BzMat. Compare the copy constructor, which does
                /// rebuild BzMat.
                /// </summary>
                public void Copy(ref Records.Sleevemat robjItem) {
                    robjItem.UseFlg = UseFlg;
                    robjItem.BzMatID = BzMatID;
                }
            }
            #endregion
            #region 梁貫通孔補強ディテール PL表面板
            /// <summary>
            /// Plate sub-record of a Sleeve. It does not implement IDLCopy and has no Copy method,
            /// so the copy constructor is its only way to duplicate itself.
            /// </summary>
            public class SleevePL {
                public Enums.Sleeve.Type Type;
                public Enums.Sleeve.Side Side;
                public Enums.Sleeve.Shape Shape;
                public int BzMatID;
                public SteelFrame.BarModel.BarTypes.Material BzMat;
                public double Width;
                public double Height;
                public double Dia;

                public SleevePL() {
                    // The defaults are Type None, Side Single and Shape Angle; SlvPlEntry below
                    // defaults its Side to None instead.
                    this.Type = Enums.Sleeve.Type.None;
                    this.Side = Enums.Sleeve.Side.Single;
                    this.Shape = Enums.Sleeve.Shape.Angle;
                    this.BzMatID = 0;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material();
                    this.Width = 0.0;
                    this.Height = 0.0;
                    this.Dia = 0.0;
                }

                /// <summary>
                /// Copies every field and builds a fresh Material from the source's BzMat, so the
                /// copy shares no mutable object with the source.
                /// </summary>
                public SleevePL(ref Records.SleevePL robjItem) {
                    this.Type = robjItem.Type;
                    this.Side = robjItem.Side;
                    this.Shape = robjItem.Shape;
                    this.BzMatID = robjItem.BzMatID;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material(ref robjItem.BzMat);
                    this.Width = robjItem.Width;
                    this.Height = robjItem.Height;
                    this.Dia = robjItem.Dia;
                }
            }
            #endregion

            #region SLVPL
            /// <summary>
            /// Flat table entry of rate, side, thickness, shape and two sizes keyed by ID. It has
            /// value fields only, so Copy is a complete transfer; there is no copy constructor.
            /// </summary>
            public class SlvPlEntry : Geometry.IDLCopy<Records.SlvPlEntry> {
                public int ID;
                public double Rate;
                public Enums.Sleeve.Side Side;
                public double Thick;
                public Enums.Sleeve.Shape Shape;
                public double SizeH;
                public double SizeV;

                public SlvPlEntry() {
                    this.ID = 0;
                    this.Rate = 0.0;
                    this.Side = Enums.Sleeve.Side.None;
                    this.Thick = 0.0;
                    this.Shape = Enums.Sleeve.Shape.Angle;
                    this.SizeH = 0.0;
                    this.SizeV = 0.0;
                }

                /// <summary>
                /// Overwrites all seven fields of the target, including ID, so the target takes on
                /// this entry's identity.
                /// </summary>
                public void Copy(ref Records.SlvPlEntry robjItem) {
                    robjItem.ID = ID;
                    robjItem.Rate = Rate;
                    robjItem.Side = this.Side;
                    robjItem.Thick = Thick;
                    robjItem.Shape = Shape;
                    robjItem.SizeH = SizeH;
                    robjItem.SizeV = SizeV;
                }
            }
            #endregion

            #region RaiseBz
            /// <summary>
            /// Raised-beam record: a kind plus two owned sub-records, the main material settings
            /// (mat) and the flat-bar settings (FBmat).
            /// </summary>
            public class RaiseBz : Records.DataBase {
                public Enums.RizeBz.Kind Kind;
                public Records.RaiseBzmat mat;
                public Records.RaiseBzFBmat FBmat;

                /// <summary>
                /// FBmat starts with its UseFlg OFF (see RaiseBzFBmat), so a new record has the
                /// flat bar switched off until it is set.
                /// </summary>
                public RaiseBz() {
                    this.Kind = Enums.RizeBz.Kind.RizeBz;
                    this.mat = new Records.RaiseBzmat();
                    this.FBmat = new Records.RaiseBzFBmat();
                }

                /// <summary>
                /// The header is copied first through the base constructor, then both sub-records
                /// are rebuilt through their ref copy constructors, which gives the new record its
                /// own sub-objects.
                /// </summary>
                public RaiseBz(Records.RaiseBz vobjItem)
                    : base(vobjItem) {
                    this.Kind = vobjItem.Kind;
                    this.mat = new Records.RaiseBzmat(ref vobjItem.mat);
                    this.FBmat = new Records.RaiseBzFBmat(ref vobjItem.FBmat);
                }

                /// <summary>
                /// Forwards to the value overload, in the same way as Sleeve.
                /// </summary>
                public RaiseBz(ref Records.RaiseBz vobjItem)
                    : this(vobjItem) { }
            }
            #endregion

            #region RaiseBzmat
            /// <summary>
            /// Main-material settings: material id and info, a width, three gap values and weld
            /// length and span. Unlike Sleevemat, both copy paths duplicate the material data.
            /// </summary>
            public class RaiseBzmat : Geometry.IDLCopy<Records.RaiseBzmat> {
                public int BzMatID;
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo;
                public double Width;
                public double GapFLG;
                public double GapWEB;
                public double GapNonPL;
                public double WeldLen;
                public double WeldSpan;

                public RaiseBzmat() {
                    this.BzMatID = 0;
                    this.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    this.Width = 0.0;
                    this.GapFLG = 0.0;
                    this.GapWEB = 0.0;
                    this.GapNonPL = 0.0;
                    this.WeldLen = 0.0;
                    this.WeldSpan = 0.0;
                }

                /// <summary>
                /// The MaterialInfo is rebuilt from the source's instance rather than shared.
                /// </summary>
                public RaiseBzmat(ref Records.RaiseBzmat robjItem) {
                    this.BzMatID = robjItem.BzMatID;
                    this.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref robjItem.BzMatInfo);
                    this.Width = robjItem.Width;
                    this.GapFLG = robjItem.GapFLG;
                    this.GapWEB = robjItem.GapWEB;
                    this.GapNonPL = robjItem.GapNonPL;
                    this.WeldLen = robjItem.WeldLen;
                    this.WeldSpan = robjItem.WeldSpan;
                }

                /// <summary>
                /// Unlike the Copy of Sleevemat, DeckPL, DeckSubPLJoint and DeckSubPLCore, this
                /// Copy replaces the target's BzMatInfo with a new instance built from this one, so
                /// afterwards the target holds no reference to this object's MaterialInfo.
                /// </summary>
                public void Copy(ref Records.RaiseBzmat robjItem) {
                    robjItem.BzMatID = BzMatID;
                    robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref BzMatInfo);
                    robjItem.Width = Width;
                    robjItem.GapFLG = GapFLG;
                    robjItem.GapWEB = GapWEB;
                    robjItem.GapNonPL = GapNonPL;
                    robjItem.WeldLen = WeldLen;
                    robjItem.WeldSpan = WeldSpan;
                }
            }
            #endregion
            #region RaiseBzFBmat
            /// <summary>
            /// Flat-bar settings: a use flag (OFF by default), material, width, a length type (Weld
            /// by default), a weld length and a length.
            /// </summary>
            public class RaiseBzFBmat : Geometry.IDLCopy<Records.RaiseBzFBmat> {
                public Enums.RizeBz.Use UseFlg;
                public int BzMatID;
                public SteelFrame.BarModel.BarTypes.Material BzMat;
                public double Width;
                public Enums.RizeBz.PLLenType LenType;
                public double WeldLen;
                public double Length;

                public RaiseBzFBmat() {
                    this.UseFlg = Enums.RizeBz.Use.OFF;
                    this.BzMatID = 0;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material();
                    this.Width = 0.0;
                    this.LenType = Enums.RizeBz.PLLenType.Weld;
                    this.WeldLen = 0.0;
                    this.Length = 0.0;
                }

                /// <summary>
                /// Builds a fully independent copy, with a fresh Material made from the source's
                /// BzMat.
                /// </summary>
                public RaiseBzFBmat(ref Records.RaiseBzFBmat robjItem) {
                    this.UseFlg = robjItem.UseFlg;
                    this.BzMatID = robjItem.BzMatID;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material(ref robjItem.BzMat);
                    this.Width = robjItem.Width;
                    this.LenType = robjItem.LenType;
                    this.WeldLen = robjItem.WeldLen;
                    this.Length = robjItem.Length;
                }

                /// <summary>
                /// Transfers every field. BzMat is replaced by a new Material built from this
                /// object's one, so the target ends up with its own copy rather than a shared
                /// reference.
                /// </summary>
                public void Copy(ref Records.RaiseBzFBmat robjItem) {
                    robjItem.UseFlg = UseFlg;
                    robjItem.BzMatID = BzMatID;
                    robjItem.BzMat = new SteelFrame.BarModel.BarTypes.Material(ref BzMat);
                    robjItem.Width = Width;
                    robjItem.LenType = LenType;
                    robjItem.WeldLen = WeldLen;
                    robjItem.Length = Length;
                }
            }
            #endregion

            #region 小梁縁補強板ディテール
            /// <summary>
            /// Deck sub-plate record: a kind that defaults to Joint and three owned sub-records
            /// (Joint, Core, DeckPL). All three are always constructed, whatever the kind.
            /// </summary>
            public class DeckSubPL : Records.DataBase {
                public Enums.DeckSubPL.Kind Kind;
                public Records.DeckSubPLJoint Joint;
                public Records.DeckSubPLCore Core;
                public Records.DeckPL DeckPL;

                public DeckSubPL() {
                    this.Kind = Enums.DeckSubPL.Kind.Joint;
                    this.Joint = new Records.DeckSubPLJoint();
                    this.Core = new Records.DeckSubPLCore();
                    this.DeckPL = new Records.DeckPL();
                }

                /// <summary>
                /// The header is copied first, then each of the three sub-records is rebuilt
                /// through its ref copy constructor.
                /// </summary>
                public DeckSubPL(Records.DeckSubPL vobjItem)
                    : base(vobjItem) {
                    this.Kind = vobjItem.Kind;
                    this.Joint = new Records.DeckSubPLJoint(ref vobjItem.Joint);
                    this.Core = new Records.DeckSubPLCore(ref vobjItem.Core);
                    this.DeckPL = new Records.DeckPL(ref vobjItem.DeckPL);
                }

                public DeckSubPL(ref Records.DeckSubPL vobjItem)
                    : this(vobjItem) { }
            }
            #endregion
            #region DeckSubPLJoint
            /// <summary>
            /// Joint settings with two parallel groups of gap, length type, span and length, one
            /// with suffix G and one with suffix C. The C group also has two extra values, DropAngC
            /// and TatiC. Both length types default to Span and OutputMode defaults to Parts.
            /// </summary>
            public class DeckSubPLJoint : Geometry.IDLCopy<Records.DeckSubPLJoint> {
                public int BzMatId;
                public SteelFrame.BarModel.BarTypes.Material BzMat;
                public double Width;
                public double GapG;
                public Enums.DeckSubPL.Len LenTypeG;
                public double SpanG;
                public double LengthG;
                public double GapC;
                public Enums.DeckSubPL.Len LenTypeC;
                public double SpanC;
                public double LengthC;
                public double DropAngC;
                public double TatiC;
                public Enums.DeckSubPL.OutputMode OutputMode;

                public DeckSubPLJoint() {
                    this.BzMatId = 0;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material();
                    this.Width = 0.0;
                    this.GapG = 0.0;
                    this.LenTypeG = Enums.DeckSubPL.Len.Span;
                    this.SpanG = 0.0;
                    this.LengthG = 0.0;
                    this.GapC = 0.0;
                    this.LenTypeC = Enums.DeckSubPL.Len.Span;
                    this.SpanC = 0.0;
                    this.LengthC = 0.0;
                    this.DropAngC = 0.0;
                    this.TatiC = 0.0;
                    this.OutputMode = Enums.DeckSubPL.OutputMode.Parts;
                }

                /// <summary>
                /// Copies all fields and builds a new Material from the source's, so the copy is
                /// independent.
                /// </summary>
                public DeckSubPLJoint(ref Records.DeckSubPLJoint robjItem) {
                    this.BzMatId = robjItem.BzMatId;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material(ref robjItem.BzMat);
                    this.Width = robjItem.Width;
                    this.GapG = robjItem.GapG;
                    this.LenTypeG = robjItem.LenTypeG;
                    this.SpanG = robjItem.SpanG;
                    this.LengthG = robjItem.LengthG;
                    this.GapC = robjItem.GapC;
                    this.LenTypeC = robjItem.LenTypeC;
                    this.SpanC = robjItem.SpanC;
                    this.LengthC = robjItem.LengthC;
                    this.DropAngC = robjItem.DropAngC;
                    this.TatiC = robjItem.TatiC;
                    this.OutputMode = robjItem.OutputMode;
                }

                /// <summary>
                /// Transfers every field except BzMat; the target keeps its own Material object
                /// while BzMatId is overwritten.
                /// </summary>
                public void Copy(ref Records.DeckSubPLJoint robjItem) {
                    robjItem.BzMatId = BzMatId;
                    robjItem.Width = Width;
                    robjItem.GapG = GapG;
                    robjItem.LenTypeG = LenTypeG;
                    robjItem.SpanG = SpanG;
                    robjItem.LengthG = LengthG;
                    robjItem.GapC = GapC;
                    robjItem.LenTypeC = LenTypeC;
                    robjItem.SpanC = SpanC;
                    robjItem.LengthC = LengthC;
                    robjItem.DropAngC = DropAngC;
                    robjItem.TatiC = TatiC;
                    robjItem.OutputMode = OutputMode;
                }
            }
            #endregion
            #region DeckSubPLCore
            /// <summary>
            /// Core-plate settings: material, a type (Single by default), width, gap, edge, limit,
            /// a direction (X by default) and an output mode (Parts by default).
            /// </summary>
            public class DeckSubPLCore : Geometry.IDLCopy<Records.DeckSubPLCore> {
                public int BzMatID;
                public SteelFrame.BarModel.BarTypes.Material BzMat;
                public Enums.DeckSubPL.Type Type;
                public double Width;
                public double Gap;
                public double Edge;
                public double Limit;
                public Enums.DeckSubPL.Direct Direct;
                public Enums.DeckSubPL.OutputMode OutputMode;

                public DeckSubPLCore() {
                    this.BzMatID = 0;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material();
                    this.Type = Enums.DeckSubPL.Type.Single;
                    this.Width = 0.0;
                    this.Gap = 0.0;
                    this.Edge = 0.0;
                    this.Limit = 0.0;
                    this.Direct = Enums.DeckSubPL.Direct.X;
                    this.OutputMode = Enums.DeckSubPL.OutputMode.Parts;
                }

                /// <summary>
                /// Copies all fields and builds a fresh Material from the source's.
                /// </summary>
                public DeckSubPLCore(ref Records.DeckSubPLCore robjItem) {
                    this.BzMatID = robjItem.BzMatID;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material(ref robjItem.BzMat);
                    this.Type = robjItem.Type;
                    this.Width = robjItem.Width;
                    this.Gap = robjItem.Gap;
                    this.Edge = robjItem.Edge;
                    this.Limit = robjItem.Limit;
                    this.Direct = robjItem.Direct;
                    this.OutputMode = robjItem.OutputMode;
                }

                /// <summary>
                /// Like DeckSubPLJoint.Copy, this skips BzMat, so only the id and the plain values
                /// reach the target.
                /// </summary>
                public void Copy(ref Records.DeckSubPLCore robjItem) {
                    robjItem.BzMatID = BzMatID;
                    robjItem.Type = Type;
                    robjItem.Width = Width;
                    robjItem.Gap = Gap;
                    robjItem.Edge = Edge;
                    robjItem.Limit = Limit;
                    robjItem.Direct = Direct;
                    robjItem.OutputMode = OutputMode;
                }
            }
            #endregion
            #region デッキPL
            /// <summary>
            /// Plate sub-record holding just a material id and a Material object.
            /// </summary>
            public class DeckPL : Geometry.IDLCopy<Records.DeckPL> {
                public int BzMatID;
                public SteelFrame.BarModel.BarTypes.Material BzMat;

                public DeckPL() {
                    this.BzMatID = 0;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material();
                }

                /// <summary>
                /// Builds a new Material from the source's rather than sharing it.
                /// </summary>
                public DeckPL(ref Records.DeckPL robjItem) {
                    this.BzMatID = robjItem.BzMatID;
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material(ref robjItem.BzMat);
                }

                /// <summary>
                /// Only BzMatID moves; the target's BzMat object is left as it was.
                /// </summary>
                public void Copy(ref Records.DeckPL robjItem) {
                    robjItem.BzMatID = BzMatID;
                }
            }
            #endregion

            #region 部品
            public partial class PartsEx : Records.DataBase {
                public string GUID;
                public string PSID;
                public string Company;
                public string Owner;
                public Enums.PartsEx.Type Type;
                /// <summary>
                /// Two-slot point array. Both constructors always allocate it with length two.
                /// </summary>
                public Geometry.zDL_3DPoint[] Point;
                public List<Records.PartsEx_Data> Data;
                public SteelFrame.BarModel.BarTypes.Material BzMat;
                public string Memo2;
                public string FileName;
                public Enums.Basis MstNameView;
                public int GroupID;
                public double Mass;
                public double Area;
                public Enums.Basis ChartView;

                public List<Records.PartsEx_Assist> Assist;
                public List<Records.PartsEx_PartsGroup> PartsGroup;

                public List<Records.DimAngle> BasicViewAngle;
                public List<Records.DimAngle> FrontViewAngle;
                /// <summary>
                /// The field is marked obsolete, yet both constructors still allocate it and the
                /// copy constructor still duplicates it, so it is never null after either
                /// constructor runs.
                /// </summary>
                [Obsolete("鋼材部品→MasterDataStore.Records.PartsEx_Material2")]
                public List<Records.PartsEx_Material> PartsMaterial;

                public PartsEx() {
                    this.GUID = "";
                    this.PSID = "";
                    this.Company = "";
                    this.Owner = "";
                    this.Type = Enums.PartsEx.Type.Parts;
                    // Creates two default elements; no point values are filled in here.
                    this.Point = new Geometry.zDL_3DPoint[2];
                    this.Data = new List<Records.PartsEx_Data>();
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material();
                    this.Memo2 = "";
                    this.FileName = "";
                    this.MstNameView = Enums.Basis.ON;
                    this.GroupID = 0;
                    this.Mass = 0.0;
                    this.Area = 0.0;
                    this.ChartView = Enums.Basis.ON;

                    this.Assist = new List<Records.PartsEx_Assist>();
                    this.PartsGroup = new List<Records.PartsEx_PartsGroup>();

                    this.BasicViewAngle = new List<Records.DimAngle>();
                    // The default basic view is a list of three rotations, X -90, Y 30 and X 15,
                    // kept in that order; X appears twice. FrontViewAngle starts empty.
                    this.BasicViewAngle.Add(new Records.DimAngle() { Dimension = Enums.PartsEx.XYZ.X, Angle = -90 });
                    this.BasicViewAngle.Add(new Records.DimAngle() { Dimension = Enums.PartsEx.XYZ.Y, Angle = 30 });
                    this.BasicViewAngle.Add(new Records.DimAngle() { Dimension = Enums.PartsEx.XYZ.X, Angle = 15 });
                    this.FrontViewAngle = new List<Records.DimAngle>();
                    this.PartsMaterial = new List<Records.PartsEx_Material>();
                }

                public PartsEx(Records.PartsEx vobjItem)
                    : base(vobjItem) {
                    this.GUID = vobjItem.GUID;
                    this.PSID = vobjItem.PSID;
                    this.Company = vobjItem.Company;
                    this.Owner = vobjItem.Owner;
                    this.Type = vobjItem.Type;
                    // A new two-slot array is allocated, and the loop runs over the source's
                    // length. A source with one point leaves the second slot at its default. A
                    // source longer than two throws IndexOutOfRangeException.
                    this.Point = new Geometry.zDL_3DPoint[2];
                    for (int i = 0; i < vobjItem.Point.Length; i++) { this.Point[i] = vobjItem.Point[i]; }
                    // Each Data element is passed to the PartsEx_Data copy constructor and the
                    // result is added to a new list. The copy therefore has its own List, and
                    // adding or removing entries does not affect the source.
                    this.Data = new List<Records.PartsEx_Data>(); for (int i = 0; i < vobjItem.Data.Count; i++) { var d = new Records.PartsEx_Data(vobjItem.Data[i]); this.Data.Add(d); }
                    // Uses the value overload of the Material constructor, whereas the sub-records
                    // above use the ref overload.
                    this.BzMat = new SteelFrame.BarModel.BarTypes.Material(vobjItem.BzMat);
                    this.Memo2 = vobjItem.Memo2;
                    this.FileName = vobjItem.FileName;
                    this.MstNameView = vobjItem.MstNameView;
                    this.GroupID = vobjItem.GroupID;
                    this.Mass = vobjItem.Mass;
                    this.Area = vobjItem.Area;
                    this.ChartView = vobjItem.ChartView;

                    // Assist and PartsGroup are rebuilt the same way as Data: a new list filled by
                    // element copy constructors in source order.
                    this.Assist = new List<Records.PartsEx_Assist>(); for (int i = 0; i < vobjItem.Assist.Count; i++) { var a = new Records.PartsEx_Assist(vobjItem.Assist[i]); this.Assist.Add(a); }
                    this.PartsGroup = new List<Records.PartsEx_PartsGroup>(); for (int i = 0; i < vobjItem.PartsGroup.Count; i++) { this.PartsGroup.Add(new Records.PartsEx_PartsGroup(vobjItem.PartsGroup[i])); }

                    // The view-angle lists are copied element by element, so the copy keeps the
                    // source's angles and their order, including the three defaults if the source
                    // still had them.
                    this.BasicViewAngle = new List<Records.DimAngle>(); for (int i = 0; i < vobjItem.BasicViewAngle.Count; i++) { this.BasicViewAngle.Add(new Records.DimAngle(vobjItem.BasicViewAngle[i])); }
                    this.FrontViewAngle = new List<Records.DimAngle>(); for (int i = 0; i < vobjItem.FrontViewAngle.Count; i++) { this.FrontViewAngle.Add(new Records.DimAngle(vobjItem.FrontViewAngle[i])); }
                    // Every list is read through Count, so a source whose list is null throws
                    // here. A source made by either constructor always has every list allocated.
                    this.PartsMaterial = new List<Records.PartsEx_Material>(); for (int i = 0; i < vobjItem.PartsMaterial.Count; i++) { this.PartsMaterial.Add(new Records.PartsEx_Material(vobjItem.PartsMaterial[i])); }
                }

                public PartsEx(ref Records.PartsEx vobjItem)
                    : this(vobjItem) { }

                /// <summary>
                /// Takes the parts, material and group lists of a base parts record and its parent,
                /// and the same set for a destination record. The result comes from the wider Comp
                /// overload it calls.
                /// </summary>
                public bool Comp(Records.PartsEx vobjBase_Parent, List<Records.PartsEx_Parts> vcolParts_Base, List<Records.PartsEx_Material2> vcolMaterial2_Base, List<Records.PartsEx_Group> vcolGroup_Base,
                    Records.PartsEx vobjDest, Records.PartsEx vobjDest_Parent, List<Records.PartsEx_Parts> vcolParts_Dest, List<Records.PartsEx_Material2> vcolMaterial2_Dest, List<Records.PartsEx_Group> vcolGroup_Dest) {
                    // Forwards everything with this as the base record, so the outcome is whatever
                    // that overload returns for the same arguments.
                    return Comp(this, vobjBase_Parent, vcolParts_Base, vcolMaterial2_Base, vcolGroup_Base, vobjDest, vobjDest_Parent, vcolParts_Dest, vcolMaterial2_Dest, vcolGroup_Dest);
                }
            }
            #endregion
        }
    }
}
