/*
 * Plain data records for deck plates, secondary materials and their input data, sub plates, net
 * areas, temporary pieces and studs, plus the geometry operations some of them need. Every type
 * follows the same copy pattern: the copy constructor runs the default constructor so each
 * reference member exists, then calls the source's Copy, which writes into the target's existing
 * members or builds fresh lists. SecDeckPlate measures its own area by turning its outline and
 * holes into a flat 2D frame. SecMaterial keeps its base line and coordinates as object fields
 * whose real types follow LineKind; its transform, end-cut, roll-removal and Copy methods all
 * choose those casts by switching on LineKind. SecTempPiece and SecStud move their coordinates
 * with an affine matrix or its inverse.
 */
namespace LN {
    public partial class zLNSFDLiner {
        public partial class Types {
            public partial class SecDeckPlate :zLNSFDLiner.Types.Info,Geometry.IDLCopy<zLNSFDLiner.Types.SecDeckPlate> {
                /// <summary>
                /// Creates empty Attribute, KpArea and Inside objects so Copy can write into them
                /// and CalcArea can read KpArea and Inside on a fresh plate.
                /// </summary>
                public SecDeckPlate() {
                    MstID = 0;
                    FloorID = 0;
                    Attribute = new zLNSFDLiner.Types.AttributeInfo();
                    KpArea = new zLNSFDLiner.Types.DataKpArea();
                    Pos = default(Geometry.zDL_3DPoint);
                    Vector = default(Geometry.zDL_3DPoint);
                    DirectVector = default(Geometry.zDL_Point);
                    Inside = new System.Collections.Generic.List<zLNSFDLiner.Types.SecDeckPlate_Inside>();
                }
                /// <summary>
                /// Runs the default constructor first so every reference member already exists when
                /// the source's Copy writes into it; the local self is needed because this cannot
                /// be passed by ref inside a class.
                /// </summary>
                public SecDeckPlate(ref zLNSFDLiner.Types.SecDeckPlate vobjItem)
                    :this(
                         ) {
                    zLNSFDLiner.Types.SecDeckPlate self = this;
                    vobjItem.Copy(ref self);
                }
                /// <summary>
                /// Forwards to the ref overload so callers can pass any expression, not only an
                /// assignable variable.
                /// </summary>
                public SecDeckPlate(zLNSFDLiner.Types.SecDeckPlate vobjItem)
                    :this(
                         ref vobjItem) {
                }
                /// <summary>
                /// Returns the net plate area: the outline area minus the area of each Inside hole,
                /// with both measured in the same rotated frame. No lower bound is applied, so
                /// holes larger than the outline give a negative result, and an outline with fewer
                /// than two points adds nothing.
                /// </summary>
                public double CalcArea() {
                    // Builds the plate's plane from Vector and the origin; its Z values later lift
                    // the plan points onto the sloped plate.
                    Geometry.zDLPlane3D plane = new Geometry.zDLPlane3D();
                    Geometry.zDL_3DPoint objPos = Geometry.zDL_3DPoint.Zero;
                    Geometry.zDL_3DPoint objVector = this.Vector;
                    plane.CalcPlaneVector(ref objVector,ref objPos);
                    // The rotations come from Vector's plan angle and its angle to the XY plane,
                    // turning points on the plane into a frame where only their X and Y are kept
                    // for the area sum.
                    Geometry.zDLAffine3D matrix = new Geometry.zDLAffine3D();
                    double angleXY = Geometry.Geometry3D.Angle.Point(ref this.Vector,Geometry.Geometry3D.enm.ConvPlane.XYc);
                    double angleZ = Geometry.Geometry3D.Angle.PlaneXY_Z(ref this.Vector);
                    matrix.RotateZ(-angleXY);
                    matrix.RotateY(angleZ);
                    matrix.RotateY(-90.0);
                    System.Collections.Generic.List<Geometry.zDL_Point> outline = new System.Collections.Generic.List<Geometry.zDL_Point>();
                    // Each outline point keeps its plan X and Y from KpArea, gets Z from the
                    // plane, and is rotated before being stored as a 2D point.
                    for (int i = 0; i < this.KpArea.Pos.Count; i++) {
                        Geometry.zDL_3DPoint pt = default(Geometry.zDL_3DPoint);
                        pt.X = this.KpArea.Pos[i].X;
                        pt.Y = this.KpArea.Pos[i].Y;
                        // Without this Z, points of a sloped plate would be rotated as if they lay
                        // flat, and the 2D outline would be distorted.
                        pt.Z = plane.GetValueByPlaneZ(pt.X,pt.Y);
                        matrix.ConvertDirect(ref pt);
                        outline.Add(new Geometry.zDL_Point(pt.X,pt.Y));
                    }
                    double area = 0.0;
                    // Shoelace sum over consecutive pairs; the edge from the last point back to
                    // the first is not added, so the full area comes out only when the list ends
                    // with a copy of its first point. Example: (0,0),(1,0),(1,1),(0,1),(0,0) gives
                    // terms 0, 1, 1, 0, so the area is 2 × 0.5 = 1.
                    for (int j = 0; j < outline.Count - 1; j++) {
                        area += ((outline[j].X * outline[j + 1].Y) - (outline[j + 1].X * outline[j].Y)) * 0.5;
                    }
                    // The sign of the sum depends on the outline's winding direction; taking the
                    // absolute value makes clockwise and counter-clockwise outlines give the same
                    // area.
                    area = System.Math.Abs(area);
                    // Each hole goes through the same plane lift, rotation and shoelace sum as the
                    // outline, so the hole areas are measured in the same frame.
                    for (int i = 0; i < this.Inside.Count; i++) {
                        System.Collections.Generic.List<Geometry.zDL_Point> hole = new System.Collections.Generic.List<Geometry.zDL_Point>();
                        for (int k = 0; k < this.Inside[i].KpArea.Pos.Count; k++) {
                            Geometry.zDL_3DPoint holePt = default(Geometry.zDL_3DPoint);
                            holePt.X = this.Inside[i].KpArea.Pos[k].X;
                            holePt.Y = this.Inside[i].KpArea.Pos[k].Y;
                            holePt.Z = plane.GetValueByPlaneZ(holePt.X,holePt.Y);
                            matrix.ConvertDirect(ref holePt);
                            hole.Add(new Geometry.zDL_Point(holePt.X,holePt.Y));
                        }
                        double holeArea = 0.0;
                        for (int l = 0; l < hole.Count - 1; l++) {
                            holeArea += ((hole[l].X * hole[l + 1].Y) - (hole[l + 1].X * hole[l].Y)) * 0.5;
                        }
                        holeArea = System.Math.Abs(holeArea);
                        // The hole's area is always subtracted after its own absolute value, so a
                        // hole's winding direction cannot turn it into an addition.
                        area -= holeArea;
                    }
                    return area;
                }
                /// <summary>
                /// Writes this plate into robjItem: base Info fields first, then scalars, then the
                /// nested objects through their own Copy into robjItem's existing members, so those
                /// members must not be null.
                /// </summary>
                public void Copy(ref zLNSFDLiner.Types.SecDeckPlate robjItem) {
                    // base.Copy takes a ref Info, and a ref argument must have exactly that type,
                    // so the target is first held in an Info-typed local.
                    zLNSFDLiner.Types.Info baseItem = robjItem;
                    base.Copy(ref baseItem);
                    robjItem.MstID = this.MstID;
                    robjItem.FloorID = this.FloorID;
                    this.Attribute.Copy(ref robjItem.Attribute);
                    this.KpArea.Copy(ref robjItem.KpArea);
                    this.Pos.Copy(ref robjItem.Pos);
                    this.Vector.Copy(ref robjItem.Vector);
                    this.DirectVector.Copy(ref robjItem.DirectVector);
                    // Inside is cleared and refilled with new hole objects, so the target's
                    // earlier holes are dropped and the two plates never share a hole instance.
                    robjItem.Inside.Clear();
                    for (int i = 0; i < this.Inside.Count; i++) {
                        robjItem.Inside.Add(new zLNSFDLiner.Types.SecDeckPlate_Inside(this.Inside[i]));
                    }
                }
            }
            /// <summary>
            /// Connection record that adds a face number to the DataInfo base data; SecMaterial
            /// keeps one as ConMain and any number of them in ConData.
            /// </summary>
            public class SecMaterial_ConData :zLNSFDLiner.Types.DataInfo {
                //仮組立部材のBzMstに対する面番号
                public byte FaceNo;
                public SecMaterial_ConData() {
                    FaceNo = 0;
                }
                /// <summary>
                /// Same pattern as the other copy constructors: the default constructor runs, then
                /// the source copies into this through the self local.
                /// </summary>
                public SecMaterial_ConData(ref zLNSFDLiner.Types.SecMaterial_ConData vobjItem)
                    :this(
                         ) {
                    zLNSFDLiner.Types.SecMaterial_ConData self = this;
                    vobjItem.Copy(ref self);
                }
                public SecMaterial_ConData(zLNSFDLiner.Types.SecMaterial_ConData vobjItem)
                    : this(
                         ref vobjItem) {
                }
                /// <summary>
                /// Copies the DataInfo base fields through a DataInfo-typed local, then FaceNo.
                /// </summary>
                public void Copy(ref zLNSFDLiner.Types.SecMaterial_ConData robjItem) {
                    zLNSFDLiner.Types.DataInfo baseItem = robjItem;
                    base.Copy(ref baseItem);
                    robjItem.FaceNo = this.FaceNo;
                }
            }
            /// <summary>
            /// Input record holding two sets of data type, ID and edge, one with the pLF prefix and
            /// one with the pRG prefix; SecMaterial.Copy treats InpData as this type for InpType
            /// SecRaiseBz and SecRaiseBz_JointPL.
            /// </summary>
            public class SecMaterial_InpSecRaiseBz :Geometry.IDLCopy<zLNSFDLiner.Types.SecMaterial_InpSecRaiseBz> {
                public zLNSFDLiner.Enums.DataType pLF_DataType;
                public int pLF_DataID;
                public zLNSFDLiner.Enums.MaterialEdge pLF_DataEdge;
                public zLNSFDLiner.Enums.DataType pRG_DataType;
                public int pRG_DataID;
                public zLNSFDLiner.Enums.MaterialEdge pRG_DataEdge;
                public SecMaterial_InpSecRaiseBz() {
                    pLF_DataType = zLNSFDLiner.Enums.DataType.None;
                    pLF_DataID = 0;
                    pLF_DataEdge = zLNSFDLiner.Enums.MaterialEdge.Start;
                    pRG_DataType = zLNSFDLiner.Enums.DataType.None;
                    pRG_DataID = 0;
                    pRG_DataEdge = zLNSFDLiner.Enums.MaterialEdge.Start;
                }
                /// <summary>
                /// Does not chain to the default constructor; all six fields are value types and
                /// Copy assigns every one of them, so none is left at a value other than the
                /// source's.
                /// </summary>
                public SecMaterial_InpSecRaiseBz(ref zLNSFDLiner.Types.SecMaterial_InpSecRaiseBz vobjItem) {
                    zLNSFDLiner.Types.SecMaterial_InpSecRaiseBz self = this;
                    vobjItem.Copy(ref self);
                }
                public SecMaterial_InpSecRaiseBz(zLNSFDLiner.Types.SecMaterial_InpSecRaiseBz vobjItem)
                    : this(
                         ref vobjItem) {
                }
                /// <summary>
                /// A plain field-by-field copy; there are no reference members, so nothing is
                /// shared between source and target.
                /// </summary>
                public void Copy(ref zLNSFDLiner.Types.SecMaterial_InpSecRaiseBz robjItem) {
                    robjItem.pLF_DataType = this.pLF_DataType;
                    robjItem.pLF_DataID = this.pLF_DataID;
                    robjItem.pLF_DataEdge = this.pLF_DataEdge;
                    robjItem.pRG_DataType = this.pRG_DataType;
                    robjItem.pRG_DataID = this.pRG_DataID;
                    robjItem.pRG_DataEdge = this.pRG_DataEdge;
                }
            }
            /// <summary>
            /// Secondary material record: identity, master data and attribute fields, connection
            /// data, and geometry held as a base line, a coordinate object and a list of parts, all
            /// of whose shapes depend on LineKind.
            /// </summary>
            public class SecMaterial :zLNSFDLiner.Types.Info,Geometry.IDLCopy<zLNSFDLiner.Types.SecMaterial> {
                public zLNSFDLiner.Enums.MaterialFlag Flag;
                public zLNSFDLiner.Enums.InpType InpType;
                public zLNSFDLiner.Enums.SecMaterialKind Kind;
                public string Name;
                public long Code;
                public zLNSFDLiner.Types.AttributeInfo Attribute;
                public MasterDataStore.Enums.MstKind MstKind;
                public int MstID;
                public string MatName;
                public zLNSFDLiner.Types.SecMaterial_ConData ConMain;
                public System.Collections.Generic.List<zLNSFDLiner.Types.SecMaterial_ConData> ConData;
                public double Length;
                public SteelFrame.BarModel.BarEnums.Pair Pair;
                public zLNSFDLiner.Enums.MaterialSet Set;
                public zLNSFDLiner.Enums.MaterialCoordKind LineKind;
                /// <summary>
                /// BaseLine and Coord are typed as object: for Straight they hold a zDL_3DLine and
                /// a MaterialCoord, and for Arch an Arc3D and a MaterialCoordArch. Each Parts
                /// entry's Coord follows the same rule, and every method here casts by LineKind, so
                /// a mismatch throws InvalidCastException.
                /// </summary>
                public object BaseLine;
                public object Coord;
                public System.Collections.Generic.List<zLNSFDLiner.Types.MaterialParts> Parts;
                public int ShapeID;
                /// <summary>
                /// Null or a SecMaterial_InpSecRaiseBz; Copy only handles that type for the two
                /// SecRaiseBz input kinds.
                /// </summary>
                public object InpData;
                /// <summary>
                /// A new material starts as a Straight RaiseBz with no geometry; BaseLine and Coord
                /// stay null until set to objects matching LineKind, which the transform and cut
                /// methods need.
                /// </summary>
                public SecMaterial() {
                    Flag = zLNSFDLiner.Enums.MaterialFlag.Real;
                    InpType = zLNSFDLiner.Enums.InpType.SecRaiseBz;
                    Kind = zLNSFDLiner.Enums.SecMaterialKind.RaiseBz;
                    Name = "";
                    Attribute = new zLNSFDLiner.Types.AttributeInfo();
                    MstKind = MasterDataStore.Enums.MstKind.None;
                    MstID = 0;
                    MatName = "";
                    ConMain = new zLNSFDLiner.Types.SecMaterial_ConData();
                    ConData = new System.Collections.Generic.List<zLNSFDLiner.Types.SecMaterial_ConData>();
                    Length = 0.0;
                    Pair = SteelFrame.BarModel.BarEnums.Pair.Pair;
                    Set = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
                    LineKind = zLNSFDLiner.Enums.MaterialCoordKind.Straight;
                    BaseLine = null;
                    Coord = null;
                    Parts = new System.Collections.Generic.List<zLNSFDLiner.Types.MaterialParts>();
                    ShapeID = 0;
                    InpData = null;
                }
                /// <summary>
                /// Runs the default constructor so ConMain, ConData, Parts and Attribute exist,
                /// then lets the source Copy fill them.
                /// </summary>
                public SecMaterial(ref zLNSFDLiner.Types.SecMaterial vobjItem)
                    :this(
                         ) {
                    zLNSFDLiner.Types.SecMaterial self = this;
                    vobjItem.Copy(ref self);
                }
                public SecMaterial(zLNSFDLiner.Types.SecMaterial vobjItem)
                    : this(
                         ref vobjItem) {
                }
                /// <summary>
                /// Applies the matrix to the base line, the coordinate object and every part,
                /// casting by LineKind; for any LineKind other than Straight or Arch nothing is
                /// changed.
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix) {
                    switch (this.LineKind) {
                        case zLNSFDLiner.Enums.MaterialCoordKind.Straight: {
                                Geometry.zDL_3DLine baseLine = (Geometry.zDL_3DLine)this.BaseLine;
                                baseLine.Transform_Affine3D(ref vobjMatrix);
                                zLNSFDLiner.Types.MaterialCoord coord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                                coord.Transform_Affine3D(ref vobjMatrix);
                                for (int i = 0; i < this.Parts.Count; i++) {
                                    this.Parts[i].Transform_Affine3D(ref vobjMatrix);
                                }
                                break;
                            }
                        case zLNSFDLiner.Enums.MaterialCoordKind.Arch: {
                                Geometry.Arc3D baseArc = (Geometry.Arc3D)this.BaseLine;
                                baseArc.Transform_Affine3D(ref vobjMatrix);
                                zLNSFDLiner.Types.MaterialCoordArch coordArch = (zLNSFDLiner.Types.MaterialCoordArch)this.Coord;
                                coordArch.Transform_Affine3D(ref vobjMatrix);
                                for (int i = 0; i < this.Parts.Count; i++) {
                                    this.Parts[i].Transform_Affine3D(ref vobjMatrix);
                                }
                                break;
                            }
                    }
                }
                /// <summary>
                /// Mirrors Transform_Affine3D with each member's inverse transform, so applying
                /// both with the same matrix should bring the geometry back to where it started.
                /// </summary>
                public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix) {
                    switch (this.LineKind) {
                        case zLNSFDLiner.Enums.MaterialCoordKind.Straight: {
                                Geometry.zDL_3DLine baseLine = (Geometry.zDL_3DLine)this.BaseLine;
                                baseLine.Transform_Affine3DInverse(ref vobjMatrix);
                                zLNSFDLiner.Types.MaterialCoord coord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                                coord.Transform_Affine3DInverse(ref vobjMatrix);
                                for (int i = 0; i < this.Parts.Count; i++) {
                                    this.Parts[i].Transform_Affine3DInverse(ref vobjMatrix);
                                }
                                break;
                            }
                        case zLNSFDLiner.Enums.MaterialCoordKind.Arch: {
                                Geometry.Arc3D baseArc = (Geometry.Arc3D)this.BaseLine;
                                baseArc.Transform_Affine3DInverse(ref vobjMatrix);
                                zLNSFDLiner.Types.MaterialCoordArch coordArch = (zLNSFDLiner.Types.MaterialCoordArch)this.Coord;
                                coordArch.Transform_Affine3DInverse(ref vobjMatrix);
                                for (int i = 0; i < this.Parts.Count; i++) {
                                    this.Parts[i].Transform_Affine3DInverse(ref vobjMatrix);
                                }
                                break;
                            }
                    }
                }
                /// <summary>
                /// Cuts the material's ends to two planes: the first plane sets the start point and
                /// start coordinates, the second sets the end. A null plane leaves that end as it
                /// was. The switch covers only Straight and Arch.
                /// </summary>
                public void Transform_CutPlane3D(Geometry.zDLPlane3D vobjLF_zDLPlane3D,Geometry.zDLPlane3D vobjRG_zDLPlane3D,bool vblnHance) {
                    switch (this.LineKind) {
                        case zLNSFDLiner.Enums.MaterialCoordKind.Straight: {
                                Geometry.zDL_3DLine baseLine = (Geometry.zDL_3DLine)this.BaseLine;
                                zLNSFDLiner.Types.MaterialCoord coord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                                // The part coordinates are gathered into an array so each one can
                                // be passed by ref as the write target of Reflect_CutPlane3D.
                                zLNSFDLiner.Types.MaterialCoord[] partCoords = new zLNSFDLiner.Types.MaterialCoord[this.Parts.Count];
                                for (int i = 0; i < this.Parts.Count; i++) {
                                    partCoords[i] = (zLNSFDLiner.Types.MaterialCoord)this.Parts[i].Coord;
                                }
                                // Copies of the line, the coordinate object and every part
                                // coordinate are taken before any change. Both plane crossings use
                                // the uncut line, and each Reflect_CutPlane3D reads an untouched
                                // original, so cutting the start cannot shift where the end is
                                // cut.
                                Geometry.zDL_3DLine objLine = new Geometry.zDL_3DLine(ref baseLine);
                                zLNSFDLiner.Types.MaterialCoord orgCoord = new zLNSFDLiner.Types.MaterialCoord(ref coord);
                                zLNSFDLiner.Types.MaterialCoord[] orgPartCoords = new zLNSFDLiner.Types.MaterialCoord[partCoords.Length];
                                for (int i = 0; i < partCoords.Length; i++) {
                                    orgPartCoords[i] = new zLNSFDLiner.Types.MaterialCoord(ref partCoords[i]);
                                }
                                // Start cut: the crossing point becomes baseLine.Ps, and each
                                // coordinate object is rebuilt from its original for the Start
                                // edge into the live object.
                                if (vobjLF_zDLPlane3D != null) {
                                    Geometry.zDL_3DPoint objPos = default(Geometry.zDL_3DPoint);
                                    // The intersection of the copied line with the plane uses a
                                    // tolerance of 0.001 and lands in objPos.
                                    vobjLF_zDLPlane3D.CrossPlaneToLine(ref objLine,ref objPos,0.001);
                                    baseLine.Ps = objPos;
                                    orgCoord.Reflect_CutPlane3D(ref vobjLF_zDLPlane3D,zLNSFDLiner.Enums.MaterialEdge.Start,ref coord);
                                    for (int j = 0; j < orgPartCoords.Length; j++) {
                                        orgPartCoords[j].Reflect_CutPlane3D(ref vobjLF_zDLPlane3D,zLNSFDLiner.Enums.MaterialEdge.Start,ref partCoords[j]);
                                    }
                                }
                                // End cut: same steps as the start cut, using the second plane,
                                // the End edge and baseLine.Pe.
                                if (vobjRG_zDLPlane3D != null) {
                                    Geometry.zDL_3DPoint objPos2 = default(Geometry.zDL_3DPoint);
                                    vobjRG_zDLPlane3D.CrossPlaneToLine(ref objLine,ref objPos2,0.001);
                                    baseLine.Pe = objPos2;
                                    orgCoord.Reflect_CutPlane3D(ref vobjRG_zDLPlane3D,zLNSFDLiner.Enums.MaterialEdge.End,ref coord);
                                    for (int k = 0; k < orgPartCoords.Length; k++) {
                                        orgPartCoords[k].Reflect_CutPlane3D(ref vobjRG_zDLPlane3D,zLNSFDLiner.Enums.MaterialEdge.End,ref partCoords[k]);
                                    }
                                    break;
                                }
                                break;
                            }
                        // The arc case follows the same order as the straight case: gather the
                        // part arcs, copy the originals, cut the start, then cut the end.
                        case zLNSFDLiner.Enums.MaterialCoordKind.Arch: {
                                Geometry.Arc3D baseArc = (Geometry.Arc3D)this.BaseLine;
                                zLNSFDLiner.Types.MaterialCoordArch coordArch = (zLNSFDLiner.Types.MaterialCoordArch)this.Coord;
                                zLNSFDLiner.Types.MaterialCoordArch[] partArcs = new zLNSFDLiner.Types.MaterialCoordArch[this.Parts.Count];
                                for (int i = 0; i < this.Parts.Count; i++) {
                                    partArcs[i] = (zLNSFDLiner.Types.MaterialCoordArch)this.Parts[i].Coord;
                                }
                                Geometry.Arc3D objArc = new Geometry.Arc3D(ref baseArc);
                                zLNSFDLiner.Types.MaterialCoordArch orgCoordArch = new zLNSFDLiner.Types.MaterialCoordArch(ref coordArch);
                                zLNSFDLiner.Types.MaterialCoordArch[] orgPartArcs = new zLNSFDLiner.Types.MaterialCoordArch[partArcs.Length];
                                for (int i = 0; i < partArcs.Length; i++) {
                                    orgPartArcs[i] = new zLNSFDLiner.Types.MaterialCoordArch(ref partArcs[i]);
                                }
                                if (vobjLF_zDLPlane3D != null) {
                                    Geometry.zDL_3DPoint vobjPt = default(Geometry.zDL_3DPoint);
                                    // The arc crossing helper takes a point on the plane and its
                                    // normal rather than the plane itself, so both are read from
                                    // the plane here.
                                    vobjLF_zDLPlane3D.GetFacePos(0,ref vobjPt);
                                    Geometry.zDL_3DPoint vobjVector = default(Geometry.zDL_3DPoint);
                                    vobjLF_zDLPlane3D.GetVector(ref vobjVector);
                                    Geometry.zDL_3DPoint objPos;
                                    // The edge argument tells the helper which end of the copied
                                    // arc is being cut; the crossing point becomes baseArc.Ps.
                                    zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref objArc,ref vobjPt,ref vobjVector,zLNSFDLiner.Enums.MaterialEdge.Start,out objPos);
                                    baseArc.Ps = objPos;
                                    orgCoordArch.Reflect_CutPlane3D(ref vobjLF_zDLPlane3D,zLNSFDLiner.Enums.MaterialEdge.Start,ref coordArch);
                                    for (int j = 0; j < orgPartArcs.Length; j++) {
                                        orgPartArcs[j].Reflect_CutPlane3D(ref vobjLF_zDLPlane3D,zLNSFDLiner.Enums.MaterialEdge.Start,ref partArcs[j]);
                                    }
                                }
                                if (vobjRG_zDLPlane3D != null) {
                                    Geometry.zDL_3DPoint vobjPt2 = default(Geometry.zDL_3DPoint);
                                    vobjRG_zDLPlane3D.GetFacePos(0,ref vobjPt2);
                                    Geometry.zDL_3DPoint vobjVector2 = default(Geometry.zDL_3DPoint);
                                    vobjRG_zDLPlane3D.GetVector(ref vobjVector2);
                                    Geometry.zDL_3DPoint objPos2;
                                    zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref objArc,ref vobjPt2,ref vobjVector2,zLNSFDLiner.Enums.MaterialEdge.End,out objPos2);
                                    baseArc.Pe = objPos2;
                                    orgCoordArch.Reflect_CutPlane3D(ref vobjRG_zDLPlane3D,zLNSFDLiner.Enums.MaterialEdge.End,ref coordArch);
                                    for (int k = 0; k < orgPartArcs.Length; k++) {
                                        orgPartArcs[k].Reflect_CutPlane3D(ref vobjRG_zDLPlane3D,zLNSFDLiner.Enums.MaterialEdge.End,ref partArcs[k]);
                                    }
                                    break;
                                }
                                break;
                            }
                    }
                }
                /// <summary>
                /// Runs the roll removal and discards the matrix; the result is only whether any
                /// rotation was applied.
                /// </summary>
                public bool Transform_Tumble0() {
                    Geometry.zDLAffine3D matrix;
                    return this.Transform_Tumble0(out matrix);
                }
                /// <summary>
                /// Rotates the coordinates and parts of a straight material about its own base line
                /// so the roll measured from the edge FrameLU.Ps–FrameRU.Ps becomes zero. Returns
                /// false, with robjMatrix null and nothing changed, for a non-straight material,
                /// for a line whose ends share the same plan position, or when the roll already
                /// counts as zero.
                /// </summary>
                public bool Transform_Tumble0(out Geometry.zDLAffine3D robjMatrix) {
                    // The matrix stays null on every false return; callers must check the result
                    // before using it.
                    robjMatrix = null;
                    if (this.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight) {
                        return false;
                    }
                    Geometry.zDL_3DLine baseLine = (Geometry.zDL_3DLine)this.BaseLine;
                    Geometry.zDL_Point[] plan = new Geometry.zDL_Point[2];
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref baseLine.Ps,Geometry.Geometry3D.enm.ConvPlane.XYc,ref plan[0]);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref baseLine.Pe,Geometry.Geometry3D.enm.ConvPlane.XYc,ref plan[1]);
                    // A line with equal plan points has no plan direction, so angleXY cannot be
                    // taken from it and the method stops here.
                    if (Geometry.zDL_Point.Comp(ref plan[0],ref plan[1])) {
                        return false;
                    }
                    // The plan angle and the angle out of the XY plane describe the base line's
                    // direction, and are used to turn the line onto a local axis.
                    double angleXY = Geometry.Geometry3D.Angle.Line(ref baseLine.Ps,ref baseLine.Pe,Geometry.Geometry3D.enm.ConvPlane.XYc);
                    double angleZ = Geometry.Geometry3D.Angle.PlaneXY_Z(ref baseLine.Ps,ref baseLine.Pe);
                    robjMatrix = new Geometry.zDLAffine3D();
                    // This first half moves Ps to the origin and turns the base line onto the
                    // local axis, so the frame edge can be measured in the member's own frame.
                    robjMatrix.Move(-baseLine.Ps.X,-baseLine.Ps.Y,-baseLine.Ps.Z);
                    robjMatrix.RotateZ(-angleXY);
                    robjMatrix.RotateY(angleZ);
                    zLNSFDLiner.Types.MaterialCoord coord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                    double angleX = 0.0;
                    // The frame edge is copied into a new line and transformed, so Coord itself is
                    // not changed by this measurement.
                    Geometry.zDL_3DLine frameLine = new Geometry.zDL_3DLine(ref coord.FrameLU.Ps,ref coord.FrameRU.Ps);
                    frameLine.Transform_Affine3D(ref robjMatrix);
                    // The edge's angle in the depth_Y view is its roll about the member axis in
                    // the local frame.
                    angleX = Geometry.Geometry3D.Angle.Line(ref frameLine.Ps,ref frameLine.Pe,Geometry.Geometry3D.enm.ConvPlane.depth_Y);
                    // With no roll there is nothing to rotate, and the method returns false with
                    // no changes.
                    if (Geometry.zDLCAD.Comp.DEG(angleX,0.0)) {
                        return false;
                    }
                    // Rolls by -angleX, then undoes the two rotations and the move in reverse
                    // order, so the full matrix is a rotation of -angleX about the base line
                    // through Ps.
                    robjMatrix.RotateX(-angleX);
                    robjMatrix.RotateY(-angleZ);
                    robjMatrix.RotateZ(angleXY);
                    robjMatrix.Move(baseLine.Ps.X,baseLine.Ps.Y,baseLine.Ps.Z);
                    // Only Coord and the parts are transformed; BaseLine lies on the rotation axis
                    // and is left as it is.
                    coord.Transform_Affine3D(ref robjMatrix);
                    for (int i = 0; i < this.Parts.Count; i++) {
                        this.Parts[i].Transform_Affine3D(ref robjMatrix);
                    }
                    return true;
                }
                /// <summary>
                /// Deep copies this material into robjItem: base Info first, then scalars, nested
                /// objects into the target's existing members, and fresh lists and geometry
                /// objects.
                /// </summary>
                public void Copy(ref zLNSFDLiner.Types.SecMaterial robjItem) {
                    // The Info-typed local is required because base.Copy takes a ref Info and a
                    // ref argument must match that type exactly.
                    zLNSFDLiner.Types.Info baseItem = robjItem;
                    base.Copy(ref baseItem);
                    robjItem.Flag = this.Flag;
                    robjItem.InpType = this.InpType;
                    robjItem.Kind = this.Kind;
                    robjItem.Name = this.Name;
                    robjItem.Code = this.Code;
                    this.Attribute.Copy(ref robjItem.Attribute);
                    robjItem.MstKind = this.MstKind;
                    robjItem.MstID = this.MstID;
                    robjItem.MatName = this.MatName;
                    this.ConMain.Copy(ref robjItem.ConMain);
                    // ConData is rebuilt with new copies, so the target's old entries are dropped
                    // and no entry is shared with the source.
                    robjItem.ConData.Clear();
                    for (int i = 0; i < this.ConData.Count; i++) {
                        robjItem.ConData.Add(new zLNSFDLiner.Types.SecMaterial_ConData(this.ConData[i]));
                    }
                    robjItem.Length = this.Length;
                    robjItem.Pair = this.Pair;
                    robjItem.Set = this.Set;
                    robjItem.LineKind = this.LineKind;
                    // New geometry objects are built to match LineKind; for any other LineKind the
                    // target's BaseLine and Coord keep whatever they held.
                    switch (this.LineKind) {
                        case zLNSFDLiner.Enums.MaterialCoordKind.Straight:
                            robjItem.BaseLine = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)this.BaseLine);
                            robjItem.Coord = new zLNSFDLiner.Types.MaterialCoord((zLNSFDLiner.Types.MaterialCoord)this.Coord);
                            break;
                        case zLNSFDLiner.Enums.MaterialCoordKind.Arch:
                            robjItem.BaseLine = new Geometry.Arc3D((Geometry.Arc3D)this.BaseLine);
                            robjItem.Coord = new zLNSFDLiner.Types.MaterialCoordArch((zLNSFDLiner.Types.MaterialCoordArch)this.Coord);
                            break;
                    }
                    // Parts are rebuilt from new MaterialParts copies, so transforming one
                    // material's parts never moves the other's.
                    robjItem.Parts.Clear();
                    for (int i = 0; i < this.Parts.Count; i++) {
                        robjItem.Parts.Add(new zLNSFDLiner.Types.MaterialParts(this.Parts[i]));
                    }
                    robjItem.ShapeID = this.ShapeID;
                    // InpData is copied only when it is non-null and InpType is SecRaiseBz or
                    // SecRaiseBz_JointPL; in every other case the target's InpData is left
                    // unchanged rather than cleared, which for a freshly built target means null.
                    if (this.InpData != null) {
                        switch (this.InpType) {
                            case zLNSFDLiner.Enums.InpType.SecRaiseBz:
                                robjItem.InpData = new zLNSFDLiner.Types.SecMaterial_InpSecRaiseBz((zLNSFDLiner.Types.SecMaterial_InpSecRaiseBz)this.InpData);
                                break;
                            case zLNSFDLiner.Enums.InpType.SecRaiseBz_JointPL:
                                robjItem.InpData = new zLNSFDLiner.Types.SecMaterial_InpSecRaiseBz((zLNSFDLiner.Types.SecMaterial_InpSecRaiseBz)this.InpData);
                                break;
                        }
                    }
                }
            }
            /// <summary>
            /// Sub plate record on top of JointBase, adding a code, a master ID and a DataInfo
            /// connection.
            /// </summary>
            public class SecDeckSubPL :zLNSFDLiner.Types.JointBase,Geometry.IDLCopy<zLNSFDLiner.Types.SecDeckSubPL> {
                public long Code;
                public int MstID;
                public zLNSFDLiner.Types.DataInfo ConMain;
                public SecDeckSubPL() {
                    Code = 0L;
                    MstID = 0;
                    ConMain = new zLNSFDLiner.Types.DataInfo();
                }
                public SecDeckSubPL(ref zLNSFDLiner.Types.SecDeckSubPL vobjItem)
                    :this(
                         ) {
                    zLNSFDLiner.Types.SecDeckSubPL self = this;
                    vobjItem.Copy(ref self);
                }
                public SecDeckSubPL(zLNSFDLiner.Types.SecDeckSubPL vobjItem)
                    : this(
                         ref vobjItem) {
                }
                /// <summary>
                /// Copies the JointBase fields through a JointBase-typed local, then Code and
                /// MstID, then ConMain into the target's existing DataInfo.
                /// </summary>
                public void Copy(ref zLNSFDLiner.Types.SecDeckSubPL robjItem) {
                    zLNSFDLiner.Types.JointBase baseItem = robjItem;
                    base.Copy(ref baseItem);
                    robjItem.Code = this.Code;
                    robjItem.MstID = this.MstID;
                    this.ConMain.Copy(ref robjItem.ConMain);
                }
            }
            /// <summary>
            /// Area record holding a floor ID and four framing points.
            /// </summary>
            public class SecNetArea :zLNSFDLiner.Types.Info,Geometry.IDLCopy<zLNSFDLiner.Types.SecNetArea> {
                public int FloorID;
                public Geometry.zDL_Point[] Framing_Rect;
                public SecNetArea() {
                    FloorID = 0;
                    // Four points are allocated, and Copy relies on the target's array being at
                    // least as long as the source's.
                    Framing_Rect = new Geometry.zDL_Point[4];
                }
                public SecNetArea(ref zLNSFDLiner.Types.SecNetArea vobjItem)
                    :this(
                         ) {
                    zLNSFDLiner.Types.SecNetArea self = this;
                    vobjItem.Copy(ref self);
                }
                public SecNetArea(zLNSFDLiner.Types.SecNetArea vobjItem)
                    : this(
                         ref vobjItem) {
                }
                /// <summary>
                /// Copies the Info base, FloorID and each Framing_Rect element into the target's
                /// own array, so the two arrays stay separate objects; a source longer than the
                /// target's array throws IndexOutOfRangeException.
                /// </summary>
                public void Copy(ref zLNSFDLiner.Types.SecNetArea robjItem) {
                    zLNSFDLiner.Types.Info baseItem = robjItem;
                    base.Copy(ref baseItem);
                    robjItem.FloorID = this.FloorID;
                    for (int i = 0; i < this.Framing_Rect.Length; i++) {
                        robjItem.Framing_Rect[i] = this.Framing_Rect[i];
                    }
                }
            }
            /// <summary>
            /// Temporary piece record; its geometry lives in Coord, and the virtual transform and
            /// bounding methods here act on Coord only.
            /// </summary>
            public class SecTempPiece :zLNSFDLiner.Types.Info,Geometry.IDLCopy<zLNSFDLiner.Types.SecTempPiece> {
                //仮組立ピース
                public zLNSFDLiner.Enums.SecTempPieceKind Kind;
                public int MstID;
                public long Code;
                public zLNSFDLiner.Types.AttributeInfo Attribute;
                //溶接座標
                public zLNSFDLiner.Types.SecPieceCoord Coord;
                public byte WeldCoordFaceNo;
                //野ヅラ情報
                public zLNSFDLiner.Types.Figure2D_SideInfo SideInfo;
                //構成部品
                public zLNSFDLiner.Types.Component Component;
                public SecTempPiece() {
                    Kind = zLNSFDLiner.Enums.SecTempPieceKind.NetHook;
                    MstID = 0;
                    Code = 0L;
                    Attribute = new zLNSFDLiner.Types.AttributeInfo();
                    Coord = new zLNSFDLiner.Types.SecPieceCoord();
                    WeldCoordFaceNo = 0;
                    SideInfo = new zLNSFDLiner.Types.Figure2D_SideInfo();
                    Component = null;
                }
                public SecTempPiece(ref zLNSFDLiner.Types.SecTempPiece vobjItem)
                    :this(
                         ) {
                    zLNSFDLiner.Types.SecTempPiece self = this;
                    vobjItem.Copy(ref self);
                }
                public SecTempPiece(zLNSFDLiner.Types.SecTempPiece vobjItem)
                    : this(
                         ref vobjItem) {
                }
                /// <summary>
                /// Moves only Coord; the face number, side info and component are not transformed.
                /// </summary>
                public virtual void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix) {
                    this.Coord.Transform_Affine3D(ref vobjMatrix);
                }
                public virtual void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix) {
                    this.Coord.Transform_Affine3DInverse(ref vobjMatrix);
                }
                /// <summary>
                /// Returns the axis-aligned bounding box of the piece as a minimum and a maximum
                /// corner.
                /// </summary>
                public virtual void Mapping(out Geometry.zDL_3DPoint rusrMin,out Geometry.zDL_3DPoint rusrMax) {
                    // Starting from the extreme values means every comparison below takes Coord's
                    // value, so the result equals the box reported by Coord.Mapping.
                    rusrMin = new Geometry.zDL_3DPoint(double.MaxValue,double.MaxValue,double.MaxValue);
                    rusrMax = new Geometry.zDL_3DPoint(double.MinValue,double.MinValue,double.MinValue);
                    Geometry.zDL_3DPoint coordMin;
                    Geometry.zDL_3DPoint coordMax;
                    this.Coord.Mapping(out coordMin,out coordMax);
                    if (rusrMin.X > coordMin.X) {
                        rusrMin.X = coordMin.X;
                    }
                    if (rusrMin.Y > coordMin.Y) {
                        rusrMin.Y = coordMin.Y;
                    }
                    if (rusrMin.Z > coordMin.Z) {
                        rusrMin.Z = coordMin.Z;
                    }
                    if (rusrMax.X < coordMax.X) {
                        rusrMax.X = coordMax.X;
                    }
                    if (rusrMax.Y < coordMax.Y) {
                        rusrMax.Y = coordMax.Y;
                    }
                    if (rusrMax.Z < coordMax.Z) {
                        rusrMax.Z = coordMax.Z;
                    }
                }
                /// <summary>
                /// Copies every field into robjItem; Component is the last step because the null
                /// case returns early, so anything copied after it would be skipped for pieces with
                /// no component.
                /// </summary>
                public void Copy(ref zLNSFDLiner.Types.SecTempPiece robjItem) {
                    zLNSFDLiner.Types.Info baseItem = robjItem;
                    base.Copy(ref baseItem);
                    robjItem.Kind = this.Kind;
                    robjItem.MstID = this.MstID;
                    robjItem.Code = this.Code;
                    this.Attribute.Copy(ref robjItem.Attribute);
                    this.Coord.Copy(ref robjItem.Coord);
                    robjItem.WeldCoordFaceNo = this.WeldCoordFaceNo;
                    this.SideInfo.Copy(ref robjItem.SideInfo);
                    // A null Component stays null in the target; otherwise the target gets a new
                    // Component built from this one, not the same instance.
                    if (this.Component == null) {
                        robjItem.Component = null;
                        return;
                    }
                    robjItem.Component = new zLNSFDLiner.Types.Component(ref this.Component);
                }
            }
            public partial class SecStud :zLNSFDLiner.Types.Info,Geometry.IDLCopy<zLNSFDLiner.Types.SecStud> {
                public zLNSFDLiner.Types.AttributeInfo Attribute;
                public int MstID;
                //溶接施工座標を持つ部材/ピースのID
                public int ConID;
                public zLNSFDLiner.Enums.MaterialEdge ConEdge;
                public byte ConPartsNo;
                public byte ConFaceNo;
                /// <summary>
                /// Direction anchored at Point[0,0]; the transform methods keep that anchor so
                /// Vector turns with rotations but is not changed by a move.
                /// </summary>
                public Geometry.zDL_3DPoint Vector;
                //溶接ボルト位置
                public Geometry.zDL_3DPoint[,] Point;
                /// <summary>
                /// Set of bolt point entries, so an entry added twice is stored once; the transform
                /// methods do not touch it.
                /// </summary>
                public System.Collections.Generic.HashSet<zLNSFDLiner.Types.BoltPointMatrix> Delete;
                //溶接場所 敷面、野面、対側、他
                public SteelFrame.WeldCommon.WeldEnums.Place WeldPlace;
                /// <summary>
                /// Point starts as a 1×1 array holding a default point, so the transform methods
                /// find a Point[0,0] to anchor Vector on.
                /// </summary>
                public SecStud() {
                    Attribute = new zLNSFDLiner.Types.AttributeInfo();
                    MstID = 0;
                    ConID = 0;
                    ConEdge = zLNSFDLiner.Enums.MaterialEdge.Start;
                    ConPartsNo = 0;
                    ConFaceNo = 0;
                    Vector = default(Geometry.zDL_3DPoint);
                    Point = new Geometry.zDL_3DPoint[,] {
{
default(Geometry.zDL_3DPoint)
}
};
                    Delete = new System.Collections.Generic.HashSet<zLNSFDLiner.Types.BoltPointMatrix>();
                    WeldPlace = SteelFrame.WeldCommon.WeldEnums.Place.None;
                }
                public SecStud(ref zLNSFDLiner.Types.SecStud vobjItem)
                    :this(
                         ) {
                    zLNSFDLiner.Types.SecStud self = this;
                    vobjItem.Copy(ref self);
                }
                public SecStud(zLNSFDLiner.Types.SecStud vobjItem)
                    : this(
                         ref vobjItem) {
                }
                /// <summary>
                /// Transforms every bolt point and re-derives Vector from the moved anchor and tip;
                /// an empty Point array leaves the stud unchanged.
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix) {
                    int rowCount = this.Point.GetLength(0);
                    int colCount = this.Point.GetLength(1);
                    // Point[0,0] is needed as the anchor for Vector, so an array with no rows or
                    // no columns returns before anything is read.
                    if (rowCount == 0 || colCount == 0) {
                        return;
                    }
                    // The tip is built from the untransformed Point[0,0] plus Vector before any
                    // point moves; building it after the loop would add an old direction to a
                    // moved point.
                    Geometry.zDL_3DPoint tip = new Geometry.zDL_3DPoint(ref this.Point[0,0]);
                    tip.Move(this.Vector.X,this.Vector.Y,this.Vector.Z);
                    for (int i = 0; i < rowCount; i++) {
                        for (int j = 0; j < colCount; j++) {
                            vobjMatrix.ConvertDirect(ref this.Point[i,j]);
                        }
                    }
                    // Moving the tip with the same matrix lets the new Vector include rotation but
                    // not translation. Example: anchor (1,0,0), Vector (0,0,1) and a move of
                    // (5,0,0) give tip (6,0,1) and anchor (6,0,0), so Vector stays (0,0,1).
                    vobjMatrix.ConvertDirect(ref tip);
                    // The new Vector is the moved tip minus the moved anchor, one axis at a time.
                    this.Vector.X = tip.X - this.Point[0,0].X;
                    this.Vector.Y = tip.Y - this.Point[0,0].Y;
                    this.Vector.Z = tip.Z - this.Point[0,0].Z;
                }
                /// <summary>
                /// Same steps as Transform_Affine3D using the inverse conversion, with the tip
                /// again built before any point moves.
                /// </summary>
                public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix) {
                    int rowCount = this.Point.GetLength(0);
                    int colCount = this.Point.GetLength(1);
                    if (rowCount == 0 || colCount == 0) {
                        return;
                    }
                    Geometry.zDL_3DPoint tip = new Geometry.zDL_3DPoint(ref this.Point[0,0]);
                    tip.Move(this.Vector.X,this.Vector.Y,this.Vector.Z);
                    for (int i = 0; i < rowCount; i++) {
                        for (int j = 0; j < colCount; j++) {
                            vobjMatrix.ConvertDirectInverse(ref this.Point[i,j]);
                        }
                    }
                    vobjMatrix.ConvertDirectInverse(ref tip);
                    this.Vector.X = tip.X - this.Point[0,0].X;
                    this.Vector.Y = tip.Y - this.Point[0,0].Y;
                    this.Vector.Z = tip.Z - this.Point[0,0].Z;
                }
            }
        }
    }
}
