/*
 * Holds copyable data models for steel detailing: base material settings with edge values and cut
 * kinds, drawing data made of faces, bands, rectangles and sets of lines that can be moved and
 * rotated, and joint data such as bolt groups, web plates, ribs and splice plates. The classes
 * here that define Copy follow one pattern: Copy(ref target) writes this instance's values into
 * the target. Most copy constructors first run the parameterless constructor for defaults and then
 * let the source Copy into the new object. Members such as MaterialInfo, lines, points and nested
 * parts are replaced with newly constructed objects during Copy, while numbers, enums and strings
 * are assigned directly. Bolt works out the overall extent of a bolt group either from counts and
 * distances or from detail strings parsed by SteelMaster.Get_Bolt_Detail.
 */
using System.Collections.Generic;

namespace LN
{
    public partial class SteelMaster
    {
        public partial class Models
        {
            public partial class SRCBaseSubInfoOne : Geometry.IDLCopy<SteelMaster.Models.SRCBaseSubInfoOne>
            {
                /// <summary>
                /// Gives every value a zero or None default and gives MatInfo a new MaterialInfo of
                /// its own, so a fresh instance starts with no shared material object.
                /// </summary>
                public SRCBaseSubInfoOne()
                {
                    ID = 0;
                    MatID = 0;
                    MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    EdgeF = 0.0;
                    EdgeW = 0.0;
                    Cut = SteelMaster.Enums.SRCBase.CutKind.None;
                }
                /// <summary>
                /// Copy constructor: the parameterless constructor sets defaults first, then the
                /// source writes its values into this instance. Inside a class, this cannot be
                /// passed by ref, so it goes through the local alias. Copy only assigns fields on
                /// that object, so the changes land on this instance.
                /// </summary>
                public SRCBaseSubInfoOne(ref SteelMaster.Models.SRCBaseSubInfoOne vobjItem) : this()
                {
                    SteelMaster.Models.SRCBaseSubInfoOne current = this;
                    vobjItem.Copy(ref current);
                }
                /// <summary>
                /// By-value overload that forwards to the ref overload. The ref there binds only to
                /// this constructor's own parameter, and the ref overload never assigns to it, so
                /// the caller's variable is left as it was.
                /// </summary>
                public SRCBaseSubInfoOne(SteelMaster.Models.SRCBaseSubInfoOne vobjItem) : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Builds an instance from explicit values. MatInfo is made from the given object
                /// through the MaterialInfo ref constructor, so the instance holds a new object and
                /// not the caller's reference.
                /// </summary>
                public SRCBaseSubInfoOne(int vintID, int vintMatID, SteelFrame.BarModel.BarTypes.MaterialInfo vobjMatInfo, double vdblEdgeF, double vdblEdgeW, SteelMaster.Enums.SRCBase.CutKind venmCut) : this()
                {
                    ID = vintID;
                    MatID = vintMatID;
                    MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjMatInfo);
                    EdgeF = vdblEdgeF;
                    EdgeW = vdblEdgeW;
                    Cut = venmCut;
                }
                /// <summary>
                /// Writes this instance's values into robjItem, the opposite direction from the
                /// copy constructors. Numbers and the Cut enum are assigned directly. MatInfo is
                /// replaced with a new object built from this one, so afterwards the two instances
                /// do not share a MaterialInfo reference.
                /// </summary>
                public void Copy(ref SteelMaster.Models.SRCBaseSubInfoOne robjItem)
                {
                    robjItem.ID = this.ID;
                    robjItem.MatID = this.MatID;
                    robjItem.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.MatInfo);
                    robjItem.EdgeF = this.EdgeF;
                    robjItem.EdgeW = this.EdgeW;
                    robjItem.Cut = this.Cut;
                }
            }
            /// <summary>
            /// Holds no state of its own and only groups the nested drawing types Face, Band, Rect,
            /// Line_Mat and Draw.
            /// </summary>
            public class SRCDtInfo
            {
                public SRCDtInfo()
                {
                }
                /// <summary>
                /// Pairs an index with a face number. Both members are ints, so Copy and the copy
                /// constructor produce a fully independent copy.
                /// </summary>
                public class Face : Geometry.IDLCopy<SteelMaster.Models.SRCDtInfo.Face>
                {
                    public int intIndex;
                    public int intFaceNo;
                    public Face()
                    {
                        this.intIndex = 0;
                        this.intFaceNo = 0;
                    }
                    public Face(SteelMaster.Models.SRCDtInfo.Face vobjItem) : this()
                    {
                        SteelMaster.Models.SRCDtInfo.Face current = this;
                        vobjItem.Copy(ref current);
                    }
                    /// <summary>
                    /// Does not chain to the parameterless constructor, because it assigns both
                    /// fields itself.
                    /// </summary>
                    public Face(int vintIndex, int vintFaceNo)
                    {
                        this.intIndex = vintIndex;
                        this.intFaceNo = vintFaceNo;
                    }
                    public void Copy(ref SteelMaster.Models.SRCDtInfo.Face robjItem)
                    {
                        robjItem.intIndex = this.intIndex;
                        robjItem.intFaceNo = this.intFaceNo;
                    }
                }
                /// <summary>
                /// Links a start and an end, each given by a rectangle index, a face number and an
                /// SE flag, and also carries a line and a band number.
                /// </summary>
                public class Band : Geometry.IDLCopy<SteelMaster.Models.SRCDtInfo.Band>
                {
                    /// <summary>
                    /// Start side of the band. Get_RectNo turns a face number and an SE flag into a
                    /// value from 0 to 3.
                    /// </summary>
                    public int intS_RectIndex;
                    public int intS_FaceNo;
                    public bool blnS_SE;
                    public int intE_RectIndex;
                    public int intE_FaceNo;
                    public bool blnE_SE;
                    public Geometry.zDL_Line objLine;
                    public int intBandNo;
                    public Band()
                    {
                        this.intS_RectIndex = 0;
                        this.intS_FaceNo = 0;
                        // Both SE flags default to true, which in Get_RectNo selects the first of
                        // its two mappings.
                        this.blnS_SE = true;
                        this.intE_RectIndex = 0;
                        this.intE_FaceNo = 0;
                        this.blnE_SE = true;
                        this.objLine = new Geometry.zDL_Line();
                        // The band number starts at -1 while the other integers start at 0, so a
                        // default Band can be told apart from band 0.
                        this.intBandNo = -1;
                    }
                    public Band(SteelMaster.Models.SRCDtInfo.Band vobjItem) : this()
                    {
                        SteelMaster.Models.SRCDtInfo.Band current = this;
                        vobjItem.Copy(ref current);
                    }
                    /// <summary>
                    /// Sets the end data and the band number. objLine keeps the empty line made by
                    /// the parameterless constructor and has to be set separately.
                    /// </summary>
                    public Band(int vintS_Index, int vintS_FaceNo, bool vblnS_SE, int vintE_Index, int vintE_FaceNo, bool vblnE_SE, int vintBandNo) : this()
                    {
                        this.intS_RectIndex = vintS_Index;
                        this.intS_FaceNo = vintS_FaceNo;
                        this.blnS_SE = vblnS_SE;
                        this.intE_RectIndex = vintE_Index;
                        this.intE_FaceNo = vintE_FaceNo;
                        this.blnE_SE = vblnE_SE;
                        this.intBandNo = vintBandNo;
                    }
                    public void Copy(ref SteelMaster.Models.SRCDtInfo.Band robjItem)
                    {
                        robjItem.intS_RectIndex = this.intS_RectIndex;
                        robjItem.intS_FaceNo = this.intS_FaceNo;
                        robjItem.blnS_SE = this.blnS_SE;
                        robjItem.intE_RectIndex = this.intE_RectIndex;
                        robjItem.intE_FaceNo = this.intE_FaceNo;
                        robjItem.blnE_SE = this.blnE_SE;
                        // The line is the only member that is not a number or flag. It is replaced
                        // with one newly constructed from this Band's line instead of being
                        // assigned.
                        robjItem.objLine = new Geometry.zDL_Line(this.objLine);
                        robjItem.intBandNo = this.intBandNo;
                    }
                    /// <summary>
                    /// Maps a face number and an SE flag to a value from 0 to 3. With SE true,
                    /// faces 3, 4 and 1 give 0, 1 and 2, and any other face gives 3. With SE false
                    /// the result is one step further, modulo 4: faces 3, 4 and 1 give 1, 2 and 3,
                    /// and any other face gives 0. Example: face 4 gives 1 when SE is true and 2
                    /// when it is false, and face 2 gives 3 or 0. Unlisted numbers, including 0 and
                    /// negatives, fall into the last case.
                    /// </summary>
                    public static int Get_RectNo(int vint_FaceNo, bool vbln_SE)
                    {
                        int result = 0;
                        if (vbln_SE)
                        {
                            if (vint_FaceNo != 3)
                            {
                                if (vint_FaceNo != 4)
                                {
                                    if (vint_FaceNo != 1)
                                    {
                                        result = 3;
                                    }
                                    else
                                    {
                                        result = 2;
                                    }
                                }
                                else
                                {
                                    result = 1;
                                }
                            }
                            else
                            {
                                result = 0;
                            }
                        }
                        else if (vint_FaceNo != 3)
                        {
                            if (vint_FaceNo != 4)
                            {
                                if (vint_FaceNo != 1)
                                {
                                    result = 0;
                                }
                                else
                                {
                                    result = 3;
                                }
                            }
                            else
                            {
                                result = 2;
                            }
                        }
                        else
                        {
                            result = 1;
                        }
                        return result;
                    }
                }
                /// <summary>
                /// A drawing rectangle. It extends DataMatDraw with an index, column sub-info, a
                /// connection-face position, a face number and a WEB basis line.
                /// </summary>
                public class Rect : zLNMaterialRect.MaterialRectTypes.DataMatDraw, Geometry.IDLCopy<SteelMaster.Models.SRCDtInfo.Rect>
                {
                    public int intIndex;
                    public SteelMaster.Models.SRCColumnSubInfoOne SubInfo;
                    public SteelMaster.Enums.SRC.MatPos ConFace_Detail;
                    public int intFaceNo;
                    public Geometry.zDL_Line objBasisWEB;
                    public Rect()
                    {
                        this.intIndex = 0;
                        this.SubInfo = new SteelMaster.Models.SRCColumnSubInfoOne();
                        this.ConFace_Detail = SteelMaster.Enums.SRC.MatPos.None;
                        this.intFaceNo = 0;
                        this.objBasisWEB = new Geometry.zDL_Line();
                    }
                    /// <summary>
                    /// Unlike the other copy constructors, this one does not chain to this(), so
                    /// its fields are unset until Copy runs. Copy assigns every field declared in
                    /// this class, and base.Copy fills the inherited part.
                    /// </summary>
                    public Rect(SteelMaster.Models.SRCDtInfo.Rect vobjItem)
                    {
                        SteelMaster.Models.SRCDtInfo.Rect current = this;
                        vobjItem.Copy(ref current);
                    }
                    public void Copy(ref SteelMaster.Models.SRCDtInfo.Rect robjItem)
                    {
                        // A ref argument must have exactly the parameter's type, so the target is
                        // first held in a DataMatDraw variable before it is passed to the base
                        // Copy.
                        zLNMaterialRect.MaterialRectTypes.DataMatDraw dataMatDraw = robjItem;
                        // Copies the inherited DataMatDraw data from this instance into the target
                        // before the fields declared here are copied.
                        base.Copy(ref dataMatDraw);
                        robjItem.intIndex = this.intIndex;
                        // SubInfo and objBasisWEB are replaced with newly constructed objects
                        // built from this instance's values, so the copy does not hold these two
                        // references.
                        robjItem.SubInfo = new SteelMaster.Models.SRCColumnSubInfoOne(this.SubInfo);
                        robjItem.ConFace_Detail = this.ConFace_Detail;
                        robjItem.intFaceNo = this.intFaceNo;
                        robjItem.objBasisWEB = new Geometry.zDL_Line(this.objBasisWEB);
                    }
                }
                /// <summary>
                /// A set of eleven lines and four corner points together with a MaterialSet value.
                /// Move and Rotate change all fifteen geometric members of the given object in
                /// place and leave enmSet alone.
                /// </summary>
                public class Line_Mat : Geometry.IDLCopy<SteelMaster.Models.SRCDtInfo.Line_Mat>
                {
                    public Geometry.zDL_Line usrBasisFLG_U;
                    public Geometry.zDL_Line usrBasisFLG_D;
                    public Geometry.zDL_Line usrBasisWEB;
                    public Geometry.zDL_Line usrFLG_U;
                    public Geometry.zDL_Line usrFLG_D;
                    public Geometry.zDL_Line usrWEB_L;
                    public Geometry.zDL_Line usrWEB_R;
                    public Geometry.zDL_Line usrFLG_LU;
                    public Geometry.zDL_Line usrFLG_RU;
                    public Geometry.zDL_Line usrFLG_LD;
                    public Geometry.zDL_Line usrFLG_RD;
                    public zLNSFDLiner.Enums.MaterialSet enmSet;
                    public Geometry.zDL_Point usrPosLU;
                    public Geometry.zDL_Point usrPosRU;
                    public Geometry.zDL_Point usrPosLD;
                    public Geometry.zDL_Point usrPosRD;
                    public Line_Mat()
                    {
                        this.usrBasisFLG_U = new Geometry.zDL_Line();
                        this.usrBasisFLG_D = new Geometry.zDL_Line();
                        this.usrBasisWEB = new Geometry.zDL_Line();
                        this.usrFLG_U = new Geometry.zDL_Line();
                        this.usrFLG_D = new Geometry.zDL_Line();
                        this.usrWEB_L = new Geometry.zDL_Line();
                        this.usrWEB_R = new Geometry.zDL_Line();
                        this.usrFLG_LU = new Geometry.zDL_Line();
                        this.usrFLG_RU = new Geometry.zDL_Line();
                        this.usrFLG_LD = new Geometry.zDL_Line();
                        this.usrFLG_RD = new Geometry.zDL_Line();
                        // The set kind defaults to VerticalUpLeft, not to a none value.
                        this.enmSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
                        // The four points start at the default value of zDL_Point, whereas each
                        // line gets a newly constructed object.
                        this.usrPosLU = default(Geometry.zDL_Point);
                        this.usrPosRU = default(Geometry.zDL_Point);
                        this.usrPosLD = default(Geometry.zDL_Point);
                        this.usrPosRD = default(Geometry.zDL_Point);
                    }
                    /// <summary>
                    /// Only a ref copy constructor exists. Draw.Copy calls it with its own Line_Mat
                    /// field.
                    /// </summary>
                    public Line_Mat(ref SteelMaster.Models.SRCDtInfo.Line_Mat vobjItem) : this()
                    {
                        SteelMaster.Models.SRCDtInfo.Line_Mat current = this;
                        vobjItem.Copy(ref current);
                    }
                    /// <summary>
                    /// Translates every line of robjItem in place by adding the offset to both
                    /// endpoints, and moves the four points by the same X and Y. Example: an offset
                    /// of (10, -5) moves a line from (0,0)-(100,0) to (10,-5)-(110,-5).
                    /// </summary>
                    public static void Move(ref Geometry.zDL_Point vobjMove, ref SteelMaster.Models.SRCDtInfo.Line_Mat robjItem)
                    {
                        // A zero offset is skipped entirely. Only an exact 0.0 in both components
                        // counts as zero, so even a tiny nonzero offset runs every update.
                        if (!(vobjMove.X == 0.0 && vobjMove.Y == 0.0))
                        {
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrBasisFLG_U);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrBasisFLG_D);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrBasisWEB);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrFLG_U);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrFLG_D);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrWEB_L);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrWEB_R);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrFLG_LU);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrFLG_RU);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrFLG_LD);
                            SteelMaster.Models.SRCDtInfo.Line_Mat.TranslateLine(ref vobjMove, ref robjItem.usrFLG_RD);
                            // Points move through their own Move method with the offset split into
                            // X and Y, while lines go through TranslateLine.
                            robjItem.usrPosLU.Move(vobjMove.X, vobjMove.Y);
                            robjItem.usrPosRU.Move(vobjMove.X, vobjMove.Y);
                            robjItem.usrPosLD.Move(vobjMove.X, vobjMove.Y);
                            robjItem.usrPosRD.Move(vobjMove.X, vobjMove.Y);
                        }
                    }
                    /// <summary>
                    /// Rotates every line and the four points of robjItem in place about vobjPos
                    /// through zDLCAD.Rotate. The angle is passed on unchanged, so it must be in
                    /// whatever unit zDLCAD.Rotate takes.
                    /// </summary>
                    public static void Rotate(double vdblRotAngle, ref Geometry.zDL_Point vobjPos, ref SteelMaster.Models.SRCDtInfo.Line_Mat robjItem)
                    {
                        // An angle of exactly 0.0 returns without changing anything.
                        if (vdblRotAngle != 0.0)
                        {
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrBasisFLG_U);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrBasisFLG_D);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrBasisWEB);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrFLG_U);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrFLG_D);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrWEB_L);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrWEB_R);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrFLG_LU);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrFLG_RU);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrFLG_LD);
                            Geometry.zDLCAD.Rotate.Line(ref vobjPos, vdblRotAngle, ref robjItem.usrFLG_RD);
                            Geometry.zDLCAD.Rotate.Point(ref vobjPos, vdblRotAngle, ref robjItem.usrPosLU);
                            Geometry.zDLCAD.Rotate.Point(ref vobjPos, vdblRotAngle, ref robjItem.usrPosRU);
                            Geometry.zDLCAD.Rotate.Point(ref vobjPos, vdblRotAngle, ref robjItem.usrPosLD);
                            Geometry.zDLCAD.Rotate.Point(ref vobjPos, vdblRotAngle, ref robjItem.usrPosRD);
                        }
                    }
                    /// <summary>
                    /// Adds the offset to X and Y of the start point Ps and the end point Pe. The
                    /// line is passed by ref, so the change is made on the caller's field.
                    /// </summary>
                    private static void TranslateLine(ref Geometry.zDL_Point offset, ref Geometry.zDL_Line line)
                    {
                        line.Ps.X = line.Ps.X + offset.X;
                        line.Ps.Y = line.Ps.Y + offset.Y;
                        line.Pe.X = line.Pe.X + offset.X;
                        line.Pe.Y = line.Pe.Y + offset.Y;
                    }
                    /// <summary>
                    /// Writes all eleven lines, the set kind and the four points into robjItem.
                    /// Each line and point is newly constructed from this instance's values instead
                    /// of being assigned directly.
                    /// </summary>
                    public void Copy(ref SteelMaster.Models.SRCDtInfo.Line_Mat robjItem)
                    {
                        robjItem.usrBasisFLG_U = new Geometry.zDL_Line(ref this.usrBasisFLG_U);
                        robjItem.usrBasisFLG_D = new Geometry.zDL_Line(ref this.usrBasisFLG_D);
                        robjItem.usrBasisWEB = new Geometry.zDL_Line(ref this.usrBasisWEB);
                        robjItem.usrFLG_U = new Geometry.zDL_Line(ref this.usrFLG_U);
                        robjItem.usrFLG_D = new Geometry.zDL_Line(ref this.usrFLG_D);
                        robjItem.usrWEB_L = new Geometry.zDL_Line(ref this.usrWEB_L);
                        robjItem.usrWEB_R = new Geometry.zDL_Line(ref this.usrWEB_R);
                        robjItem.usrFLG_LU = new Geometry.zDL_Line(ref this.usrFLG_LU);
                        robjItem.usrFLG_RU = new Geometry.zDL_Line(ref this.usrFLG_RU);
                        robjItem.usrFLG_LD = new Geometry.zDL_Line(ref this.usrFLG_LD);
                        robjItem.usrFLG_RD = new Geometry.zDL_Line(ref this.usrFLG_RD);
                        robjItem.enmSet = this.enmSet;
                        robjItem.usrPosLU = new Geometry.zDL_Point(this.usrPosLU);
                        robjItem.usrPosRU = new Geometry.zDL_Point(this.usrPosRU);
                        robjItem.usrPosLD = new Geometry.zDL_Point(this.usrPosLD);
                        robjItem.usrPosRD = new Geometry.zDL_Point(this.usrPosRD);
                    }
                }
                /// <summary>
                /// Drawing state for one item: its Line_Mat geometry, a connection-face position,
                /// its own position kind, a base point, and an offset, an angle and a centre point.
                /// </summary>
                public class Draw : Geometry.IDLCopy<SteelMaster.Models.SRCDtInfo.Draw>
                {
                    public SteelMaster.Models.SRCDtInfo.Line_Mat objSRCLineinfo;
                    public SteelMaster.Enums.SRC.MatPos ConFace_Detail;
                    public Geometry.zDL_Point objBasePoint;
                    public SteelMaster.Enums.SRC.MatPos MePosKind;
                    public Geometry.zDL_Point usrMove;
                    public double dblRotAngle;
                    public Geometry.zDL_Point usrRotPos;
                    /// <summary>
                    /// Everything starts empty: a new Line_Mat, None for both position kinds, a
                    /// zero angle and default points.
                    /// </summary>
                    public Draw()
                    {
                        this.objSRCLineinfo = new SteelMaster.Models.SRCDtInfo.Line_Mat();
                        this.ConFace_Detail = SteelMaster.Enums.SRC.MatPos.None;
                        this.objBasePoint = default(Geometry.zDL_Point);
                        this.MePosKind = SteelMaster.Enums.SRC.MatPos.None;
                        this.usrMove = default(Geometry.zDL_Point);
                        this.dblRotAngle = 0.0;
                        this.usrRotPos = default(Geometry.zDL_Point);
                    }
                    public Draw(SteelMaster.Models.SRCDtInfo.Draw vobjItem) : this()
                    {
                        SteelMaster.Models.SRCDtInfo.Draw current = this;
                        vobjItem.Copy(ref current);
                    }
                    /// <summary>
                    /// Copies into robjItem. The Line_Mat goes through its ref copy constructor,
                    /// which runs Line_Mat.Copy, so the nested lines and points are rebuilt too.
                    /// The three points are newly constructed.
                    /// </summary>
                    public void Copy(ref SteelMaster.Models.SRCDtInfo.Draw robjItem)
                    {
                        robjItem.objSRCLineinfo = new SteelMaster.Models.SRCDtInfo.Line_Mat(ref this.objSRCLineinfo);
                        robjItem.ConFace_Detail = this.ConFace_Detail;
                        robjItem.objBasePoint = new Geometry.zDL_Point(this.objBasePoint);
                        robjItem.MePosKind = this.MePosKind;
                        robjItem.usrMove = new Geometry.zDL_Point(this.usrMove);
                        robjItem.dblRotAngle = this.dblRotAngle;
                        robjItem.usrRotPos = new Geometry.zDL_Point(this.usrRotPos);
                    }
                }
            }
            /// <summary>
            /// Base material setup with three slots, H, T1 and T2. Each slot has a material ID, a
            /// MaterialInfo, and EdgeF and EdgeW values, and T1 and T2 also have a cut kind. HPos
            /// and Slim are single values. The _2 fields hold a second ID and MaterialInfo for each
            /// slot, with no edges or cuts.
            /// </summary>
            public class SRCBase : Geometry.IDLCopy<SteelMaster.Models.SRCBase>
            {
                public int HBzMatID;
                public SteelFrame.BarModel.BarTypes.MaterialInfo HBzMatInfo;
                public double H_EdgeF;
                public double H_EdgeW;
                public int T1BzMatID;
                public SteelFrame.BarModel.BarTypes.MaterialInfo T1BzMatInfo;
                public double T1_EdgeF;
                public double T1_EdgeW;
                public SteelMaster.Enums.SRCBase.CutKind T1_Cut;
                public int T2BzMatID;
                public SteelFrame.BarModel.BarTypes.MaterialInfo T2BzMatInfo;
                public double T2_EdgeF;
                public double T2_EdgeW;
                public SteelMaster.Enums.SRCBase.CutKind T2_Cut;
                public double HPos;
                public double Slim;
                public int HBzMatID_2;
                public SteelFrame.BarModel.BarTypes.MaterialInfo HBzMatInfo_2;
                public int T1BzMatID_2;
                public SteelFrame.BarModel.BarTypes.MaterialInfo T1BzMatInfo_2;
                public int T2BzMatID_2;
                public SteelFrame.BarModel.BarTypes.MaterialInfo T2BzMatInfo_2;
                /// <summary>
                /// Every number starts at 0, both cuts start at None, and each of the six
                /// MaterialInfo fields gets a new object of its own.
                /// </summary>
                public SRCBase()
                {
                    this.HBzMatID = 0;
                    this.HBzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    this.H_EdgeF = 0.0;
                    this.H_EdgeW = 0.0;
                    this.T1BzMatID = 0;
                    this.T1BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    this.T1_EdgeF = 0.0;
                    this.T1_EdgeW = 0.0;
                    this.T1_Cut = SteelMaster.Enums.SRCBase.CutKind.None;
                    this.T2BzMatID = 0;
                    this.T2BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    this.T2_EdgeF = 0.0;
                    this.T2_EdgeW = 0.0;
                    this.T2_Cut = SteelMaster.Enums.SRCBase.CutKind.None;
                    this.HPos = 0.0;
                    this.Slim = 0.0;
                    this.HBzMatID_2 = 0;
                    this.HBzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    this.T1BzMatID_2 = 0;
                    this.T1BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    this.T2BzMatID_2 = 0;
                    this.T2BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                }
                /// <summary>
                /// Defaults are set first and then overwritten by the source's Copy.
                /// </summary>
                public SRCBase(ref SteelMaster.Models.SRCBase vobjItem) : this()
                {
                    SteelMaster.Models.SRCBase current = this;
                    vobjItem.Copy(ref current);
                }
                /// <summary>
                /// Copies everything into robjItem. Each of the six MaterialInfo fields is replaced
                /// with one built through the MaterialInfo ref constructor, and all other members
                /// are plain value assignments.
                /// </summary>
                public void Copy(ref SteelMaster.Models.SRCBase robjItem)
                {
                    robjItem.HBzMatID = this.HBzMatID;
                    robjItem.HBzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.HBzMatInfo);
                    robjItem.H_EdgeF = this.H_EdgeF;
                    robjItem.H_EdgeW = this.H_EdgeW;
                    robjItem.T1BzMatID = this.T1BzMatID;
                    robjItem.T1BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.T1BzMatInfo);
                    robjItem.T1_EdgeF = this.T1_EdgeF;
                    robjItem.T1_EdgeW = this.T1_EdgeW;
                    robjItem.T1_Cut = this.T1_Cut;
                    robjItem.T2BzMatID = this.T2BzMatID;
                    robjItem.T2BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.T2BzMatInfo);
                    robjItem.T2_EdgeF = this.T2_EdgeF;
                    robjItem.T2_EdgeW = this.T2_EdgeW;
                    robjItem.T2_Cut = this.T2_Cut;
                    robjItem.HPos = this.HPos;
                    robjItem.Slim = this.Slim;
                    robjItem.HBzMatID_2 = this.HBzMatID_2;
                    robjItem.HBzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.HBzMatInfo_2);
                    robjItem.T1BzMatID_2 = this.T1BzMatID_2;
                    robjItem.T1BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.T1BzMatInfo_2);
                    robjItem.T2BzMatID_2 = this.T2BzMatID_2;
                    robjItem.T2BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.T2BzMatInfo_2);
                }
            }
            public partial class JointData
            {
                public JointData()
                {
                }
                /// <summary>
                /// A bolt group: the bolt's kind and dimensions, counts and distances along H and
                /// V, the connection kind, weld lengths and two detail strings. The Get_Size
                /// methods work out the group's overall extent either from the counts and distances
                /// or, for Connect.Bolt_Detail, from the strings parsed by
                /// SteelMaster.Get_Bolt_Detail.
                /// </summary>
                public class Bolt : Geometry.IDLCopy<SteelMaster.Models.JointData.Bolt>
                {
                    public int Kind;
                    public double Diameter;
                    public double DrillDiameter;
                    public double Length;
                    public double HoleWidth;
                    /// <summary>
                    /// Counts are bytes, but the size formulas subtract 1 after promotion to int,
                    /// so a count of 0 gives a factor of -1 and does not wrap around to 255.
                    /// </summary>
                    public byte H_Count;
                    public byte V_Count;
                    public double H_Dist_Out;
                    public double H_Dist_BtoB;
                    public double H_Dist_In;
                    public double V_Dist_Out;
                    public double V_Dist_Out_Dn;
                    public double V_Dist_BtoB;
                    public double V_Dist_BtoBCn;
                    public SteelMaster.Enums.CommonEnums.Plover Plover;
                    public SteelMaster.Enums.Joint.Connect Connect;
                    public double ConnectWeldLen_H;
                    public double ConnectWeldLen_V;
                    public string ConnectBolt_Detail_H;
                    public string ConnectBolt_Detail_V;
                    public Bolt()
                    {
                        this.Kind = 0;
                        this.Diameter = 0.0;
                        // DrillDiameter and Length start at double.MaxValue while the other
                        // numbers start at 0, so a new Bolt never reports 0 for these two.
                        this.DrillDiameter = double.MaxValue;
                        this.Length = double.MaxValue;
                        this.HoleWidth = 0.0;
                        this.H_Count = 0;
                        this.V_Count = 0;
                        this.H_Dist_Out = 0.0;
                        this.H_Dist_BtoB = 0.0;
                        this.H_Dist_In = 0.0;
                        this.V_Dist_Out = 0.0;
                        this.V_Dist_Out_Dn = 0.0;
                        this.V_Dist_BtoB = 0.0;
                        this.V_Dist_BtoBCn = 0.0;
                        this.Plover = SteelMaster.Enums.CommonEnums.Plover.None;
                        // The default connection is Bolt, so the Get_Size methods use the
                        // count-and-distance formulas until Connect is set to Bolt_Detail.
                        this.Connect = SteelMaster.Enums.Joint.Connect.Bolt;
                        this.ConnectWeldLen_H = 0.0;
                        this.ConnectWeldLen_V = 0.0;
                        this.ConnectBolt_Detail_H = "";
                        this.ConnectBolt_Detail_V = "";
                    }
                    /// <summary>
                    /// Copy constructor built from defaults plus the source's Copy. ComWEB.Copy
                    /// relies on it to rebuild its nested Bolt.
                    /// </summary>
                    public Bolt(ref SteelMaster.Models.JointData.Bolt vobjItem) : this()
                    {
                        SteelMaster.Models.JointData.Bolt current = this;
                        vobjItem.Copy(ref current);
                    }
                    /// <summary>
                    /// Overall size in the H direction. For Bolt_Detail it is the outer edge, plus
                    /// the last pitch, plus the inner edge taken from the parsed strings. Otherwise
                    /// it is H_Dist_Out + H_Dist_BtoB × (H_Count − 1) + H_Dist_In. Example: an
                    /// outer distance of 40, a pitch of 60, three bolts and an inner distance of 40
                    /// give 40 + 120 + 40 = 200.
                    /// </summary>
                    public double Get_SizeX()
                    {
                        double result;
                        if (this.Connect == SteelMaster.Enums.Joint.Connect.Bolt_Detail)
                        {
                            int intCountX;
                            double dblEdgeOutX;
                            List<double> colPitchX;
                            double dblEdgeInX;
                            int intCountY;
                            double dblEdgeUpY;
                            List<double> colPitchY;
                            double dblEdgeDnY;
                            // Parses both detail strings with false as the third argument. The
                            // result here is built from the X edge values and the X pitch list.
                            SteelMaster.Get_Bolt_Detail(this.ConnectBolt_Detail_H, this.ConnectBolt_Detail_V, false, out intCountX, out dblEdgeOutX, out colPitchX, out dblEdgeInX, out intCountY, out dblEdgeUpY, out colPitchY, out dblEdgeDnY);
                            // Only the last pitch in the list is added, not the sum of the
                            // pitches. An empty list adds 0, so the size is then just the two
                            // edges.
                            double dblLastPitch = 0.0;
                            if (colPitchX.Count > 0)
                            {
                                dblLastPitch = colPitchX[colPitchX.Count - 1];
                            }
                            result = dblEdgeOutX + dblLastPitch + dblEdgeInX;
                        }
                        else
                        {
                            // Example: H_Count 1 gives the outer plus inner distance with no
                            // pitch, and H_Count 0 subtracts one pitch.
                            result = this.H_Dist_Out + this.H_Dist_BtoB * (this.H_Count - 1) + this.H_Dist_In;
                        }
                        return result;
                    }
                    /// <summary>
                    /// Flange size in V. One side is V_Dist_Out plus (V_Count − 1) pitches, this is
                    /// doubled, and V_Dist_BtoBCn is added for the gap between the two sides.
                    /// Example: a pitch of 60, two bolts, an outer distance of 40 and a centre gap
                    /// of 100 give half = 100 and 100 + 200 = 300. This method ignores Connect and
                    /// the detail strings.
                    /// </summary>
                    public double Get_SizeY_FLG()
                    {
                        double dblHalf = this.V_Dist_BtoB * (this.V_Count - 1) + this.V_Dist_Out;
                        return this.V_Dist_BtoBCn + dblHalf * 2.0;
                    }
                    /// <summary>
                    /// Non-brace form of the web size.
                    /// </summary>
                    public double Get_SizeY_WEB()
                    {
                        return this.Get_SizeY_WEB(false);
                    }
                    /// <summary>
                    /// Web size in V. The brace form depends only on V_Count and the distances.
                    /// Otherwise, Bolt_Detail uses the parsed V string, and the count form uses
                    /// V_Dist_Out at both ends unless V_Dist_Out_Dn is nonzero, in which case
                    /// V_Dist_Out_Dn replaces one of the two V_Dist_Out terms.
                    /// </summary>
                    public double Get_SizeY_WEB(bool vblnBrace)
                    {
                        double result;
                        // The brace branch is tested first, so it applies even when Connect is
                        // Bolt_Detail.
                        if (vblnBrace)
                        {
                            // With an even count, one of the V_Count − 1 gaps is V_Dist_BtoBCn and
                            // the rest are V_Dist_BtoB. With an odd count, every gap is
                            // V_Dist_BtoB.
                            if (this.V_Count % 2 == 0)
                            {
                                if (this.V_Count == 0)
                                {
                                    // No bolts: only the two edge distances remain.
                                    result = this.V_Dist_Out * 2.0;
                                }
                                else if (this.V_Count == 2)
                                {
                                    // Two bolts: the single gap is the centre gap. Example: a
                                    // centre gap of 100 and an outer distance of 40 give 100 + 80
                                    // = 180.
                                    result = this.V_Dist_BtoBCn * (this.V_Count - 1) + this.V_Dist_Out * 2.0;
                                }
                                else
                                {
                                    // Four or more bolts. Example: four bolts, a pitch of 60, a
                                    // centre gap of 100 and an outer distance of 40 give 120 + 100
                                    // + 80 = 300.
                                    result = this.V_Dist_BtoB * (this.V_Count - 2) + this.V_Dist_BtoBCn + this.V_Dist_Out * 2.0;
                                }
                            }
                            else
                            {
                                // Example: three bolts, a pitch of 60 and an outer distance of 40
                                // give 120 + 80 = 200.
                                result = this.V_Dist_BtoB * (this.V_Count - 1) + this.V_Dist_Out * 2.0;
                            }
                        }
                        else if (this.Connect == SteelMaster.Enums.Joint.Connect.Bolt_Detail)
                        {
                            int intCountX;
                            double dblEdgeOutX;
                            List<double> colPitchX;
                            double dblEdgeInX;
                            int intCountY;
                            double dblEdgeUpY;
                            List<double> colPitchY;
                            double dblEdgeDnY;
                            SteelMaster.Get_Bolt_Detail(this.ConnectBolt_Detail_H, this.ConnectBolt_Detail_V, false, out intCountX, out dblEdgeOutX, out colPitchX, out dblEdgeInX, out intCountY, out dblEdgeUpY, out colPitchY, out dblEdgeDnY);
                            double dblLastPitch = 0.0;
                            if (colPitchY.Count > 0)
                            {
                                dblLastPitch = colPitchY[colPitchY.Count - 1];
                            }
                            // Last V pitch plus both edges from the parsed V string. An empty
                            // pitch list leaves just the two edges.
                            result = dblLastPitch + dblEdgeUpY + dblEdgeDnY;
                        }
                        else if (this.V_Dist_Out_Dn == 0.0)
                        {
                            // Both ends use V_Dist_Out. As in Get_SizeX, a V_Count of 0 here makes
                            // the pitch term negative.
                            result = this.V_Dist_BtoB * (this.V_Count - 1) + this.V_Dist_Out * 2.0;
                        }
                        else
                        {
                            // Example: three bolts, a pitch of 60, an outer distance of 40 and a
                            // V_Dist_Out_Dn of 50 give 120 + 40 + 50 = 210.
                            result = this.V_Dist_BtoB * (this.V_Count - 1) + this.V_Dist_Out + this.V_Dist_Out_Dn;
                        }
                        return result;
                    }
                    /// <summary>
                    /// Copies every field. The two strings are assigned by reference, which is
                    /// enough because .NET strings are immutable.
                    /// </summary>
                    public void Copy(ref SteelMaster.Models.JointData.Bolt robjItem)
                    {
                        robjItem.Kind = this.Kind;
                        robjItem.Diameter = this.Diameter;
                        robjItem.DrillDiameter = this.DrillDiameter;
                        robjItem.Length = this.Length;
                        robjItem.HoleWidth = this.HoleWidth;
                        robjItem.H_Count = this.H_Count;
                        robjItem.V_Count = this.V_Count;
                        robjItem.H_Dist_Out = this.H_Dist_Out;
                        robjItem.H_Dist_BtoB = this.H_Dist_BtoB;
                        robjItem.H_Dist_In = this.H_Dist_In;
                        robjItem.V_Dist_Out = this.V_Dist_Out;
                        robjItem.V_Dist_Out_Dn = this.V_Dist_Out_Dn;
                        robjItem.V_Dist_BtoB = this.V_Dist_BtoB;
                        robjItem.V_Dist_BtoBCn = this.V_Dist_BtoBCn;
                        robjItem.Plover = this.Plover;
                        robjItem.Connect = this.Connect;
                        robjItem.ConnectWeldLen_H = this.ConnectWeldLen_H;
                        robjItem.ConnectWeldLen_V = this.ConnectWeldLen_V;
                        robjItem.ConnectBolt_Detail_H = this.ConnectBolt_Detail_H;
                        robjItem.ConnectBolt_Detail_V = this.ConnectBolt_Detail_V;
                    }
                }
                /// <summary>
                /// Web connection plate: a plate standard ID, a thickness and a Bolt group of its
                /// own.
                /// </summary>
                public class ComWEB : Geometry.IDLCopy<SteelMaster.Models.JointData.ComWEB>
                {
                    public int PLStd;
                    public double PLThick;
                    public SteelMaster.Models.JointData.Bolt Bolt;
                    public ComWEB()
                    {
                        this.PLStd = 0;
                        this.PLThick = 0.0;
                        this.Bolt = new SteelMaster.Models.JointData.Bolt();
                    }
                    public ComWEB(SteelMaster.Models.JointData.ComWEB vobjItem) : this()
                    {
                        SteelMaster.Models.JointData.ComWEB current = this;
                        vobjItem.Copy(ref current);
                    }
                    public void Copy(ref SteelMaster.Models.JointData.ComWEB robjItem)
                    {
                        robjItem.PLStd = this.PLStd;
                        robjItem.PLThick = this.PLThick;
                        // The Bolt is rebuilt through its ref copy constructor, so changing the
                        // copy's bolt counts or distances leaves this instance's bolt unchanged.
                        robjItem.Bolt = new SteelMaster.Models.JointData.Bolt(ref this.Bolt);
                    }
                }
                /// <summary>
                /// Rib width and height settings, each made of a kind enum plus a value, and two
                /// further values for H and V. Every member is an enum or a double, so Copy
                /// produces a fully independent copy.
                /// </summary>
                public class CommonRibData : Geometry.IDLCopy<SteelMaster.Models.JointData.CommonRibData>
                {
                    public SteelMaster.Enums.Joint.RibWidthKind WidthKind;
                    public double Width;
                    public SteelMaster.Enums.Joint.RibHeightKind HeightKind;
                    public double Height;
                    public double TatiValueH;
                    public double TatiValueV;
                    public CommonRibData()
                    {
                        this.WidthKind = SteelMaster.Enums.Joint.RibWidthKind.Type1;
                        this.Width = 0.0;
                        this.HeightKind = SteelMaster.Enums.Joint.RibHeightKind.Type1;
                        this.Height = 0.0;
                        this.TatiValueH = 0.0;
                        this.TatiValueV = 0.0;
                    }
                    public CommonRibData(SteelMaster.Models.JointData.CommonRibData vobjItem) : this()
                    {
                        SteelMaster.Models.JointData.CommonRibData current = this;
                        vobjItem.Copy(ref current);
                    }
                    public void Copy(ref SteelMaster.Models.JointData.CommonRibData robjItem)
                    {
                        robjItem.WidthKind = this.WidthKind;
                        robjItem.Width = this.Width;
                        robjItem.HeightKind = this.HeightKind;
                        robjItem.Height = this.Height;
                        robjItem.TatiValueH = this.TatiValueH;
                        robjItem.TatiValueV = this.TatiValueV;
                    }
                }
                public partial class SplicePlate
                {
                    public SplicePlate()
                    {
                    }
                    /// <summary>
                    /// Bundles the four splice plate parts: F, W, Weld and SRC.
                    /// </summary>
                    public class All : Geometry.IDLCopy<SteelMaster.Models.JointData.SplicePlate.All>
                    {
                        public SteelMaster.Models.JointData.SplicePlate.FlangePlate F;
                        public SteelMaster.Models.JointData.SplicePlate.WEB W;
                        public SteelMaster.Models.JointData.SplicePlate.Weld Weld;
                        public SteelMaster.Models.JointData.SplicePlate.SRC SRC;
                        /// <summary>
                        /// Each part starts as a new default object, so none of the four references
                        /// is null after construction.
                        /// </summary>
                        public All()
                        {
                            this.F = new SteelMaster.Models.JointData.SplicePlate.FlangePlate();
                            this.W = new SteelMaster.Models.JointData.SplicePlate.WEB();
                            this.Weld = new SteelMaster.Models.JointData.SplicePlate.Weld();
                            this.SRC = new SteelMaster.Models.JointData.SplicePlate.SRC();
                        }
                        public All(ref SteelMaster.Models.JointData.SplicePlate.All vobjItem) : this()
                        {
                            SteelMaster.Models.JointData.SplicePlate.All current = this;
                            vobjItem.Copy(ref current);
                        }
                        /// <summary>
                        /// Each part is replaced with a new object built from the matching part of
                        /// this instance through that type's ref constructor, so the target keeps
                        /// none of the source's four part references.
                        /// </summary>
                        public void Copy(ref SteelMaster.Models.JointData.SplicePlate.All robjItem)
                        {
                            robjItem.F = new SteelMaster.Models.JointData.SplicePlate.FlangePlate(ref this.F);
                            robjItem.W = new SteelMaster.Models.JointData.SplicePlate.WEB(ref this.W);
                            robjItem.Weld = new SteelMaster.Models.JointData.SplicePlate.Weld(ref this.Weld);
                            robjItem.SRC = new SteelMaster.Models.JointData.SplicePlate.SRC(ref this.SRC);
                        }
                    }
                    public partial class FlangePlate : Geometry.IDLCopy<SteelMaster.Models.JointData.SplicePlate.FlangePlate>
                    {
                        /// <summary>
                        /// Flange splice plate settings: a plate standard and a filler standard,
                        /// four thicknesses for the Up/Dn and Out/In combinations, a Bolt group,
                        /// UraPL kind, edge span and width values, two byte values, a plate kind,
                        /// and a standard, thickness, height and inner edge for the zElvodorRib.
                        /// </summary>
                        public int PLStd;
                        public int PLStd_Filler;
                        public double PLThick_Up_Out;
                        public double PLThick_Up_In;
                        public double PLThick_Dn_Out;
                        public double PLThick_Dn_In;
                        public SteelMaster.Models.JointData.Bolt Bolt;
                        public int UraPL_KindID;
                        public double UraPL_EdgeSpan;
                        public double UraPL_Width;
                        public byte KBolt_U;
                        public byte KBolt_D;
                        public SteelMaster.Enums.Joint.SplEnums.PlateKindF PlateKind;
                        public int PLStd_zElvodorRib;
                        public double PLThick_zElvodorRib;
                        public double Height_zElvodorRib;
                        public double EdgeIn_zElvodorRib;
                    }
                }
            }
        }
    }
}
