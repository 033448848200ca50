/*
 * Trims a structural member to two 3D cutting planes, twists a straight member about its own axis,
 * and deep-copies members and their joint objects. Transform_CutPlane3D moves the base line or arc
 * ends onto the planes, reshapes the main and part coordinates, and for straight members
 * optionally trims the haunch flange line lists. Transform_Tumble0 builds a matrix that carries a
 * straight member's axis onto X, measures the frame twist there, and rotates Coord and every part
 * back by that twist. JointBase and its derived types share one transform, bounding-box and copy
 * path over their material and plate lists. Each copy constructor first builds default members
 * with this() and then has the source Copy into the new object.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class  zLNSFDLiner
    {
        public partial class  Types
        {
            public partial class  Material : Info, Geometry.IDLCopy<Material>
            {
                /// <summary>
                /// Applies a left plane to the start edge and a right plane to the end edge; a null
                /// plane leaves that edge untouched. Only Straight and Arch members are handled,
                /// and any other LineKind falls through the switch unchanged. vblnHance only
                /// matters for straight members.
                /// </summary>
                public  void Transform_CutPlane3D(Geometry.zDLPlane3D vobjLF_zDLPlane3D, Geometry.zDLPlane3D vobjRG_zDLPlane3D, bool vblnHance)
                {
                    switch (this.LineKind)
                    {
                        case Enums.MaterialCoordKind.Straight:
                            {
                                // zDL_3DLine is a class, since its fields are assigned through
                                // list elements below, so base_Straight is the member's own
                                // BaseLine and writes to its Ps or Pe change the member directly.
                                Geometry.zDL_3DLine base_Straight = (Geometry.zDL_3DLine)this.BaseLine;
                                zLNSFDLiner.Types.MaterialCoord item_Straight = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                                // One coordinate per part, in the same order as Parts, so
                                // parts_Straight[i] and workParts_Straight[i] always refer to
                                // Parts[i].
                                zLNSFDLiner.Types.MaterialCoord[] parts_Straight = new zLNSFDLiner.Types.MaterialCoord[this.Parts.Count];
                                for ( int i = 0; i < this.Parts.Count; i++ )
                                {
                                    parts_Straight[i] = (zLNSFDLiner.Types.MaterialCoord)this.Parts[i].Coord;
                                }
                                // Without vblnHance the array stays empty, so both haunch loops
                                // below run zero times and no flange list is touched.
                                zLNSFDLiner.Types.MaterialHance[] hance_Straight  =  new zLNSFDLiner.Types.MaterialHance[0];
                                if (vblnHance)
                                {
                                    // The array holds the parts' own haunch objects rather than
                                    // copies, so trimming FlgUL and FlgDR below edits the parts
                                    // themselves; a null entry keeps its slot so indexes still
                                    // match Parts.
                                    hance_Straight = new zLNSFDLiner.Types.MaterialHance[this.Parts.Count];
                                    for ( int i = 0; i < this.Parts.Count; i++ )
                                    {
                                        if ( this.Parts[i].Hance == null )
                                        {
                                            hance_Straight[i] = null;
                                        }
                                        else
                                        {
                                            hance_Straight[i] = this.Parts[i].Hance;
                                        }
                                    }
                                }
    
                                // Working copies are taken before either cut, so the right-plane
                                // cut still starts from the geometry as it was before the left cut
                                // rewrote the originals.
                                Geometry.zDL_3DLine workBase_Straight = new Geometry.zDL_3DLine(ref base_Straight);
                                zLNSFDLiner.Types.MaterialCoord workItem_Straight = new zLNSFDLiner.Types.MaterialCoord(ref item_Straight);
                                zLNSFDLiner.Types.MaterialCoord[] workParts_Straight = new zLNSFDLiner.Types.MaterialCoord[parts_Straight.Length];
                                for ( int i = 0; i < parts_Straight.Length; i++ )
                                {
                                    workParts_Straight[i] = new zLNSFDLiner.Types.MaterialCoord(ref parts_Straight[i]);
                                }

                                //左側の切断面
                                if (vobjLF_zDLPlane3D != null)
                                {
                                    Geometry.zDL_3DPoint workPs = new Geometry.zDL_3DPoint();

                                    // The crossing is computed on the pre-cut copy with a 0.001
                                    // tolerance and written into the member's start point.
                                    vobjLF_zDLPlane3D.CrossPlaneToLine(ref workBase_Straight, ref workPs, 0.001);
                                    base_Straight.Ps = workPs;

                                    // Called on the working copy, with the original coordinate
                                    // passed by ref and the start edge selected.
                                    workItem_Straight.Reflect_CutPlane3D(ref vobjLF_zDLPlane3D, Enums.MaterialEdge.Start, ref item_Straight);
                                    for ( int i = 0;  i < workParts_Straight.Length;  i++ )
                                    {
                                        workParts_Straight[i].Reflect_CutPlane3D(ref vobjLF_zDLPlane3D, Enums.MaterialEdge.Start, ref parts_Straight[i]);
                                    }
                                    // Each part with a haunch has both its upper-left and
                                    // lower-right flange line lists clipped to the left plane in
                                    // the same way.
                                    for ( int i = 0; i < hance_Straight.Length; i++ )
                                    {
                                        if ( hance_Straight[i] == null )
                                        {
                                            continue;
                                        }

                                        List<Geometry.zDL_3DLine> workLine1 = hance_Straight[i].FlgUL;

                                        //ハンチフラグの座標を切断面にあわせて調整する
                                        int delID1 = 0;
                                        // Scans adjacent pairs from the end toward the start. A
                                        // pair (j-1, j) is passed over only when neither end of
                                        // line j-1 lies on the plane and both two-point checks, Ps
                                        // against Ps and Pe against Pe, return true. The first
                                        // pair not passed over fixes where the list is cut.
                                        for ( int j = workLine1.Count - 1; j >= 1; j-- )
                                        {
                                            bool foundFlg = true;

                                            Geometry.zDLPlane3D.enm.PosKind posKind = vobjLF_zDLPlane3D.Chk_RelationPoint(ref workLine1[j - 1].Ps);
                                            if ( posKind != Geometry.zDLPlane3D.enm.PosKind.OnPlane )
                                            {
                                                posKind = vobjLF_zDLPlane3D.Chk_RelationPoint(ref workLine1[j - 1].Pe);
                                                if ( posKind != Geometry.zDLPlane3D.enm.PosKind.OnPlane )
                                                {
                                                    bool chk = vobjLF_zDLPlane3D.Chk_RelationPoint(ref workLine1[j].Ps, ref workLine1[j - 1].Ps );
                                                    if ( chk )
                                                    {
                                                        chk = vobjLF_zDLPlane3D.Chk_RelationPoint(ref workLine1[j].Pe, ref workLine1[j - 1].Pe);
                                                        if ( chk )
                                                        {
                                                            foundFlg = false;
                                                        }
                                                    }
                                                }
                                            }

                                            if ( foundFlg )
                                            {
                                                delID1 = j - 1;
                                                break;
                                            }
                                        }
                                        // When no pair stops the scan, or the stop is at pair
                                        // (0,1), delID1 stays 0 and the list is left whole.
                                        if ( delID1 > 0 )
                                        {
                                            workLine1.RemoveRange(0, delID1);
                                        }

                                        bool[] crossIf1 = new bool[2];
                                        Geometry.zDL_3DPoint[] crossPs1 = new Geometry.zDL_3DPoint[2];
                                        crossIf1[0] = vobjLF_zDLPlane3D.CrossPlaneToLine(ref workLine1[0].Ps, ref workLine1[1].Ps, ref crossPs1[0], 0.001);
                                        crossIf1[1] = vobjLF_zDLPlane3D.CrossPlaneToLine(ref workLine1[0].Pe, ref workLine1[1].Pe, ref crossPs1[1], 0.001);
                                        if ( crossIf1[0]  &&  crossIf1[1] )
                                        {
                                            workLine1[0].Ps = crossPs1[0];
                                            workLine1[0].Pe = crossPs1[1];
                                        }



                                        // Repeats the same scan, trim and clip on the lower-right
                                        // flange list.
                                        List<Geometry.zDL_3DLine> workLine2 = hance_Straight[i].FlgDR;

                                        //ハンチフラグの座標を切断面にあわせて調整する
                                        int delID2 = 0;
                                        for ( int j =workLine2.Count - 1; j >= 1; j-- )
                                        {
                                            bool foundFlg = true;

                                            Geometry.zDLPlane3D.enm.PosKind posKind = vobjLF_zDLPlane3D.Chk_RelationPoint(ref workLine2[j - 1].Ps);
                                            if ( posKind != Geometry.zDLPlane3D.enm.PosKind.OnPlane )
                                            {
                                                posKind = vobjLF_zDLPlane3D.Chk_RelationPoint(ref workLine2[j - 1].Pe);
                                                if ( posKind != Geometry.zDLPlane3D.enm.PosKind.OnPlane )
                                                {
                                                    bool chk = vobjLF_zDLPlane3D.Chk_RelationPoint(ref workLine2[j].Ps, ref workLine2[j - 1].Ps);
                                                    if ( chk )
                                                    {
                                                        chk = vobjLF_zDLPlane3D.Chk_RelationPoint(ref workLine2[j].Pe, ref workLine2[j - 1].Pe);
                                                        if ( chk )
                                                        {
                                                            foundFlg = false;
                                                        }
                                                    }
                                                }
                                            }

                                            if ( foundFlg )
                                            {
                                                delID2 = j - 1;
                                                break;
                                            }
                                        }
                                        if ( delID2 > 0 )
                                        {
                                            workLine2.RemoveRange(0, delID2);
                                        }

                                        bool[] crossIf2 = new bool[2];
                                        Geometry.zDL_3DPoint[] crossPs2 = new Geometry.zDL_3DPoint[2];
                                        crossIf2[0] = vobjLF_zDLPlane3D.CrossPlaneToLine(ref workLine2[0].Ps, ref workLine2[1].Ps, ref crossPs2[0], 0.001);
                                        crossIf2[1] = vobjLF_zDLPlane3D.CrossPlaneToLine(ref workLine2[0].Pe, ref workLine2[1].Pe, ref crossPs2[1], 0.001);
                                        if ( crossIf2[0]  &&  crossIf2[1] )
                                        {
                                            workLine2[0].Ps = crossPs2[0];
                                            workLine2[0].Pe = crossPs2[1];
                                        }

                                    }
                                }
                                //↑ 左側の切断面


                                if ( vobjRG_zDLPlane3D != null )
                                { 
                                    
                                    
                                    Geometry.zDL_3DPoint workPe = new Geometry.zDL_3DPoint();

                                    // The right crossing also uses the pre-cut working copy,
                                    // because base_Straight.Ps may already hold the left-plane
                                    // point.
                                    vobjRG_zDLPlane3D.CrossPlaneToLine(ref workBase_Straight, ref workPe, 0.001);
                                    base_Straight.Pe = workPe;

                                    // Same per-coordinate update as on the left, but for the end
                                    // edge.
                                    workItem_Straight.Reflect_CutPlane3D(ref vobjRG_zDLPlane3D, Enums.MaterialEdge.End, ref item_Straight);
                                    for ( int i = 0; i < workParts_Straight.Length; i++ )
                                    {
                                        workParts_Straight[i].Reflect_CutPlane3D(ref vobjRG_zDLPlane3D, Enums.MaterialEdge.End, ref parts_Straight[i]);
                                    }
                                    // The right plane trims from the other end of each flange
                                    // list, keeping lines nearest the start.
                                    for ( int i = 0; i < hance_Straight.Length; i++ )
                                    {
                                        if (  hance_Straight[i] == null )
                                        {
                                            continue;
                                        }
                                        

                                        List<Geometry.zDL_3DLine> workLine1 = hance_Straight[i].FlgUL;

                                        //ハンチフラグの座標を切断面にあわせて調整する
                                        int delID1 = workLine1.Count - 1;
                                        // Scans pairs forward from (0,1). A pair is passed over
                                        // only when neither end of line j lies on the plane and
                                        // both two-point checks, line j-1 against line j, return
                                        // true. The first pair not passed over gives the last
                                        // index kept.
                                        for ( int j = 1; j < workLine1.Count; j++ )
                                        {
                                            bool foundFlg = true;

                                            Geometry.zDLPlane3D.enm.PosKind posKind = vobjRG_zDLPlane3D.Chk_RelationPoint(ref workLine1[j].Ps);
                                            if ( posKind != Geometry.zDLPlane3D.enm.PosKind.OnPlane )
                                            {
                                                posKind = vobjRG_zDLPlane3D.Chk_RelationPoint(ref workLine1[j].Pe);
                                                if ( posKind != Geometry.zDLPlane3D.enm.PosKind.OnPlane )
                                                {
                                                    bool chk = vobjRG_zDLPlane3D.Chk_RelationPoint(ref workLine1[j - 1].Ps, ref workLine1[j].Ps);
                                                    if ( chk )
                                                    {
                                                        chk = vobjRG_zDLPlane3D.Chk_RelationPoint(ref workLine1[j - 1].Pe, ref workLine1[j].Pe);
                                                        if ( chk )
                                                        {
                                                            foundFlg = false;
                                                        }
                                                    }
                                                }
                                            }

                                            if ( foundFlg )
                                            {
                                                delID1 = j;
                                                break;
                                            }
                                        }
                                        if (  delID1 < workLine1.Count - 1)
                                        {
                                            workLine1.RemoveRange(delID1 + 1, (workLine1.Count - delID1 - 1) );
                                        }

                                        bool[] crossIf1 = new bool[2];
                                        Geometry.zDL_3DPoint[] crossPs1 = new Geometry.zDL_3DPoint[2];
                                        // The new last line is clipped using the segments from the
                                        // second-to-last line, so at least two lines must remain.
                                        crossIf1[0] = vobjRG_zDLPlane3D.CrossPlaneToLine(ref workLine1[workLine1.Count - 2].Ps, ref workLine1[workLine1.Count - 1].Ps, ref crossPs1[0], 0.001);
                                        crossIf1[1] = vobjRG_zDLPlane3D.CrossPlaneToLine(ref workLine1[workLine1.Count - 2].Pe, ref workLine1[workLine1.Count - 1].Pe, ref crossPs1[1], 0.001);
                                        if ( crossIf1[0]  &&  crossIf1[1] )
                                        {
                                            workLine1[workLine1.Count - 1].Ps = crossPs1[0];
                                            workLine1[workLine1.Count - 1].Pe = crossPs1[1];
                                        }

                                        
                                        

                                        // Lower-right flange list, trimmed at the end just like
                                        // FlgUL above.
                                        List<Geometry.zDL_3DLine> workLine2 = hance_Straight[i].FlgDR;

                                        //ハンチフラグの座標を切断面にあわせて調整する
                                        int delID2 = workLine2.Count - 1;
                                        for ( int j = 1; j < workLine2.Count; j++ )
                                        {
                                            bool foundFlg = true;
                                            
                                            Geometry.zDLPlane3D.enm.PosKind posKind = vobjRG_zDLPlane3D.Chk_RelationPoint(ref workLine2[j].Ps);
                                            if ( posKind != Geometry.zDLPlane3D.enm.PosKind.OnPlane )
                                            {
                                                posKind = vobjRG_zDLPlane3D.Chk_RelationPoint(ref workLine2[j].Pe);
                                                if ( posKind != Geometry.zDLPlane3D.enm.PosKind.OnPlane )
                                                {
                                                    bool chk = vobjRG_zDLPlane3D.Chk_RelationPoint(ref workLine2[j - 1].Ps, ref workLine2[j].Ps);
                                                    if ( chk )
                                                    {
                                                        chk = vobjRG_zDLPlane3D.Chk_RelationPoint(ref workLine2[j - 1].Pe, ref workLine2[j].Pe);
                                                        if ( chk )
                                                        {
                                                            foundFlg = false;
                                                        }
                                                    }
                                                }
                                            }

                                            if ( foundFlg )
                                            {
                                                delID2 = j;
                                                break;
                                            }
                                        }
                                        if ( delID2 < workLine2.Count - 1 )
                                        {
                                            workLine2.RemoveRange(delID2 + 1, (workLine2.Count - delID2 - 1) );
                                        }

                                        bool[] crossIf2 = new bool[2];
                                        Geometry.zDL_3DPoint[] crossPs2 = new Geometry.zDL_3DPoint[2];
                                        crossIf2[0] = vobjRG_zDLPlane3D.CrossPlaneToLine(ref workLine2[workLine2.Count - 2].Ps, ref workLine2[workLine2.Count - 1].Ps, ref crossPs2[0], 0.001);
                                        crossIf2[1] = vobjRG_zDLPlane3D.CrossPlaneToLine(ref workLine2[workLine2.Count - 2].Pe, ref workLine2[workLine2.Count - 1].Pe, ref crossPs2[1], 0.001);
                                        if ( crossIf2[0]  &&  crossIf2[1] )
                                        {
                                            workLine2[workLine2.Count - 1].Ps = crossPs2[0];
                                            workLine2[workLine2.Count - 1].Pe = crossPs2[1];
                                        }
                                        
                                        
                                        

                                    }
                                }//右側の切断面
                                break;
                            }

                        // Arch members get plane crossings on the arc and coordinate updates only.
                        // Haunch lists are not processed here, whatever vblnHance is.
                        case Enums.MaterialCoordKind.Arch:
                            {
                                Geometry.Arc3D base_Arch = (Geometry.Arc3D)this.BaseLine;
                                zLNSFDLiner.Types.MaterialCoordArch item_Arch = (zLNSFDLiner.Types.MaterialCoordArch)this.Coord;
                                zLNSFDLiner.Types.MaterialCoordArch[] parts_Arch = new zLNSFDLiner.Types.MaterialCoordArch[this.Parts.Count];
                                for ( int i = 0; i < this.Parts.Count; i++ )
                                {
                                    parts_Arch[i] = (zLNSFDLiner.Types.MaterialCoordArch)this.Parts[i].Coord;
                                }

                                // As in the straight case, the copies keep the uncut arc for the
                                // second plane.
                                Geometry.Arc3D workBase_Arch = new Geometry.Arc3D(ref base_Arch);
                                zLNSFDLiner.Types.MaterialCoordArch workItem_Arch = new zLNSFDLiner.Types.MaterialCoordArch(ref item_Arch);
                                zLNSFDLiner.Types.MaterialCoordArch[] workParts_Arch = new zLNSFDLiner.Types.MaterialCoordArch[parts_Arch.Length];
                                for ( int i = 0; i < parts_Arch.Length; i++ )
                                {
                                    workParts_Arch[i] = new zLNSFDLiner.Types.MaterialCoordArch(ref parts_Arch[i]);
                                }
                                //左側の切断面
                                if ( vobjLF_zDLPlane3D != null )
                                {
                                    Geometry.zDL_3DPoint point = new Geometry.zDL_3DPoint();
                                    Geometry.zDL_3DPoint normal = new Geometry.zDL_3DPoint();
                                    Geometry.zDL_3DPoint center;

                                    // Cross_PlaneToArc takes the plane as a point (face position
                                    // 0) plus a normal vector, not as the plane object.
                                    vobjLF_zDLPlane3D.GetFacePos(0, ref point);
                                    vobjLF_zDLPlane3D.GetVector(ref normal);
                                    // The out value, named center here, becomes the arc's new
                                    // start point; the Start edge flag selects which end is being
                                    // cut.
                                    Types.MaterialCoordArch.Cross_PlaneToArc(ref workBase_Arch, ref point, ref normal, Enums.MaterialEdge.Start, out center);
                                    base_Arch.Ps = center;

                                    workItem_Arch.Reflect_CutPlane3D(ref vobjLF_zDLPlane3D, Enums.MaterialEdge.Start, ref item_Arch);
                                    for ( int i = 0; i < workParts_Arch.Length; i++ )
                                    {
                                        workParts_Arch[i].Reflect_CutPlane3D(ref vobjLF_zDLPlane3D, Enums.MaterialEdge.Start, ref parts_Arch[i]);
                                    }
                                }
                                //↑　左側の切断面

                                //右側の切断面
                                if (vobjRG_zDLPlane3D != null)
                                { 
                                    
                                    Geometry.zDL_3DPoint point = new Geometry.zDL_3DPoint();
                                    Geometry.zDL_3DPoint normal = new Geometry.zDL_3DPoint();
                                    Geometry.zDL_3DPoint center;

                                    vobjRG_zDLPlane3D.GetFacePos(0, ref point);
                                    vobjRG_zDLPlane3D.GetVector(ref normal);
                                    // Uses the same uncut working arc as the left cut, with the
                                    // End edge flag.
                                    Types.MaterialCoordArch.Cross_PlaneToArc(ref workBase_Arch, ref point, ref normal, Enums.MaterialEdge.End, out center);
                                    base_Arch.Pe=center;

                                    workItem_Arch.Reflect_CutPlane3D(ref vobjRG_zDLPlane3D, Enums.MaterialEdge.End, ref item_Arch);
                                    for ( int i = 0; i < workParts_Arch.Length; i++ )
                                    {
                                        workParts_Arch[i].Reflect_CutPlane3D(ref vobjRG_zDLPlane3D, Enums.MaterialEdge.End, ref parts_Arch[i]);
                                    }
                                    
                                    
                                }//右側の切断面
                                break;
                            }
                    }
                }
                
                /// <summary>
                /// Convenience overload for callers that do not need the matrix; it returns the
                /// same success flag.
                /// </summary>
                public  bool Transform_Tumble0()
                {
                    Geometry.zDLAffine3D robjMatrix;
                    return Transform_Tumble0(out robjMatrix);
                }

                //３Ｄ変換行列　部材を真横から見たときに軸傾けの角度が正しくなるようにする
                public  bool Transform_Tumble0(out Geometry.zDLAffine3D robjMatrix)
                {
                    // Every early return before the matrix is built leaves this null. The
                    // untwisted case further down returns false with a partly built matrix
                    // instead.
                    robjMatrix = null;

                    //直線以外は変換しない
                    if (this.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight)
                    {
                        return false;
                    }


                    // After the LineKind check this cast is safe, because only Straight members
                    // reach here.
                    Geometry.zDL_3DLine line = (Geometry.zDL_3DLine)this.BaseLine;


                    //XY平面に点になるものは変換しない
                    Geometry.zDL_Point[] tmpPs2 = new Geometry.zDL_Point[2];
                    // Projects both ends onto XY. If they coincide, for example a vertical member
                    // from (1,2,0) to (1,2,5), there is no horizontal direction to align with, so
                    // nothing is done.
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref line.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref tmpPs2[0]);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref line.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref tmpPs2[1]);
                    if (Geometry.zDL_Point.Comp(ref tmpPs2[0], ref tmpPs2[1]))
                    {
                        return false;
                    }


                    //上向きでないものは変換しない
                    //伏図図方向の法線ベクトルがＺ＝０なら上下方向に垂直
                    zLNSFDLiner.Types.MaterialCoord item = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                    Geometry.zDL_3DPoint tmpPs3 = new Geometry.zDL_3DPoint();
                    // Normal of the plane through FrameLU's two points and FrameRU.Ps. A zero Z
                    // component means that face is vertical, so the member is not treated as
                    // facing up.
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref item.FrameLU.Ps, ref item.FrameLU.Pe, ref item.FrameRU.Ps, ref tmpPs3);
                    if (Geometry.zDLCAD.Comp.Dbl(tmpPs3.Z, 0) )
                    {
                        return false;
                    }




                    // radZ is the axis direction seen in plan; radY_z is its slope out of the XY
                    // plane. The alignment steps use both.
                    double radZ = Geometry.Geometry3D.Angle.Line(ref line.Ps, ref line.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
                    double radY_z = Geometry.Geometry3D.Angle.PlaneXY_Z(ref line.Ps, ref line.Pe);


                    //真横から見たときに軸傾けの角度が正しくなるように変換行列を作る
                    robjMatrix = new Geometry.zDLAffine3D();
                    // Moves the start point to the origin, turns the plan direction away, then
                    // turns out the slope, so the member's axis is brought into a fixed reference
                    // direction before the twist is measured.
                    robjMatrix.Move(-line.Ps.X, -line.Ps.Y, -line.Ps.Z);
                    robjMatrix.RotateZ(-radZ );
                    robjMatrix.RotateY(radY_z);


                    //本体に行列をかける
                    zLNSFDLiner.Types.MaterialCoord objCoord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                    double theta = 0.0;
                    // A temporary line from FrameLU.Ps to FrameRU.Ps across the top of the frame.
                    // Transforming it leaves Coord untouched.
                    Geometry.zDL_3DLine tmpLine = new Geometry.zDL_3DLine(ref objCoord.FrameLU.Ps, ref objCoord.FrameRU.Ps);
                    tmpLine.Transform_Affine3D(ref robjMatrix);
                    // The top edge's angle in the YZ plane after alignment is the axis twist that
                    // has to be removed.
                    theta = Geometry.Geometry3D.Angle.Line(ref tmpLine.Ps, ref tmpLine.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ);

                    //軸がねじれない場合は変換しない
                    if (Geometry.zDLCAD.Comp.DEG(theta, 0))
                    {
                        // The twist is compared as degrees against zero. On this path robjMatrix
                        // is not null; it holds only the alignment steps.
                        return false;
                    }

                    // The last four steps reverse the first three in reverse order around
                    // RotateX(-theta). If each call appends in order, the net matrix rotates by
                    // -theta about the member's own axis through line.Ps, so BaseLine needs no
                    // update.
                    robjMatrix.RotateX(-theta);
                    robjMatrix.RotateY(-radY_z);
                    robjMatrix.RotateZ(radZ);
                    robjMatrix.Move(line.Ps.X, line.Ps.Y, line.Ps.Z);

                    // The full matrix is applied to the main coordinate and then to every part.
                    // The matrix is handed back so callers can apply the same rotation elsewhere.
                    objCoord.Transform_Affine3D(ref robjMatrix);

                    //摘み増し付加物に行列をかける
                    for ( int i = 0; i < this.Parts.Count; i++ )
                    {
                        this.Parts[i].Transform_Affine3D(ref robjMatrix);
                    }
                    return true;
                }

                /// <summary>
                /// Deep-copies this member into an existing target. Value fields are assigned;
                /// owned objects are either copied into the target's existing instances or rebuilt.
                /// The target's previous lists are discarded.
                /// </summary>
                public  void Copy(ref zLNSFDLiner.Types.Material robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the target is
                    // widened into an Info local before the base Copy.
                    zLNSFDLiner.Types.Info robjItem2 = robjItem;
                    base.Copy(ref robjItem2);

            
                    robjItem.Flag = this.Flag;
                    robjItem.InpType = this.InpType;
                    robjItem.Kind = this.Kind;

                    robjItem.Name = this.Name;
                    robjItem.Comment = this.Comment;

                    robjItem.Code = this.Code;
                    robjItem.Code_ColumnUp = this.Code_ColumnUp;

                    robjItem.InpFace = this.InpFace;
                    robjItem.InpFaceID = this.InpFaceID;

                    // Floor, Attribute, LF and RG are copied into the objects the target already
                    // owns, so those fields must be non-null on the target.
                    this.Floor.Copy(ref robjItem.Floor);

                    this.Attribute.Copy(ref robjItem.Attribute);

                    robjItem.ColorInfoID = this.ColorInfoID;
                    robjItem.SlopeID = this.SlopeID;
                    robjItem.MstKind = this.MstKind;
                    robjItem.MstID = this.MstID;

                    robjItem.MatName = this.MatName;
                    robjItem.Length = this.Length;
                    robjItem.Length_Hance = this.Length_Hance;
                    robjItem.Pair = this.Pair;

                    this.LF.Copy(ref robjItem.LF);
                    this.RG.Copy(ref robjItem.RG);

                    robjItem.MD_CoreID = this.MD_CoreID;
                    robjItem.Set = this.Set;

                    robjItem.BasisFLG = this.BasisFLG;
                    robjItem.BasisWEB = this.BasisWEB;
                    robjItem.VH = this.VH;

                    // LineKind is copied first so it agrees with the BaseLine and Coord types
                    // built below. For a kind other than Straight or Arch, the target keeps its
                    // old BaseLine and Coord.
                    robjItem.LineKind = this.LineKind;
                    switch (this.LineKind)
                    {
                        case Enums.MaterialCoordKind.Straight:
                            Geometry.zDL_3DLine objBaseLine = (Geometry.zDL_3DLine)this.BaseLine;
                            robjItem.BaseLine = new Geometry.zDL_3DLine(ref objBaseLine);

                            zLNSFDLiner.Types.MaterialCoord objCoord = (zLNSFDLiner.Types.MaterialCoord)this.Coord;
                            robjItem.Coord = new zLNSFDLiner.Types.MaterialCoord(ref objCoord);
                            break;

                        case Enums.MaterialCoordKind.Arch:
                            Geometry.Arc3D objBaseArc = (Geometry.Arc3D)this.BaseLine;
                            robjItem.BaseLine = new Geometry.Arc3D(ref objBaseArc);

                            zLNSFDLiner.Types.MaterialCoordArch objCoordArch = (zLNSFDLiner.Types.MaterialCoordArch)this.Coord;
                            robjItem.Coord = new zLNSFDLiner.Types.MaterialCoordArch(ref objCoordArch);
                            break;
                    }

                    // Each part is rebuilt through the MaterialParts copy constructor, so the two
                    // members share no part objects.
                    robjItem.Parts.Clear();
                    for ( int i = 0; i < this.Parts.Count; i++ )
                    {
                        robjItem.Parts.Add(new zLNSFDLiner.Types.MaterialParts(this.Parts[i]));
                    }

                    robjItem.ThroughCoreID = this.ThroughCoreID;
                    // The ID lists are refilled with the same values, so the target ends up with
                    // exactly the source's IDs.
                    robjItem.PairFillerID.Clear();
                    robjItem.PairFillerID.AddRange(this.PairFillerID);

                    robjItem.RipSupportID.Clear();
                    robjItem.RipSupportID.AddRange(this.RipSupportID);

                    // A null source InpData leaves the target's InpData as it was. It is only set
                    // to null through the default branch for an unlisted InpType.
                    if (this.InpData != null)
                    {
                        // The concrete InpData type follows InpType: Column and Post share one
                        // input type, Girder and Beam share another, and each remaining listed
                        // kind has its own copy constructor.
                        switch (this.InpType)
                        {
                            case Enums.InpType.Column:
                            case Enums.InpType.Post:
                                {
                                    Types.MaterialInpColumn objInpData = (Types.MaterialInpColumn)this.InpData;
                                    robjItem.InpData = new Types.MaterialInpColumn(objInpData);
                                    break;
                                }
                            
                            case Enums.InpType.Girder:
                            case Enums.InpType.Beam:
                                {
                                    Types.MaterialInpGirder objInpData = (Types.MaterialInpGirder)this.InpData;
                                    robjItem.InpData = new Types.MaterialInpGirder(objInpData);
                                    break;
                                }

                            case Enums.InpType.Brace:
                                {
                                    Types.MaterialInpBrace objInpData = (Types.MaterialInpBrace)this.InpData;
                                    robjItem.InpData = new Types.MaterialInpBrace(objInpData);
                                    break;
                                }

                            case Enums.InpType.Strut:
                                {
                                    Types.MaterialInpStrut objInpData = (Types.MaterialInpStrut)this.InpData;
                                    robjItem.InpData = new Types.MaterialInpStrut(objInpData);
                                    break;
                                }
                            case Enums.InpType.RoofPurlin:
                                {
                                    Types.MaterialInpRoofPurlin objInpData = (Types.MaterialInpRoofPurlin)this.InpData;
                                    robjItem.InpData = new Types.MaterialInpRoofPurlin(objInpData);
                                    break;
                                }
                            case Enums.InpType.WallMaterial:
                                {
                                    Types.MaterialInpWallMaterial objInpData = (Types.MaterialInpWallMaterial)this.InpData;
                                    robjItem.InpData = new Types.MaterialInpWallMaterial(objInpData);
                                    break;
                                }
                            case Enums.InpType.Elvodor_FLGBrace:
                                {
                                    Types.MaterialInpElvodor_FLGBrace objInpData = (Types.MaterialInpElvodor_FLGBrace)this.InpData;
                                    robjItem.InpData = new Types.MaterialInpElvodor_FLGBrace(objInpData);
                                    break;
                                }
                            case Enums.InpType.Elvodor_BeamRoof:
                                {
                                    Types.MaterialInpElvodor_BeamRoof objInpData = (Types.MaterialInpElvodor_BeamRoof)this.InpData;
                                    robjItem.InpData = new Types.MaterialInpElvodor_BeamRoof(objInpData);
                                    break;
                                }

                            default:
                                {
                                    robjItem.InpData = null;
                                    break;
                                }
                        }
                    }

                    // The dictionary is cleared first so the later Add calls cannot meet keys left
                    // from the target's earlier contents.
                    robjItem.Edit_RCFrame.Clear();
                    foreach ( var kvpEdit in this.Edit_RCFrame )
                    {
                        robjItem.Edit_RCFrame.Add(kvpEdit.Key, kvpEdit.Value);
                    }
                }
            }

            /// <summary>
            /// Shared base for joint objects, built from lists of material parts and plates plus an
            /// attribute block. Transforming, bounding and copying are all done by walking those
            /// two lists.
            /// </summary>
            public class  JointBase : Info, Geometry.IDLCopy<JointBase>
            {
                public  Types.AttributeInfo Attribute;
                /// <summary>
                /// Created in the constructor and never replaced by Copy, which only clears and
                /// refills it, so it is never null for objects built here.
                /// </summary>
                public  List<zLNSFDLiner.Types.MaterialParts2> Material;
                public  List<zLNSFDLiner.Types.Plate> Plate;

                public JointBase()
                {
                    this.Attribute  =  new Types.AttributeInfo();
                    this.Material   =  new List<Types.MaterialParts2>();
                    this.Plate      =  new List<Types.Plate>();
                }


                /// <summary>
                /// this() creates the empty attribute and lists first, then the source copies
                /// itself into them. Copy relies on these instances being present.
                /// </summary>
                public JointBase(ref Types.JointBase vobjItem) : this()
                {
                    // Copy wants a ref of the exact JointBase type; `this` cannot be passed by
                    // ref, so it is put in a local first.
                    Types.JointBase workItem = this;

                    vobjItem.Copy(ref workItem);
                }
                /// <summary>
                /// By-value overload that forwards to the ref copy constructor.
                /// </summary>
                public JointBase(Types.JointBase vobjItem) : this(ref vobjItem)
                {
                }




                /// <summary>
                /// Applies the matrix to every material part and then to every plate. Attribute
                /// carries no geometry and is not transformed. Subclasses add their own coordinates
                /// on top of this.
                /// </summary>
                public virtual void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    for ( int i = 0; i < this.Material.Count; i++ )
                    {
                        this.Material[i].Transform_Affine3D(ref vobjMatrix);
                    }

                    for ( int i = 0; i < this.Plate.Count; i++ )
                    {
                        this.Plate[i].Transform_Affine3D(ref vobjMatrix);
                    }
                }

                /// <summary>
                /// Inverse counterpart, walking the same two lists in the same order.
                /// </summary>
                public virtual void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    for ( int i = 0; i < this.Material.Count; i++ )
                    {
                        this.Material[i].Transform_Affine3DInverse(ref vobjMatrix);
                    }

                    for ( int i = 0; i < this.Plate.Count; i++ )
                    {
                        this.Plate[i].Transform_Affine3DInverse(ref vobjMatrix);
                    }
                }

                /// <summary>
                /// Axis-aligned bounding box over all material parts and plates, using each child's
                /// own Mapping minimum and maximum.
                /// </summary>
                public virtual void Mapping(out Geometry.zDL_3DPoint rusrMin, out Geometry.zDL_3DPoint rusrMax)
                {
                    // Starts from an inverted box. With both lists empty it comes back unchanged:
                    // min at Double.MaxValue and max at Double.MinValue, the most negative double.
                    rusrMin = new Geometry.zDL_3DPoint(Double.MaxValue, Double.MaxValue, Double.MaxValue);
                    rusrMax = new Geometry.zDL_3DPoint(Double.MinValue, Double.MinValue, Double.MinValue);

                    for ( int i = 0; i < this.Material.Count; i++ )
                    {
                        Geometry.zDL_3DPoint tmpPs;
                        Geometry.zDL_3DPoint tmpPe;

                        // The child's first out point is only compared against the minimum, and
                        // the second only against the maximum.
                        this.Material[i].Mapping(out tmpPs, out tmpPe);
                        
                        // Example: running min (0,5,2) and child min (1,3,4) give (0,3,2), because
                        // each axis is handled on its own.
                        if (rusrMin.X > tmpPs.X)
                        {
                            rusrMin.X = tmpPs.X;
                        }
                        if (rusrMin.Y > tmpPs.Y)
                        {
                            rusrMin.Y = tmpPs.Y;
                        }
                        if (rusrMin.Z > tmpPs.Z)
                        {
                            rusrMin.Z = tmpPs.Z;
                        }

                        if (rusrMax.X < tmpPe.X)
                        {
                            rusrMax.X = tmpPe.X;
                        }
                        if (rusrMax.Y < tmpPe.Y)
                        {
                            rusrMax.Y = tmpPe.Y;
                        }
                        if (rusrMax.Z < tmpPe.Z)
                        {
                            rusrMax.Z = tmpPe.Z;
                        }
                    }

                    // Plates widen the same box, so the result covers both lists together.
                    for ( int i = 0; i < this.Plate.Count; i++ )
                    {
                        Geometry.zDL_3DPoint tmpPs;
                        Geometry.zDL_3DPoint tmpPe;

                        this.Plate[i].Mapping(out tmpPs, out tmpPe);
                        
                        if (rusrMin.X > tmpPs.X)
                        {
                            rusrMin.X = tmpPs.X;
                        }
                        if (rusrMin.Y > tmpPs.Y)
                        {
                            rusrMin.Y = tmpPs.Y;
                        }
                        if (rusrMin.Z > tmpPs.Z)
                        {
                            rusrMin.Z = tmpPs.Z;
                        }

                        if (rusrMax.X < tmpPe.X)
                        {
                            rusrMax.X = tmpPe.X;
                        }
                        if (rusrMax.Y < tmpPe.Y)
                        {
                            rusrMax.Y = tmpPe.Y;
                        }
                        if (rusrMax.Z < tmpPe.Z)
                        {
                            rusrMax.Z = tmpPe.Z;
                        }
                    }
                }


                /// <summary>
                /// Copies the Info part, copies the attribute into the target's existing instance,
                /// and rebuilds both lists with fresh copies so no part or plate object is shared.
                /// </summary>
                public  void Copy(ref  Types.JointBase  robjItem)
                {
                    zLNSFDLiner.Types.Info robjItem2  =  robjItem;
                    base.Copy(ref robjItem2);


                    this.Attribute.Copy(ref robjItem.Attribute);

                    robjItem.Material.Clear();
                    for ( int i = 0; i < this.Material.Count; i++ )
                    {
                        robjItem.Material.Add(new Types.MaterialParts2(this.Material[i]));
                    }

                    robjItem.Plate.Clear();
                    for ( int i = 0; i < this.Plate.Count; i++ )
                    {
                        robjItem.Plate.Add(new Types.Plate(this.Plate[i]));
                    }
                }
            }

            /// <summary>
            /// Joint object at a member end. It adds a kind, an ID, its own frame coordinate and a
            /// main connection to the JointBase lists.
            /// </summary>
            public class  MaterialEdge : JointBase, Geometry.IDLCopy<MaterialEdge>
            {
                public  zLNSFDLiner.Enums.MaterialEdgeKind Kind;
                public  int MstID;
                public  zLNSFDLiner.Types.MaterialCoord Coord;
                public  zLNSFDLiner.Types.JointConnect ConMain;

                /// <summary>
                /// Defaults: Edge_CT kind, zero ID and fresh Coord and ConMain, which Copy later
                /// fills in place.
                /// </summary>
                public MaterialEdge()
                {
                    this.Kind = Enums.MaterialEdgeKind.Edge_CT;
                    this.MstID = 0;
                    this.Coord = new Types.MaterialCoord();
                    this.ConMain = new Types.JointConnect();
                }


                /// <summary>
                /// Built from defaults first so Coord and ConMain exist before Copy writes into
                /// them.
                /// </summary>
                public MaterialEdge(ref MaterialEdge vobjItem) : this()
                {
                    MaterialEdge workItem = this;

                    vobjItem.Copy(ref workItem);
                }
                public MaterialEdge(MaterialEdge vobjItem) : this(ref vobjItem)
                {
                }


                

                /// <summary>
                /// Transforms the inherited parts and plates first, then its own coordinate, so the
                /// whole joint moves together. ConMain is not transformed.
                /// </summary>
                public override void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    base.Transform_Affine3D(ref vobjMatrix);

                    this.Coord.Transform_Affine3D(ref vobjMatrix);
                }

                /// <summary>
                /// Inverse in the same order: base lists first, then Coord.
                /// </summary>
                public override void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    base.Transform_Affine3DInverse(ref vobjMatrix);

                    this.Coord.Transform_Affine3DInverse(ref vobjMatrix);
                }

                /// <summary>
                /// JointBase.Copy handles attribute, parts and plates; Coord and ConMain are copied
                /// into the target's existing objects, not replaced.
                /// </summary>
                public  void Copy(ref  Types.MaterialEdge  robjItem)
                {
                    zLNSFDLiner.Types.JointBase robjItem2  =  robjItem;
                    base.Copy(ref robjItem2);


                    robjItem.Kind = this.Kind;
                    robjItem.MstID = this.MstID;
                    
                    this.Coord.Copy(ref robjItem.Coord);
                    this.ConMain.Copy(ref robjItem.ConMain);
                }
            }

            /// <summary>
            /// Joint object with a kind, an ID and a connection ID, and no geometry of its own.
            /// Transforms and bounding come entirely from the inherited material and plate lists.
            /// </summary>
            public class  PairFiller : JointBase, Geometry.IDLCopy<PairFiller>
            {
                public  zLNSFDLiner.Enums.PairFillerKind Kind;
                public  int MstID;
                public  int ConMainID;


                /// <summary>
                /// Defaults to the Bolt kind with zero IDs; the base constructor has already
                /// created the lists.
                /// </summary>
                public PairFiller()
                {
                    this.Kind = Enums.PairFillerKind.Bolt;
                    this.MstID = 0;
                    this.ConMainID = 0;
                }


                /// <summary>
                /// Builds defaults, then lets the source copy itself over them.
                /// </summary>
                public PairFiller(ref PairFiller vobjItem) : this()
                {
                    PairFiller workItem = this;

                    vobjItem.Copy(ref workItem);
                }
                public PairFiller(PairFiller vobjItem) : this(ref vobjItem)
                {
                }


                /// <summary>
                /// Base lists are copied first, then the three value fields.
                /// </summary>
                public  void Copy(ref  Types.PairFiller  robjItem)
                {
                    zLNSFDLiner.Types.JointBase robjItem2  =  robjItem;
                    base.Copy(ref robjItem2);


                    robjItem.Kind = this.Kind;
                    robjItem.MstID = this.MstID;
                    robjItem.ConMainID = this.ConMainID;
                }
            }

            /// <summary>
            /// Another joint object holding only IDs on top of the JointBase lists; its geometry is
            /// the inherited parts and plates.
            /// </summary>
            public class  RipSupport : JointBase, Geometry.IDLCopy<RipSupport>
            {
                public  int MstID;
                public  int ConMainID;
                /// <summary>
                /// A byte, so it holds values 0 to 255.
                /// </summary>
                public  byte  ConMainPartsNo;

                public RipSupport()
                {
                    this.MstID          = 0;
                    this.ConMainID      = 0;
                    this.ConMainPartsNo = 0;
                }


                public RipSupport(ref RipSupport vobjItem) : this()
                {
                    RipSupport workItem = this;

                    vobjItem.Copy(ref workItem);
                }
                public RipSupport(RipSupport vobjItem) : this(ref vobjItem)
                {
                }


                /// <summary>
                /// Same pattern as the other joint types: base copy, then the value fields.
                /// </summary>
                public  void Copy(ref  Types.RipSupport  robjItem)
                {
                    zLNSFDLiner.Types.JointBase robjItem2 = robjItem;
                    base.Copy(ref robjItem2);


                    robjItem.MstID = this.MstID;
                    robjItem.ConMainID = this.ConMainID;
                    robjItem.ConMainPartsNo = this.ConMainPartsNo;
                }
            }

            public partial class  Figure2D_SideExMaterial : Geometry.IDLCopy<Figure2D_SideExMaterial>
            {
                public  byte  PartsNo;
                public  Enums.PlateConMatKind ConKind;
                public  byte FaceNo;
                public  byte FaceEx;

                /// <summary>
                /// Defaults: part 0, Face connection kind, face number 1 and FaceEx 0.
                /// </summary>
                public Figure2D_SideExMaterial()
                {
                    this.PartsNo = 0;
                    this.ConKind = Enums.PlateConMatKind.Face;
                    this.FaceNo = 1;
                    this.FaceEx = 0;
                }
            }
        }
    }
}
