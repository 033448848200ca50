/*
 * Turns a material's web plates and web cut outlines into 2D figures and writes them into a
 * drawing document. It also chooses which side-post drawing routine to run. For web cuts,
 * BuildWebCutFigures takes a center line from the web's upper and lower edges. It then keeps the
 * cut side farther from that line, closed off by optional end edges. ClipFiguresToLine can trim a
 * chain of figures to one side of a line. ComputePlateFrame lifts 2D edge lines into 3D and builds
 * a frame from the plate's face. BuildPlanarFigures and CalcPlateEdgeFigures pass figures through
 * ConvertPlateFigures, then AlignFiguresToLine so they run the same way as the center line.
 * WriteFiguresToDocument adds the results with per-side-kind headers.
 */
namespace LN
{
public partial class zLNDrawMaterial
{
 /// <summary>
 /// Builds the outline of a web cut from cutFig's two sides (Fig1 and Fig2). First it takes a
 /// center line from matSet: its stored CenterLine, or one rebuilt from the first web thick figure.
 /// It then measures how far the first line of each side starts from that center line. The farther
 /// side is copied whole into figures. Around it go an optional start edge (tagged
 /// WebCut_EdgeShapeLF) and an optional end edge (WebCut_EdgeShapeRG) that join the two sides'
 /// endpoints.
 /// </summary>
 private static void BuildWebCutFigures(ref zLNDrawMaterial.DrawInfo.MatThickFigureSet matSet,ref zLNDrawMaterial.DrawInfo.ThickFigure cutFig,byte addStart,byte addEnd,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures)
 {
  zLNDrawMaterial.DrawInfo.ThickFigure thickFig;
  int[]upperRange;
  int[]lowerRange;
  int[]leftRange;
  int[]rightRange;
  System.Collections.Generic.List<int[]>upperList;
  System.Collections.Generic.List<int[]>lowerList;
  Geometry.zDL_Line upperLine;Geometry.zDL_Line lowerLine;
  figures=new System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>();
  // This is the fallback center line, kept unless a web figure yields both an upper and a lower
  // edge.
  Geometry.zDL_Line centerLine=matSet.CenterLine;
  int index;
  // Only the first thick figure with Kind 0 and the Material_Web plate kind is used; both break
  // statements leave the loop after it.
  for(index=0;index<matSet.MatThickFig.Count;index++)
  {
   thickFig=matSet.MatThickFig[index];
   if(thickFig.Kind!=0){continue;}
   if(thickFig.PlateKind!=LN.zLNSFDLiner.Enums.PlateKind.Material_Web){continue;}
   // The ranges hold first and last figure indexes into Fig1, with -1 when the edge is not found.
   FindWebRanges(ref thickFig.Fig1,out upperRange,out lowerRange,out leftRange,out rightRange,out upperList,out lowerList);
   upperLine=null;
   // The edge runs from the start of the first figure in the range to the end of the last one, so
   // both of those figures must be lines.
   if(upperRange[0]!=-1&&upperRange[1]!=-1)
   {
    if(thickFig.Fig1[upperRange[0]].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line&&thickFig.Fig1[upperRange[1]].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line)
    {
     upperLine=new Geometry.zDL_Line();
     upperLine.Ps=((Geometry.zDL_Line)thickFig.Fig1[upperRange[0]].Figure).Ps;
     upperLine.Pe=((Geometry.zDL_Line)thickFig.Fig1[upperRange[1]].Figure).Pe;
    }
   }
   lowerLine=null;
   if(lowerRange[0]!=-1&&lowerRange[1]!=-1)
   {
    if(thickFig.Fig1[lowerRange[0]].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line&&thickFig.Fig1[lowerRange[1]].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line)
    {
     lowerLine=new Geometry.zDL_Line();
     lowerLine.Ps=((Geometry.zDL_Line)thickFig.Fig1[lowerRange[0]].Figure).Ps;
     lowerLine.Pe=((Geometry.zDL_Line)thickFig.Fig1[lowerRange[1]].Figure).Pe;
    }
   }
   // If either edge is missing, the loop ends here and matSet.CenterLine stays in use.
   if(upperLine==null||lowerLine==null){break;}
   centerLine=new Geometry.zDL_Line();
   // The lower edge runs against the upper one, so upper.Ps pairs with lower.Pe. Example: upper
   // (0,100)-(500,100) and lower (500,0)-(0,0) give a center line from (0,50) to (500,50).
   Geometry.zDLCAD.MidPos.Line(ref upperLine.Ps,ref lowerLine.Pe,ref centerLine.Ps);
   Geometry.zDLCAD.MidPos.Line(ref upperLine.Pe,ref lowerLine.Ps,ref centerLine.Pe);
   break;
  }
  // This is the perpendicular distance from the start of Fig1's first line to the center line. It
  // stays 0 when Fig1 is null, empty or does not start with a line.
  double distance1=0;
  if(cutFig.Fig1!=null)
  {
   if(cutFig.Fig1.Count!=0)
   {
    if(cutFig.Fig1[0].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line)
    {
     Geometry.zDL_Line edgeLine=(Geometry.zDL_Line)cutFig.Fig1[0].Figure;
     Geometry.zDL_Point foot=new Geometry.zDL_Point();
     Geometry.zDLCAD.Cross.PointToLine(ref edgeLine.Ps,ref centerLine.Ps,ref centerLine.Pe,ref foot);
     distance1=Geometry.zDLCAD.Distance.Line(ref edgeLine.Ps,ref foot);
    }
   }
  }
  double distance2=0;
  if(cutFig.Fig2!=null)
  {
   if(cutFig.Fig2.Count!=0)
   {
    if(cutFig.Fig2[0].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line)
    {
     Geometry.zDL_Line edgeLine=(Geometry.zDL_Line)cutFig.Fig2[0].Figure;
     Geometry.zDL_Point foot=new Geometry.zDL_Point();
     Geometry.zDLCAD.Cross.PointToLine(ref edgeLine.Ps,ref centerLine.Ps,ref centerLine.Pe,ref foot);
     distance2=Geometry.zDLCAD.Distance.Line(ref edgeLine.Ps,ref foot);
    }
   }
  }
  int figIndex;
  // The side farther from the center line is the one copied out. Example: distance1 20 and
  // distance2 35 take this branch and copy Fig2. A tie, including both 0, copies Fig1.
  if(distance1<distance2)
  {
   // The start edge needs addStart set and CutLR 0 or 1. The end edge below needs addEnd set and
   // CutLR 0 or 2.
   if(addStart!=0)
   {
    if(matSet.CutLR==0||matSet.CutLR==1)
    {
     if(cutFig.Fig1!=null)
     {
      if(cutFig.Fig1.Count!=0)
      {
       if(cutFig.Fig1[0].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line)
       {
        // This edge joins the first start points of both sides, so Fig2[0] is read as a line as
        // well.
        Geometry.zDL_Line edgeLine=new Geometry.zDL_Line();
        edgeLine.Ps=((Geometry.zDL_Line)cutFig.Fig1[0].Figure).Ps;
        edgeLine.Pe=((Geometry.zDL_Line)cutFig.Fig2[0].Figure).Ps;
        figures.Add(new LN.zLNSFDLiner.Types.Figure2D(edgeLine));
        figures[figures.Count-1].SideKind=LN.zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
       }
      }
     }
    }
   }
   for(figIndex=0;figIndex<cutFig.Fig2.Count;figIndex++)
   {
    figures.Add(cutFig.Fig2[figIndex]);
   }
   // The end edge runs from the copied side's last end point back to the other side's last end
   // point. That keeps the sequence start edge, copied side, end edge in one travelling direction.
   if(addEnd!=0)
   {
    if(matSet.CutLR==0||matSet.CutLR==2)
    {
     if(cutFig.Fig1!=null)
     {
      if(cutFig.Fig1.Count!=0)
      {
       if(cutFig.Fig1[cutFig.Fig1.Count-1].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line)
       {
        Geometry.zDL_Line edgeLine=new Geometry.zDL_Line();
        edgeLine.Ps=((Geometry.zDL_Line)cutFig.Fig2[cutFig.Fig2.Count-1].Figure).Pe;
        edgeLine.Pe=((Geometry.zDL_Line)cutFig.Fig1[cutFig.Fig1.Count-1].Figure).Pe;
        figures.Add(new LN.zLNSFDLiner.Types.Figure2D(edgeLine));
        figures[figures.Count-1].SideKind=LN.zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
       }
      }
     }
    }
   }
  }
  else
  {
   // This mirrors the branch above with Fig1 as the copied side: the start edge goes from Fig2's
   // start to Fig1's start.
   if(addStart!=0)
   {
    if(matSet.CutLR==0||matSet.CutLR==1)
    {
     if(cutFig.Fig2!=null)
     {
      if(cutFig.Fig2.Count!=0)
      {
       if(cutFig.Fig2[0].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line)
       {
        Geometry.zDL_Line edgeLine=new Geometry.zDL_Line();
        edgeLine.Ps=((Geometry.zDL_Line)cutFig.Fig2[0].Figure).Ps;
        edgeLine.Pe=((Geometry.zDL_Line)cutFig.Fig1[0].Figure).Ps;
        figures.Add(new LN.zLNSFDLiner.Types.Figure2D(edgeLine));
        figures[figures.Count-1].SideKind=LN.zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
       }
      }
     }
    }
   }
   for(figIndex=0;figIndex<cutFig.Fig1.Count;figIndex++)
   {
    figures.Add(cutFig.Fig1[figIndex]);
   }
   if(addEnd!=0)
   {
    if(matSet.CutLR==0||matSet.CutLR==2)
    {
     if(cutFig.Fig2!=null)
     {
      if(cutFig.Fig2.Count!=0)
      {
       if(cutFig.Fig2[cutFig.Fig2.Count-1].Kind==LN.zLNSFDLiner.Enums.Figure2DKind.Line)
       {
        Geometry.zDL_Line edgeLine=new Geometry.zDL_Line();
        edgeLine.Ps=((Geometry.zDL_Line)cutFig.Fig1[cutFig.Fig1.Count-1].Figure).Pe;
        edgeLine.Pe=((Geometry.zDL_Line)cutFig.Fig2[cutFig.Fig2.Count-1].Figure).Pe;
        figures.Add(new LN.zLNSFDLiner.Types.Figure2D(edgeLine));
        figures[figures.Count-1].SideKind=LN.zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
       }
      }
     }
    }
   }
  }
 }
 /// <summary>
 /// Returns the part of figures that lies on one side of line. A side of 1 keeps the right side and
 /// any other value keeps the left. Curves and circles are kept whole or dropped by their center,
 /// while lines are cut at the crossing point. Figure kinds not handled in the switch never reach
 /// result.
 /// </summary>
 private static void ClipFiguresToLine(ref System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures,byte mode,byte side,ref Geometry.zDL_Line line,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> result)
 {
  result=new System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>();
  Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult keepSide;
  if(side!=1)
  {
   keepSide=Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left;
  }
  else
  {
   keepSide=Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right;
  }
  var source=figures;
  int skipStart=-1;
  int skipEnd=-1;
  // Any mode other than 1 first picks one stretch of the web outline, between its upper and lower
  // edge ranges, and leaves it out entirely.
  if(mode!=1)
  {
   int[]upperRange;
   int[]lowerRange;
   int[]leftRange;
   int[]rightRange;
   System.Collections.Generic.List<int[]>upperList;
   System.Collections.Generic.List<int[]>lowerList;
   FindWebRanges(ref source,out upperRange,out lowerRange,out leftRange,out rightRange,out upperList,out lowerList);
   // Only the first index of each range is tested for -1 before both ends are used.
   if(upperRange[0]!=-1&&lowerRange[0]!=-1)
   {
    // For the left side, the skipped stretch runs from after the lower range to before the upper
    // range; for the right side it runs from after the upper range to before the lower range.
    if(side!=1)
    {
     skipStart=lowerRange[1];
     skipEnd=upperRange[0];
    }
    else
    {
     skipStart=upperRange[1];
     skipEnd=lowerRange[0];
    }
    // Example: 10 figures, lowerRange[1]=3 and upperRange[0]=7 skip indexes 4 to 6.
    skipStart=skipStart+1;
    // If a bound passes the list's end it wraps. Example: lowerRange[1]=9 with 10 figures makes
    // skipStart 0, so indexes 0 up to skipEnd are skipped.
    if(skipStart>source.Count-1)
    {
     skipStart=0;
    }
    skipEnd=skipEnd-1;
    if(skipEnd<0)
    {
     skipEnd=source.Count-1;
    }
   }
  }
  int index;
  for(index=0;index<source.Count;index++)
  {
   // A figure is skipped only when a skip range was set and skipStart <= index <= skipEnd. When
   // skipStart ends up above skipEnd, nothing is skipped.
   if(!(skipStart==-1||skipStart>index||index>skipEnd)){continue;}
   LN.zLNSFDLiner.Types.Figure2D figure=source[index];
   LN.zLNSFDLiner.Types.Figure2D clipped;
   switch(figure.Kind)
   {
    case LN.zLNSFDLiner.Enums.Figure2DKind.Circle:
     Geometry.zDL_Circ circle=(Geometry.zDL_Circ)figure.Figure;
     // Any relation result other than keepSide drops the figure, including a center lying on the
     // line.
     if(Geometry.zDLCAD.Check.RelationLineToPoint(ref circle.Pc,ref line.Ps,ref line.Pe)!=keepSide)
     {
      break;
     }
     result.Add(figure);
     break;
    case LN.zLNSFDLiner.Enums.Figure2DKind.Ellipse:
     Geometry.zDL_Ellipse ellipse=(Geometry.zDL_Ellipse)figure.Figure;
     if(Geometry.zDLCAD.Check.RelationLineToPoint(ref ellipse.Pc,ref line.Ps,ref line.Pe)!=keepSide)
     {
      break;
     }
     result.Add(figure);
     break;
    case LN.zLNSFDLiner.Enums.Figure2DKind.Line:
     Geometry.zDL_Line segment=(Geometry.zDL_Line)figure.Figure;
     Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult startSide=Geometry.zDLCAD.Check.RelationLineToPoint(ref segment.Ps,ref line.Ps,ref line.Pe);
     Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult endSide=Geometry.zDLCAD.Check.RelationLineToPoint(ref segment.Pe,ref line.Ps,ref line.Pe);
     // If both ends are outside, the line is dropped. If both are inside, it is kept as is.
     // Otherwise only the inside piece is kept.
     if(startSide!=keepSide&&endSide!=keepSide){break;}
     else if(startSide==keepSide&&endSide==keepSide)
     {
      result.Add(figure);
      break;
     }
     Geometry.zDL_Point crossPoint=new Geometry.zDL_Point();
     // The cut point is where the segment's line crosses line.
     Geometry.zDLCAD.Cross.LineToLine(ref segment.Ps,ref segment.Pe,ref line.Ps,ref line.Pe,ref crossPoint);
     // The inside end is kept and joined to the cut point, so the piece keeps the segment's
     // original direction.
     if(startSide==keepSide)
     {
      clipped=new LN.zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(ref segment.Ps,ref crossPoint));
     }
     else
     {
      clipped=new LN.zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(ref crossPoint,ref segment.Pe));
     }
     // A new figure is built for the clipped piece, so its side tags are copied over. This keeps
     // the lookups by side kind in WriteFiguresToDocument working.
     clipped.SideKind=figure.SideKind;
     clipped.SideInfo=figure.SideInfo;
     result.Add(clipped);
     break;
    case LN.zLNSFDLiner.Enums.Figure2DKind.Arc:
     Geometry.Arc2D arc=(Geometry.Arc2D)figure.Figure;
     if(Geometry.zDLCAD.Check.RelationLineToPoint(ref arc.Pc,ref line.Ps,ref line.Pe)!=keepSide)
     {
      break;
     }
     result.Add(figure);
     break;
    case LN.zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
     Geometry.zDL_EllipseArc ellipseArc=(Geometry.zDL_EllipseArc)figure.Figure;
     if(Geometry.zDLCAD.Check.RelationLineToPoint(ref ellipseArc.Pc,ref line.Ps,ref line.Pe)!=keepSide)
     {
      break;
     }
     result.Add(figure);
     break;
   }
  }
 }
 /// <summary>
 /// Runs ConvertPlateFigures on plate and then turns both outlines to follow centerLine's
 /// direction.
 /// </summary>
 private static void CalcPlateEdgeFigures(LN.zLNSFDLiner.Types.Plate plate,ref Geometry.zDL_3DPoint basePoint,ref Geometry.zDLAffine3D affine,ref Geometry.zDL_Line centerLine,LN.zLNSFDLiner.Enums.Calc_ThickFig calcKind,System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures1,System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures2,bool option,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> result1,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> result2)
 {
  ConvertPlateFigures(plate,ref basePoint,ref affine,calcKind,figures1,figures2,option,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> thick1,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> thick2);
  AlignFiguresToLine(ref thick1,ref thick2,ref centerLine,out result1,out result2);
 }
 /// <summary>
 /// Lifts the Line figures of both lists into 3D through the inverse of the first part's affine. It
 /// also builds frame and origin from the plate's first face. The frame moves origin to zero and
 /// uses two rotations taken from the face normal. Its inverse matrix is created at the end.
 /// </summary>
 private static void ComputePlateFrame(ref LN.zLNSFDLiner.Types.Plate plate,ref System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures1,ref System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures2,out System.Collections.Generic.List<Geometry.zDL_3DLine> lines1,out System.Collections.Generic.List<Geometry.zDL_3DLine> lines2,out Geometry.zDLAffine3D frame,out Geometry.zDL_3DPoint origin)
 {
  lines1=new System.Collections.Generic.List<Geometry.zDL_3DLine>();
  lines2=new System.Collections.Generic.List<Geometry.zDL_3DLine>();
  // When both lists are empty, lines1 and lines2 stay empty but frame and origin are still built.
  if(figures1.Count!=0||figures2.Count!=0)
  {
   plate.Parts[0].Get_Affine3D(out Geometry.zDLAffine3D partAffine);
   partAffine.CreateInverseMatrix();
   int index1;
   LN.zLNSFDLiner.Types.Figure2D figure1;
   Geometry.zDL_Line line1;
   Geometry.zDL_3DLine line3D1;
   for(index1=0;index1<figures1.Count;index1++)
   {
    figure1=figures1[index1];
    if(figure1.Kind!=LN.zLNSFDLiner.Enums.Figure2DKind.Line){continue;}
    line1=(Geometry.zDL_Line)figure1.Figure;
    line3D1=new Geometry.zDL_3DLine();
    // Only X and Y are copied from the 2D line; Z keeps the value the new 3D line was constructed
    // with.
    line3D1.Ps.X=line1.Ps.X;
    line3D1.Ps.Y=line1.Ps.Y;
    line3D1.Pe.X=line1.Pe.X;
    line3D1.Pe.Y=line1.Pe.Y;
    line3D1.Transform_Affine3DInverse(ref partAffine);
    lines1.Add(line3D1);
   }
   int index2;
   LN.zLNSFDLiner.Types.Figure2D figure2;
   Geometry.zDL_Line line2;
   Geometry.zDL_3DLine line3D2;
   for(index2=0;index2<figures2.Count;index2++)
   {
    figure2=figures2[index2];
    if(figure2.Kind!=LN.zLNSFDLiner.Enums.Figure2DKind.Line){continue;}
    line2=(Geometry.zDL_Line)figure2.Figure;
    line3D2=new Geometry.zDL_3DLine();
    line3D2.Ps.X=line2.Ps.X;
    line3D2.Ps.Y=line2.Ps.Y;
    line3D2.Pe.X=line2.Pe.X;
    line3D2.Pe.Y=line2.Pe.Y;
    line3D2.Transform_Affine3DInverse(ref partAffine);
    lines2.Add(line3D2);
   }
  }
  frame=new Geometry.zDLAffine3D();
  // face1 and face2 hold the corner points of the plate's two faces; face1[0] and face2[0] are
  // matching corners.
  zLNMatDetail3D.MakePlateNo3DFace(plate,0,out Geometry.zDL_3DPoint[]face1,out Geometry.zDL_3DPoint[]face2);
  Geometry.zDL_3DPoint normal=new Geometry.zDL_3DPoint();
  // The unit normal comes from face1's first three points, so the face needs at least three points
  // that are not in a line.
  Geometry.Geometry3D.Vector.NormalLineUnit(ref face1[0],ref face1[1],ref face1[2],ref normal);
  // A center-based plate measures from midway through its thickness; any other basis measures from
  // face1[0].
  if(plate.Basis==LN.zLNSFDLiner.Enums.PlateBasis.Center)
  {
   origin=new Geometry.zDL_3DPoint();
   Geometry.Geometry3D.MidPos.Line(ref face1[0],ref face2[0],ref origin);
  }
  else
  {
   origin=face1[0];
  }
  frame.Move_Minus(ref origin);
  Geometry.zDL_3DLine normalLine=new Geometry.zDL_3DLine();
  normalLine.Ps=face1[0];
  // Pe is shifted by Ps plus 100 times the unit normal, giving a point along the normal from
  // face1[0].
  normalLine.Pe.X=normalLine.Pe.X+(normalLine.Ps.X+normal.X*100);
  normalLine.Pe.Y=normalLine.Pe.Y+(normalLine.Ps.Y+normal.Y*100);
  normalLine.Pe.Z=normalLine.Pe.Z+(normalLine.Ps.Z+normal.Z*100);
  Geometry.zDL_Line planeLine=new Geometry.zDL_Line();
  Geometry.Geometry3D.Conv.Point3DTo2D(ref normalLine.Ps,Geometry.Geometry3D.enm.ConvPlane.XYPlane,ref planeLine.Ps);
  Geometry.Geometry3D.Conv.Point3DTo2D(ref normalLine.Pe,Geometry.Geometry3D.enm.ConvPlane.XYPlane,ref planeLine.Pe);
  // This is the normal's angle in plan (XY). Rotating by its negative turns the normal's plan
  // direction onto the X axis.
  double angle=Geometry.zDLCAD.Angle.Line(ref planeLine.Ps,ref planeLine.Pe);
  frame.RotateZ(-angle);
  angle=Geometry.Geometry3D.Angle.PlaneXY_Z(ref normalLine.Ps,ref normalLine.Pe);
  // This uses the normal's angle against the XY plane. Example: a horizontal normal has angle 0,
  // so the frame turns -90 degrees about Y.
  frame.RotateY(-90+angle);
  frame.CreateInverseMatrix();
 }
 /// <summary>
 /// Projects lines1 and lines2 into 2D through plateAffine and has ConvertPlateFigures build
 /// thickness outlines there. Each result is then mapped back out of plateAffine, into viewAffine
 /// and down to 2D. Finally the outlines are aligned with centerLine.
 /// </summary>
 private static void BuildPlanarFigures(LN.zLNSFDLiner.Types.Plate plate,ref Geometry.zDL_3DPoint basePoint,ref Geometry.zDLAffine3D viewAffine,ref Geometry.zDL_Line centerLine,LN.zLNSFDLiner.Enums.Calc_ThickFig calcKind,System.Collections.Generic.List<Geometry.zDL_3DLine> lines1,System.Collections.Generic.List<Geometry.zDL_3DLine> lines2,ref Geometry.zDLAffine3D plateAffine,bool option,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> result1,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> result2)
 {
  System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> planeFigures1=new System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>();
  int index1;
  Geometry.zDL_3DLine line3D1;
  Geometry.zDL_Line line1;
  for(index1=0;index1<lines1.Count;index1++)
  {
   // The transform acts on a new 3D line built from the entry, not on the entry in lines1 itself.
   line3D1=new Geometry.zDL_3DLine(lines1[index1]);
   line3D1.Transform_Affine3D(ref plateAffine);
   line1=new Geometry.zDL_Line();
   Geometry.Geometry3D.Conv.Point3DTo2D(ref line3D1.Ps,Geometry.Geometry3D.enm.ConvPlane.XYPlane,ref line1.Ps);
   Geometry.Geometry3D.Conv.Point3DTo2D(ref line3D1.Pe,Geometry.Geometry3D.enm.ConvPlane.XYPlane,ref line1.Pe);
   planeFigures1.Add(new LN.zLNSFDLiner.Types.Figure2D(line1));
  }
  System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> planeFigures2=new System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>();
  int index2;
  Geometry.zDL_3DLine line3D2;
  Geometry.zDL_Line line2;
  for(index2=0;index2<lines2.Count;index2++)
  {
   line3D2=new Geometry.zDL_3DLine(lines2[index2]);
   line3D2.Transform_Affine3D(ref plateAffine);
   line2=new Geometry.zDL_Line();
   Geometry.Geometry3D.Conv.Point3DTo2D(ref line3D2.Ps,Geometry.Geometry3D.enm.ConvPlane.XYPlane,ref line2.Ps);
   Geometry.Geometry3D.Conv.Point3DTo2D(ref line3D2.Pe,Geometry.Geometry3D.enm.ConvPlane.XYPlane,ref line2.Pe);
   planeFigures2.Add(new LN.zLNSFDLiner.Types.Figure2D(line2));
  }
  // None, Mat_WeldNormal and Mat_WeldDetail become their "2" counterparts for this planar path.
  // Other kinds pass through unchanged.
  if(calcKind==LN.zLNSFDLiner.Enums.Calc_ThickFig.None)
  {
   calcKind=LN.zLNSFDLiner.Enums.Calc_ThickFig.None2;
  }
  else if(calcKind==LN.zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldNormal)
  {
   calcKind=LN.zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldNormal2;
  }
  else if(calcKind==LN.zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldDetail)
  {
   calcKind=LN.zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldDetail2;
  }
  ConvertPlateFigures(plate,ref basePoint,ref plateAffine,calcKind,planeFigures1,planeFigures2,option,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> thick1,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> thick2);
  System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> viewFigures1=new System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>();
  System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> viewFigures2=new System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>();
  int pass;
  System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> sourceList;
  System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> targetList;
  // Pass 0 maps thick1 into viewFigures1 and pass 1 maps thick2 into viewFigures2, with the same
  // steps for each.
  for(pass=0;pass<2;pass++)
  {
   if(pass==0)
   {
    sourceList=thick1;
    targetList=viewFigures1;
   }
   else
   {
    sourceList=thick2;
    targetList=viewFigures2;
   }
   int figIndex;
   LN.zLNSFDLiner.Types.Figure2D figure;
   Geometry.zDL_Line figLine;
   for(figIndex=0;figIndex<sourceList.Count;figIndex++)
   {
    figure=sourceList[figIndex];
    switch(figure.Kind)
    {
     case LN.zLNSFDLiner.Enums.Figure2DKind.Line:
      figLine=(Geometry.zDL_Line)figure.Figure;
      Geometry.zDL_3DLine line3D=new Geometry.zDL_3DLine();
      line3D.Ps.X=figLine.Ps.X;
      line3D.Ps.Y=figLine.Ps.Y;
      line3D.Pe.X=figLine.Pe.X;
      line3D.Pe.Y=figLine.Pe.Y;
      // The 2D line is treated as lying at plate-frame coordinates. It is taken back to model
      // space and then into the view.
      line3D.Transform_Affine3DInverse(ref plateAffine);
      line3D.Transform_Affine3D(ref viewAffine);
      Geometry.Geometry3D.Conv.Point3DTo2D(ref line3D,Geometry.Geometry3D.enm.ConvPlane.XYPlane,ref figLine);
      // The Figure2D from ConvertPlateFigures is updated in place and added, rather than rebuilt.
      figure.Figure=figLine;
      targetList.Add(figure);
      break;
     case LN.zLNSFDLiner.Enums.Figure2DKind.Arc:
      Geometry.Arc2D arc=(Geometry.Arc2D)figure.Figure;
      Geometry.Arc3D arc3D=new Geometry.Arc3D();
      arc3D.Pc.X=arc.Pc.X;
      arc3D.Pc.Y=arc.Pc.Y;
      arc3D.R=arc.R;
      // Endpoints are copied only when they differ; with equal endpoints the Arc3D keeps the ones
      // it was constructed with.
      if(!arc.Ps.Comp(ref arc.Pe))
      {
       arc3D.Ps.X=arc.Ps.X;
       arc3D.Ps.Y=arc.Ps.Y;
       arc3D.Pe.X=arc.Pe.X;
       arc3D.Pe.Y=arc.Pe.Y;
      }
      arc3D.Direction=arc.Direction;
      // The arc lies in the plate frame's XY plane, so its axis is +Z before the transforms.
      arc3D.Vector.X=0;
      arc3D.Vector.Y=0;
      arc3D.Vector.Z=1;
      arc3D.Transform_Affine3DInverse(ref plateAffine);
      arc3D.Transform_Affine3D(ref viewAffine);
      object converted=null;
      // Seen in the view, a tilted arc can come out as an elliptic arc, and the figure kind
      // changes to match. Any other conversion result is dropped. Figure kinds other than Line and
      // Arc are dropped too.
      switch(Geometry.Geometry3D.Conv.Point3DTo2D(ref arc3D,Geometry.Geometry3D.enm.ConvPlane.XYPlane,ref converted))
      {
       case Geometry.Geometry3D.enm.ConvDataKind.Arc:
        figure.Kind=LN.zLNSFDLiner.Enums.Figure2DKind.Arc;
        figure.Figure=converted;
        targetList.Add(figure);
        break;
       case Geometry.Geometry3D.enm.ConvDataKind.EllipseArc:
        figure.Kind=LN.zLNSFDLiner.Enums.Figure2DKind.EllipseArc;
        figure.Figure=converted;
        targetList.Add(figure);
        break;
      }
     break;
    }
   }
  }
  AlignFiguresToLine(ref viewFigures1,ref viewFigures2,ref centerLine,out result1,out result2);
 }
 /// <summary>
 /// Makes both outlines run the same way as centerLine. Each Line in figures1 is projected onto
 /// centerLine. If any projection points against it, both lists are rebuilt in reverse order with
 /// every figure turned around.
 /// </summary>
 private static void AlignFiguresToLine(ref System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures1,ref System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures2,ref Geometry.zDL_Line centerLine,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> result1,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> result2)
 {
  result1=new System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>();
  result2=new System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>();
  // If either list is empty, both results are empty.
  if(figures1.Count==0||figures2.Count==0){return;}
  bool reverse=false;
  int index;
  // One line pointing against the center line is enough to reverse both lists.
  for(index=0;index<figures1.Count;index++)
  {
   if(figures1[index].Kind!=LN.zLNSFDLiner.Enums.Figure2DKind.Line){continue;}
   Geometry.zDL_Line line=(Geometry.zDL_Line)figures1[index].Figure;
   Geometry.zDL_Line projected=new Geometry.zDL_Line();
   // Projecting a line's ends onto the center line reduces it to a segment along that line, so its
   // direction can be compared with the center line's.
   Geometry.zDLCAD.Cross.PointToLine(ref line.Ps,ref centerLine.Ps,ref centerLine.Pe,ref projected.Ps);
   Geometry.zDLCAD.Cross.PointToLine(ref line.Pe,ref centerLine.Ps,ref centerLine.Pe,ref projected.Pe);
   if(!IsSameAngle(ref centerLine,ref projected))
   {
    reverse=true;
   }
  }
  if(reverse)
  {
   int pass;
   for(pass=0;pass<2;pass++)
   {
    System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>sourceList;
    System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D>targetList;
    if(pass==0)
    {
     sourceList=figures1;
     targetList=result1;
    }
    else
    {
     sourceList=figures2;
     targetList=result2;
    }
    int figIndex;
    LN.zLNSFDLiner.Types.Figure2D lineFigure;
    LN.zLNSFDLiner.Types.Figure2D arcFigure;
    Geometry.zDL_Line line;
    Geometry.Arc2D arc;
    Geometry.zDL_EllipseArc ellipseArc;
    // Walking backwards and swapping each figure's endpoints reverses the whole chain. The end of
    // the old last figure becomes the new start.
    for(figIndex=sourceList.Count-1;figIndex>=0;figIndex--)
    {
     switch(sourceList[figIndex].Kind)
     {
      case LN.zLNSFDLiner.Enums.Figure2DKind.Line:
       lineFigure=new LN.zLNSFDLiner.Types.Figure2D(sourceList[figIndex]);
       line=new Geometry.zDL_Line((Geometry.zDL_Line)sourceList[figIndex].Figure);
       Geometry.zDL_Point.Swap(ref line.Ps,ref line.Pe);
       lineFigure.Figure=line;
       targetList.Add(lineFigure);
       break;
      case LN.zLNSFDLiner.Enums.Figure2DKind.Arc:
       arcFigure=new LN.zLNSFDLiner.Types.Figure2D(sourceList[figIndex]);
       arc=new Geometry.Arc2D((Geometry.Arc2D)sourceList[figIndex].Figure);
       Geometry.zDL_Point.Swap(ref arc.Ps,ref arc.Pe);
       // Swapping an arc's endpoints without flipping its direction would trace the other part of
       // the circle, so the direction is flipped too.
       if(arc.Direction==Geometry.Arc2D.ArcEnums.ArcDirection.Clock)
       {
        arc.Direction=Geometry.Arc2D.ArcEnums.ArcDirection.CountClock;
       }
       else
       {
        arc.Direction=Geometry.Arc2D.ArcEnums.ArcDirection.Clock;
       }
       arcFigure.Figure=arc;
       targetList.Add(arcFigure);
       break;
      case LN.zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
       LN.zLNSFDLiner.Types.Figure2D ellipseArcFigure=new LN.zLNSFDLiner.Types.Figure2D(sourceList[figIndex]);
       ellipseArc=new Geometry.zDL_EllipseArc((Geometry.zDL_EllipseArc)sourceList[figIndex].Figure);
       Geometry.zDL_Point.Swap(ref ellipseArc.Ps,ref ellipseArc.Pe);
       if(ellipseArc.Direction==Geometry.Arc2D.ArcEnums.ArcDirection.Clock)
       {
        ellipseArc.Direction=Geometry.Arc2D.ArcEnums.ArcDirection.CountClock;
       }
       else
       {
        ellipseArc.Direction=Geometry.Arc2D.ArcEnums.ArcDirection.Clock;
       }
       ellipseArcFigure.Figure=ellipseArc;
       targetList.Add(ellipseArcFigure);
       break;
      default:
       // Figures without endpoints to swap are added as the same objects.
       targetList.Add(sourceList[figIndex]);
       break;
     }
    }
   }
   return;
  }
  // When no reversal is needed, the results are the input list objects themselves.
  result1=figures1;
  result2=figures2;
 }
 /// <summary>
 /// Brings plate into the affine's coordinates, shifted so that basePoint sits at Z 0, and asks it
 /// for its thickness figures. Example: if basePoint maps to Z 12, the copy is moved by -12 in Z.
 /// </summary>
 private static void ConvertPlateFigures(LN.zLNSFDLiner.Types.Plate plate,ref Geometry.zDL_3DPoint basePoint,ref Geometry.zDLAffine3D affine,LN.zLNSFDLiner.Enums.Calc_ThickFig calcKind,System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures1,System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures2,bool option,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> thick1,out System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> thick2)
 {
  Geometry.zDL_3DPoint localPoint=new Geometry.zDL_3DPoint(ref basePoint);
  affine.ConvertDirect(ref localPoint);
  Geometry.zDLAffine3D shifted=new Geometry.zDLAffine3D();
  affine.CopyAffineClass(ref shifted);
  shifted.Move_Minus(0,0,localPoint.Z);
  // The transform is applied to a new Plate built from the argument, not to plate itself.
  LN.zLNSFDLiner.Types.Plate plateCopy=new LN.zLNSFDLiner.Types.Plate(ref plate);
  plateCopy.Transform_Affine3D(ref shifted);
  plateCopy.Calc_ThickFig2(out thick1,out thick2,calcKind,figures1,figures2,option);
 }
 /// <summary>
 /// Adds each figure to document.Real and returns the ids in order. Figures whose SideKind matches
 /// a skipHeaders entry are left out, as are kinds that cannot be written. With addSeparator
 /// non-zero, each left-out figure gets an id of 0, so ids stays index-aligned with figures.
 /// </summary>
 private static void WriteFiguresToDocument(ref System.Collections.Generic.List<LN.zLNSFDLiner.Types.Figure2D> figures,System.Collections.Generic.List<zLNDrawMaterial.DrawInfo.DrawHeader> skipHeaders,byte addSeparator,ref SteelFrame.DrawingDocument.DocumentTypes.FHeader header,ref SteelFrame.DrawingDocument document,System.Collections.Generic.List<zLNDrawMaterial.DrawInfo.DrawHeader> headers,out System.Collections.Generic.List<int> ids)
 {
  ids=new System.Collections.Generic.List<int>();
  int index;
  for(index=0;index<figures.Count;index++)
  {
   LN.zLNSFDLiner.Types.Figure2D objFigure=figures[index];
   if(skipHeaders!=null)
   {
    int vint1;
    // FindIndex returns the first entry whose Kind equals the figure's SideKind, or -1.
    vint1=skipHeaders.FindIndex(vobjData=>{if(vobjData.Kind==objFigure.SideKind){return true;}return false;});
    if(vint1!=-1)
    {
     if(addSeparator!=0)
     {
      ids.Add(0);
     }
     continue;
    }
   }
   // The caller's header is used unless a headers entry for this side kind carries a non-null
   // FHeader.
   SteelFrame.DrawingDocument.DocumentTypes.FHeader figHeader=header;
   if(headers!=null)
   {
    int vint2=headers.FindIndex(vobjData=>{if(vobjData.Kind==objFigure.SideKind){return true;}return false;});
    if(vint2!=-1)
    {
     if(headers[vint2].FHeader!=null)
     {
      figHeader=headers[vint2].FHeader;
     }
    }
   }
   switch(objFigure.Kind)
   {
    case LN.zLNSFDLiner.Enums.Figure2DKind.Circle:
     // Full circles are written as FArc2 and full ellipses as FEllipseArc, the same entry types
     // used for arcs and elliptic arcs.
     SteelFrame.DrawingDocument.DocumentTypes.FArc2 circle=new SteelFrame.DrawingDocument.DocumentTypes.FArc2((Geometry.zDL_Circ)objFigure.Figure);
     ids.Add(document.Real.Add(ref figHeader,ref circle));
     break;
    case LN.zLNSFDLiner.Enums.Figure2DKind.Ellipse:
     SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc ellipse=new SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc((Geometry.zDL_Ellipse)objFigure.Figure);
     ids.Add(document.Real.Add(ref figHeader,ref ellipse));
     break;
    case LN.zLNSFDLiner.Enums.Figure2DKind.Line:
     SteelFrame.DrawingDocument.DocumentTypes.FLine line=new SteelFrame.DrawingDocument.DocumentTypes.FLine((Geometry.zDL_Line)objFigure.Figure);
     ids.Add(document.Real.Add(ref figHeader,ref line));
     break;
    case LN.zLNSFDLiner.Enums.Figure2DKind.Arc:
     SteelFrame.DrawingDocument.DocumentTypes.FArc2 arc=new SteelFrame.DrawingDocument.DocumentTypes.FArc2((Geometry.Arc2D)objFigure.Figure);
     ids.Add(document.Real.Add(ref figHeader,ref arc));
     break;
    case LN.zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
     SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc ellipseArc=new SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc((Geometry.zDL_EllipseArc)objFigure.Figure);
     ids.Add(document.Real.Add(ref figHeader,ref ellipseArc));
     break;
    default:
     if(addSeparator!=0)
     {
      ids.Add(0);
     }
     break;
   }
  }
 }
 /// <summary>
 /// Picks one main drawing route for the side-post material, then always draws fillers and rip
 /// supports. Width lines are drawn only when MakeRCFrame is non-zero.
 /// </summary>
 public static void DrawSidePostMat(ref zLNDrawMaterial.DrawTypes.DrawSidePostMat robjData,ref SteelFrame.DrawingDocument robjF6x)
 {
  // PLBD materials always go to DrawSidePost, before either plate mode is looked at.
  if(IsPLBDMaterial(ref robjData.zLNSFDLiner,ref robjData.Material))
  {
   DrawSidePost(ref robjData,ref robjF6x);
  }
  else if(robjData.DrawPlateMode!=1&&robjData.Material.Parts[0].Plate.Count!=0)
  {
   // This branch runs when DrawPlateMode is not 1 and the first part has plates; it draws the
   // material side and then the post side.
   System.Collections.Generic.List<int>vtemp_intArray=new System.Collections.Generic.List<int>();
   // The id list filled by DrawMaterialSide is not used afterwards.
   DrawMaterialSide(ref vtemp_intArray,false,ref robjData,ref robjF6x);
   DrawPostSide(ref robjData,ref robjF6x);
  }
  else if(robjData.DrawHBracePlateMode==1&&HasBraceCapPlate(ref robjData.zLNSFDLiner,ref robjData.Material))
  {
   System.Collections.Generic.List<int>vtemp_intArray=new System.Collections.Generic.List<int>();
   DrawMaterialSide(ref vtemp_intArray,false,ref robjData,ref robjF6x);
   DrawPostSide(ref robjData,ref robjF6x);
  }
  else
  {
   DrawSidePost(ref robjData,ref robjF6x);
  }
  DrawPostFiller(ref robjData,ref robjF6x);
  DrawPostRipSupport(ref robjData,ref robjF6x);
  if(robjData.MakeRCFrame!=0)
  {
   BuildPostMatWidthLines(ref robjData,ref robjF6x);
  }
 }
 /// <summary>
 /// True only when the first part's BzMatID resolves to a bar material whose shape is PLBD. A
 /// failed lookup gives false.
 /// </summary>
 private static bool IsPLBDMaterial(ref LN.zLNSFDLiner liner,ref LN.zLNSFDLiner.Types.Material material)
 {
  if(liner.Get_BzMaterial(material.Parts[0].BzMatID,out SteelFrame.BarModel.BarTypes.Material bzMaterial))
  {
   if(bzMaterial.Shape==SteelFrame.BarModel.BarEnums.Shape.PLBD)
   {
    return true;
   }
  }
  return false;
 }
 /// <summary>
 /// True only when the first part's bar material resolves and its shape is BVJT or BVJS.
 /// </summary>
 private static bool IsBVJMaterial(ref LN.zLNSFDLiner liner,ref LN.zLNSFDLiner.Types.Material material)
 {
  if(liner.Get_BzMaterial(material.Parts[0].BzMatID,out SteelFrame.BarModel.BarTypes.Material bzMaterial))
  {
   if(bzMaterial.Shape==SteelFrame.BarModel.BarEnums.Shape.BVJT||bzMaterial.Shape==SteelFrame.BarModel.BarEnums.Shape.BVJS)
   {
    return true;
   }
  }
  return false;
 }
}
}
