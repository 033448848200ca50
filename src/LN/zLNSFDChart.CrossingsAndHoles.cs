/*
 * Finds where two guide lines cross a set of 2D figures, and gathers hole data for charts.
 * FindLineCrossings searches every figure and picks a crossing for each of the two lines.
 * FindNearestCrossings then looks only at the one figure chosen that way. The three hole methods
 * read bolt connections, secondary holes, plate holes and sleeves through basisInfo.zLNSFDLiner
 * and collect drill diameters. Each of them passes the diameters to CheckHoleSizes, which sets the
 * narrowness and extra-connect flags, and then ORs in its own extra-connect flag from odd-shaped
 * holes.
 */
using System;
using System.Collections.Generic;

using Geometry;
using static LN.zLNSFDLiner.Types;
using static LN.zLNSFDLiner.Enums;


namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        /// <summary>
        /// Finds one crossing figure and point for each of the two lines a_i_AB1 and a_i_AB2. When
        /// every figure is a Line, the last accepted line in list order wins. When any figure is of
        /// another kind, the crossing nearest the guide line's start point Ps wins. a_o_IsExist
        /// becomes true only when both lines found a crossing.
        /// </summary>
        private static void FindLineCrossings(ref List<Figure2D> a_i_Figure, ref zDL_Line a_i_AB1, ref zDL_Line a_i_AB2, ref bool a_o_IsExist, ref int a_o_CrossFigureNo1, ref int a_o_CrossFigureNo2, out zDL_Point a_o_CrossPoint1, out zDL_Point a_o_CrossPoint2)
        {
            // Outputs are reset first, so every early return leaves IsExist false, both figure
            // numbers -1 and default points.
            a_o_IsExist = false;
            a_o_CrossFigureNo1 = -1;
            a_o_CrossFigureNo2 = -1;
            a_o_CrossPoint1 = new zDL_Point();
            a_o_CrossPoint2 = new zDL_Point();

            //****算出****
            bool Exist = false;
            // Exist becomes true as soon as one figure is not a Line, and that switches to the
            // nearest-crossing search below. An empty list leaves Exist false, and the line-only
            // branch then returns with no result.
            for (int i = 0; i < a_i_Figure.Count; i++)
            {
                if (a_i_Figure[i].Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
                {
                    Exist = true;
                    break;
                }
            }
            int CrossFigureNo1 = -1;
            int CrossFigureNo2 = -1;
            zDL_Point CrossPoint1 = new zDL_Point();
            zDL_Point CrossPoint2 = new zDL_Point();
            // Line-only case: each segment is tested against both guide lines in the same pass.
            if (Exist == false)
            {
                for (int i = 0; i < a_i_Figure.Count; i++)
                {
                    zDL_Line Line = new zDL_Line();
                    Line = (zDL_Line)a_i_Figure[i].Figure;
                    zDL_Point WkPoint1 = new zDL_Point();
                    // LineToLine writes the intersection of the two lines into WkPoint1. The two
                    // checks below then decide whether that point is used.
                    zDLCAD.Cross.LineToLine(ref Line, ref a_i_AB1, ref WkPoint1);
                    // A point is accepted only if it lies on the figure segment and
                    // RelationLineToPoint reports the guide line's start point Ps as Online with
                    // respect to that segment's end points.
                    if (zDLCAD.Check.PointOnLine(ref WkPoint1, ref Line) == true && zDLCAD.Check.RelationLineToPoint(ref a_i_AB1.Ps, ref Line.Ps, ref Line.Pe) == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Online)
                    {
                        // No distance is compared here, so a later accepted line overwrites an
                        // earlier one. For example, if figures 0 and 3 both pass for AB1,
                        // CrossFigureNo1 ends as 3.
                        CrossFigureNo1 = i;
                        CrossPoint1 = WkPoint1;
                    }
                    zDL_Point WkPoint2 = new zDL_Point();
                    zDLCAD.Cross.LineToLine(ref Line, ref a_i_AB2, ref WkPoint2);
                    if (zDLCAD.Check.PointOnLine(ref WkPoint2, ref Line) == true && zDLCAD.Check.RelationLineToPoint(ref a_i_AB2.Ps, ref Line.Ps, ref Line.Pe) == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Online)
                    {
                        CrossFigureNo2 = i;
                        CrossPoint2 = WkPoint2;
                    }
                }
                // Both guide lines must have found a crossing. If either stayed -1, the method
                // returns and the outputs keep their reset values.
                if (CrossFigureNo1 == -1 || CrossFigureNo2 == -1)
                {
                    return;
                }
            }
            else
            {
                // Both guide lines are put in a list so the same nearest-crossing search runs once
                // for AB1 (ABLoop 0) and once for AB2 (ABLoop 1).
                List<zDL_Line> WkAB = new List<zDL_Line>();
                WkAB.Add(a_i_AB1);
                WkAB.Add(a_i_AB2);

                for (int ABLoop = 0; ABLoop < WkAB.Count; ABLoop++)
                {
                    // MinLength, CP and FigNo are the running best for the current guide line.
                    // They restart for each guide line, so AB2's result does not depend on AB1's.
                    double MinLength = double.MaxValue;
                    zDL_Point CP = new zDL_Point();
                    int FigNo = -1;
                    zDL_Line WkLine = new zDL_Line();
                    WkLine = WkAB[ABLoop];
                    for (int FigLoop = 0; FigLoop < a_i_Figure.Count; FigLoop++)
                    {
                        // Only the five kinds below are tested. A figure of any other kind adds no
                        // crossing and leaves the running best unchanged.
                        switch (a_i_Figure[FigLoop].Kind)
                        {
                            case zLNSFDLiner.Enums.Figure2DKind.Circle:
                                {
                                    zDL_Circ Circ = new zDL_Circ();
                                    Circ = (zDL_Circ)a_i_Figure[FigLoop].Figure;
                                    List<zDL_Point> WkCP = new List<zDL_Point>();
                                    // Every point returned for a circle counts with no on-segment
                                    // check. The one nearest Ps is kept. For example, with Ps at
                                    // (0,0) and crossings at distances 5 and 15, the point at 5 is
                                    // kept unless a closer one appears later.
                                    zDLCAD.Cross.LineToCirc(ref WkLine, ref Circ, ref WkCP);
                                    for (int i = 0; i < WkCP.Count; i++)
                                    {
                                        double Wk = zDLCAD.Distance.Line(WkCP[i], WkAB[ABLoop].Ps);
                                        if (Wk < MinLength)
                                        {
                                            MinLength = Wk;
                                            CP = WkCP[i];
                                            FigNo = FigLoop;
                                        }
                                    }
                                }
                                break;
                            case zLNSFDLiner.Enums.Figure2DKind.Ellipse:
                                {
                                    zDL_Ellipse Ellipse = new zDL_Ellipse();
                                    Ellipse = (zDL_Ellipse)a_i_Figure[FigLoop].Figure;
                                    List<zDL_Point> WkCP = new List<zDL_Point>();
                                    zDLCAD.Cross.LineToEllipse(ref WkLine, ref Ellipse, ref WkCP);
                                    for (int i = 0; i < WkCP.Count; i++)
                                    {
                                        double Wk = zDLCAD.Distance.Line(WkCP[i], WkAB[ABLoop].Ps);
                                        if (Wk < MinLength)
                                        {
                                            MinLength = Wk;
                                            CP = WkCP[i];
                                            FigNo = FigLoop;
                                        }
                                    }
                                }
                                break;
                            // A Line figure passes the same two-part test as in the line-only
                            // branch. Only then does its distance to Ps compete with the crossings
                            // from curved figures.
                            case zLNSFDLiner.Enums.Figure2DKind.Line:
                                {
                                    zDL_Line Line = new zDL_Line();
                                    Line = (zDL_Line)a_i_Figure[FigLoop].Figure;
                                    zDL_Point WkCP = new zDL_Point();
                                    zDLCAD.Cross.LineToLine(ref WkLine, ref Line, ref WkCP);
                                    // If this test fails, the intersection is dropped even when it
                                    // would be the closest point.
                                    if (zDLCAD.Check.PointOnLine(ref WkCP, ref Line) == true && zDLCAD.Check.RelationLineToPoint(ref WkLine.Ps, ref Line.Ps, ref Line.Pe) == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Online)
                                    {
                                        double Wk = zDLCAD.Distance.Line(ref WkCP, ref WkLine.Ps);
                                        if (Wk < MinLength)
                                        {
                                            MinLength = Wk;
                                            CP = WkCP;
                                            FigNo = FigLoop;
                                        }
                                    }
                                }
                                break;
                            // Arc and elliptic-arc crossings come from their own LineToArc and
                            // LineToEllipseArc calls. Distances are measured to Ps in the same way
                            // as for the circle case.
                            case zLNSFDLiner.Enums.Figure2DKind.Arc:
                                {
                                    Arc2D Arc = new Arc2D();
                                    Arc = (Arc2D)a_i_Figure[FigLoop].Figure;
                                    List<zDL_Point> WkCP = new List<zDL_Point>();
                                    zDLCAD.Cross.LineToArc(ref WkLine, ref Arc, ref WkCP);
                                    for (int i = 0; i < WkCP.Count; i++)
                                    {
                                        double Wk = zDLCAD.Distance.Line(WkCP[i], WkAB[ABLoop].Ps);
                                        if (Wk < MinLength)
                                        {
                                            MinLength = Wk;
                                            CP = WkCP[i];
                                            FigNo = FigLoop;
                                        }
                                    }
                                }
                                break;
                            case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                                {
                                    zDL_EllipseArc EllipseArc = new zDL_EllipseArc();
                                    EllipseArc = (zDL_EllipseArc)a_i_Figure[FigLoop].Figure;
                                    List<zDL_Point> WkCP = new List<zDL_Point>();
                                    zDLCAD.Cross.LineToEllipseArc(ref WkLine, ref EllipseArc, ref WkCP);
                                    for (int i = 0; i < WkCP.Count; i++)
                                    {
                                        double Wk = zDLCAD.Distance.Line(WkCP[i], WkAB[ABLoop].Ps);
                                        if (Wk < MinLength)
                                        {
                                            MinLength = Wk;
                                            CP = WkCP[i];
                                            FigNo = FigLoop;
                                        }
                                    }
                                }
                                break;
                        }
                        // The running best is copied out after every figure, so the value left
                        // after the last figure is the nearest crossing over the whole list. With
                        // crossings at 8 (figure 1) and 5 (figure 2), CrossFigureNo1 ends as 2.
                        if (ABLoop == 0)
                        {
                            CrossFigureNo1 = FigNo;
                            CrossPoint1 = CP;
                        }
                        else if (ABLoop == 1)
                        {
                            CrossFigureNo2 = FigNo;
                            CrossPoint2 = CP;
                        }
                    }
                }
                // A guide line with no crossing on any figure leaves FigNo at -1, and the method
                // returns without setting IsExist.
                if (CrossFigureNo1 == -1 || CrossFigureNo2 == -1)
                {
                    return;
                }
            }
            // Reached only when both figure numbers are valid indexes. All results are written out
            // together.
            a_o_IsExist = true;
            a_o_CrossFigureNo1 = CrossFigureNo1;
            a_o_CrossFigureNo2 = CrossFigureNo2;
            a_o_CrossPoint1 = CrossPoint1;
            a_o_CrossPoint2 = CrossPoint2;
        }
        /// <summary>
        /// Recomputes the crossing points of both guide lines with a single figure, the one at
        /// a_i_CrossFigureNo, which must be a valid index into a_i_Figure. No flag is returned: if
        /// a guide line misses that figure, its point stays a default zDL_Point.
        /// </summary>
        private static void FindNearestCrossings(ref List<Figure2D> a_i_Figure, ref zDL_Line a_i_AB1, ref zDL_Line a_i_AB2, ref int a_i_CrossFigureNo, out zDL_Point a_o_CrossPoint1, out zDL_Point a_o_CrossPoint2)
        {
            a_o_CrossPoint1 = new zDL_Point();
            a_o_CrossPoint2 = new zDL_Point();

            //****算出****
            zDL_Point CrossPoint1 = new zDL_Point();
            zDL_Point CrossPoint2 = new zDL_Point();
            List<zDL_Line> WkAB = new List<zDL_Line>();
            WkAB.Add(a_i_AB1);
            WkAB.Add(a_i_AB2);

            // Pass 0 fills CrossPoint1 from AB1, and pass 1 fills CrossPoint2 from AB2. MinLength
            // restarts for each pass.
            for (int ABLoop = 0; ABLoop < WkAB.Count; ABLoop++)
            {
                double MinLength = double.MaxValue;
                zDL_Point CP = new zDL_Point();
                zDL_Line WkLine = new zDL_Line();
                WkLine = WkAB[ABLoop];
                Figure2D Fig = new Figure2D();
                // The chosen figure is written into a local Figure2D through its Copy method
                // before the casts below. The switch then reads Fig, not the list element.
                a_i_Figure[a_i_CrossFigureNo].Copy(ref Fig);
                // The kind cases match FindLineCrossings, including the extra Online test for Line
                // figures. A kind outside these five leaves CP at its default.
                switch (Fig.Kind)
                {
                    case zLNSFDLiner.Enums.Figure2DKind.Circle:
                        {
                            zDL_Circ Circ = new zDL_Circ();
                            Circ = (zDL_Circ)Fig.Figure;
                            List<zDL_Point> WkCP = new List<zDL_Point>();
                            zDLCAD.Cross.LineToCirc(ref WkLine, ref Circ, ref WkCP);
                            for (int i = 0; i < WkCP.Count; i++)
                            {
                                double Wk = zDLCAD.Distance.Line(WkCP[i], WkAB[ABLoop].Ps);
                                if (Wk < MinLength)
                                {
                                    MinLength = Wk;
                                    CP = WkCP[i];
                                }
                            }
                        }
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Ellipse:
                        {
                            zDL_Ellipse Ellipse = new zDL_Ellipse();
                            Ellipse = (zDL_Ellipse)Fig.Figure;
                            List<zDL_Point> WkCP = new List<zDL_Point>();
                            zDLCAD.Cross.LineToEllipse(ref WkLine, ref Ellipse, ref WkCP);
                            for (int i = 0; i < WkCP.Count; i++)
                            {
                                double Wk = zDLCAD.Distance.Line(WkCP[i], WkAB[ABLoop].Ps);
                                if (Wk < MinLength)
                                {
                                    MinLength = Wk;
                                    CP = WkCP[i];
                                }
                            }
                        }
                        break;
                    // For a Line figure there is at most one candidate. It is used only if it lies
                    // on the segment and Ps tests as Online.
                    case zLNSFDLiner.Enums.Figure2DKind.Line:
                        {
                            zDL_Line Line = new zDL_Line();
                            Line = (zDL_Line)Fig.Figure;
                            zDL_Point WkCP = new zDL_Point();
                            zDLCAD.Cross.LineToLine(ref WkLine, ref Line, ref WkCP);
                            if (zDLCAD.Check.PointOnLine(ref WkCP, ref Line) == true && zDLCAD.Check.RelationLineToPoint(ref WkLine.Ps, ref Line.Ps, ref Line.Pe) == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Online)
                            {
                                double Wk = zDLCAD.Distance.Line(ref WkCP, ref WkLine.Ps);
                                if (Wk < MinLength)
                                {
                                    MinLength = Wk;
                                    CP = WkCP;
                                }
                            }
                        }
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Arc:
                        {
                            Arc2D Arc = new Arc2D();
                            Arc = (Arc2D)Fig.Figure;
                            List<zDL_Point> WkCP = new List<zDL_Point>();
                            zDLCAD.Cross.LineToArc(ref WkLine, ref Arc, ref WkCP);
                            for (int i = 0; i < WkCP.Count; i++)
                            {
                                double Wk = zDLCAD.Distance.Line(WkCP[i], WkAB[ABLoop].Ps);
                                if (Wk < MinLength)
                                {
                                    MinLength = Wk;
                                    CP = WkCP[i];
                                }
                            }
                        }
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                        {
                            zDL_EllipseArc EllipseArc = new zDL_EllipseArc();
                            EllipseArc = (zDL_EllipseArc)Fig.Figure;
                            List<zDL_Point> WkCP = new List<zDL_Point>();
                            zDLCAD.Cross.LineToEllipseArc(ref WkLine, ref EllipseArc, ref WkCP);
                            for (int i = 0; i < WkCP.Count; i++)
                            {
                                double Wk = zDLCAD.Distance.Line(WkCP[i], WkAB[ABLoop].Ps);
                                if (Wk < MinLength)
                                {
                                    MinLength = Wk;
                                    CP = WkCP[i];
                                }
                            }
                        }
                        break;
                }
                // The nearest point for this pass goes to the output that matches the guide line's
                // position in WkAB.
                if (ABLoop == 0)
                {
                    CrossPoint1 = CP;
                }
                else if (ABLoop == 1)
                {
                    CrossPoint2 = CP;
                }
            }
            // The outputs are assigned only at the end. The earlier defaults cover the case where
            // no branch set CP.
            a_o_CrossPoint1 = CrossPoint1;
            a_o_CrossPoint2 = CrossPoint2;
        }

        /// <summary>
        /// Builds the hole lists for one part of a material, optionally narrowed to one plate
        /// (a_MaterialPlateNo) or one face (a_UC_RW_UP_DW_ID); -1 means no narrowing. It collects
        /// holes in the flange and web plates, bolt connections, secondary holes and sleeves. Every
        /// counted diameter goes into Dia for CheckHoleSizes. Bolt records are sorted into the F, W
        /// or Other list by the joint the bolt is based on, and all other records go to Other.
        /// </summary>
        private void CollectMaterialHoles(int a_MaterialID, int a_MaterialPartsNo, int a_MaterialPlateNo, int a_UC_RW_UP_DW_ID, out bool a_o_Flg_Narrowness, out bool a_o_Flg_ExtraConnect, out List<int> a_o_Bolt_ID, out List<ChartTypes.Hole> a_o_Hole_F, out List<ChartTypes.Hole> a_o_Hole_W, out List<ChartTypes.Hole> a_o_Hole_Other)
        {
            List<double> Dia = new List<double>();
            a_o_Bolt_ID = new List<int>();
            a_o_Hole_F = new List<ChartTypes.Hole>();
            a_o_Hole_W = new List<ChartTypes.Hole>();
            a_o_Hole_Other = new List<ChartTypes.Hole>();
            bool Flg_ExtraConnect = false;
            HashSet<byte> MatFaceNo = new HashSet<byte>();
            // Kind stays Gusset when no plate number is given. That default lets the sleeve
            // section run and keeps bolts from being skipped by the triangle-plate check below.
            PlateKind Kind = PlateKind.Gusset;
            DataInfo LF_Joint = null;
            DataInfo RG_Joint = null;
            HashSet<byte> MatFace_F = new HashSet<byte>();
            HashSet<byte> MatFace_W = new HashSet<byte>();

            //****本体・部材継手****
            Material Mat;
            // The left and right joints of the material are kept so that each bolt can later be
            // matched to the joint it is based on.
            basisInfo.zLNSFDLiner.Get_Material(IDKind.ID, a_MaterialID, out Mat);
            LF_Joint = Mat.LF.Joint;
            RG_Joint = Mat.RG.Joint;

            MaterialParts MatParts = Mat.Parts[a_MaterialPartsNo];
            // a_MaterialPartsNo is used as an index with no range check. a_MaterialPlateNo is used
            // only when it is not -1.
            if (a_MaterialPlateNo != -1)
            {
                Kind = MatParts.Plate[a_MaterialPlateNo].Kind;
            }
            // MatFaceNo is the face filter for bolts and secondary holes. An explicit face id
            // gives exactly one face. A plate number gives the faces of that plate. With neither,
            // the set stays empty, and an empty set lets every face pass.
            if (a_UC_RW_UP_DW_ID != -1)
            {
                MatFaceNo.Add((byte)a_UC_RW_UP_DW_ID);
            }
            else if (a_MaterialPlateNo != -1)
            {
                // IsVertical starts true, so a Set value outside the eight listed below is treated
                // like a vertical one.
                bool IsVertical = true;
                switch (MatParts.Set)
                {
                    case MaterialSet.VerticalUpLeft:
                    case MaterialSet.VerticalUpRight:
                    case MaterialSet.VerticalDownLeft:
                    case MaterialSet.VerticalDownRight:
                        IsVertical = true;
                        break;
                    case MaterialSet.HorizontalLeftUp:
                    case MaterialSet.HorizontalLeftDown:
                    case MaterialSet.HorizontalRightUp:
                    case MaterialSet.HorizontalRightDown:
                        IsVertical = false;
                        break;
                }

                // The face numbers depend on orientation. An upper flange is face 2 when vertical
                // and face 3 when horizontal. A lower flange is 4 when vertical and 1 when
                // horizontal. Any other plate kind adds no face, so the filter stays open.
                if (Kind == PlateKind.Material_FlgUp)
                {
                    if (IsVertical == true)
                    {
                        MatFaceNo.Add((byte)2);
                    }
                    else
                    {
                        MatFaceNo.Add((byte)3);
                    }
                }
                else if (Kind == PlateKind.Material_FlgDn)
                {
                    if (IsVertical == true)
                    {
                        MatFaceNo.Add((byte)4);
                    }
                    else
                    {
                        MatFaceNo.Add((byte)1);
                    }
                }
                else if (Kind == PlateKind.Material_Web)
                {
                    // A web covers two faces: 1 and 3 when vertical, or 2 and 4 when horizontal.
                    // These are the faces that MatFace_W lists for the same orientation.
                    if (IsVertical == true)
                    {
                        MatFaceNo.Add((byte)1);
                        MatFaceNo.Add((byte)3);
                    }
                    else
                    {
                        MatFaceNo.Add((byte)2);
                        MatFaceNo.Add((byte)4);
                    }
                }
            }

            //****UCと異形鋼材****
            switch (MatParts.Set)
            {
                // MatFace_F names the faces whose holes are written in the flange fields (FKiri
                // and FHoleCt). Any face not in it is written in the web fields. If Set matches no
                // case, both sets stay empty and every record goes to the web fields.
                case MaterialSet.VerticalUpLeft:
                case MaterialSet.VerticalUpRight:
                case MaterialSet.VerticalDownLeft:
                case MaterialSet.VerticalDownRight:
                    MatFace_F.Add((byte)2);
                    MatFace_F.Add((byte)4);
                    MatFace_W.Add((byte)1);
                    MatFace_W.Add((byte)3);
                    break;
                case MaterialSet.HorizontalLeftUp:
                case MaterialSet.HorizontalLeftDown:
                case MaterialSet.HorizontalRightUp:
                case MaterialSet.HorizontalRightDown:
                    MatFace_F.Add((byte)3);
                    MatFace_F.Add((byte)1);
                    MatFace_W.Add((byte)2);
                    MatFace_W.Add((byte)4);
                    break;
            }

            //****UCフランジ・ウェブ孔****
            for (int i = 0; i < MatParts.Plate.Count; i++)
            {
                Plate Plate = MatParts.Plate[i];
                // Only upper-flange, lower-flange and web plates are scanned for their own holes.
                // With no plate number all of them are scanned, and otherwise only the chosen one.
                if (Plate.Kind == PlateKind.Material_FlgUp || Plate.Kind == PlateKind.Material_FlgDn || Plate.Kind == PlateKind.Material_Web)
                {
                    // When a plate number is given, plates of other kinds are skipped here even if
                    // they are the chosen index.
                    if (a_MaterialPlateNo == -1 || i == a_MaterialPlateNo)
                    {
                        ReflectPlateExtraInfoArgs WkReflectPlateExtraInfoArgs = new ReflectPlateExtraInfoArgs();
                        WkReflectPlateExtraInfoArgs.BzMst = basisInfo.BzMst;
                        WkReflectPlateExtraInfoArgs.Main_Type = DataType.Material;
                        WkReflectPlateExtraInfoArgs.Main_ID = a_MaterialID;
                        WkReflectPlateExtraInfoArgs.PartsNo = a_MaterialPartsNo;
                        WkReflectPlateExtraInfoArgs.PlateNo = i;
                        WkReflectPlateExtraInfoArgs.ExInfo = Calc_PlateExInfo.All;
                        // The extra info is applied to a new Plate built from the stored one. The
                        // list element in MatParts.Plate is not passed to Reflect_PlateExtraInfo.
                        Plate = new Plate(ref Plate);
                        basisInfo.zLNSFDLiner.Reflect_PlateExtraInfo(ref Plate, WkReflectPlateExtraInfoArgs);
                        for (int parts = 0; parts < Plate.Parts.Count; parts++)
                        {
                            for (int hole = 0; hole < Plate.Parts[parts].Hole.Count; hole++)
                            {
                                // A hole whose Extra shape is neither Circle nor Oval only sets
                                // the extra-connect flag. Its diameter is not checked, and no
                                // record is made for it.
                                if (Plate.Parts[parts].Hole[hole].Extra != null && Plate.Parts[parts].Hole[hole].Extra.Shape != PlateHole_ExtraShape.Circle && Plate.Parts[parts].Hole[hole].Extra.Shape != PlateHole_ExtraShape.Oval)
                                {
                                    Flg_ExtraConnect = true;
                                }
                                else
                                {
                                    Dia.Add(Plate.Parts[parts].Hole[hole].Dia);
                                    ChartTypes.Hole Wk = new ChartTypes.Hole();
                                    // Each plain hole becomes one record with a count of 1. The
                                    // diameter goes in the web fields for a web plate and in the
                                    // flange fields for either flange.
                                    if (Plate.Kind == PlateKind.Material_Web)
                                    {
                                        Wk.WKiri = Plate.Parts[parts].Hole[hole].Dia;
                                        Wk.WHoleCt = 1;
                                    }
                                    else
                                    {
                                        Wk.FKiri = Plate.Parts[parts].Hole[hole].Dia;
                                        Wk.FHoleCt = 1;
                                    }
                                    // Plate holes always go to a_o_Hole_Other, never to the
                                    // joint-based F or W lists.
                                    a_o_Hole_Other.Add(Wk);
                                }
                            }
                        }
                    }
                }
            }

            //****ボルト、孔明け指示****

            List<int> BoltConnectID;
            // Only connections of kind Material for the same part number are used, and they are
            // then filtered by face.
            basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new DataInfo(DataType.Material, a_MaterialID), out BoltConnectID);
            for (int i = 0; i < BoltConnectID.Count; i++)
            {
                BoltConnect BC;
                basisInfo.zLNSFDLiner.Get_BoltConnect(IDKind.ID, BoltConnectID[i], out BC);
                // PartsNo is compared with the material part number, not with the plate number.
                if (BC.ConKind == BoltConKind.Material && BC.PartsNo == a_MaterialPartsNo)
                {
                    // With an empty MatFaceNo, bolts on every face are included.
                    if (MatFaceNo.Count <= 0 || MatFaceNo.Contains(BC.FaceNo))
                    {
                        // When the chosen plate is a SpreadTrianglePL_Web, bolts are skipped
                        // entirely. Their diameter is not checked and no ID or record is added.
                        if (Kind != PlateKind.Material_SpreadTrianglePL_Web)
                        {
                            Dia.Add(BC.DrillDia);
                            a_o_Bolt_ID.Add(BC.BoltID);
                            Bolt WkBolt;
                            basisInfo.zLNSFDLiner.Get_Bolt(IDKind.ID, BC.BoltID, out WkBolt);
                            int HoleCt = 0;
                            // HoleCt counts the grid points of the bolt's Point matrix that are
                            // not in Delete. For example, a 2 by 3 grid with one deleted position
                            // gives 5 holes.
                            for (int j = 0; j < WkBolt.Point.GetLength(0); j++)//ループ回数は多くなり速度的に不利。4方向穴あけ指示の場合のみ速い
                            {
                                for (int k = 0; k < WkBolt.Point.GetLength(1); k++)
                                {
                                    bool WkHas = WkBolt.Delete.Contains(new BoltPointMatrix(j, k));
                                    if (WkHas == false)
                                    {
                                        HoleCt++;
                                    }
                                }
                            }
                            List<ChartTypes.Hole> Wk;
                            // A bolt based on the left joint goes to a_o_Hole_F, and one based on
                            // the right joint goes to a_o_Hole_W. Anything else goes to
                            // a_o_Hole_Other. The left joint is tested first.
                            if (LF_Joint.Equals(WkBolt.BaseData))
                            {
                                Wk = a_o_Hole_F;
                            }
                            else if (RG_Joint.Equals(WkBolt.BaseData))
                            {
                                Wk = a_o_Hole_W;
                            }
                            else
                            {
                                Wk = a_o_Hole_Other;
                            }
                            ChartTypes.Hole Wk2 = new ChartTypes.Hole();
                            // Which field gets the diameter and count depends on the connection's
                            // face, not on which list it went to.
                            if (MatFace_F.Contains(BC.FaceNo))
                            {
                                Wk2.FKiri = BC.DrillDia;
                                Wk2.FHoleCt = HoleCt;
                            }
                            else
                            {
                                Wk2.WKiri = BC.DrillDia;
                                Wk2.WHoleCt = HoleCt;
                            }
                            Wk.Add(Wk2);
                        }
                    }
                }
            }

            //****二次孔、孔明け指示****
            List<int> SecHoleID;
            // Secondary holes use the same part-number and face filters as bolts, but are not
            // skipped for the triangle-plate kind.
            basisInfo.zLNSFDLiner.Get_SecHoleConnect_ConData(new DataInfo(DataType.Material, a_MaterialID), out SecHoleID);
            for (int i = 0; i < SecHoleID.Count; i++)
            {
                SecHoleConnect SHC;
                basisInfo.zLNSFDLiner.Get_SecHoleConnect(IDKind.ID, SecHoleID[i], out SHC);
                // Secondary-hole connections are only considered when their kind is Material.
                if (SHC.ConKind == BoltConKind.Material && SHC.PartsNo == a_MaterialPartsNo)
                {
                    if (MatFaceNo.Count <= 0 || MatFaceNo.Contains(SHC.FaceNo))
                    {
                        bool Flg_Dia = true;
                        // A slot shape other than Circle or Oval sets the extra-connect flag and
                        // keeps the diameter out of the size check. The hole is still recorded
                        // below.
                        if (SHC.SlotInfo != null && SHC.SlotInfo.Shape != PlateHole_ExtraShape.Circle && SHC.SlotInfo.Shape != PlateHole_ExtraShape.Oval)
                        {
                            Flg_ExtraConnect = true;
                            Flg_Dia = false;
                        }
                        if (Flg_Dia == true)
                        {
                            Dia.Add(SHC.DrillDia);
                        }
                        SecHole SH;
                        basisInfo.zLNSFDLiner.Get_SecHole(IDKind.ID, SHC.SecHoleID, out SH);
                        int HoleCt = 0;
                        // Every cell of the secondary hole's Point matrix counts, with no
                        // deletions. For example, a 3 by 2 matrix gives 6 holes.
                        for (int j = 0; j < SH.Point.GetLength(0); j++)
                        {
                            for (int k = 0; k < SH.Point.GetLength(1); k++)
                            {
                                HoleCt++;
                            }
                        }
                        ChartTypes.Hole Wk = new ChartTypes.Hole();
                        if (MatFace_F.Contains(SHC.FaceNo))
                        {
                            Wk.FKiri = SHC.DrillDia;
                            Wk.FHoleCt = HoleCt;
                        }
                        else
                        {
                            Wk.WKiri = SHC.DrillDia;
                            Wk.WHoleCt = HoleCt;
                        }
                        // A size is filled in only for a HoleSet with master info, an Oval,
                        // Ellipse or Rectangle slot, and a TempPiece master. It is taken from that
                        // piece's base material.
                        if (SH.Kind == SecHoleKind.HoleSet && SH.BzMstInfo != null && SHC.SlotInfo != null)
                        {
                            if (SHC.SlotInfo.Shape == PlateHole_ExtraShape.Oval || SHC.SlotInfo.Shape == PlateHole_ExtraShape.Ellipse || SHC.SlotInfo.Shape == PlateHole_ExtraShape.Rectangle)
                            {
                                if (SH.BzMstInfo.Kind == SteelMaster.Enums.MstKind.TempPiece)
                                {
                                    MasterDataStore.Records.TempPieceParts TP;
                                    basisInfo.BzMst2.GetData_TempPiece(SH.BzMstInfo.ID, out TP);
                                    Wk.Size = TP.BaseMaterial.Size;
                                }
                            }
                        }
                        // The name is set for any HoleSet whose master is a TempPiece, whatever
                        // its slot shape. This needs its own master lookup.
                        if (SH.Kind == SecHoleKind.HoleSet && SH.BzMstInfo != null && SH.BzMstInfo.Kind == SteelMaster.Enums.MstKind.TempPiece)
                        {
                            MasterDataStore.Records.TempPieceParts TP;
                            basisInfo.BzMst2.GetData_TempPiece(SH.BzMstInfo.ID, out TP);
                            Wk.Name = TP.Name;
                        }
                        // The record keeps the secondary-hole kind so each hole can be told apart
                        // from plain holes and sleeves.
                        Wk.SecHole = SH.Kind;
                        a_o_Hole_Other.Add(Wk);
                    }
                }
            }

            //****二次配管スリーブ****
            if (Kind == PlateKind.Gusset || Kind == PlateKind.Material_Web)
            {
                // Sleeves are read only when Kind is Gusset (which includes the case where no
                // plate is given) or Material_Web. Each sleeve becomes one web hole named from its
                // sleeve master record.
                List<int> SleeveID;
                List<int> HolePoint;
                basisInfo.zLNSFDLiner.Get_SecSleeve_MaterialID(a_MaterialID, out SleeveID, out HolePoint);
                for (int i = 0; i < SleeveID.Count; i++)
                {
                    SecSleeve SS;
                    basisInfo.zLNSFDLiner.Get_SecSleeve(IDKind.ID, SleeveID[i], out SS);
                    MasterDataStore.Records.Sleeve Sleeve;
                    basisInfo.BzMst2.GetData_Sleeve(SS.MstID, out Sleeve);
                    Dia.Add(SS.Dia);
                    ChartTypes.Hole Wk = new ChartTypes.Hole();
                    Wk.WKiri = SS.Dia;
                    Wk.WHoleCt = 1;
                    Wk.Name = Sleeve.Name;
                    Wk.SecHole = SecHoleKind.Sleeve;
                    a_o_Hole_Other.Add(Wk);
                }
            }

            // The size check sets both output flags from the collected diameters. The
            // extra-connect flag is then forced true if any odd-shaped hole was met above, even if
            // the size check left it false.
            CheckHoleSizes(ref Dia, out a_o_Flg_Narrowness, out a_o_Flg_ExtraConnect);
            if (Flg_ExtraConnect == true)
            {
                a_o_Flg_ExtraConnect = true;
            }
        }
        /// <summary>
        /// Sets the two flags for one part of any main item from its bolt and secondary-hole
        /// diameters only. There is no face filter and no hole records, and only Material
        /// connections for a_MaterialPartsNo are used.
        /// </summary>
        private void CheckBoltHoles(zLNSFDLiner.Enums.DataType a_Main_Kind, int a_Main_ID, int a_MaterialPartsNo, out bool a_o_Flg_Narrowness, out bool a_o_Flg_ExtraConnect)
        {
            List<double> Dia = new List<double>();
            bool Flg_ExtraConnect = false;
            //****ボルト、孔明け指示****

            List<int> BoltConnectID;
            basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new DataInfo(a_Main_Kind, a_Main_ID), out BoltConnectID);
            for (int i = 0; i < BoltConnectID.Count; i++)
            {
                BoltConnect BC;
                basisInfo.zLNSFDLiner.Get_BoltConnect(IDKind.ID, BoltConnectID[i], out BC);
                // Bolt diameters are always added. Only secondary holes get the slot-shape test.
                if (BC.ConKind == BoltConKind.Material && BC.PartsNo == a_MaterialPartsNo)
                {
                    Dia.Add(BC.DrillDia);
                }
            }

            //****二次孔、孔明け指示****
            List<int> SecHole;
            basisInfo.zLNSFDLiner.Get_SecHoleConnect_ConData(new DataInfo(a_Main_Kind, a_Main_ID), out SecHole);
            for (int i = 0; i < SecHole.Count; i++)
            {
                SecHoleConnect SHC;
                basisInfo.zLNSFDLiner.Get_SecHoleConnect(IDKind.ID, SecHole[i], out SHC);
                if (SHC.ConKind == BoltConKind.Material && SHC.PartsNo == a_MaterialPartsNo)
                {
                    // An odd slot shape only sets the flag. Circle, Oval or no slot info adds the
                    // drill diameter.
                    if (SHC.SlotInfo != null && SHC.SlotInfo.Shape != PlateHole_ExtraShape.Circle && SHC.SlotInfo.Shape != PlateHole_ExtraShape.Oval)
                    {
                        Flg_ExtraConnect = true;
                    }
                    else
                    {
                        Dia.Add(SHC.DrillDia);
                    }
                }
            }
            // The result is the size check ORed with the odd-shape flag, the same as in the other
            // hole methods.
            CheckHoleSizes(ref Dia, out a_o_Flg_Narrowness, out a_o_Flg_ExtraConnect);
            if (Flg_ExtraConnect == true)
            {
                a_o_Flg_ExtraConnect = true;
            }
        }
        /// <summary>
        /// Sets the two flags for plate a_PlateNo of a joint base. It looks at the plate's own
        /// holes after extra info is applied, its inside cutouts, Plate-kind bolts and secondary
        /// holes, and sleeve plate diameters when the main item is a sleeve or sleeve combo.
        /// </summary>
        private void CheckPlateHoles(zLNSFDLiner.Enums.DataType a_Main_Kind, int a_Main_ID, int a_PlateNo, out bool a_o_Flg_Narrowness, out bool a_o_Flg_ExtraConnect)
        {
            List<double> Dia = new List<double>();
            bool Flg_ExtraConnect = false;

            //****板取得、加工済み化****
            JointBase JB;
            basisInfo.zLNSFDLiner.Get_JointBase(new DataInfo(a_Main_Kind, a_Main_ID), out JB);
            Plate Plate = JB.Plate[a_PlateNo];

            //****平面孔****
            ReflectPlateExtraInfoArgs ExtraArgs = new ReflectPlateExtraInfoArgs();
            ExtraArgs.BzMst = basisInfo.BzMst;
            ExtraArgs.Main_Type = a_Main_Kind;
            ExtraArgs.Main_ID = a_Main_ID;
            ExtraArgs.PlateNo = a_PlateNo;
            ExtraArgs.ExInfo = Calc_PlateExInfo.All;
            // The extra info is applied to a new Plate built from the element of JB.Plate, so the
            // flags reflect the plate after its extra info is added.
            Plate = new Plate(ref Plate);
            basisInfo.zLNSFDLiner.Reflect_PlateExtraInfo(ref Plate, ExtraArgs);
            for (int Parts = 0; Parts < Plate.Parts.Count; Parts++)
            {
                for (int i = 0; i < Plate.Parts[Parts].Hole.Count; i++)
                {
                    // Same rule as for material plates: a hole with an Extra shape that is not
                    // Circle or Oval sets the flag, and any other hole adds its diameter.
                    if (Plate.Parts[Parts].Hole[i].Extra != null && Plate.Parts[Parts].Hole[i].Extra.Shape != PlateHole_ExtraShape.Circle && Plate.Parts[Parts].Hole[i].Extra.Shape != PlateHole_ExtraShape.Oval)
                    {
                        Flg_ExtraConnect = true;
                    }
                    else
                    {
                        Dia.Add(Plate.Parts[Parts].Hole[i].Dia);
                    }
                }
            }

            //****重量除去****
            for (int i = 0; i < Plate.Parts.Count; i++)
            {
                // Any part with at least one Inside entry sets the extra-connect flag. One is
                // enough, so the loop stops there.
                if (Plate.Parts[i].Inside.Count > 0)
                {
                    Flg_ExtraConnect = true;
                    break;
                }
            }

            //****ボルト****
            List<int> BoltConnectID;
            basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new DataInfo(a_Main_Kind, a_Main_ID), out BoltConnectID);
            for (int LoopBolt = 0; LoopBolt < BoltConnectID.Count; LoopBolt++)
            {
                BoltConnect BoltConnect;
                basisInfo.zLNSFDLiner.Get_BoltConnect(IDKind.ID, BoltConnectID[LoopBolt], out BoltConnect);
                // For Plate-kind connections, PartsNo holds the plate number, so it is compared
                // with a_PlateNo.
                if (BoltConnect.ConKind == BoltConKind.Plate && BoltConnect.PartsNo == a_PlateNo)
                {
                    Dia.Add(BoltConnect.DrillDia);
                }
            }

            //****二次孔****
            List<int> SecHole;
            basisInfo.zLNSFDLiner.Get_SecHoleConnect_ConData(new DataInfo(a_Main_Kind, a_Main_ID), out SecHole);
            for (int i = 0; i < SecHole.Count; i++)
            {
                SecHoleConnect SHC;
                basisInfo.zLNSFDLiner.Get_SecHoleConnect(IDKind.ID, SecHole[i], out SHC);
                // Secondary holes on the plate follow the same Circle or Oval rule as plate holes.
                if (SHC.ConKind == BoltConKind.Plate && SHC.PartsNo == a_PlateNo)
                {
                    if (SHC.SlotInfo != null && SHC.SlotInfo.Shape != PlateHole_ExtraShape.Circle && SHC.SlotInfo.Shape != PlateHole_ExtraShape.Oval)
                    {
                        Flg_ExtraConnect = true;
                    }
                    else
                    {
                        Dia.Add(SHC.DrillDia);
                    }
                }
            }

            //****二次配管スリーブ****
            if (a_Main_Kind == DataType.SecSleeve)
            {
                // For a single sleeve, its plate diameter PLDia is added whatever a_PlateNo is.
                SecSleeve SS;
                basisInfo.zLNSFDLiner.Get_SecSleeve(IDKind.ID, a_Main_ID, out SS);
                Dia.Add(SS.PLDia);
            }
            else if (a_Main_Kind == DataType.SecSleevePLCombo)
            {
                SecSleevePLCombo SSPC;
                basisInfo.zLNSFDLiner.Get_SecSleevePLCombo(IDKind.ID, a_Main_ID, out SSPC);
                for (int i = 0; i < SSPC.DataInfo.Count; i++)
                {
                    // For a combo, only the sleeves whose entry names this plate add their PLDia.
                    // An entry with no match adds nothing.
                    if (SSPC.DataInfo[i].PlateNo == a_PlateNo)
                    {
                        SecSleeve SS;
                        basisInfo.zLNSFDLiner.Get_SecSleeve(IDKind.ID, SSPC.DataInfo[i].SecSleeveID, out SS);
                        Dia.Add(SS.PLDia);
                    }
                }
            }
            // The odd-shape and cutout flag is ORed in after the size check.
            CheckHoleSizes(ref Dia, out a_o_Flg_Narrowness, out a_o_Flg_ExtraConnect);
            if (Flg_ExtraConnect == true)
            {
                a_o_Flg_ExtraConnect = true;
            }
        }

        /// <summary>
        /// Sets the two flags by comparing the smallest and largest diameters with
        /// zLNPara.BuildPattern.PLWeightHole, using the tolerant comparison zDLCAD.Comp.Dbl for
        /// equality. Narrowness means the smallest is strictly below the threshold. Extra-connect
        /// means the largest is equal to or above it.
        /// </summary>
        private static void CheckHoleSizes(ref List<double> a_i_o_Dia, out bool a_o_Flg_Narrowness, out bool a_o_Flg_ExtraConnect)
        {
            a_o_Flg_Narrowness = false;
            a_o_Flg_ExtraConnect = false;
            // With no diameters, both flags stay false. This is also what happens before callers
            // OR in their own extra-connect flag.
            if (a_i_o_Dia.Count == 0)
            {
                return;
            }

            // The sort happens in place on the caller's list, which is passed by ref. After it,
            // index 0 is the smallest diameter and the last index is the largest. For example,
            // {26, 22, 30} becomes {22, 26, 30}.
            a_i_o_Dia.Sort();
            // A smallest diameter equal to the threshold within tolerance does not count as
            // narrow, even if it is a hair below. With {22, 26, 30} and a threshold between 22 and
            // 30, narrowness is set.
            if (zDLCAD.Comp.Dbl(a_i_o_Dia[0], zLNPara.BuildPattern.PLWeightHole) == false)
            {
                if (a_i_o_Dia[0] < zLNPara.BuildPattern.PLWeightHole)
                {
                    a_o_Flg_Narrowness = true;
                }
            }

            // Equality within tolerance counts as reaching the threshold, so a largest diameter a
            // hair below it still sets extra-connect. With {22, 26, 30} and a threshold of 30 or
            // less, the flag is set.
            if (zDLCAD.Comp.Dbl(a_i_o_Dia[a_i_o_Dia.Count - 1], zLNPara.BuildPattern.PLWeightHole) == true)
            {
                a_o_Flg_ExtraConnect = true;
            }
            else
            {
                if (a_i_o_Dia[a_i_o_Dia.Count - 1] > zLNPara.BuildPattern.PLWeightHole)
                {
                    a_o_Flg_ExtraConnect = true;
                }
            }
        }
    }
}
