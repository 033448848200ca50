/*
 * Holds geometric data for a material part: an arched coordinate set of six 3D arcs with face
 * values and weld info, a MaterialHance with two line lists and side sizes, MaterialSRCCombo face
 * bytes, holes with optional slot data, and the MaterialParts record that ties them together.
 * MaterialHance, MaterialSRCCombo, MaterialHole_SlotInfo, MaterialHole and MaterialParts share one
 * copy pattern: a parameterless constructor sets defaults, a ref constructor chains to it and then
 * calls Copy into itself, and a by-value constructor forwards to the ref one. Transform_Affine3D
 * and its inverse go down from MaterialParts into the coordinate object chosen by CoordKind, then
 * into every hole and every plate. MaterialCoordArch also cuts its arcs with a plane, and
 * MaterialParts derives face centre lines and a bounding box from the frame corners.
 */
using System.Collections.Generic;
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public partial class MaterialCoordArch : Geometry.IDLCopy<LN.zLNSFDLiner.Types.MaterialCoordArch>
            {  //[T3A22SRC]
                /// <summary>
                /// Casts the argument to MaterialCoordArch and hands it to the constructor overload
                /// taking that type; an object of any other type makes the cast throw
                /// InvalidCastException before any field is set, while null passes the cast as a
                /// null reference.
                /// </summary>
                public MaterialCoordArch(object vobjItem)
                    : this((zLNSFDLiner.Types.MaterialCoordArch)(vobjItem))
                {
                }
                /// <summary>
                /// Moves all six arcs (Core, Center and the four Frame corners) by the same matrix
                /// so they stay consistent with each other; the face values, InvalidConFace and the
                /// weld info are left as they are. MaterialParts calls this when its CoordKind is
                /// Arch.
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    this.Core.Transform_Affine3D(ref vobjMatrix);
                    this.Center.Transform_Affine3D(ref vobjMatrix);
                    this.FrameLU.Transform_Affine3D(ref vobjMatrix);
                    this.FrameLD.Transform_Affine3D(ref vobjMatrix);
                    this.FrameRD.Transform_Affine3D(ref vobjMatrix);
                    this.FrameRU.Transform_Affine3D(ref vobjMatrix);
                }
                /// <summary>
                /// Applies the inverse transform of the matrix to the same six arcs as
                /// Transform_Affine3D; face values and weld info stay unchanged.
                /// </summary>
                public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    this.Core.Transform_Affine3DInverse(ref vobjMatrix);
                    this.Center.Transform_Affine3DInverse(ref vobjMatrix);
                    this.FrameLU.Transform_Affine3DInverse(ref vobjMatrix);
                    this.FrameLD.Transform_Affine3DInverse(ref vobjMatrix);
                    this.FrameRD.Transform_Affine3DInverse(ref vobjMatrix);
                    this.FrameRU.Transform_Affine3DInverse(ref vobjMatrix);
                }
                /// <summary>
                /// Cuts all six arcs with a plane and writes the crossings into robjCoord as start
                /// points for Start or end points for End. The plane point and vector are read once
                /// and reused for every arc. Returns false as soon as any arc has no crossing, and
                /// also for any other edge value; in those cases robjCoord is never written, so it
                /// keeps its earlier points.
                /// </summary>
                public bool Reflect_CutPlane3D(ref Geometry.zDLPlane3D vobjPlane, Enums.MaterialEdge venmCutPos, ref Types.MaterialCoordArch robjCoord)
                {
                    Geometry.zDL_3DPoint vusrPlaneVector, vusrPlanePos;
                    vusrPlanePos = new Geometry.zDL_3DPoint();
                    // Only the face point at index 0 is read; together with the plane's vector it
                    // is all that Cross_PlaneToArc needs.
                    vobjPlane.GetFacePos(0, ref vusrPlanePos);
                    vusrPlaneVector = new Geometry.zDL_3DPoint();
                    vobjPlane.GetVector(ref vusrPlaneVector);

                    bool bRetCD;
                    // Slots hold crossings in the order Core, Center, FrameLU, FrameRU, FrameLD,
                    // FrameRD, which differs from the order Transform_Affine3D uses; the switch
                    // below maps each slot back to its arc by the same order, so the calls and the
                    // switch must change together.
                    Geometry.zDL_3DPoint[] rusrCross = new Geometry.zDL_3DPoint[6];
                    bRetCD = LN.zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref this.Core, ref vusrPlanePos, ref vusrPlaneVector, venmCutPos, out rusrCross[0]);
                    // A failure on any arc aborts the whole cut, so a partial trim never reaches
                    // robjCoord.
                    if (bRetCD == false) return false;


                    bRetCD = LN.zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref this.Center, ref vusrPlanePos, ref vusrPlaneVector, venmCutPos, out rusrCross[1]);
                    if (bRetCD == false) return false;

                    bRetCD = LN.zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref this.FrameLU, ref vusrPlanePos, ref vusrPlaneVector, venmCutPos, out rusrCross[2]);
                    if (bRetCD == false) return false;


                    bRetCD = LN.zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref this.FrameRU, ref vusrPlanePos, ref vusrPlaneVector, venmCutPos, out rusrCross[3]);
                    if (bRetCD == false) return false;


                    bRetCD = LN.zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref this.FrameLD, ref vusrPlanePos, ref vusrPlaneVector, venmCutPos, out rusrCross[4]);
                    if (bRetCD == false) return false;

                    bRetCD = LN.zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref this.FrameRD, ref vusrPlanePos, ref vusrPlaneVector, venmCutPos, out rusrCross[5]);
                    if (bRetCD == false) return false;



                    // Only Ps or Pe is replaced on each arc; the other end point and the rest of
                    // each arc's data are kept, so one call trims one end.
                    switch (venmCutPos)
                    {
                        case Enums.MaterialEdge.Start:
                            {
                                robjCoord.Core.Ps = rusrCross[0];
                                robjCoord.Center.Ps = rusrCross[1];
                                robjCoord.FrameLU.Ps = rusrCross[2];
                                robjCoord.FrameRU.Ps = rusrCross[3];
                                robjCoord.FrameLD.Ps = rusrCross[4];
                                robjCoord.FrameRD.Ps = rusrCross[5];
                                break;
                            }
                        case Enums.MaterialEdge.End:
                            {
                                robjCoord.Core.Pe = rusrCross[0];
                                robjCoord.Center.Pe = rusrCross[1];
                                robjCoord.FrameLU.Pe = rusrCross[2];
                                robjCoord.FrameRU.Pe = rusrCross[3];
                                robjCoord.FrameLD.Pe = rusrCross[4];
                                robjCoord.FrameRD.Pe = rusrCross[5];
                                break;
                            }
                        // Edge values other than Start and End are rejected here, after all six
                        // crossings have already been computed.
                        default:
                            return false;
                    }
                    return true;

                }
                /// <summary>
                /// Intersects one arc with a plane given by a point and a vector and returns the
                /// crossing that belongs to the requested edge. With exactly one crossing it is
                /// returned as is. With two or more, only the first two are weighed: the arc
                /// direction and edge give a first choice, which is swapped when the chord between
                /// the two crossings and the cross product of the arc's vector with the plane
                /// vector do not compare equal.
                /// </summary>
                public static bool Cross_PlaneToArc(ref Geometry.Arc3D vobjArc, ref Geometry.zDL_3DPoint vusrPlanePos, ref Geometry.zDL_3DPoint vusrPlaneVector, Enums.MaterialEdge venmEdge, out Geometry.zDL_3DPoint rusrCross)
                {

                    // Passed by ref as null, so ArcToPlane has to supply the list; the Count
                    // checks below rely on it being non-null afterwards.
                    List<Geometry.zDL_3DPoint> rusrCrossList = null;
                    Geometry.Geometry3D.Cross.ArcToPlane(ref vobjArc, ref vusrPlanePos, ref vusrPlaneVector, ref rusrCrossList);
                    if (rusrCrossList.Count == 0)
                    {
                        // The out parameter must be assigned on every path, so a default point is
                        // returned with false; it carries no meaning in that case.
                        rusrCross = new Geometry.zDL_3DPoint();
                        return false;
                    }
                    // A single crossing needs no direction test, so the edge and arc direction are
                    // ignored here.
                    if (rusrCrossList.Count == 1)
                    {
                        rusrCross = rusrCrossList[0];
                        return true;
                    }

                    //交点が２つ求まった場合は、立ち上がりは適正でこちらの方向に進んでいきたい方向が適正ｆ
                    //求めた線分が立ち上がりと同じベクトルになっているか？
                    //そうであれば、Startのほうが小さくくるようにする
                    Geometry.zDL_3DPoint usrNewVector, usrClashVector;
                    usrNewVector = new Geometry.zDL_3DPoint();
                    usrClashVector = new Geometry.zDL_3DPoint();
                    // Only the first two crossings are kept; any further crossing from ArcToPlane
                    // is ignored.
                    Geometry.zDL_3DPoint[] usrCrossPs = new Geometry.zDL_3DPoint[2];

                    usrCrossPs[0] = rusrCrossList[0];
                    usrCrossPs[1] = rusrCrossList[1];

                    // usrNewVector becomes the unit direction from crossing 0 to crossing 1, that
                    // is, the chord in the order ArcToPlane returned the points.
                    Geometry.Geometry3D.Vector.LineUnit(ref usrCrossPs[0], ref usrCrossPs[1], ref usrNewVector);
                    //元のアークの単位ベクトルと引数で指定された単位ベクトル外積で進む方向を求めて
                    //その後、交点との比較を行い、適正方向を求める
                    //出力
                    Geometry.Geometry3D.Vector.CrossProduct(ref vobjArc.Vector, ref vusrPlaneVector, ref usrClashVector);
                    // Normalised so that both vectors handed to Comp below are unit vectors and
                    // differ only in direction.
                    Geometry.Geometry3D.Vector.Unit(ref usrClashVector);

                    // Base choice from edge and direction: Start picks crossing 0 for ClockWise
                    // and 1 otherwise, End picks 1 for ClockWise and 0 otherwise. For example an
                    // End cut on a non-clockwise arc starts at 0 and becomes 1 if the chord and
                    // usrClashVector do not compare equal.
                    int point_Number = 0;
                    //始点
                    if (venmEdge == Enums.MaterialEdge.Start)
                    {
                        // Every Direction value other than ClockWise takes the else branch.
                        if (vobjArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.ClockWise)
                        {
                            point_Number = 0;
                        }
                        else
                        {
                            point_Number = 1;
                        }
                    }
                    else
                    {
                        if (vobjArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.ClockWise)
                        {
                            point_Number = 1;
                        }
                        else
                        {
                            point_Number = 0;
                        }
                    }
                    //クラッシュベクトルと交点では比較結果方向が逆の場合は正しくない方を指定しているので
                    //反対を指定する
                    if (Geometry.zDL_3DPoint.Comp(ref usrNewVector, ref usrClashVector) == false)
                    {
                        // Reached whenever Comp returns false, whatever the angle between the
                        // vectors, so a chord at right angles to usrClashVector flips the choice
                        // just as an opposite one does.
                        if (point_Number == 0)
                        {
                            point_Number = 1;
                        }
                        else
                        {
                            point_Number = 0;
                        }
                    }
                    // point_Number is 0 or 1 here and this path only runs with at least two
                    // crossings, so the index is always in range.
                    rusrCross = rusrCrossList[point_Number];
                    return true;

                }
                /// <summary>
                /// Equality test that stops at the first mismatch: the six arcs go through
                /// Arc3D.Comp with tolerance vdblGosa, the four face values and InvalidConFace are
                /// compared exactly, and both weld infos go through MaterialConWeld.Comp. A null
                /// argument throws NullReferenceException when its Core field is read.
                /// </summary>
                public static bool Comp(zLNSFDLiner.Types.MaterialCoordArch vobjItem1, zLNSFDLiner.Types.MaterialCoordArch vobjItem2, double vdblGosa)
                {
                    if (Geometry.Arc3D.Comp(vobjItem1.Core, vobjItem2.Core, vdblGosa) == false) return false;
                    if (Geometry.Arc3D.Comp(vobjItem1.Center, vobjItem2.Center, vdblGosa) == false) return false;
                    if (Geometry.Arc3D.Comp(vobjItem1.FrameLU, vobjItem2.FrameLU, vdblGosa) == false) return false;
                    if (Geometry.Arc3D.Comp(vobjItem1.FrameRU, vobjItem2.FrameRU, vdblGosa) == false) return false;
                    if (Geometry.Arc3D.Comp(vobjItem1.FrameLD, vobjItem2.FrameLD, vdblGosa) == false) return false;
                    if (Geometry.Arc3D.Comp(vobjItem1.FrameRD, vobjItem2.FrameRD, vdblGosa) == false) return false;

                    // Face values take no tolerance; vdblGosa applies only to the arc geometry
                    // above.
                    if (vobjItem1.FaceUp != vobjItem2.FaceUp) return false;
                    if (vobjItem1.FaceDn != vobjItem2.FaceDn) return false;
                    if (vobjItem1.FaceLf != vobjItem2.FaceLf) return false;
                    if (vobjItem1.FaceRg != vobjItem2.FaceRg) return false;
                    if (vobjItem1.InvalidConFace != vobjItem2.InvalidConFace) return false;

                    if (LN.zLNSFDLiner.Types.MaterialConWeld.Comp(vobjItem1.LF_WeldInfo, vobjItem2.LF_WeldInfo) == false) return false;
                    if (LN.zLNSFDLiner.Types.MaterialConWeld.Comp(vobjItem1.RG_WeldInfo, vobjItem2.RG_WeldInfo) == false) return false;
                    return true;
                }
                /// <summary>
                /// Writes this instance's state into robjItem, which must already exist because its
                /// fields are assigned directly. Arcs go through Arc3D.Copy and the face values by
                /// assignment, while each weld info is rebuilt as a new MaterialConWeld so the two
                /// items do not hold the same weld object; a null weld info stays null.
                /// </summary>
                public void Copy(ref Types.MaterialCoordArch robjItem)
                {
                    Geometry.Arc3D.Copy(ref this.Core, ref robjItem.Core);

                    Geometry.Arc3D.Copy(ref this.Center, ref robjItem.Center);
                    Geometry.Arc3D.Copy(ref this.FrameLU, ref robjItem.FrameLU);
                    Geometry.Arc3D.Copy(ref this.FrameRU, ref robjItem.FrameRU);
                    Geometry.Arc3D.Copy(ref this.FrameLD, ref robjItem.FrameLD);
                    Geometry.Arc3D.Copy(ref this.FrameRD, ref robjItem.FrameRD);
                    robjItem.FaceUp = this.FaceUp;
                    robjItem.FaceDn = this.FaceDn;
                    robjItem.FaceLf = this.FaceLf;
                    robjItem.FaceRg = this.FaceRg;
                    robjItem.InvalidConFace = this.InvalidConFace;
                    if (this.LF_WeldInfo == null)
                    {
                        robjItem.LF_WeldInfo = null;
                    }
                    else
                    {
                        robjItem.LF_WeldInfo = new zLNSFDLiner.Types.MaterialConWeld(ref this.LF_WeldInfo);
                    }
                    if (this.RG_WeldInfo == null)
                    {
                        robjItem.RG_WeldInfo = null;
                    }
                    else
                    {
                        robjItem.RG_WeldInfo = new zLNSFDLiner.Types.MaterialConWeld(ref this.RG_WeldInfo);
                    }
                }



            }
            /// <summary>
            /// Holds two lists of 3D lines, FlgUL and FlgDR, the LF_ and RG_ height and width, and
            /// the Reason_MakeCore flag. Only the lines take part in transforms; the four sizes are
            /// plain numbers that no matrix changes.
            /// </summary>
            public class MaterialHance : Geometry.IDLCopy<LN.zLNSFDLiner.Types.MaterialHance>
            {
                public List<Geometry.zDL_3DLine> FlgUL;
                public List<Geometry.zDL_3DLine> FlgDR;
                public double LF_Height;
                public double LF_Width;
                public double RG_Height;
                public double RG_Width;
                public bool Reason_MakeCore;
                /// <summary>
                /// Starts with empty lists rather than null, which Copy and the transform loops
                /// rely on since they call Clear, Add and Count without null checks.
                /// </summary>
                public MaterialHance()
                {
                    this.FlgUL = new List<Geometry.zDL_3DLine>();
                    this.FlgDR = new List<Geometry.zDL_3DLine>();
                    this.LF_Height = 0d;
                    this.LF_Width = 0d;
                    this.RG_Height = 0d;
                    this.RG_Width = 0d;
                    this.Reason_MakeCore = false;
                }
                /// <summary>
                /// Runs the parameterless constructor first so the lists exist, then fills this
                /// instance from vobjItem through Copy; this cannot be passed by ref inside a
                /// class, so it goes through the local objItem.
                /// </summary>
                public MaterialHance(ref zLNSFDLiner.Types.MaterialHance vobjItem)
                    : this()
                {
                    LN.zLNSFDLiner.Types.MaterialHance objItem = this;
                    vobjItem.Copy(ref objItem);
                }
                /// <summary>
                /// By-value overload that forwards to the ref constructor, so both produce the same
                /// copy.
                /// </summary>
                public MaterialHance(zLNSFDLiner.Types.MaterialHance vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Transforms every line in FlgUL, then every line in FlgDR, in place; empty lists
                /// make this a no-op.
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    int i;
                    for (i = 0; i < this.FlgUL.Count; i++)
                    {
                        this.FlgUL[i].Transform_Affine3D(ref vobjMatrix);
                    }
                    for (i = 0; i < this.FlgDR.Count; i++)
                    {
                        this.FlgDR[i].Transform_Affine3D(ref vobjMatrix);
                    }
                }
                /// <summary>
                /// Same walk as Transform_Affine3D over both lists, using each line's inverse
                /// transform.
                /// </summary>
                public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    int i;
                    for (i = 0; i < this.FlgUL.Count; i++)
                    {
                        this.FlgUL[i].Transform_Affine3DInverse(ref vobjMatrix);
                    }
                    for (i = 0; i < this.FlgDR.Count; i++)
                    {
                        this.FlgDR[i].Transform_Affine3DInverse(ref vobjMatrix);
                    }
                }
                /// <summary>
                /// Replaces robjItem's lines with new zDL_3DLine instances built from this item's
                /// lines, so the two items hold distinct line objects, then copies the four sizes
                /// and the flag. The target lists are cleared first, so lines robjItem held before
                /// are dropped, not merged.
                /// </summary>
                public void Copy(ref Types.MaterialHance robjItem)
                {
                    int i;
                    robjItem.FlgUL.Clear();
                    for (i = 0; i < this.FlgUL.Count; i++)
                    {
                        robjItem.FlgUL.Add(new Geometry.zDL_3DLine(this.FlgUL[i]));
                    }
                    robjItem.FlgDR.Clear();
                    for (i = 0; i < this.FlgDR.Count; i++)
                    {
                        robjItem.FlgDR.Add(new Geometry.zDL_3DLine(this.FlgDR[i]));
                    }
                    robjItem.LF_Height = this.LF_Height;
                    robjItem.LF_Width = this.LF_Width;
                    robjItem.RG_Height = this.RG_Height;
                    robjItem.RG_Width = this.RG_Width;
                    robjItem.Reason_MakeCore = this.Reason_MakeCore;
                }
            }
            /// <summary>
            /// Four byte values, Main_FaceNo, Main_FaceEx, Sub_FaceNo and Sub_FaceEx, all 0 by
            /// default; it carries no geometry, so it has no transform methods and MaterialParts
            /// never transforms it.
            /// </summary>
            public class MaterialSRCCombo : Geometry.IDLCopy<LN.zLNSFDLiner.Types.MaterialSRCCombo>
            {
                public byte Main_FaceNo;
                public byte Main_FaceEx;
                public byte Sub_FaceNo;
                public byte Sub_FaceEx;
                public MaterialSRCCombo()
                {
                    this.Main_FaceNo = 0;
                    this.Main_FaceEx = 0;
                    this.Sub_FaceNo = 0;
                    this.Sub_FaceEx = 0;
                }
                /// <summary>
                /// Sets the zero defaults, then overwrites all four bytes from vobjItem through
                /// Copy.
                /// </summary>
                public MaterialSRCCombo(ref zLNSFDLiner.Types.MaterialSRCCombo vobjItem)
                    : this()
                {
                    LN.zLNSFDLiner.Types.MaterialSRCCombo objItem = this;
                    vobjItem.Copy(ref objItem);
                }
                public MaterialSRCCombo(zLNSFDLiner.Types.MaterialSRCCombo vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Plain field-by-field copy; bytes are values, so nothing is shared between the
                /// two objects.
                /// </summary>
                public void Copy(ref zLNSFDLiner.Types.MaterialSRCCombo robjItem)
                {
                    robjItem.Main_FaceNo = this.Main_FaceNo;
                    robjItem.Main_FaceEx = this.Main_FaceEx;
                    robjItem.Sub_FaceNo = this.Sub_FaceNo;
                    robjItem.Sub_FaceEx = this.Sub_FaceEx;
                }
            }

            /// <summary>
            /// Slot data for a hole. Vector is a zDL_3DPoint value, and MaterialHole's transforms
            /// rewrite it together with the hole's own Vector.
            /// </summary>
            public class MaterialHole_SlotInfo : Geometry.IDLCopy<zLNSFDLiner.Types.MaterialHole_SlotInfo>
            {
                public Enums.PlateHole_ExtraShape Shape;    //孔形状
                public double Width; //長穴幅
                public Geometry.zDL_3DPoint Vector; //長穴方向
                public double CornerR;//コーナーR
                /// <summary>
                /// Oval is the default Shape, with zero Width, zero CornerR and a zero Vector.
                /// </summary>
                public MaterialHole_SlotInfo()
                {
                    this.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval;
                    this.Width = 0d;
                    this.Vector = new Geometry.zDL_3DPoint();
                    this.CornerR = 0d;
                }
                /// <summary>
                /// Same copy pattern as the other types: defaults first, then Copy from vobjItem
                /// into this instance.
                /// </summary>
                public MaterialHole_SlotInfo(ref zLNSFDLiner.Types.MaterialHole_SlotInfo vobjItem)
                    : this()
                {
                    LN.zLNSFDLiner.Types.MaterialHole_SlotInfo objItem = this;
                    vobjItem.Copy(ref objItem);
                }
                public MaterialHole_SlotInfo(zLNSFDLiner.Types.MaterialHole_SlotInfo vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Copies Shape, Width and CornerR by assignment and Vector through
                /// zDL_3DPoint.Copy into robjItem's own Vector field.
                /// </summary>
                public void Copy(ref zLNSFDLiner.Types.MaterialHole_SlotInfo robjItem)
                {
                    robjItem.Shape = this.Shape;
                    robjItem.Width = this.Width;
                    this.Vector.Copy(ref robjItem.Vector);
                    robjItem.CornerR = this.CornerR;
                }
            }
            /// <summary>
            /// A single hole: Kind, FaceNo, position, direction vector, round diameter and optional
            /// slot data, where a null SlotInfo marks a hole that is not a slot.
            /// </summary>
            public class MaterialHole : Geometry.IDLCopy<LN.zLNSFDLiner.Types.MaterialHole>
            {  //[T3A22SRC]
                public Enums.MaterialHoleKind Kind;  //孔の種類
                public byte FaceNo;              //段取面番号１～４　（カスのみ）
                public Geometry.zDL_3DPoint Pos;          //孔位置
                public Geometry.zDL_3DPoint Vector;       //主板段取の場合：This→Subベクトル　カスの場合：材端面→孔位置への方向ベクトル
                public double Dia;                 //丸孔径
                public Types.MaterialHole_SlotInfo SlotInfo;        //ｽﾛｯﾄ情報（nothingの場合ｽﾛｯﾄでないことを示す）
                /// <summary>
                /// Defaults to SecPartsExHole on face 1 with zero position, vector and diameter and
                /// no slot.
                /// </summary>
                public MaterialHole()
                {
                    this.Kind = LN.zLNSFDLiner.Enums.MaterialHoleKind.SecPartsExHole; //ｶｽ材外の孔（主に指定穴）
                    this.FaceNo = 1;                        //段取面番号１～４　（カスのみ）
                    this.Pos = Geometry.zDL_3DPoint.Zero;
                    this.Vector = Geometry.zDL_3DPoint.Zero;
                    this.Dia = 0d;
                    this.SlotInfo = null;
                }
                /// <summary>
                /// Defaults first so SlotInfo starts null, then Copy sets every field from
                /// vobjItem.
                /// </summary>
                public MaterialHole(ref zLNSFDLiner.Types.MaterialHole vobjItem)
                    : this()
                {
                    LN.zLNSFDLiner.Types.MaterialHole objItem = this;
                    vobjItem.Copy(ref objItem);
                }
                public MaterialHole(zLNSFDLiner.Types.MaterialHole vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Transforms Pos as a point but Vector and SlotInfo.Vector as directions: each
                /// vector is turned into its tip point Pos + vector, the tips and Pos are
                /// transformed, and the vector is rebuilt as tip minus new Pos. A pure translation
                /// leaves the vectors unchanged: Pos (10,0,0) with Vector (1,0,0) moved by (5,0,0)
                /// gives tip (16,0,0) and Pos (15,0,0), so Vector stays (1,0,0).
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    // zDL_3DPoint is a value type, so both array slots exist as zero points and
                    // can be written without allocation; pnt[1] stays zero when there is no slot.
                    Geometry.zDL_3DPoint[] pnt = new Geometry.zDL_3DPoint[2];
                    // Tips are taken from the untransformed Pos, so they must be computed before
                    // Pos is converted below.
                    pnt[0].X = this.Pos.X + this.Vector.X;
                    pnt[0].Y = this.Pos.Y + this.Vector.Y;
                    pnt[0].Z = this.Pos.Z + this.Vector.Z;
                    if (this.SlotInfo != null)
                    {
                        pnt[1].X = this.Pos.X + this.SlotInfo.Vector.X;
                        pnt[1].Y = this.Pos.Y + this.SlotInfo.Vector.Y;
                        pnt[1].Z = this.Pos.Z + this.SlotInfo.Vector.Z;
                    }

                    // Pos is converted before the subtractions so the vectors are measured from
                    // the new position.
                    vobjMatrix.ConvertDirect(ref this.Pos);

                    vobjMatrix.ConvertDirect(ref pnt[0]);
                    this.Vector.X = pnt[0].X - this.Pos.X;
                    this.Vector.Y = pnt[0].Y - this.Pos.Y;
                    this.Vector.Z = pnt[0].Z - this.Pos.Z;

                    // Checked again because pnt[1] was only filled when a slot exists.
                    if (this.SlotInfo != null)
                    {
                        vobjMatrix.ConvertDirect(ref pnt[1]);
                        this.SlotInfo.Vector.X = pnt[1].X - this.Pos.X;
                        this.SlotInfo.Vector.Y = pnt[1].Y - this.Pos.Y;
                        this.SlotInfo.Vector.Z = pnt[1].Z - this.Pos.Z;

                    }
                }
                /// <summary>
                /// Inverse counterpart using ConvertDirectInverse with the same tip-point steps, so
                /// the translation part again leaves the vectors unchanged.
                /// </summary>
                public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    Geometry.zDL_3DPoint[] pnt = new Geometry.zDL_3DPoint[2];
                    pnt[0].X = this.Pos.X + this.Vector.X;
                    pnt[0].Y = this.Pos.Y + this.Vector.Y;
                    pnt[0].Z = this.Pos.Z + this.Vector.Z;
                    if (this.SlotInfo != null)
                    {
                        pnt[1].X = this.Pos.X + this.SlotInfo.Vector.X;
                        pnt[1].Y = this.Pos.Y + this.SlotInfo.Vector.Y;
                        pnt[1].Z = this.Pos.Z + this.SlotInfo.Vector.Z;
                    }

                    vobjMatrix.ConvertDirectInverse(ref this.Pos);

                    vobjMatrix.ConvertDirectInverse(ref pnt[0]);
                    this.Vector.X = pnt[0].X - this.Pos.X;
                    this.Vector.Y = pnt[0].Y - this.Pos.Y;
                    this.Vector.Z = pnt[0].Z - this.Pos.Z;

                    if (this.SlotInfo != null)
                    {
                        vobjMatrix.ConvertDirectInverse(ref pnt[1]);
                        this.SlotInfo.Vector.X = pnt[1].X - this.Pos.X;
                        this.SlotInfo.Vector.Y = pnt[1].Y - this.Pos.Y;
                        this.SlotInfo.Vector.Z = pnt[1].Z - this.Pos.Z;

                    }

                }
                /// <summary>
                /// Copies into robjItem's fields: Pos and Vector through zDL_3DPoint.Copy, the
                /// scalars by assignment, and SlotInfo as a new MaterialHole_SlotInfo, or null when
                /// this hole has none, so the two holes do not share one SlotInfo object.
                /// </summary>
                public void Copy(ref Types.MaterialHole robjItem)
                {
                    robjItem.Kind = this.Kind;
                    robjItem.FaceNo = this.FaceNo;
                    this.Pos.Copy(ref robjItem.Pos);
                    this.Vector.Copy(ref robjItem.Vector);
                    robjItem.Dia = this.Dia;
                    if (this.SlotInfo == null)
                    {
                        robjItem.SlotInfo = null;
                    }
                    else
                    {
                        robjItem.SlotInfo = new zLNSFDLiner.Types.MaterialHole_SlotInfo(ref this.SlotInfo);
                    }

                }
            }
            public partial class MaterialParts : Geometry.IDLCopy<LN.zLNSFDLiner.Types.MaterialParts>
            {
                public int BzMatID;		  //部材ID(0～n)※西日本用
                public int BzInfoID;		  //部材情報ID(0～n)
                public Enums.MaterialSet Set;	  //セットコード
                public double SB_Tilt;	  //軸方向傾き
                public double SB_Rise;	  //軸直角方向反り
                public double Length;
                public double Length_Hance;
                /// <summary>
                /// Decides the runtime type of Coord: Straight means MaterialCoord and Arch means
                /// MaterialCoordArch. Each method here casts Coord by this value, so the two must
                /// be changed together or the cast throws InvalidCastException.
                /// </summary>
                public Enums.MaterialCoordKind CoordKind;
                /// <summary>
                /// Typed as object so either coordinate type fits; see CoordKind for which one it
                /// holds.
                /// </summary>
                public object Coord;
                /// <summary>
                /// Null when the part has no MaterialHance; only the Straight transform branches
                /// touch it.
                /// </summary>
                public zLNSFDLiner.Types.MaterialHance Hance;
                public zLNSFDLiner.Types.MaterialSRCCombo SRCCombo;
                public List<zLNSFDLiner.Types.MaterialHole> Hole;
                public List<zLNSFDLiner.Types.Plate> Plate;
                public Enums.MaterialSpread Spread;
                public Enums.MaterialSpreadPattern SpreadPattern;
                public double Expand;
                public Component Component;
                /// <summary>
                /// Defaults to a Straight part whose Coord is a fresh MaterialCoord, matching
                /// CoordKind; Hance, SRCCombo and Component start null while Hole and Plate start
                /// as empty lists.
                /// </summary>
                public MaterialParts()
                {
                    this.BzMatID = 0;
                    this.BzInfoID = 0;
                    this.Set = Enums.MaterialSet.VerticalUpRight;
                    this.SB_Tilt = 0d;
                    this.SB_Rise = 0d;
                    this.Length = 0d;
                    this.Length_Hance = 0d;
                    this.CoordKind = Enums.MaterialCoordKind.Straight;
                    this.Coord = new zLNSFDLiner.Types.MaterialCoord();
                    this.Hance = null;
                    this.SRCCombo = null;

                    this.Hole = new List<zLNSFDLiner.Types.MaterialHole>();
                    this.Plate = new List<zLNSFDLiner.Types.Plate>();
                    this.Spread = Enums.MaterialSpread.None;
                    this.SpreadPattern = Enums.MaterialSpreadPattern.PatternName;
                    this.Expand = 0d;
                    this.Component = null;

                }
                /// <summary>
                /// Chains to the parameterless constructor so the lists and default Coord exist,
                /// then fills this instance through Copy.
                /// </summary>
                public MaterialParts(ref zLNSFDLiner.Types.MaterialParts vobjItem)
                    : this()
                {
                    LN.zLNSFDLiner.Types.MaterialParts objItem = this;
                    vobjItem.Copy(ref objItem);
                }
                /// <summary>
                /// By-value overload that forwards to the ref constructor.
                /// </summary>
                public MaterialParts(zLNSFDLiner.Types.MaterialParts vobjItem)
                    : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Applies the matrix in place to the coordinate object, every hole and every
                /// plate. Only the Straight branch also transforms Hance; in the Arch branch Hance
                /// is left as it is. Any other CoordKind returns without changing anything, holes
                /// and plates included.
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    switch (this.CoordKind)
                    {
                        case Enums.MaterialCoordKind.Straight:
                            {
                                zLNSFDLiner.Types.MaterialCoord usrCoord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                                usrCoord.Transform_Affine3D(ref vobjMatrix);
                                if (this.Hance != null)
                                {
                                    this.Hance.Transform_Affine3D(ref vobjMatrix);
                                }
                                int i;
                                for (i = 0; i < this.Hole.Count; i++)
                                {
                                    this.Hole[i].Transform_Affine3D(ref vobjMatrix);
                                }
                                for (i = 0; i < this.Plate.Count; i++)
                                {
                                    this.Plate[i].Transform_Affine3D(ref vobjMatrix);
                                }
                                return;
                            }
                        case Enums.MaterialCoordKind.Arch:
                            {
                                zLNSFDLiner.Types.MaterialCoordArch usrCoord = (zLNSFDLiner.Types.MaterialCoordArch)this.Coord;
                                usrCoord.Transform_Affine3D(ref vobjMatrix);
                                int i;
                                for (i = 0; i < this.Hole.Count; i++)
                                {
                                    this.Hole[i].Transform_Affine3D(ref vobjMatrix);
                                }
                                for (i = 0; i < this.Plate.Count; i++)
                                {
                                    this.Plate[i].Transform_Affine3D(ref vobjMatrix);
                                }
                                return;
                            }
                        default:
                            return;
                    }
                }
                /// <summary>
                /// Inverse counterpart with the same branch structure: Hance is inverted only for
                /// Straight, and other CoordKind values change nothing.
                /// </summary>
                public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    switch (this.CoordKind)
                    {
                        case Enums.MaterialCoordKind.Straight:
                            {
                                zLNSFDLiner.Types.MaterialCoord usrCoord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                                usrCoord.Transform_Affine3DInverse(ref vobjMatrix);
                                if (this.Hance != null)
                                {
                                    this.Hance.Transform_Affine3DInverse(ref vobjMatrix);
                                }
                                int i;
                                for (i = 0; i < this.Hole.Count; i++)
                                {
                                    this.Hole[i].Transform_Affine3DInverse(ref vobjMatrix);
                                }
                                for (i = 0; i < this.Plate.Count; i++)
                                {
                                    this.Plate[i].Transform_Affine3DInverse(ref vobjMatrix);
                                }
                                return;
                            }
                        case Enums.MaterialCoordKind.Arch:
                            {
                                zLNSFDLiner.Types.MaterialCoordArch usrCoord = (zLNSFDLiner.Types.MaterialCoordArch)this.Coord;
                                usrCoord.Transform_Affine3DInverse(ref vobjMatrix);
                                int i;
                                for (i = 0; i < this.Hole.Count; i++)
                                {
                                    this.Hole[i].Transform_Affine3DInverse(ref vobjMatrix);
                                }
                                for (i = 0; i < this.Plate.Count; i++)
                                {
                                    this.Plate[i].Transform_Affine3DInverse(ref vobjMatrix);
                                }
                                return;
                            }
                        default:
                            return;
                    }
                }
                /// <summary>
                /// Tillt情報を加味した図心を求める
                /// </summary>
                /// <param name="vbytFaceNo">算出する面番号</param>
                /// <param name="robjCoreLine">戻り値としての面心線オブジェクト</param>
                /// <remarks></remarks>
                public void Get_FaceCoreLine(byte vbytFaceNo, out Geometry.zDL_3DLine robjCoreLine)
                {
                    // robjCoreLine stays null unless the part is Straight and vbytFaceNo is 1 to
                    // 4, so callers must check for null. Faces pair with frame corners as 1: RD
                    // and RU, 2: LU and RU, 3: LD and LU, 4: LD and RD, in both branches below.
                    robjCoreLine = null;
                    //ストレートじゃない場合は対応できないので抜ける
                    if (this.CoordKind != Enums.MaterialCoordKind.Straight) return;
                    // Face numbers outside 1 to 4, 0 included, also leave the result null.
                    if (vbytFaceNo < 1 || vbytFaceNo > 4) return;

                    zLNSFDLiner.Types.MaterialCoord usrCoord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                    // Allocated only after both checks pass; one of the branches below fills its
                    // Ps and Pe.
                    robjCoreLine = new Geometry.zDL_3DLine();

                    //まずは、Tillt情報が０の場合とそうでない場合に分けて考える
                    if (Geometry.zDLCAD.Comp.DEG(this.SB_Tilt, 0) == true)
                    {
                        //傾きがない場合は、面心が単純な座標から求まるので、座標を求めて返却する
                        //片側直線座標情報が１番の場合
                        if (vbytFaceNo == 1)
                        {
                            // With no tilt, the face plane runs through the start and end of
                            // FrameRD and the start of FrameRU, and the two ends of Core are
                            // carried onto that plane with CrossPoint to give the line's ends.
                            Geometry.zDLPlane3D usrPlane = new Geometry.zDLPlane3D();
                            usrPlane.CalcPlane(ref usrCoord.FrameRD.Ps, ref usrCoord.FrameRD.Pe, ref usrCoord.FrameRU.Ps);
                            usrPlane.CrossPoint(ref usrCoord.Core.Ps, ref robjCoreLine.Ps);
                            usrPlane.CrossPoint(ref usrCoord.Core.Pe, ref robjCoreLine.Pe);
                            return;
                        }
                        //片側直線座標情報が２番の場合
                        if (vbytFaceNo == 2)
                        {
                            // Face 2 uses the plane through the start and end of FrameLU and the
                            // start of FrameRU.
                            Geometry.zDLPlane3D usrPlane = new Geometry.zDLPlane3D();
                            usrPlane.CalcPlane(ref usrCoord.FrameLU.Ps, ref usrCoord.FrameLU.Pe, ref usrCoord.FrameRU.Ps);
                            usrPlane.CrossPoint(ref usrCoord.Core.Ps, ref robjCoreLine.Ps);
                            usrPlane.CrossPoint(ref usrCoord.Core.Pe, ref robjCoreLine.Pe);
                            return;
                        }
                        //片側直線座標情報が３番の場合
                        if (vbytFaceNo == 3)
                        {
                            // Face 3 uses the plane through the start and end of FrameLD and the
                            // start of FrameLU.
                            Geometry.zDLPlane3D usrPlane = new Geometry.zDLPlane3D();
                            usrPlane.CalcPlane(ref usrCoord.FrameLD.Ps, ref usrCoord.FrameLD.Pe, ref usrCoord.FrameLU.Ps);
                            usrPlane.CrossPoint(ref usrCoord.Core.Ps, ref robjCoreLine.Ps);
                            usrPlane.CrossPoint(ref usrCoord.Core.Pe, ref robjCoreLine.Pe);
                            return;
                        }
                        //片側直線座標情報が４番の場合
                        if (vbytFaceNo == 4)
                        {
                            // Face 4 uses the plane through the start and end of FrameLD and the
                            // start of FrameRD.
                            Geometry.zDLPlane3D usrPlane = new Geometry.zDLPlane3D();
                            usrPlane.CalcPlane(ref usrCoord.FrameLD.Ps, ref usrCoord.FrameLD.Pe, ref usrCoord.FrameRD.Ps);
                            usrPlane.CrossPoint(ref usrCoord.Core.Ps, ref robjCoreLine.Ps);
                            usrPlane.CrossPoint(ref usrCoord.Core.Pe, ref robjCoreLine.Pe);
                            return;
                        }
                    }
                    else
                    {
                        //片側直線座標情報が１番の場合
                        if (vbytFaceNo == 1)
                        {
                            // With tilt, each end of the line is the midpoint of the two frame
                            // corners bounding the face at that end, so Core is not used. For
                            // example FrameRD.Ps (0,0,0) and FrameRU.Ps (0,100,0) give Ps
                            // (0,50,0).
                            Geometry.Geometry3D.MidPos.Line(ref usrCoord.FrameRD.Ps, ref usrCoord.FrameRU.Ps, ref robjCoreLine.Ps);
                            Geometry.Geometry3D.MidPos.Line(ref usrCoord.FrameRD.Pe, ref usrCoord.FrameRU.Pe, ref robjCoreLine.Pe);
                            return;
                        }
                        //片側直線座標情報が２番の場合
                        if (vbytFaceNo == 2)
                        {
                            Geometry.Geometry3D.MidPos.Line(ref usrCoord.FrameLU.Ps, ref usrCoord.FrameRU.Ps, ref robjCoreLine.Ps);
                            Geometry.Geometry3D.MidPos.Line(ref usrCoord.FrameLU.Pe, ref usrCoord.FrameRU.Pe, ref robjCoreLine.Pe);
                            return;
                        }
                        //片側直線座標情報が３番の場合
                        if (vbytFaceNo == 3)
                        {
                            Geometry.Geometry3D.MidPos.Line(ref usrCoord.FrameLD.Ps, ref usrCoord.FrameLU.Ps, ref robjCoreLine.Ps);
                            Geometry.Geometry3D.MidPos.Line(ref usrCoord.FrameLD.Pe, ref usrCoord.FrameLU.Pe, ref robjCoreLine.Pe);
                            return;
                        }
                        //片側直線座標情報が４番の場合
                        if (vbytFaceNo == 4)
                        {
                            Geometry.Geometry3D.MidPos.Line(ref usrCoord.FrameLD.Ps, ref usrCoord.FrameRD.Ps, ref robjCoreLine.Ps);
                            Geometry.Geometry3D.MidPos.Line(ref usrCoord.FrameLD.Pe, ref usrCoord.FrameRD.Pe, ref robjCoreLine.Pe);
                            return;
                        }
                    }
                    // With vbytFaceNo already limited to 1 to 4, every path returns inside a
                    // branch before this line.
                    return;
                }
                
                /// <summary>
                /// Computes an axis-aligned box from the four frame arcs; Core and Center are not
                /// used. Each frame's Mapping yields two points, the first ones feed only the
                /// minimum and the second ones only the maximum, so each frame's Mapping must
                /// return its low corner first. Virtual, so derived types can override it.
                /// </summary>
                public virtual void Mapping(out Geometry.zDL_3DPoint rusrMin, out Geometry.zDL_3DPoint rusrMax)
                {
                    List<Geometry.zDL_3DPoint> usrMapPointArr_Ps = new List<Geometry.zDL_3DPoint>();
                    List<Geometry.zDL_3DPoint> usrMapPointArr_Pe = new List<Geometry.zDL_3DPoint>();

                    // Straight and Arch read the same four frames; only the cast differs. Any
                    // other CoordKind adds no points.
                    switch (this.CoordKind)
                    {
                        case Enums.MaterialCoordKind.Straight:
                            {
                                zLNSFDLiner.Types.MaterialCoord usrCoord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;

                                Geometry.zDL_3DPoint usrPntLU_Ps = new Geometry.zDL_3DPoint(), usrPntLU_Pe = new Geometry.zDL_3DPoint();
                                usrCoord.FrameLU.Mapping(ref usrPntLU_Ps, ref usrPntLU_Pe);
                                usrMapPointArr_Ps.Add(usrPntLU_Ps);
                                usrMapPointArr_Pe.Add(usrPntLU_Pe);

                                Geometry.zDL_3DPoint usrPntRU_Ps = new Geometry.zDL_3DPoint(), usrPntRU_Pe = new Geometry.zDL_3DPoint();
                                usrCoord.FrameRU.Mapping(ref usrPntRU_Ps, ref usrPntRU_Pe);
                                usrMapPointArr_Ps.Add(usrPntRU_Ps);
                                usrMapPointArr_Pe.Add(usrPntRU_Pe);

                                Geometry.zDL_3DPoint usrPntLD_Ps = new Geometry.zDL_3DPoint(), usrPntLD_Pe = new Geometry.zDL_3DPoint();
                                usrCoord.FrameLD.Mapping(ref usrPntLD_Ps, ref usrPntLD_Pe);
                                usrMapPointArr_Ps.Add(usrPntLD_Ps);
                                usrMapPointArr_Pe.Add(usrPntLD_Pe);

                                Geometry.zDL_3DPoint usrPntRD_Ps = new Geometry.zDL_3DPoint(), usrPntRD_Pe = new Geometry.zDL_3DPoint();
                                usrCoord.FrameRD.Mapping(ref usrPntRD_Ps, ref usrPntRD_Pe);
                                usrMapPointArr_Ps.Add(usrPntRD_Ps);
                                usrMapPointArr_Pe.Add(usrPntRD_Pe);
                                break;
                            }
                        case Enums.MaterialCoordKind.Arch:
                            {
                                zLNSFDLiner.Types.MaterialCoordArch usrCoord = (zLNSFDLiner.Types.MaterialCoordArch)this.Coord;

                                Geometry.zDL_3DPoint usrPntLU_Ps = new Geometry.zDL_3DPoint(), usrPntLU_Pe = new Geometry.zDL_3DPoint();
                                usrCoord.FrameLU.Mapping(ref usrPntLU_Ps, ref usrPntLU_Pe);
                                usrMapPointArr_Ps.Add(usrPntLU_Ps);
                                usrMapPointArr_Pe.Add(usrPntLU_Pe);

                                Geometry.zDL_3DPoint usrPntRU_Ps = new Geometry.zDL_3DPoint(), usrPntRU_Pe = new Geometry.zDL_3DPoint();
                                usrCoord.FrameRU.Mapping(ref usrPntRU_Ps, ref usrPntRU_Pe);
                                usrMapPointArr_Ps.Add(usrPntRU_Ps);
                                usrMapPointArr_Pe.Add(usrPntRU_Pe);

                                Geometry.zDL_3DPoint usrPntLD_Ps = new Geometry.zDL_3DPoint(), usrPntLD_Pe = new Geometry.zDL_3DPoint();
                                usrCoord.FrameLD.Mapping(ref usrPntLD_Ps, ref usrPntLD_Pe);
                                usrMapPointArr_Ps.Add(usrPntLD_Ps);
                                usrMapPointArr_Pe.Add(usrPntLD_Pe);

                                Geometry.zDL_3DPoint usrPntRD_Ps = new Geometry.zDL_3DPoint(), usrPntRD_Pe = new Geometry.zDL_3DPoint();
                                usrCoord.FrameRD.Mapping(ref usrPntRD_Ps, ref usrPntRD_Pe);
                                usrMapPointArr_Ps.Add(usrPntRD_Ps);
                                usrMapPointArr_Pe.Add(usrPntRD_Pe);
                                break;
                            }
                    }

                    // Starts at the extremes so the first point always replaces them; with no
                    // points, as for another CoordKind, min stays at double.MaxValue and max at
                    // double.MinValue on every axis.
                    rusrMin = new Geometry.zDL_3DPoint(double.MaxValue, double.MaxValue, double.MaxValue);
                    rusrMax = new Geometry.zDL_3DPoint(double.MinValue, double.MinValue, double.MinValue);

                    int i;
                    for (i = 0; i < usrMapPointArr_Ps.Count; i++)
                    {
                        Geometry.zDL_3DPoint usrPnt = usrMapPointArr_Ps[i];
                        if (rusrMin.X > usrPnt.X) rusrMin.X = usrPnt.X;
                        if (rusrMin.Y > usrPnt.Y) rusrMin.Y = usrPnt.Y;
                        if (rusrMin.Z > usrPnt.Z) rusrMin.Z = usrPnt.Z;
                    }

                    // The maximum comes from the second points only, so a frame whose second point
                    // lies below its first on some axis does not raise the maximum on that axis.
                    for (i = 0; i < usrMapPointArr_Pe.Count; i++)
                    {
                        Geometry.zDL_3DPoint usrPnt = usrMapPointArr_Pe[i];
                        if (rusrMax.X < usrPnt.X) rusrMax.X = usrPnt.X;
                        if (rusrMax.Y < usrPnt.Y) rusrMax.Y = usrPnt.Y;
                        if (rusrMax.Z < usrPnt.Z) rusrMax.Z = usrPnt.Z;
                    }

                }
            }

        }

    }

}
