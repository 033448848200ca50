/*
 * Draws the side view of a side-beam member into the drawing document and returns the new entity
 * IDs and helper lines through the Info structure. BuildMaterialSide first builds the member side
 * geometry and a reference line. On the thickness path, GetMatDrawSide does the drawing and its ID
 * lists are collected. On the plain path, each left and right polyline segment is added here, with
 * optional end-closing lines and edge marks. On both paths the reference line, the chosen width
 * lines and the cap lines are then copied into Info for later dimensioning.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


using SteelFrame;
using Geometry;

namespace LN
{
    public partial class zLNDrawMaterial
    {
        #region LS-REF - 부재단면의 가로, 세로 연장선과 주부재 Reference Line 가져옴 
        /// <summary>
        /// Info is both input and output. Flags such as DrawThick, FrameDataID, DrawArea and
        /// DrawMode steer the drawing. IDs are appended to the out lists rather than replacing
        /// them, so entries already in those lists stay.
        /// </summary>
        private static void BuildSideBeamLines(ref DrawTypes.DrawSideBeamMat Info, ref DrawingDocument SF)
        {
            #region 입력 → 내부변수
            DrawTypes.MatDrawSide materialDrawSide;
            zDL_Line reference;
            // This must run first, because every later step reads materialDrawSide and its
            // reference line becomes outCoreLine.
            BuildMaterialSide(ref Info, out materialDrawSide, out reference);
            #endregion

            if (Info.DrawThick == 1)
            {
                if (Info.FrameDataID == 1)
                {
                    // Set before GetMatDrawSide so the drawing step sees it; the same FrameDataID
                    // check later decides whether the IDs are split into per-line outputs.
                    materialDrawSide.ThickDataID = 1;
                }
                if (Info.PlateAddKind == DrawEnums.PlateAddKind.All)
                {
                    materialDrawSide.DrawWeldInfo = 1;
                    // The weld gap is zeroed unless DrawRectWeldGap is exactly 1.
                    if (Info.DrawRectWeldGap != 1) materialDrawSide.DrawWeldGap = 0;
                }

                GetMatDrawSide(ref materialDrawSide, ref SF);

                if (Info.FrameDataID == 1)
                {
                    // Splits the IDs that GetMatDrawSide produced into the four line outputs and
                    // the thickness outputs with their line types. The left and right thickness ID
                    // lists are added to outDataID only in this case.
                    SplitMatDrawSideIds(1, ref materialDrawSide, ref SF, ref reference,
                        out Info.outDataID_Line1, out Info.outDataID_Line2, out Info.outDataID_Line3, out Info.outDataID_Line4,
                        out Info.outDataID_Thick2, out Info.outDataID_Thick2_LineType, out Info.outDataID_Thick4, out Info.outDataID_Thick4_LineType);
                    Info.outDataID.AddRange(materialDrawSide.outLTDataID);
                    Info.outDataID.AddRange(materialDrawSide.outRTDataID);
                }

                // These lists are collected whatever FrameDataID is.
                Info.outDataID.AddRange(materialDrawSide.outLDataID);
                Info.outDataID.AddRange(materialDrawSide.outRDataID);
                Info.outDataID.AddRange(materialDrawSide.outCloseID);
                Info.outLEdgeID.AddRange(materialDrawSide.outLEdgeID);
                Info.outREdgeID.AddRange(materialDrawSide.outREdgeID);
                Info.outLEndLine.AddRange(materialDrawSide.outLEndLine);
                Info.outREndLine.AddRange(materialDrawSide.outREndLine);
            }
            else
            {
                #region 단면폭 치수선 생성
                // With at most one member line the range stays 0..0, so only MatLine[0] is drawn.
                // With more lines, GetPartRange narrows the range for this face and view, and both
                // ends are inclusive.
                int Index_Dim_Start = 0;
                int Index_Dim_End = 0;
                if (materialDrawSide.MatLine.Count > 1)
                {
                    GetPartRange(ref materialDrawSide.Material, materialDrawSide.FaceNo, materialDrawSide.DView, out Index_Dim_Start, out Index_Dim_End);
                }

                for (int s = Index_Dim_Start; s <= Index_Dim_End; s++)
                {
                    DrawTypes.MatLine matline = (DrawTypes.MatLine)materialDrawSide.MatLine[s];
                    // One FLine is reused for every segment; Ps and Pe are overwritten before each
                    // Add.
                    DrawingDocument.DocumentTypes.FLine FLine = new DrawingDocument.DocumentTypes.FLine();

                    #region 부재 Solid Line 생성
                    // A polyline of n points gives n-1 solid segments, so 4 PosL points add 3 IDs
                    // and a single point adds none.
                    for (int i = 0; i < matline.PosL.Count - 1; i++)
                    {
                        FLine.Ps = matline.PosL[i];
                        FLine.Pe = matline.PosL[i + 1];
                        Info.outDataID.Add(SF.Real.Add(ref Info.FHeader_Solid, ref FLine));
                    }
                    for (int i = 0; i < matline.PosR.Count - 1; i++)
                    {
                        FLine.Ps = matline.PosR[i];
                        FLine.Pe = matline.PosR[i + 1];
                        Info.outDataID.Add(SF.Real.Add(ref Info.FHeader_Solid, ref FLine));
                    }
                    #endregion

                    #region Line 끝점 Close 생성
                    if (materialDrawSide.LfClose == 1)
                    {
                        // By these two checks, DrawArea 0 closes both ends, 1 only the start end
                        // and 2 only the finish end.
                        if (Info.DrawArea == 0 || Info.DrawArea == 1)
                        {
                            DrawingDocument.DocumentTypes.FHeader fHeader = Info.FHeader_Solid;
                            // LfCloseHKind 1 switches the closing line from the solid header to
                            // the dotted one.
                            if (materialDrawSide.LfCloseHKind == 1) fHeader = Info.FHeader_Dot;

                            // The start close joins the first points of the left and right
                            // polylines and is also recorded in outLEndLine.
                            FLine.Ps = matline.PosL[0];
                            FLine.Pe = matline.PosR[0];
                            Info.outDataID.Add(SF.Real.Add(ref fHeader, ref FLine));
                            Info.outLEndLine.Add(new zDL_Line(ref FLine.Ps, ref FLine.Pe));
                        }
                    }

                    if (materialDrawSide.RgClose == 1)
                    {
                        if (Info.DrawArea == 0 || Info.DrawArea == 2)
                        {
                            DrawingDocument.DocumentTypes.FHeader fHeader = Info.FHeader_Solid;
                            if (materialDrawSide.RgCloseHKind == 1) fHeader = Info.FHeader_Dot;

                            // The finish close joins the last points of both polylines and is
                            // recorded in outREndLine.
                            FLine.Ps = matline.PosL[matline.PosL.Count - 1];
                            FLine.Pe = matline.PosR[matline.PosR.Count - 1];
                            Info.outDataID.Add(SF.Real.Add(ref fHeader, ref FLine));
                            Info.outREndLine.Add(new zDL_Line(ref FLine.Ps, ref FLine.Pe));
                        }
                    }
                    #endregion
                }

                #region 부재 끝단 모데 선
                // DrawEdge is called with side 0 for the left edge and 1 for the right, each with
                // a null line info. After each call, the matching edge ID list from
                // materialDrawSide is appended to Info.
                if (materialDrawSide.LfEdge != null || materialDrawSide.RgEdge != null)
                {
                    zLNMaterialSide.Types.DataMatDrawD dataMatD = new zLNMaterialSide.Types.DataMatDrawD();
                    dataMatD.FHeader_Solid = materialDrawSide.FHeader_Solid;
                    dataMatD.FHeader_Dot = materialDrawSide.FHeader_Dot;

                    if (materialDrawSide.LfEdge != null)
                    {
                        zLNMaterialSide.Types.MatLineInfo matLineInfo = null;
                        DrawEdge(0, ref materialDrawSide, ref dataMatD, ref matLineInfo, ref SF);
                        Info.outLEdgeID.AddRange(materialDrawSide.outLEdgeID);
                    }
                    if (materialDrawSide.RgEdge != null)
                    {
                        zLNMaterialSide.Types.MatLineInfo matLineInfo = null;
                        DrawEdge(1, ref materialDrawSide, ref dataMatD, ref matLineInfo, ref SF);
                        Info.outREdgeID.AddRange(materialDrawSide.outREdgeID);
                    }
                }
                #endregion
                #endregion
            }

            #region 반환 변수
            Info.outCoreLine = reference;
            #endregion

            #region Dim - Width Line Save
            // Case1 is the relation that lets a PosL start point replace the stored outRWidthLine;
            // Case2 is the relation that lets a PosR start point replace the stored outLWidthLine.
            Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult Case1_RgLine = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.LineInPoint__PointOutLineS;
            Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult Case2_LfLine = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.LineOutPoint__PointOutLineS;

            if (Info.DrawSideAuto == 0 && Info.DrawMode == 1)
            {
                // Only when DrawSideAuto is 0 and DrawMode is 1: if the reference runs toward
                // smaller X (for example Ps.X 100 to Pe.X 0), the two cases swap, which flips the
                // relation that triggers a replacement.
                if (Info.outCoreLine.Ps.X > Info.outCoreLine.Pe.X)
                {
                    Case1_RgLine = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.LineOutPoint__PointOutLineS;
                    Case2_LfLine = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.LineInPoint__PointOutLineS;
                }
            }

            // This loop covers every member line, not just the range drawn on the plain path.
            for (int s = 0; s < materialDrawSide.MatLine.Count; s++)
            {
                DrawTypes.MatLine matLine = (DrawTypes.MatLine)materialDrawSide.MatLine[s];

                byte isPush_Rg = 0;
                // An empty list is filled from the current member line. Otherwise the list is
                // replaced only when this line's first PosL point has the Case1 relation to the
                // first stored segment, so after a replacement the list holds only this member
                // line's segments.
                if (Info.outRWidthLine.Count == 0)
                {
                    isPush_Rg = 1;
                }
                else
                {
                    Geometry.zDL_Point point = matLine.PosL[0];
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref point, ref Info.outRWidthLine[0].Ps, ref Info.outRWidthLine[0].Pe) == Case1_RgLine)
                    {
                        Info.outRWidthLine.Clear();
                        isPush_Rg = 1;
                    }
                }

                if (isPush_Rg == 1)
                {
                    // PosL feeds the right width lines here, and PosR feeds the left width lines
                    // below.
                    for (int i = 0; i < matLine.PosL.Count - 1; i++)
                        Info.outRWidthLine.Add(new zDL_Line(matLine.PosL[i], matLine.PosL[i + 1]));
                }

                byte isPush_Lf = 0;
                if (Info.outLWidthLine.Count == 0)
                {
                    isPush_Lf = 1;
                }
                else
                {
                    Geometry.zDL_Point point = matLine.PosR[0];
                    // Same replacement test for the left width lines, using the first PosR point
                    // and Case2.
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref point, ref Info.outLWidthLine[0].Ps, ref Info.outLWidthLine[0].Pe) == Case2_LfLine)
                    {
                        Info.outLWidthLine.Clear();
                        isPush_Lf = 1;
                    }
                }

                if (isPush_Lf == 1)
                {
                    for (int i = 0; i < matLine.PosR.Count - 1; i++)
                        Info.outLWidthLine.Add(new zDL_Line(matLine.PosR[i], matLine.PosR[i + 1]));
                }
            }
            #endregion

            #region Cap - Line Save
            // The cap lines are copied unchanged from materialDrawSide on both drawing paths.
            Info.outCapL_LineS = materialDrawSide.outCapL_LineS;
            Info.outCapL_LineE = materialDrawSide.outCapL_LineE;
            Info.outCapR_LineS = materialDrawSide.outCapR_LineS;
            Info.outCapR_LineE = materialDrawSide.outCapR_LineE;
            #endregion
        }
        #endregion
    }
}
