/*
 * Geometry helpers for the rectangle a stiffener section occupies on a plate, plus the data types
 * and enums used to draw it. Get_BzMaterialRectWidth takes the section height from GetMatVH and
 * splits it into left and right widths based on the pairing, the shape and the side the section
 * sits on. GetDataMatCenter adds up to two centre lines of a four-point plate to a drawing and
 * records their ids. Get_RectCoreBasisFaceNo maps a material's shape and placement to a face
 * number and a half-thickness offset. Get_BzMaterialRect builds the six-point outline and four
 * face tags through GetMatRect.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNMaterialRect
    {
        #region -- Path Path Path Path for Super Fake Path Path Path Path --

        /////////////////////////////////////////////////////////////////////////////////////////////////
        // API - Get_BzMaterialRectWidth
        public static void Get_BzMaterialRectWidth(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMaterialInfo, zLNSFDLiner.Enums.MaterialSet venmSet, out double rdblWidthL, out double rdblWidthR)
        {
            // vobjMaterialInfo :: Material:: Shape  :: 형강의 형태
            // vobjMaterialInfo :: Material:: Head   :: 형강의 너비 
            // vobjMaterialInfo :: Material:: Body   :: 형강의 높이 
            // vobjMaterialInfo :: Material:: Leg    :: 형강의 Thick (플랜지, 웹)
            // vobjMaterialInfo :: Pair              :: 보강재가 짝으로 붙는지 여부 (single, pair1, pair2, pair3, pair4
            // vobjMaterialInfo :: Center            :: 중심에 붙이지 않아도 될 경우... 모재의 너비를 결정해줄 값이 필요... 예로 핀보강재 길이

            // venmSet :: MaterialSet :: 형강의 위치 :: 형강이 배치된 면은 어디?

            // rdblWidthL, out double rdblWidthR       :: 보강재 출력 너비

            rdblWidthL = 0.0D;
            // Both outputs start at zero, so any path through the switches leaves defined values.
            rdblWidthR = 0.0D;

            double dblWidth;
            double dblHeight;

            // 형강의 길이 결정 .. 계산 단계
            GetMatVH(ref vobjMaterialInfo.Material, venmSet, out dblWidth, out dblHeight);

            // 보강재가 중심에 없으면 ..   형강의 P 길이를 이용한다..
            double dblLen = vobjMaterialInfo.Center;
            // A Center of zero means the stiffener is centred, so the split point falls at
            // mid-height. For example, height 100 gives dblLen 50 and a 50/50 split.
            if (dblLen == 0.0D)
                dblLen = dblHeight * 0.5D;

            // For Pair2 to Pair4, only vertical placements are resolved here. Horizontal
            // placements drop to the final split switch at the end.
            if (vobjMaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.Pair2
                || vobjMaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.Pair3
                || vobjMaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.Pair4)          // 보강파이
            {
                switch (venmSet)
                {
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                        // 웹
                        rdblWidthL = dblHeight + vobjMaterialInfo.BzSpan * 0.5D;
                        rdblWidthR = rdblWidthL;
                        return;
                }
            }
            else if (vobjMaterialInfo.Pair == SteelFrame.BarModel.BarEnums.Pair.Pair5)
            {
                // For Pair5 both shape branches give the same result: half the height on each side
                // when vertical, or height plus half of BzSpan otherwise. Every case returns here.
                if (true == SteelFrame.BarModel.Check_ShapeL(vobjMaterialInfo.Material.Shape))
                {
                    switch (venmSet)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                            //웹
                            rdblWidthL = dblHeight * 0.5D;
                            rdblWidthR = rdblWidthL;
                            return;

                        default:
                            // 플랜지
                            rdblWidthL = dblHeight + vobjMaterialInfo.BzSpan * 0.5D;
                            rdblWidthR = rdblWidthL;
                            return;
                    }
                }
                else
                {
                    switch (venmSet)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                            //웹
                            rdblWidthL = dblHeight * 0.5D;
                            rdblWidthR = rdblWidthL;
                            return;

                        default:
                            // 플랜지
                            rdblWidthL = dblHeight + vobjMaterialInfo.BzSpan * 0.5D;
                            rdblWidthR = rdblWidthL;
                            return;
                    }
                }

            }
            else
            {
                // Single and the other remaining pairings: an L shape extends only to the side it
                // is set on, and any other shape is split evenly when vertical.
                if (true == SteelFrame.BarModel.Check_ShapeL(vobjMaterialInfo.Material.Shape))
                {
                    switch (venmSet)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                            // 웹 좌측..
                            rdblWidthL = dblHeight;
                            rdblWidthR = 0;
                            return;

                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                            //웹 우측..
                            rdblWidthL = 0;
                            rdblWidthR = dblHeight;
                            return;
                    }

                }
                else
                {
                    switch (venmSet)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                            //웹
                            rdblWidthL = dblHeight * 0.5D;
                            rdblWidthR = rdblWidthL;
                            return;
                    }

                }
            }

            // Reached by horizontal placements, or by any placement not handled above. The height
            // is split at dblLen, and the left-hand sets take dblLen on the left. For example,
            // height 100 with Center 30 gives L=30 and R=70 for HorizontalLeftUp, and L=70 and
            // R=30 for HorizontalRightUp.
            switch (venmSet)
            {
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:

                    //정위치 Height -- 우측..
                    rdblWidthL = dblLen;
                    rdblWidthR = dblHeight - dblLen;
                    break;

                default:
                    //정위치 Height -- 좌측..
                    rdblWidthL = dblHeight - dblLen;
                    rdblWidthR = dblLen;
                    break;
            }
        }

        // Path Path Path Path Path Path Path Path for Super Fake Path Path Path Path Path Path Path Path
        #endregion

        #region -- Path Path Path Path for Rect API Path Path Path Path --

        /////////////////////////////////////////////////////////////////////////////////////////////////
        // API - GetDataMatCenter // 사각플레이트 면 중심 GetData
        public static void GetDataMatCenter(MaterialRectTypes.DataMatCenter robjData, ref SteelFrame.DrawingDocument robjF6x)
        {
            // outDataID is replaced on every call. It ends with zero, one or two ids, one for each
            // centre line whose ends were both found.
            robjData.outDataID = new List<int>();

            Geometry.zDL_Line usrLineX = new Geometry.zDL_Line();               // 사각플레이트 중심 라인 X
            usrLineX.Ps = robjData.CorePos;
            // Makes the X line start at CorePos and follow the direction of edge
            // RectPos[0]→RectPos[1]. The line is then clipped to the plate by crossing the two
            // side edges.
            Geometry.zDLCAD.Move.PointOnLineHEx(100, ref robjData.RectPos[0], ref robjData.RectPos[1], ref usrLineX.Ps, ref usrLineX.Pe);

            SteelFrame.DrawingDocument.DocumentTypes.FLine usrLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            // The line is added only if it crosses both edge 0–3 and edge 1–2. Its ends become
            // those crossing points, so the drawn line spans exactly across the plate. RectPos
            // must therefore hold at least four corners.
            if ((true == Geometry.zDLCAD.Cross.LineToLine(ref usrLineX.Ps, ref usrLineX.Pe, ref robjData.RectPos[0], ref robjData.RectPos[3], ref usrLine.Ps)
                && (true == Geometry.zDLCAD.Cross.LineToLine(ref usrLineX.Ps, ref usrLineX.Pe, ref robjData.RectPos[1], ref robjData.RectPos[2], ref usrLine.Pe))))
            {
                // robjF6x.Real.Add stores the line under the caller's header and returns its id,
                // which is collected so the caller can find the new entity.
                robjData.outDataID.Add(robjF6x.Real.Add(ref robjData.FHeader, ref usrLine));
            }

            Geometry.zDL_Line usrLineY = new Geometry.zDL_Line();               // 사각플레이트 중심 라인 Y
            usrLineY.Ps = robjData.CorePos;
            // Makes the Y line through CorePos along edge RectPos[0]→RectPos[3]. It is clipped
            // against edges 0–1 and 3–2.
            Geometry.zDLCAD.Move.PointOnLineHEx(100, ref robjData.RectPos[0], ref robjData.RectPos[3], ref usrLineY.Ps, ref usrLineY.Pe);
            // A fresh FLine is used so the Y line does not start from the X line's endpoints.
            usrLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            if ((true == Geometry.zDLCAD.Cross.LineToLine(ref usrLineY.Ps, ref usrLineY.Pe, ref robjData.RectPos[0], ref robjData.RectPos[1], ref usrLine.Ps)
                && (true == Geometry.zDLCAD.Cross.LineToLine(ref usrLineY.Ps, ref usrLineY.Pe, ref robjData.RectPos[3], ref robjData.RectPos[2], ref usrLine.Pe))))
            {
                robjData.outDataID.Add(robjF6x.Real.Add(ref robjData.FHeader, ref usrLine));
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        // API - Get_RectCoreBasisFaceNo
        public static void Get_RectCoreBasisFaceNo(zLNSFDLiner vobj_zLNSFDLiner, int vintBzMstID, zLNSFDLiner.Enums.MaterialSet venmSet, out byte rbytCoreFaceNo, out double rdblThickOffset)
        {
            // Face 0 with offset 0 is the result whenever the material lookup fails or the shape
            // has no rule below.
            rbytCoreFaceNo = 0;
            rdblThickOffset = 0.0D;

            SteelFrame.BarModel.BarTypes.Material usrMaterial;
            // Uses the material registered under vintBzMstID in the given zLNSFDLiner. If it is
            // not found, the zeroed outputs are kept.
            if (vobj_zLNSFDLiner.Get_BzMaterial(vintBzMstID, out usrMaterial) == false)
                return;

            // 단면 형상에 따른 오프싯 ..,
            switch (usrMaterial.Shape)
            {
                case SteelFrame.BarModel.BarEnums.Shape.H:
                case SteelFrame.BarModel.BarEnums.Shape.T:
                case SteelFrame.BarModel.BarEnums.Shape.Rip:
                    // 웹 기준.. z-Face
                    rdblThickOffset = usrMaterial.WT * 0.5D;
                    break;

                case SteelFrame.BarModel.BarEnums.Shape.A:
                case SteelFrame.BarModel.BarEnums.Shape.Pin:
                    // 플랜지 기준.. l-Face
                    rdblThickOffset = usrMaterial.FT * 0.5D;
                    break;

                case SteelFrame.BarModel.BarEnums.Shape.TW:
                // These shapes return before any face is chosen, so both outputs stay zero.
                case SteelFrame.BarModel.BarEnums.Shape.PinW:
                    // 웹이 상부..
                    return;

                default:
                    return;
            }

            // 수직 .. face1, face3...,  수평.. 면 face2, face4..
            switch (venmSet)
            {
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                    rbytCoreFaceNo = 1;
                    break;


                case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                    rbytCoreFaceNo = 3;
                    break;

                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                    rbytCoreFaceNo = 4;
                    break;

                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                    rbytCoreFaceNo = 2;
                    break;

            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        // API - Get_BzMaterialRect
        public static void Get_BzMaterialRect(SteelFrame.BarModel.BarTypes.Material vobjBzMaterial, zLNSFDLiner.Enums.MaterialSet venmSet,
                                              zLNSFDLiner.Enums.MaterialBasisFLG venmBasisFLG, zLNSFDLiner.Enums.MaterialBasisWEB venmBasisWEB,
                                              out Geometry.zDL_Point[] rusrRectPos, out zLNSFDLiner.Enums.MaterialCoordFace[] renmMaterialCoordFace)
        {
            // Only Material is filled in. The other MaterialInfo fields keep their defaults for
            // GetMatRect.
            SteelFrame.BarModel.BarTypes.MaterialInfo usrMaterialInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
            usrMaterialInfo.Material = vobjBzMaterial;

            Geometry.zDL_Point usrPos = new Geometry.zDL_Point(0, 0);
            // Core is treated as Center for both flange and web basis, so GetMatRect never
            // receives Core from this path.
            if (venmBasisFLG == zLNSFDLiner.Enums.MaterialBasisFLG.Core)
                venmBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Center;
            if (venmBasisWEB == zLNSFDLiner.Enums.MaterialBasisWEB.Core)
                venmBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Center;

            // Six slots for the outline and four face tags; MstRectList uses the same sizes. The
            // rectangle is built at the origin with 0 as the fifth argument.
            rusrRectPos = new Geometry.zDL_Point[6];
            renmMaterialCoordFace = new zLNSFDLiner.Enums.MaterialCoordFace[4];
            GetMatRect(ref usrMaterialInfo, venmSet, venmBasisFLG, venmBasisWEB, 0, usrPos, ref rusrRectPos, ref renmMaterialCoordFace);

            // Whatever GetMatRect placed in slot 0 is replaced, so slots 0 and 5 hold the same
            // point after this call.
            rusrRectPos[0] = rusrRectPos[5];        //  마지막 꼭지점을 첫 꼭지점으로...
        }

        // Path Path Path Path Path Path for Rect API Path Path Path Path Path Path Path Path
        #endregion



        #region -- TYP TYP TYP for Structure TYP TYP TYP --

        public static class MaterialRectTypes
        {
            // TYP_DataMatRect
            public class DataMatRect
            {
                /// <summary>
                /// Input set for a material rectangle draw. It defaults to VerticalUpRight with
                /// Center basis at the origin.
                /// </summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo MaterialInfo;
                public zLNSFDLiner.Enums.MaterialSet MaterialSet;
                public zLNSFDLiner.Enums.MaterialBasisFLG MaterialBasisFLG;
                public zLNSFDLiner.Enums.MaterialBasisWEB MaterialBasisWEB;
                public Geometry.zDL_Point DrawPos;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader;

                public DataMatRect()
                {
                    MaterialInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    MaterialSet = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
                    MaterialBasisFLG = LN.zLNSFDLiner.Enums.MaterialBasisFLG.Center;
                    MaterialBasisWEB = LN.zLNSFDLiner.Enums.MaterialBasisWEB.Center;
                    DrawPos = Geometry.zDL_Point.Zero;
                    FHeader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
                }
            }

            // TYP_DataMatDraw
            public class DataMatDraw : Geometry.IDLCopy<MaterialRectTypes.DataMatDraw>
            {
                public SteelFrame.BarModel.BarTypes.Material Material;
                public LN.zLNSFDLiner.Enums.MaterialSet MaterialSet;
                public double SB_Rise;
                public byte ColuR;
                public byte DrawThick;
                public byte CTWebCut;
                public Geometry.zDL_Point[] RectPos = new Geometry.zDL_Point[4];
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader;
                public System.Collections.Generic.List<int> outGroupID;

                public DataMatDraw()
                {
                    Material = new SteelFrame.BarModel.BarTypes.Material();
                    MaterialSet = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
                    SB_Rise = 0;
                    ColuR = 0;
                    DrawThick = 0;
                    CTWebCut = 0;
                    FHeader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
                }

                // IDLCopy member
                public void Copy(ref MaterialRectTypes.DataMatDraw robjItem)
                {
                    // Copies only Material, RectPos, MaterialSet and FHeader, with Material and
                    // FHeader through their copy constructors. SB_Rise, ColuR, DrawThick, CTWebCut
                    // and outGroupID keep the target's values.
                    robjItem.Material = new SteelFrame.BarModel.BarTypes.Material(this.Material);
                    // The loop is bounded by the target's RectPos length, so both arrays need at
                    // least that many points.
                    for (int s = 0; s < robjItem.RectPos.Length; s++)
                    {
                        robjItem.RectPos[s] = this.RectPos[s];
                    }

                    robjItem.MaterialSet = this.MaterialSet;
                    robjItem.FHeader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader(ref this.FHeader);
                }
            }

            // TYP_MstMatRctSet
            public class MstRectList
            {
                /// <summary>
                /// Sized to match the arrays from Get_BzMaterialRect: six outline points and four
                /// face tags.
                /// </summary>
                public Geometry.zDL_Point[] RectPos = new Geometry.zDL_Point[6];
                public LN.zLNSFDLiner.Enums.MaterialCoordFace[] MaterialCoordFace = new LN.zLNSFDLiner.Enums.MaterialCoordFace[4];

                public LN.zLNSFDLiner.Enums.MaterialSet MaterialSet;

                /// <summary>
                /// Defaults to None, meaning no face is marked.
                /// </summary>
                public LN.zLNSFDLiner.Enums.MaterialCoordFacePos InvalidConFace;

                public MstRectList()
                {
                    MaterialSet = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
                    InvalidConFace = LN.zLNSFDLiner.Enums.MaterialCoordFacePos.None;
                }
            }

            /// <summary>
            /// One output point of a figure. It is either a plain point typed LineTb, or a circle
            /// of radius R centred on Pos typed Arc.
            /// </summary>
            public class PosInfo
            {
                public Geometry.zDL_Point Pos;
                public SteelFrame.DrawingDocument.DocumentEnums.DataType DataType;
                public SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc FEllipseArc;

                public double R;
                public byte FaceNo;
                public byte FaceEx;
                public PosInfo(Geometry.zDL_Point vusrPos, byte vbytFaceNo, byte vbytFaceEx)
                {
                    Pos.X = vusrPos.X;
                    Pos.Y = vusrPos.Y;

                    DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.LineTb;

                    FEllipseArc = new SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc();
                    // The arc centre always equals Pos, even when the point stays a line type.
                    FEllipseArc.Pc.X = Pos.X;
                    FEllipseArc.Pc.Y = Pos.Y;

                    R = 0.0D;
                    FaceNo = vbytFaceNo;
                    FaceEx = vbytFaceEx;
                }

                public PosInfo(Geometry.zDL_Point vusrPos, byte vbytFaceNo)
                    : this(vusrPos, vbytFaceNo, 0)
                {
                }

                public PosInfo(Geometry.zDL_Point vusrPos, double vdblR, byte vbytFaceNo)
                    : this(vusrPos, vdblR, vbytFaceNo, 0)
                {
                }

                public PosInfo(Geometry.zDL_Point vusrPos, double vdblR, byte vbytFaceNo, byte vbytFaceEx)
                    : this(vusrPos, vbytFaceNo, vbytFaceEx)
                {
                    // A zero radius keeps the LineTb type and R at 0. Any other value turns the
                    // point into a circle.
                    if (vdblR != 0.0D)
                    {
                        DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc;

                        // LPos and SPos both lie R from the centre, on the X and Y axes. With
                        // equal axes the ellipse arc is a circle. For example, centre (10,0) with
                        // R 5 gives LPos (15,0) and SPos (10,5).
                        FEllipseArc.LPos.X = FEllipseArc.Pc.X + vdblR;
                        FEllipseArc.LPos.Y = FEllipseArc.Pc.Y;

                        FEllipseArc.SPos.X = FEllipseArc.Pc.X;
                        FEllipseArc.SPos.Y = FEllipseArc.Pc.Y + vdblR;

                        R = vdblR;
                    }
                }

                /// <summary>
                /// The arc is copied through FEllipseArc's own copy constructor.
                /// </summary>
                public PosInfo(MaterialRectTypes.PosInfo vobjItem)                 // 복사 생성자..
                {
                    Pos = vobjItem.Pos;
                    DataType = vobjItem.DataType;
                    FEllipseArc = new SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc(ref vobjItem.FEllipseArc);

                    FaceNo = vobjItem.FaceNo;
                    FaceEx = vobjItem.FaceEx;
                }
            }

            // 실제 출력함수에서 사용되는 자료형!!! list<PosGroup>              
            public class PosGroup
            {
                /// <summary>
                /// One figure's points in order. The list is created empty with the object.
                /// </summary>
                public System.Collections.Generic.List<MaterialRectTypes.PosInfo> PDat = new System.Collections.Generic.List<MaterialRectTypes.PosInfo>();
            }

            // TYP_MatCorePos
            public class DataMatCore
            {
                public SteelFrame.BarModel.BarTypes.Material Material;
                public LN.zLNSFDLiner.Enums.MaterialSet MaterialSet;
                public SteelFrame.BarModel.BarEnums.Pair Pair;       // Single, Pair...
                public Geometry.zDL_Point[] RectPos = new Geometry.zDL_Point[4];

                public DataMatCore()
                {
                    Material = new SteelFrame.BarModel.BarTypes.Material();
                    MaterialSet = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
                    Pair = SteelFrame.BarModel.BarEnums.Pair.Single;
                }
            }

            // Weld Line Frame Data
            public class MatWeldLine
            {
                public SteelFrame.BarModel.BarTypes.Material Material;
                public LN.zLNSFDLiner.Enums.MaterialSet MaterialSet;

                public byte ColuR;

                // 리스트를 뼈대으로 하고, 값은 배열 주소를 사용한다...  딕셔너리 패턴이다...
                public System.Collections.Generic.Dictionary<MaterialRectEnums.WeldLineKind, System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>> outWeldLine;         // 용접선용..
                public System.Collections.Generic.Dictionary<MaterialRectEnums.WeldLineKind, System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>> outWeldLineIn;       // 용접선용(Inner)..

                public double outMaxThick;
                public int outMaxThickStd;

                public Geometry.zDL_Point[] RectPos = new Geometry.zDL_Point[4];

                public MatWeldLine()
                {
                    Material = new SteelFrame.BarModel.BarTypes.Material();
                    MaterialSet = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;

                    ColuR = 0;

                    outWeldLine = null;
                    outWeldLineIn = null;

                    outMaxThick = 0;
                    outMaxThickStd = 0;
                }
            }

            // TYP_DataMatCenter
            public class DataMatCenter : Geometry.IDLCopy<MaterialRectTypes.DataMatCenter>
            {
                public Geometry.zDL_Point CorePos;
                public Geometry.zDL_Point[] RectPos = new Geometry.zDL_Point[4];

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader;
                public System.Collections.Generic.List<int> outDataID;

                public DataMatCenter()
                {
                    CorePos = Geometry.zDL_Point.Zero;
                    FHeader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
                }

                // IDLCopy member
                public void Copy(ref MaterialRectTypes.DataMatCenter robjItem)
                {
                    // Copies the centre, corners and a new FHeader built from this one. outDataID
                    // is not copied.
                    robjItem.CorePos = this.CorePos;
                    for (int s = 0; s < robjItem.RectPos.Length; s++)
                    {
                        robjItem.RectPos[s] = this.RectPos[s];
                    }

                    robjItem.FHeader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader(ref this.FHeader);
                }
            }

        }

        // TYP
        #endregion



        #region -- ENM ENM ENM for Structure --

        public static class MaterialRectEnums
        {
            /// <summary>
            /// Keys for the weld line dictionaries in MatWeldLine: flange up and down, web, four
            /// Colu entries, and Etc.
            /// </summary>
            public enum WeldLineKind : byte { Etc = 0, FlgUp = 1, FlgDn = 2, Web = 3, Colu1 = 4, Colu2 = 5, Colu3 = 6, Colu4 = 7, }

            public enum BasisSide : byte { Core = 0, Up = 1, Down = 2, Center = 3, DeckFace = 4, }

            public enum WeldInOut : byte { OutLine = 1, InLine = 2, }

            public enum WeldFig : byte { Thick = 1, Special = 2, }

            /// <summary>
            /// Names the four sides of a rectangle with the values 0 to 3.
            /// </summary>
            public enum RectPos : byte { Up = 0, Left = 1, Right = 2, Down = 3, }
        }
        


        // ENM
        #endregion

    }    // class end ------------------
}
