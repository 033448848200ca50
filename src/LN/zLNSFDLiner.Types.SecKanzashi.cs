/*
 * Keeps a piece's core point and four frame lines, moves them with an affine matrix or its
 * inverse, and computes the axis-aligned bounding box of the frame lines' end points. SecKanzashi
 * wraps that coordinate set in a JointBase record together with MstID, ConID, side info and an
 * optional Component. Its transform calls move Coord first and then pass the same matrix to the
 * JointBase part. Every Copy method fills an existing target, and the copy constructors build a
 * default object and then have the source copy itself into it.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class SecPieceCoord : Geometry.IDLCopy<SecPieceCoord>
            {
                public Geometry.zDL_3DPoint Core;
                public Geometry.zDL_3DLine FrameLU;
                public Geometry.zDL_3DLine FrameRU;
                public Geometry.zDL_3DLine FrameLD;
                public Geometry.zDL_3DLine FrameRD;

                public SecPieceCoord()
                {
                    Core = new Geometry.zDL_3DPoint();
                    FrameLU = new Geometry.zDL_3DLine();
                    FrameRU = new Geometry.zDL_3DLine();
                    FrameLD = new Geometry.zDL_3DLine();
                    FrameRD = new Geometry.zDL_3DLine();
                }

                public SecPieceCoord(ref SecPieceCoord vobjItem)
                    : this()
                {
                    SecPieceCoord usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public SecPieceCoord(SecPieceCoord vobjItem)
                    : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Core is passed by ref to the matrix's ConvertDirect, and each frame line applies
                /// the same matrix through its own Transform_Affine3D.
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    vobjMatrix.ConvertDirect(ref this.Core);
                    FrameLU.Transform_Affine3D(ref vobjMatrix);
                    FrameLD.Transform_Affine3D(ref vobjMatrix);
                    FrameRD.Transform_Affine3D(ref vobjMatrix);
                    FrameRU.Transform_Affine3D(ref vobjMatrix);
                }

                /// <summary>
                /// Mirrors Transform_Affine3D with the matrix's inverse conversions and touches the
                /// same five members.
                /// </summary>
                public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    vobjMatrix.ConvertDirectInverse(ref this.Core);
                    FrameLU.Transform_Affine3DInverse(ref vobjMatrix);
                    FrameLD.Transform_Affine3DInverse(ref vobjMatrix);
                    FrameRD.Transform_Affine3DInverse(ref vobjMatrix);
                    FrameRU.Transform_Affine3DInverse(ref vobjMatrix);
                }

                /// <summary>
                /// The minimum starts at double.MaxValue and the maximum at double.MinValue, so the
                /// first point replaces both. Each later point can only widen the box. Only the
                /// start and end points of the four frame lines count, and Core is not included.
                /// Example: frame X values 2, -1, 5 and 0 give rusrMin.X = -1 and rusrMax.X = 5.
                /// </summary>
                public virtual void Mapping(out Geometry.zDL_3DPoint rusrMin,
                                                   out Geometry.zDL_3DPoint rusrMax)
                {
                    rusrMin = new Geometry.zDL_3DPoint(double.MaxValue, double.MaxValue, double.MaxValue);
                    rusrMax = new Geometry.zDL_3DPoint(double.MinValue, double.MinValue, double.MinValue);
                    Geometry.zDL_3DPoint[] usrPoint = {FrameLU.Ps, FrameLU.Pe,
                                                        FrameLD.Ps, FrameLD.Pe,
                                                        FrameRD.Ps, FrameRD.Pe,
                                                        FrameRU.Ps, FrameRU.Pe};
                    for (int i1 = 0; i1 < usrPoint.Length; i1++)
                    {
                        if (rusrMin.X > usrPoint[i1].X) rusrMin.X = usrPoint[i1].X;
                        if (rusrMin.Y > usrPoint[i1].Y) rusrMin.Y = usrPoint[i1].Y;
                        if (rusrMin.Z > usrPoint[i1].Z) rusrMin.Z = usrPoint[i1].Z;
                        if (rusrMax.X < usrPoint[i1].X) rusrMax.X = usrPoint[i1].X;
                        if (rusrMax.Y < usrPoint[i1].Y) rusrMax.Y = usrPoint[i1].Y;
                        if (rusrMax.Z < usrPoint[i1].Z) rusrMax.Z = usrPoint[i1].Z;
                    }
                }

                public void Copy(ref SecPieceCoord robjItem)
                {
                    // Core is assigned, whereas each frame line goes through the static
                    // zDL_3DLine.Copy, which receives the target's line by ref.
                    robjItem.Core = this.Core;
                    Geometry.zDL_3DLine.Copy(ref FrameLU, ref robjItem.FrameLU);
                    Geometry.zDL_3DLine.Copy(ref FrameRU, ref robjItem.FrameRU);
                    Geometry.zDL_3DLine.Copy(ref FrameLD, ref robjItem.FrameLD);
                    Geometry.zDL_3DLine.Copy(ref FrameRD, ref robjItem.FrameRD);
                }
            }

            /// <summary>
            /// Joint record that combines MstID and ConID with a SecPieceCoord, a Figure2D_SideInfo
            /// and an optional Component that starts out null.
            /// </summary>
            public class SecKanzashi : JointBase,
                        Geometry.IDLCopy<SecKanzashi>
            {
                public int MstID;
                public int ConID;
                public SecPieceCoord Coord;
                public Figure2D_SideInfo SideInfo;
                public Component Component;

                public SecKanzashi()
                {
                    MstID = 0;
                    ConID = 0;
                    Coord = new SecPieceCoord();
                    SideInfo = new Figure2D_SideInfo();
                    Component = null;
                }

                public SecKanzashi(ref SecKanzashi vobjItem)
                    : this()
                {
                    SecKanzashi usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public SecKanzashi(SecKanzashi vobjItem)
                    : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Coord is moved before the JointBase part receives the same matrix; SideInfo and
                /// Component are not touched here.
                /// </summary>
                public virtual void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    Coord.Transform_Affine3D(ref vobjMatrix);
                    base.Transform_Affine3D(ref vobjMatrix);
                }

                public virtual void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    Coord.Transform_Affine3DInverse(ref vobjMatrix);
                    base.Transform_Affine3DInverse(ref vobjMatrix);
                }

                /// <summary>
                /// Because the bounds start at the extreme double values, every comparison takes
                /// Coord's value, so the result is exactly Coord's box. For example, a Coord box
                /// from (0,0,0) to (4,2,1) comes back unchanged. Nothing from the JointBase part
                /// widens it.
                /// </summary>
                public virtual void Mapping(out Geometry.zDL_3DPoint rusrMin,
                                                   out Geometry.zDL_3DPoint rusrMax)
                {
                    rusrMin = new Geometry.zDL_3DPoint(double.MaxValue, double.MaxValue, double.MaxValue);
                    rusrMax = new Geometry.zDL_3DPoint(double.MinValue, double.MinValue, double.MinValue);
                    Geometry.zDL_3DPoint usrMin, usrMax;
                    Coord.Mapping(out usrMin, out usrMax);
                    if (rusrMin.X > usrMin.X) rusrMin.X = usrMin.X;
                    if (rusrMin.Y > usrMin.Y) rusrMin.Y = usrMin.Y;
                    if (rusrMin.Z > usrMin.Z) rusrMin.Z = usrMin.Z;
                    if (rusrMax.X < usrMax.X) rusrMax.X = usrMax.X;
                    if (rusrMax.Y < usrMax.Y) rusrMax.Y = usrMax.Y;
                    if (rusrMax.Z < usrMax.Z) rusrMax.Z = usrMax.Z;
                }

                public void Copy(ref SecKanzashi robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the target is
                    // widened into a JointBase local before the base Copy receives it.
                    JointBase usrBase = robjItem;
                    base.Copy(ref usrBase);
                    robjItem.MstID = this.MstID;
                    robjItem.ConID = this.ConID;
                    this.Coord.Copy(ref robjItem.Coord);
                    this.SideInfo.Copy(ref robjItem.SideInfo);
                    // A null Component stays null; otherwise the target gets a new Component built
                    // from this one instead of a shared reference.
                    if (this.Component == null) robjItem.Component = null;
                    else robjItem.Component = new Component(ref this.Component);
                }
            }
        }
    }
}
