/*
 * Compares, copies, transforms and reverses the 3D outline pieces of a part. Each PosInfo3D holds
 * one Line, Arc or EllipseArc in Data, chosen by DataType, plus optional side and extra info. Its
 * methods switch on DataType and cast Data to the matching geometry type, so Data must agree with
 * DataType. PosGroup3D keeps an ordered list of pieces and PosCombine3D pairs that point at pieces
 * by their position in that list, so reversing a group must also renumber the pairs. The Copy
 * methods build new objects and lists instead of sharing the source's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LN
{
    public static partial class zLNMatDetail3D
    {
        public static partial class Definitions
        {
            /// <summary>
            /// PostionInfo3D
            /// </summary>
            public partial class PosInfo3D : Geometry.IDLCopy<zLNMatDetail3D.Definitions.PosInfo3D>
            {
                /// <summary>
                /// Returns true only when both pieces have the same DataType, their geometries
                /// match within vdblGosa, and their side info matches field by field, with bevel
                /// angles compared within vdblGosa_Angle instead.
                /// </summary>
                public static bool Comp(PosInfo3D vobjItem1, PosInfo3D vobjItem2, double vdblGosa, double vdblGosa_Angle)
                {
                    // Pieces of different types can never match, and the paired casts below rely
                    // on both Data values being of the same type.
                    if (vobjItem1.DataType != vobjItem2.DataType)
                    {
                        return false;
                    }
                    // The cases below compare geometry only; a geometry match does not end the
                    // check, because side info is compared afterwards.
                    switch (vobjItem1.DataType)
                    {
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
                            Geometry.zDL_3DLine objLine1 = (Geometry.zDL_3DLine)vobjItem1.Data;
                            Geometry.zDL_3DLine objLine2 = (Geometry.zDL_3DLine)vobjItem2.Data;
                            if (Geometry.zDL_3DLine.Comp(objLine1, objLine2, vdblGosa) == false)
                            {
                                return false;
                            }
                            break;
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
                            Geometry.Arc3D objArc1 = (Geometry.Arc3D)vobjItem1.Data;
                            Geometry.Arc3D objArc2 = (Geometry.Arc3D)vobjItem2.Data;
                            // The arc comparer gets the fixed value 0.1 as its fourth argument
                            // rather than either caller tolerance; the ellipse arc case below
                            // passes the same.
                            if (Geometry.Arc3D.Comp(objArc1, objArc2, vdblGosa, 0.1) == false)
                            {
                                return false;
                            }
                            break;
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.EllipseArc:
                            SteelFrame.Document3D.typ3D.EllipseArc3D objElli1 = (SteelFrame.Document3D.typ3D.EllipseArc3D)vobjItem1.Data;
                            SteelFrame.Document3D.typ3D.EllipseArc3D objElli2 = (SteelFrame.Document3D.typ3D.EllipseArc3D)vobjItem2.Data;
                            if (SteelFrame.Document3D.typ3D.EllipseArc3D.Comp(objElli1, objElli2, vdblGosa, 0.1) == false)
                            {
                                return false;
                            }
                            break;
                        // Any other DataType counts as unequal, even when both pieces share it.
                        default:
                            return false;
                    }
                    // Both side infos null counts as equal and returns at once; only one null is a
                    // mismatch. The field checks below are reached only when both are present.
                    if (vobjItem1.SideInfo == null)
                    {
                        if (vobjItem2.SideInfo == null)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (vobjItem2.SideInfo == null)
                        {
                            return false;
                        }
                    }
                    // Both side infos are wrapped in new Figure2D_SideInfo objects so their fields
                    // can be read the same way; the pieces' own SideInfo values are not changed.
                    zLNSFDLiner.Types.Figure2D_SideInfo objInfo1 = new zLNSFDLiner.Types.Figure2D_SideInfo(vobjItem1.SideInfo);
                    zLNSFDLiner.Types.Figure2D_SideInfo objInfo2 = new zLNSFDLiner.Types.Figure2D_SideInfo(vobjItem2.SideInfo);
                    // Kind, ConKind, the weld index, weld method ID, WeldBui and WeldTip must
                    // match exactly; no tolerance applies to these fields.
                    if (objInfo1.Kind != objInfo2.Kind)
                    {
                        return false;
                    }
                    if (objInfo1.ConKind != objInfo2.ConKind)
                    {
                        return false;
                    }
                    if (objInfo1.WeldBuiIndex != objInfo2.WeldBuiIndex)
                    {
                        return false;
                    }
                    if (objInfo1.WeldMethodID != objInfo2.WeldMethodID)
                    {
                        return false;
                    }
                    if (objInfo1.WeldBui != objInfo2.WeldBui)
                    {
                        return false;
                    }
                    if (objInfo1.WeldTip != objInfo2.WeldTip)
                    {
                        return false;
                    }
                    // xBevelSta1 is optional: two values compare as angles within vdblGosa_Angle,
                    // a value against none fails, and two missing values pass.
                    if (objInfo1.xBevelSta1 != null && objInfo2.xBevelSta1 != null)
                    {
                        double dblt1 = objInfo1.xBevelSta1.Value;
                        double dblt2 = objInfo2.xBevelSta1.Value;
                        if (Geometry.zDLCAD.Comp.DEG(dblt1, dblt2, vdblGosa_Angle) == false)
                        {
                            return false;
                        }
                    }
                    else if (objInfo1.xBevelSta1 != null || objInfo2.xBevelSta1 != null)
                    {
                        return false;
                    }
                    return true;
                }

                /// <summary>
                /// 对象复制
                /// </summary>
                /// <param name="robjItem">引用型，结果</param>
                public void Copy(ref PosInfo3D robjItem)
                {
                    // Geometry, side info and extra info go into new objects, so later edits to
                    // robjItem through Transform_Affine3D or ReverseSE do not reach this piece;
                    // the remaining fields are plain assignments.
                    robjItem.PartsNo = this.PartsNo;
                    robjItem.ID = this.ID;
                    robjItem.DataType = this.DataType;
                    // For a DataType other than the three handled here, robjItem.Data keeps
                    // whatever it held before.
                    switch (this.DataType)
                    {
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
                            Geometry.zDL_3DLine objLine = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)this.Data);
                            robjItem.Data = objLine;
                            break;
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
                            Geometry.Arc3D objArc = new Geometry.Arc3D((Geometry.Arc3D)this.Data);
                            robjItem.Data = objArc;
                            break;
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.EllipseArc:
                            // Ellipse arcs are copied through their own Copy into a freshly
                            // created instance instead of through a copy constructor.
                            SteelFrame.Document3D.typ3D.EllipseArc3D objElps = new SteelFrame.Document3D.typ3D.EllipseArc3D();
                            ((SteelFrame.Document3D.typ3D.EllipseArc3D)this.Data).Copy(ref objElps);
                            robjItem.Data = objElps;
                            break;
                    }
                    robjItem.SideKind = this.SideKind;
                    if (this.SideInfo == null)
                    {
                        robjItem.SideInfo = null;
                    }
                    else
                    {
                        robjItem.SideInfo = new zLNSFDLiner.Types.Figure2D_SideInfo(this.SideInfo);
                    }
                    // A null ExtraInfo stays null; otherwise the cast requires it to hold a
                    // Figure2D_ExtraTDiaEdge.
                    if (this.ExtraInfo == null)
                    {
                        robjItem.ExtraInfo = null;
                    }
                    else
                    {
                        robjItem.ExtraInfo = new zLNSFDLiner.Types.Figure2D_ExtraTDiaEdge((zLNSFDLiner.Types.Figure2D_ExtraTDiaEdge)this.ExtraInfo);
                    }
                    robjItem.HoleKind = this.HoleKind;
                    robjItem.Linearized = this.Linearized;
                }

                /// <summary>
                /// 三维变换矩阵
                /// </summary>
                public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    // Hands the matrix to the transform of the geometry type named by DataType;
                    // any other type is skipped without error.
                    switch (this.DataType)
                    {
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
                            Geometry.zDL_3DLine objLine;
                            objLine = (Geometry.zDL_3DLine)this.Data;
                            objLine.Transform_Affine3D(ref vobjMatrix);
                            break;
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
                            Geometry.Arc3D objArc;
                            objArc = (Geometry.Arc3D)this.Data;
                            objArc.Transform_Affine3D(ref vobjMatrix);
                            break;
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.EllipseArc:
                            SteelFrame.Document3D.typ3D.EllipseArc3D objElli;
                            objElli = (SteelFrame.Document3D.typ3D.EllipseArc3D)this.Data;
                            objElli.Transform_Affine3D(ref vobjMatrix);
                            break;
                    }
                }

                /// <summary>
                /// 将线、弧的始端点和终端点交换，方向取反
                /// </summary>
                public void ReverseSE()
                {
                    Geometry.zDL_3DLine objLine;
                    Geometry.Arc3D objArc;
                    // A line only needs its ends swapped. For arcs and ellipse arcs, swapping Ps
                    // and Pe alone would trace the other part of the curve, so the direction is
                    // flipped as well to keep the same curve, now run from the old end to the old
                    // start.
                    switch (this.DataType)
                    {
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
                            objLine = (Geometry.zDL_3DLine)this.Data;
                            Geometry.zDL_3DPoint.Swap(ref objLine.Ps, ref objLine.Pe);
                            break;
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
                            objArc = (Geometry.Arc3D)this.Data;
                            Geometry.zDL_3DPoint.Swap(ref objArc.Ps, ref objArc.Pe);
                            // Any direction other than cw becomes cw, so ccw becomes cw and cw
                            // becomes ccw.
                            if (objArc.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.cw)
                            {
                                objArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.ccw;
                            }
                            else
                            {
                                objArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.cw;
                            }
                            break;
                        case SteelFrame.DrawingDocument.DocumentEnums.DataType.EllipseArc:
                            SteelFrame.Document3D.typ3D.EllipseArc3D objElli;
                            objElli = (SteelFrame.Document3D.typ3D.EllipseArc3D)this.Data;
                            Geometry.zDL_3DPoint.Swap(ref objElli.Ps, ref objElli.Pe);
                            if (objElli.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.cw)
                            {
                                objElli.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.ccw;
                            }
                            else
                            {
                                objElli.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.cw;
                            }
                            break;
                    }
                }
            }

            /// <summary>
            /// 成组图形数据 - 图形合并指示类
            /// </summary>
            public class PosCombine3D : Geometry.IDLCopy<zLNMatDetail3D.Definitions.PosCombine3D>
            {
                /// <summary>
                /// 编号1
                /// </summary>
                public int DataNo1;
                /// <summary>
                /// 编号2
                /// </summary>
                public int DataNo2;

                /// <summary>
                /// 构造类
                /// </summary>
                public PosCombine3D()
                {
                    // Both indices start at -1, the same value Get_FigIndex returns when no piece
                    // matches.
                    DataNo1 = -1;
                    DataNo2 = -1;
                }
                /// <summary>
                /// 构造函数，复制
                /// </summary>
                public PosCombine3D(PosCombine3D vobjPosCombine3D)
                {
                    // this cannot be passed by ref, so a local holding it is passed and Copy fills
                    // this new instance.
                    PosCombine3D objThis = this;
                    vobjPosCombine3D.Copy(ref objThis);
                }

                /// <summary>
                /// 对象复制
                /// </summary>
                /// <param name="robjItem">引用型，结果</param>
                public void Copy(ref PosCombine3D robjItem)
                {
                    robjItem.DataNo1 = this.DataNo1;
                    robjItem.DataNo2 = this.DataNo2;
                }

            }

            /// <summary>
            /// 成组图形数据
            /// </summary>
            public class PosGroup3D : Geometry.IDLCopy<zLNMatDetail3D.Definitions.PosGroup3D>
            {
                /// <summary>
                /// 数据
                /// </summary>
                public List<PosInfo3D> PartData = new List<PosInfo3D>();
                /// <summary>
                /// 线的连接指示
                /// </summary>
                public List<PosCombine3D> PComb = new List<PosCombine3D>();

                /// <summary>
                /// 构造类
                /// </summary>
                public PosGroup3D() { }
                /// <summary>
                /// 构造函数，复制
                /// </summary>
                public PosGroup3D(PosGroup3D vobjPosGroup3D)
                {
                    // Copy fills this instance through a local reference, giving it new lists and
                    // copies of every piece and pair.
                    PosGroup3D objThis = this;
                    vobjPosGroup3D.Copy(ref objThis);
                }

                /// <summary>
                /// 在成组数据中，通过ID查找数据在集合体中的序号
                /// </summary>
                /// <param name="vintFigID">ID</param>
                /// <returns>图形数据在集合体中的序号</returns>
                public int Get_FigIndex(int vintFigID)
                {
                    // Linear search that returns the position of the first piece whose ID matches;
                    // an empty list or no match returns -1.
                    int rstIndex = -1;
                    for (int i = 0; i < this.PartData.Count; ++i)
                    {
                        if (this.PartData[i].ID == vintFigID)
                        {
                            rstIndex = i;
                            break;
                        }
                    }
                    return rstIndex;
                }
                /// <summary>
                /// 对象复制
                /// </summary>
                /// <param name="robjItem">引用型，结果</param>
                public void Copy(ref PosGroup3D robjItem)
                {
                    // New lists are created so robjItem shares no list with this group, and each
                    // piece and pair is copied through its copy constructor rather than added by
                    // reference.
                    robjItem.PartData = new List<PosInfo3D>();
                    for (int i = 0; i < this.PartData.Count; ++i)
                    {
                        PosInfo3D objInf3D = new PosInfo3D(this.PartData[i]);
                        robjItem.PartData.Add(objInf3D);
                    }
                    robjItem.PComb = new List<PosCombine3D>();
                    for (int i = 0; i < this.PComb.Count; ++i)
                    {
                        PosCombine3D objComb = new PosCombine3D(this.PComb[i]);
                        robjItem.PComb.Add(objComb);
                    }
                }
                /// <summary>
                /// 将线、弧的始端点和终端点交换，方向取反
                /// </summary>
                public void ReverseSE()
                {
                    // The list order is flipped first, then each piece swaps its own ends, so the
                    // old last piece comes first and starts at the old end point of the whole
                    // chain.
                    this.PartData.Reverse();
                    for (int i = 0; i < this.PartData.Count; ++i)
                    {
                        this.PartData[i].ReverseSE();
                    }
                    for (int i = 0; i < this.PComb.Count; ++i)
                    {
                        // Each pair index i becomes Count - i, and results past the last position
                        // become 0. With 4 pieces: 1 becomes 3, 3 becomes 1, 0 gives 4 and becomes
                        // 0, and an unset -1 gives 5 and also becomes 0.
                        this.PComb[i].DataNo1 = this.PartData.Count - this.PComb[i].DataNo1;
                        if (this.PComb[i].DataNo1 > this.PartData.Count - 1)
                        {
                            this.PComb[i].DataNo1 = 0;
                        }
                        this.PComb[i].DataNo2 = this.PartData.Count - this.PComb[i].DataNo2;
                        if (this.PComb[i].DataNo2 > this.PartData.Count - 1)
                        {
                            this.PComb[i].DataNo2 = 0;
                        }
                        // The two indices are swapped after remapping so the pair is listed in the
                        // new running order of the reversed list.
                        Geometry.CommonUtil.Swap<int>(ref this.PComb[i].DataNo1, ref this.PComb[i].DataNo2);
                    }
                }
            }
        }
    }
}
