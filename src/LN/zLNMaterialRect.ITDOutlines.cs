/*
 * Turns the four corners in d.RectPos into closed point rings for drawing a profile section.
 * BuildFlangeOutline makes a ring whose inner contour is offset by the flange thickness, and
 * BuildBendOutline makes an outline whose two legs are tipped by a fixed taper angle. Both methods
 * follow the same order of steps. They report the governing thickness through their out
 * parameters, return with no group when RectPos is null, flip their offset signs when
 * CheckRectArea reports 1, and then choose a walking order from d.MaterialSet. Points go into one
 * PosGroup in ring order, and NormalizeArcDirections runs on the finished ring before it is added
 * to groups.
 */
using System.Collections.Generic;
using Geometry;
using zR4Language;

   	namespace LN
   	{
		public partial class zLNMaterialRect
		{
			
			/// <summary>
			/// Builds one closed flange outline inside the four corners in d.RectPos and appends it
			/// to groups as a single PosGroup. maxThick and maxThickStd always come back as the flange thickness FT and
			/// StdF, even when RectPos is null and nothing is appended.
			/// </summary>
			static 	private	void	BuildFlangeOutline(ref MaterialRectTypes.DataMatDraw d,ref List<MaterialRectTypes.PosGroup> groups,out	double maxThick,out	int maxThickStd)
			{
						// p3 is a scratch point. Each Cross.LineToLine writes into it, and the
						// next PosInfo is built from it straight away, so each crossing is used
						// before the next call writes p3 again.
						zDL_Point p3=new	zDL_Point();
						zDL_Line Tl=new	zDL_Line();
						zDL_Line Tr=new	zDL_Line();
						zDL_Line T1=new	zDL_Line();
						zDL_Line T2=new	zDL_Line();
						zDL_Line T=new	zDL_Line();
						zDL_Line Tb=new	zDL_Line();
						// oPDat gathers the whole ring and is added to groups only at the end, so
						// the early return leaves groups unchanged.
						MaterialRectTypes.PosGroup oPDat=new	MaterialRectTypes.PosGroup();
						double	flangeT=d.Material.FT;
						maxThick=	flangeT;
						maxThickStd=	d.Material.StdF;
						if	(d.RectPos==null)	return;
						// When CheckRectArea returns 1, flangeT becomes negative and Offset.Line
						// moves each side line to the other side of its edge. webT is not flipped
						// here because it is only ever the distance argument to PointOnLineH.
						if	(zLNMaterialRect.CheckRectArea(d)==1)	flangeT=	-flangeT;
						double	webT=	d.Material.WT;
						// innerR is taken from the unsigned FT, so the sign flip above does not
						// affect it. With R1=8 and FT=5 it is 3. With R1=4 and FT=5 it is -1,
						// which is clamped to 0 and gives sharp inner corners.
						double	innerR=	d.Material.R1-d.Material.FT;
						if	(innerR<0)	innerR=0;
						// Tl, Tr, T and Tb are the four sides offset inward by the flange
						// thickness. Their pairwise intersections give the inner corners that
						// carry the innerR radius.
						zDLCAD.Offset.Line(flangeT,ref d.RectPos[3],ref d.RectPos[0],ref Tl);
						T1=new	zDL_Line();
						// T1 and T2 run parallel to the short edges at web distance webT. They
						// mark where the web meets the flange when the profile is vertical.
						zDLCAD.Move.PointOnLineH(webT,ref d.RectPos[3],ref d.RectPos[2],ref T1.Ps);
						zDLCAD.Move.PointOnLineH(webT,ref d.RectPos[0],ref d.RectPos[1],ref T1.Pe);
						T2=new	zDL_Line();
						zDLCAD.Move.PointOnLineH(webT,ref d.RectPos[1],ref d.RectPos[0],ref T2.Ps);
						zDLCAD.Move.PointOnLineH(webT,ref d.RectPos[2],ref d.RectPos[3],ref T2.Pe);
						zDLCAD.Offset.Line(flangeT,ref d.RectPos[1],ref d.RectPos[2],ref Tr);
						zDLCAD.Offset.Line(flangeT,ref d.RectPos[0],ref d.RectPos[1],ref T);
						
						// Td and Tu are the same web-distance construction on the other pair of
						// edges, 0–3 and 1–2. All six helper lines are built before the switch,
						// although each case uses only the pair that matches its orientation.
						zDL_Line Td=new	zDL_Line();
						zDLCAD.Move.PointOnLineH(webT,ref d.RectPos[0],ref d.RectPos[3],ref Td.Ps);
						zDLCAD.Move.PointOnLineH(webT,ref d.RectPos[1],ref d.RectPos[2],ref Td.Pe);
						zDL_Line Tu=new	zDL_Line();
						zDLCAD.Move.PointOnLineH(webT,ref d.RectPos[2],ref d.RectPos[1],ref Tu.Ps);
						zDLCAD.Move.PointOnLineH(webT,ref d.RectPos[3],ref d.RectPos[0],ref Tu.Pe);
						zDLCAD.Offset.Line(flangeT,ref d.RectPos[2],ref d.RectPos[3],ref Tb);
						// Every case adds 12 points in a fixed pattern. First come three outer
						// corners with radius R1, then one web line's point on the outer edge and
						// its crossing with an offset line. Next are the four inner corners with
						// innerR, then the other web line's crossing and edge point, and last the
						// fourth outer corner with R1. The first byte always maps RectPos[0]→3,
						// [1]→4, [2]→1 and [3]→2, and every inner point reuses the tag of the
						// third outer corner.
						switch	(d.MaterialSet){case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
						case	zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
						{
						    // The vertical sets start at RectPos[2]. T1 and T2 cut in from edge
						    // 0–1 to T, which is the offset of that same edge.
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2],d.Material.R1,(byte)1,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3],d.Material.R1,(byte)2,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0],d.Material.R1,(byte)3,(byte)0));
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(T1.Pe,(byte)3,(byte)0));
						    zDLCAD.Cross.LineToLine(ref T1,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,(byte)3,(byte)0));
						    // The inner corners take innerR as their radius. The points where the
						    // web line meets an offset line are added without a radius and stay
						    // sharp.
						    zDLCAD.Cross.LineToLine(ref Tl,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)3,(byte)0));
						    // The inner corners run in the opposite rotation to the outer ones.
						    // The outer ring goes 2, 3, 0, while the inner contour goes near 0, 3,
						    // 2, then 1, and the ring leaves and re-enters through the two web
						    // lines.
						    zDLCAD.Cross.LineToLine(ref Tl,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)3,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)3,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)3,(byte)0));
						    zDLCAD.Cross.LineToLine(ref T2,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,(byte)3,(byte)0));
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(T2.Ps,(byte)3,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1],d.Material.R1,(byte)4,(byte)0));break;}
						// The horizontal "Up" sets start at RectPos[1]. Tu and Td cut in from edge
						// 3–0 to Tl, the offset of that edge, and the inner corners are walked
						// near 3, 2, 1, then 0.
						case	zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:	case	zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:	{
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1],d.Material.R1,(byte)4,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2],d.Material.R1,(byte)1,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3],d.Material.R1,(byte)2,(byte)0));
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(Tu.Pe,(byte)2,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tl,ref Tu,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,(byte)2,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tl,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)2,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)2,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)2,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tl,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)2,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tl,ref Td,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,(byte)2,(byte)0));
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(Td.Ps,(byte)2,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0],d.Material.R1,(byte)3,(byte)0));break;}
						// Any MaterialSet value not listed in the other cases ends up here. The
						// ring starts at RectPos[0], and T2 and T1 cut in from edge 2–3 to its
						// offset Tb.
						default:
						{	
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0],d.Material.R1,(byte)3,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1],d.Material.R1,(byte)4,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2],d.Material.R1,(byte)1,(byte)0));
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(T2.Pe,(byte)1,(byte)0));
						    zDLCAD.Cross.LineToLine(ref T2,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,(byte)1,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)1,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)1,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tl,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)1,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tl,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)1,(byte)0));
						    zDLCAD.Cross.LineToLine(ref T1,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,(byte)1,(byte)0));
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(T1.Ps,(byte)1,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3],d.Material.R1,(byte)2,(byte)0));break;	}
						// The horizontal "Down" sets start at RectPos[3]. Td and Tu cut in from
						// edge 1–2 to its offset Tr.
						case	zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:	case	zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:	{
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3],d.Material.R1,(byte)2,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0],d.Material.R1,(byte)3,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1],d.Material.R1,(byte)4,(byte)0));
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(Td.Pe,(byte)4,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref Td,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,(byte)4,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)4,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tl,ref T,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)4,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tl,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)4,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref Tb,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,innerR,(byte)4,(byte)0));
						    zDLCAD.Cross.LineToLine(ref Tr,ref Tu,ref	p3);oPDat.PDat.Add(new MaterialRectTypes.PosInfo(p3,(byte)4,(byte)0));
						    oPDat.PDat.Add(new MaterialRectTypes.PosInfo(Tu.Ps,(byte)4,(byte)0));oPDat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2],d.Material.R1,(byte)1,(byte)0));	break;	}	}
						
						// The arc directions are fixed up only once the whole ring of points is
						// complete, and only then is the group appended to groups.
						NormalizeArcDirections(ref oPDat);groups.Add(oPDat);
			}
			/// <summary>
			/// Builds one bent profile outline in the rectangle. maxThick and maxThickStd report the thicker of the
			/// flange and web along with its standard, and they stay set even when RectPos is null.
			/// </summary>
			static 	private	void	BuildBendOutline(ref MaterialRectTypes.DataMatDraw d,ref List<MaterialRectTypes.PosGroup> groups,out	double maxThick,out	int maxThickStd)
			{	
						// p3 is reused first as the crossing on T, then as the rotation pivot, and
						// then as each crossing that is added to the ring.
						zDL_Point p3=new	zDL_Point();
						zDL_Line Tl=new	zDL_Line();
						zDL_Line lt=new	zDL_Line();											
						zDL_Line Tr=new	zDL_Line();
						zDL_Line T=new	zDL_Line();
						MaterialRectTypes.PosGroup oPDat=new	MaterialRectTypes.PosGroup();
						// taperAngle is the angle, in the units Rotate.Line takes, by which each side
						// line is tipped to give the tapered leg. Its sign flips with the corner
						// order, the same as the offsets.
						double	taperAngle=5.0;
						double	flangeT=d.Material.FT;
						double	webT=	d.Material.WT;
						maxThick=	flangeT;
						maxThickStd=	d.Material.StdF;
						// The strict comparison means a tie goes to the flange. FT=6 and WT=8
						// report 8 with StdW, while FT=WT=6 report 6 with StdF.
						if	(d.Material.FT<d.Material.WT)	{	maxThick=	webT;	maxThickStd=	d.Material.StdW;	}
						if	(d.RectPos==null)	return;
						// All three values flip together, so the leg offsets, the base offset and
						// the taper tilt all change side as one.
						if	(zLNMaterialRect.CheckRectArea(d)==1)	{	flangeT=	-flangeT;	webT=	-webT;		taperAngle=-taperAngle;				
						}
						// In each case, Tl and Tr are the two leg edges offset by flangeT and T is
						// the base edge offset by webT. Each ring has 8 points: three outer
						// corners with no radius, two points per tapered leg, and the closing
						// corner. The second byte is 0 except on the third corner (X0) and the leg
						// points that follow it (X1, 0, Y1, Y0). The pairs are 20/40 here, 10/30
						// for "Up", 40/20 for the default case and 30/10 for "Down".
						switch	(d.MaterialSet){	case	zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft: case	zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:	{
						    zDLCAD.Offset.Line(flangeT,ref	d.RectPos[3],ref	d.RectPos[0],ref	Tl);zDLCAD.Offset.Line(flangeT,ref	d.RectPos[1],ref	d.RectPos[2],ref	Tr);zDLCAD.Offset.Line(webT,ref	d.RectPos[2],ref	d.RectPos[3],ref	T);
						    oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[2],(byte)1,(byte)0));oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[3],(byte)2,(byte)0));oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[0],(byte)3,(byte)20));
						    // lt starts as the offset leg line Tl. The pivot is halfway between
						    // lt.Pe and the point where lt crosses T, so the leg tips about the
						    // middle of that span. If lt.Pe is at 0 and the crossing is at 40
						    // along the line, the pivot sits at 20.
						    lt=new	zDL_Line(ref	Tl.Ps,ref	Tl.Pe);zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);zDLCAD.MidPos.Line(ref	lt.Pe,ref	p3,ref	p3);zDLCAD.Rotate.Line(ref	p3,-taperAngle,ref	lt);
						    // The tipped leg is crossed with the line from RectPos[0] to Tl.Pe to
						    // get its outer end, which takes radius R2. The next crossing, with
						    // the base T, gives the inner end with radius R1. On this leg the R2
						    // point is added first.
						    zDLCAD.Cross.LineToLine(ref	lt.Ps,ref	lt.Pe,ref	d.RectPos[0],ref	Tl.Pe,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R2,(byte)3,(byte)21));
						    zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R1,(byte)3,(byte)0));
						    // The opposite leg pivots from its start point and turns by +taperAngle, so
						    // the two legs taper symmetrically.
						    lt=new	zDL_Line(ref	Tr.Ps,ref	Tr.Pe);zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);zDLCAD.MidPos.Line(ref	lt.Ps,ref	p3,ref	p3);zDLCAD.Rotate.Line(ref	p3,taperAngle,ref	lt);
						    // On the second leg the order is reversed, base crossing (R1) first
						    // and then the outer end (R2), so the ring runs down one leg and back
						    // up the other.
						    zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R1,(byte)3,(byte)41));
						    zDLCAD.Cross.LineToLine(ref	lt.Ps,ref	lt.Pe,ref	Tr.Ps,ref	d.RectPos[1],ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R2,(byte)3,(byte)40));
						    oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[1],(byte)4,(byte)0));break;	}
						case	zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:	case	zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:	{
						    // In the "Up" sets the legs are the offsets of edges 0–1 and 2–3 and
						    // the base is edge 1–2. The first leg tipped is Tr, pivoting about its
						    // end side.
						    zDLCAD.Offset.Line(flangeT,ref	d.RectPos[0],ref	d.RectPos[1],ref	Tl);zDLCAD.Offset.Line(flangeT,ref	d.RectPos[2],ref	d.RectPos[3],ref	Tr);zDLCAD.Offset.Line(webT,ref	d.RectPos[1],ref	d.RectPos[2],ref	T);
						    oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[1],(byte)4,(byte)0));oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[2],(byte)1,(byte)0));oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[3],(byte)2,(byte)10));
						    lt=new	zDL_Line(ref	Tr.Ps,ref	Tr.Pe);zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);zDLCAD.MidPos.Line(ref	lt.Pe,ref	p3,ref	p3);zDLCAD.Rotate.Line(ref	p3,-taperAngle,ref	lt);
						    zDLCAD.Cross.LineToLine(ref	lt.Ps,ref	lt.Pe,ref	d.RectPos[3],ref	Tr.Pe,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R2,(byte)2,(byte)11));
						    zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R1,(byte)2,(byte)0));
						    // Tl pivots about its start side and turns by +taperAngle, the mirror
						    // of the Tr step above.
						    lt=new	zDL_Line(ref	Tl.Ps,ref	Tl.Pe);zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);zDLCAD.MidPos.Line(ref	lt.Ps,ref	p3,ref	p3);zDLCAD.Rotate.Line(ref	p3,taperAngle,ref	lt);
						    zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R1,(byte)2,(byte)31));
						    zDLCAD.Cross.LineToLine(ref	lt.Ps,ref	lt.Pe,ref	d.RectPos[0],ref	Tl.Ps,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R2,(byte)2,(byte)30));
						    oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[0],(byte)3,(byte)0));break;	}
						default:{
						    // In the default case T is offset from edge 0–1, and the legs come
						    // from edges 3–0 and 1–2. As in the "Up" sets, Tr is tipped first.
						    zDLCAD.Offset.Line(flangeT,ref	d.RectPos[3],ref	d.RectPos[0],ref	Tl);zDLCAD.Offset.Line(flangeT,ref	d.RectPos[1],ref	d.RectPos[2],ref	Tr);zDLCAD.Offset.Line(webT,ref	d.RectPos[0],ref	d.RectPos[1],ref	T);
						    oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[0],(byte)3,(byte)0));oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[1],(byte)4,(byte)0));oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[2],(byte)1,(byte)40));
						    lt=new	zDL_Line(ref	Tr.Ps,ref	Tr.Pe);zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);zDLCAD.MidPos.Line(ref	lt.Pe,ref	p3,ref	p3);zDLCAD.Rotate.Line(ref	p3,-taperAngle,ref	lt);
						    zDLCAD.Cross.LineToLine(ref	lt.Ps,ref	lt.Pe,ref	d.RectPos[2],ref	Tr.Pe,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R2,(byte)1,(byte)41));
						    zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R1,(byte)1,(byte)0));
						    lt=new	zDL_Line(ref	Tl.Ps,ref	Tl.Pe);zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);zDLCAD.MidPos.Line(ref	lt.Ps,ref	p3,ref	p3);zDLCAD.Rotate.Line(ref	p3,taperAngle,ref	lt);
						    zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R1,(byte)1,(byte)21));
						    zDLCAD.Cross.LineToLine(ref	lt.Ps,ref	lt.Pe,ref	Tl.Ps,ref	d.RectPos[3],ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R2,(byte)1,(byte)20));
						    oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[3],(byte)2,(byte)0));break;	}
						case	zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:	case	zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:{
						    // In the "Down" sets T is offset from edge 3–0, and Tl (edge 0–1) is
						    // tipped first.
						    zDLCAD.Offset.Line(flangeT,ref	d.RectPos[0],ref	d.RectPos[1],ref	Tl);zDLCAD.Offset.Line(flangeT,ref	d.RectPos[2],ref	d.RectPos[3],ref	Tr);zDLCAD.Offset.Line(webT,ref	d.RectPos[3],ref	d.RectPos[0],ref	T);
						    oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[3],(byte)2,(byte)0));oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[0],(byte)3,(byte)0));oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[1],(byte)4,(byte)30));
						    lt=new	zDL_Line(ref	Tl.Ps,ref	Tl.Pe);zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);zDLCAD.MidPos.Line(ref	lt.Pe,ref	p3,ref	p3);zDLCAD.Rotate.Line(ref	p3,-taperAngle,ref	lt);
						    zDLCAD.Cross.LineToLine(ref	lt.Ps,ref	lt.Pe,ref	d.RectPos[1],ref	Tl.Pe,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R2,(byte)4,(byte)31));
						    zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R1,(byte)4,(byte)0));
						    lt=new	zDL_Line(ref	Tr.Ps,ref	Tr.Pe);zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);zDLCAD.MidPos.Line(ref	lt.Ps,ref	p3,ref	p3);zDLCAD.Rotate.Line(ref	p3,taperAngle,ref	lt);
						    zDLCAD.Cross.LineToLine(ref	lt,ref	T,ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R1,(byte)4,(byte)11));
						    zDLCAD.Cross.LineToLine(ref	lt.Ps,ref	lt.Pe,ref	Tr.Ps,ref	d.RectPos[2],ref	p3);oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(p3,d.Material.R2,(byte)4,(byte)10));
						    oPDat.PDat.Add(new	MaterialRectTypes.PosInfo(d.RectPos[2],(byte)1,(byte)0));break;	}	}
						
						// As in BuildFlangeOutline, the ring is normalized only after all 8 points
						// are in place, and then it is added to groups.
						NormalizeArcDirections(ref oPDat);groups.Add(oPDat);
			}
		}
	}
