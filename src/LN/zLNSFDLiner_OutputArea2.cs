/*
 * Holds an area that points must keep clear of, tests points against it, and hands out a finished
 * copy of a liner. The constructor turns the drawn outline into one area figure (its points plus
 * segments joining consecutive points), mirroring it about the Y axis for the reverse view.
 * Check_Point then walks every figure and picks a test by the figure's shape: distance to a
 * segment, an arc test, or a polygon-with-arcs test. The two static helpers back that last test.
 * The stored liner is read only by Create_zLNSFDLiner.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using Geometry;

namespace LN {
    public class zLNSFDLiner_OutputArea2 {

        /// <summary>
        /// Liner given to the constructor; only Create_zLNSFDLiner reads it.
        /// </summary>
        zLNSFDLiner mobj_zLNSFDLiner;

        /// <summary>
        /// Area figures tested by Check_Point; the constructor adds exactly one, and that figure
        /// has no arcs.
        /// </summary>
        List<CheckAreaTypes.CheckAreaFig> mcolCheckAreaFig;

        //---------------------------------
        //建構式
        //---------------------------------
        public zLNSFDLiner_OutputArea2(zLNSFDLiner vobj_zLNSFDLiner, ViewEnums.EPView venmEPView, List<zDL_Point> vcolDrawArea) {
            int i;
            zLNSFDLiner_OutputArea2.CheckAreaTypes.CheckAreaFig objCheckAreaFig;

            mobj_zLNSFDLiner = vobj_zLNSFDLiner;
            mcolCheckAreaFig = new List<zLNSFDLiner_OutputArea2.CheckAreaTypes.CheckAreaFig>();
            objCheckAreaFig = new zLNSFDLiner_OutputArea2.CheckAreaTypes.CheckAreaFig();
            // Each point goes into the polygon, and from the second point on a segment joins it to
            // the one before. So n points give n-1 segments, and no last-to-first segment closes
            // the outline. An empty list gives a figure with no points and no segments.
            for (i = 0; i < vcolDrawArea.Count; i++) {
                objCheckAreaFig.Polygon.Add(vcolDrawArea[i]);
                if (i > 0) {
                    objCheckAreaFig.Line.Add(new zDL_Line(vcolDrawArea[i - 1], vcolDrawArea[i]));
                }
            }
            mcolCheckAreaFig.Add(objCheckAreaFig);

            // Only Reverse mirrors; Normal and any other value keep the outline as given.
            if (venmEPView == ViewEnums.EPView.Reverse) {
                //---------------------------------
                //鏡射
                //---------------------------------
                for (i = 0; i < mcolCheckAreaFig.Count; i++) {
                    zLNSFDLiner_OutputArea2.CheckAreaTypes.CheckAreaFig tmpobjCheckAreaFig = mcolCheckAreaFig[i];

                    // The point order is reversed along with negating X, which keeps the polygon's
                    // winding the same after the mirror would otherwise flip it. The segments are
                    // mirrored in place but keep their order.
                    tmpobjCheckAreaFig.Polygon.Reverse();
                    for (int j = 0; j < tmpobjCheckAreaFig.Polygon.Count; j++) {
                        // Each point is read, changed and written back to the list, while segment
                        // ends are changed through the segment held in the list.
                        zDL_Point tmpPos = tmpobjCheckAreaFig.Polygon[j];
                        tmpPos.X *= -1;
                        tmpobjCheckAreaFig.Polygon[j] = tmpPos;
                    }
                    for (int j = 0; j < tmpobjCheckAreaFig.Line.Count; j++) {
                        tmpobjCheckAreaFig.Line[j].Ps.X *= -1;
                        tmpobjCheckAreaFig.Line[j].Pe.X *= -1;
                    }
                }
            }
        }

        //------------------------------------------------------
        //公用程式-----------------------------------------
        //------------------------------------------------------
        public Boolean Check_Point(zDL_Point vusrPos, Double vdblGasa = 0.00000001) {
            Int32 i;
            zLNSFDLiner_OutputArea2.CheckAreaTypes.CheckAreaFig objCheckAreaFig;
            zDL_Line objLine;

            for (i = 0; i < mcolCheckAreaFig.Count; i++) {
                objCheckAreaFig = mcolCheckAreaFig[i];
                //---------------------------------
                //檢查是否能作
                //---------------------------------
                if (objCheckAreaFig.Line.Count == 1 && objCheckAreaFig.Arc.Count == 0) {
                    //---------------------------------
                    //線進入區域
                    //---------------------------------
                    objLine = objCheckAreaFig.Line[0];

                    //---------------------------------
                    //是否能切
                    //---------------------------------
                    Double dblDis = zDLCAD.Distance.PointToLine(ref vusrPos, ref objLine.Ps, ref objLine.Pe);
                    // The distance just computed is to the segment's whole line. The foot of the
                    // perpendicular is found here so that, when it falls outside the segment, the
                    // distance can be replaced by the one to the nearer end. Example: for
                    // (0,0)-(10,0) and the point (12,1), the foot (12,0) is off the segment, so
                    // the ends give about 12.04 and 2.24, and 2.24 is used.
                    zDL_Point tmpCrossPos = new zDL_Point();
                    zDLCAD.Cross.PointToLine(ref vusrPos, ref objLine.Ps, ref objLine.Pe, ref tmpCrossPos);
                    Boolean blnIn = zDLCAD.Check.PointOnLine2(ref tmpCrossPos, ref objLine);
                    if (!blnIn) {
                        Double[] Dis = new Double[2];
                        Dis[0] = zDLCAD.Distance.Line(ref vusrPos, ref objLine.Ps);
                        Dis[1] = zDLCAD.Distance.Line(ref vusrPos, ref objLine.Pe);
                        if (Dis[0] < Dis[1]) {
                            dblDis = Dis[0];
                        }
                        else {
                            dblDis = Dis[1];
                        }
                    }
                    // A distance that Comp.Dbl judges equal to vdblGasa, or any smaller one, makes
                    // the point fail.
                    if (zDLCAD.Comp.Dbl(dblDis, vdblGasa) || dblDis < vdblGasa) {
                        //---------------------------------
                        //不能作
                        //---------------------------------
                        return false;
                    }
                }
                else if (objCheckAreaFig.Line.Count == 0 && objCheckAreaFig.Arc.Count == 1) {
                    //---------------------------------
                    //弧進入區域
                    //---------------------------------

                    //---------------------------------
                    //是否能切
                    //---------------------------------
                    Arc2D objFig_Arc = objCheckAreaFig.Arc[0];
                    Double dblDis = zDLCAD.Distance.Line(ref objFig_Arc.Pc, ref vusrPos);
                    if (zDLCAD.Comp.Dbl(dblDis, vdblGasa) || dblDis < vdblGasa) {
                        // Angles of the point and both arc ends are taken about the centre. For a
                        // clockwise arc, start and end are swapped before DEGSE and AngInArea, so
                        // the range passed runs from the end point's angle to the start point's.
                        Double dblUsrAng = zDLCAD.Angle.Line(ref objFig_Arc.Pc, ref vusrPos);
                        Double s = zDLCAD.Angle.Line(ref objFig_Arc.Pc, ref objFig_Arc.Ps);
                        Double e = zDLCAD.Angle.Line(ref objFig_Arc.Pc, ref objFig_Arc.Pe);
                        if (objFig_Arc.Direction == Arc2D.ArcEnums.ArcDirection.CW) {
                            CommonUtil.Swap(ref s, ref e);
                        }
                        zDLCAD.Conv.DEGSE(ref s, ref e);

                        Boolean blnIn = zDLCAD.Check.AngInArea(dblUsrAng, s, e);
                        if (blnIn) {
                            //---------------------------------
                            //不能作
                            //---------------------------------
                            return false;
                        }
                        else {
                            // If the angle falls outside the arc's span, the nearer arc end
                            // decides, using the same tolerance test as the line branch.
                            Double[] Dis = new Double[2];
                            Dis[0] = zDLCAD.Distance.Line(ref vusrPos, ref objFig_Arc.Ps);
                            Dis[1] = zDLCAD.Distance.Line(ref vusrPos, ref objFig_Arc.Pe);
                            if (Dis[0] < Dis[1]) {
                                dblDis = Dis[0];
                            }
                            else {
                                dblDis = Dis[1];
                            }
                            if (zDLCAD.Comp.Dbl(dblDis, vdblGasa) || dblDis < vdblGasa) {
                                //---------------------------------
                                //不能作
                                //---------------------------------
                                return false;
                            }
                        }
                    }
                }
                else {
                    // Figures with several segments, with both segments and arcs, or with neither
                    // go through the arc-then-polygon test.
                    Boolean blnInArea = mmtdCheck_PointInCheckAreaFig(vusrPos, objCheckAreaFig, vdblGasa);
                    if (blnInArea) {
                        //---------------------------------
                        //不能作
                        //---------------------------------
                        return false;
                    }
                }
            }

            return true;
        }

        //通過檢查點是否在區域內
        static Boolean mmtdCheck_PointInCheckAreaFig(zDL_Point vusrPos, zLNSFDLiner_OutputArea2.CheckAreaTypes.CheckAreaFig vobjCheckAreaFig, Double vdblGasa = 0.00000001) {
            int i;
            Arc2D objFig_Arc;

            //---------------------------------
            //先檢查弧
            //---------------------------------
            for (i = 0; i < vobjCheckAreaFig.Arc.Count; i++) {
                objFig_Arc = vobjCheckAreaFig.Arc[i];
                Boolean blnInArc = mmtdCheck_PointInArc(vusrPos, objFig_Arc, vdblGasa);
                if (blnInArc) {
                    if (objFig_Arc.Direction == Arc2D.ArcEnums.ArcDirection.CW) {
                        return false;
                    }
                    else {
                        return true;
                    }
                }
            }

            //---------------------------------
            //檢查區域
            //---------------------------------
            Boolean blnInArea = zDLCAD.Check.PointInArea(ref vusrPos, ref vobjCheckAreaFig.Polygon, true, vdblGasa);
            if (blnInArea) {
                return true;
            }

            //---------------------------------
            //回應
            //---------------------------------
            return false;

        }

        //點是否在弧上
        static Boolean mmtdCheck_PointInArc(zDL_Point vusrPos, Arc2D vobjFig_Arc, Double vdblGasa = 0.00000001) {
            //---------------------------------
            //圓內
            //---------------------------------
            Double dblDis = zDLCAD.Distance.Line(ref vobjFig_Arc.Pc, ref vusrPos);
            if (!zDLCAD.Comp.Dbl(vobjFig_Arc.R, dblDis, vdblGasa) && vobjFig_Arc.R < dblDis) {
                return false;
            }

            //---------------------------------
            //兩端之間
            //---------------------------------
            zDLCAD.CadEnums.Chk_RelationLineToPointResult enmInEnd = zDLCAD.Check.RelationLineToPoint(ref vusrPos, ref vobjFig_Arc.Ps, ref vobjFig_Arc.Pe);
            // The point's relation to the chord from Ps to Pe picks the answer. Lying on the
            // chord's line always counts, Weighse counts only for a clockwise arc and Imweighse
            // only for a counterclockwise one, so the direction picks which side of the chord
            // belongs to the arc. Any other result returns false.
            if (enmInEnd == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Collinear) {
                return true;
            }
            else if (enmInEnd == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Weighse) {
                if (vobjFig_Arc.Direction == Arc2D.ArcEnums.ArcDirection.CW) {
                    return true;
                }
                else {
                    return false;
                }
            }
            else if (enmInEnd == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Imweighse) {
                if (vobjFig_Arc.Direction == Arc2D.ArcEnums.ArcDirection.CW) {
                    return false;
                }
                else {
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// 用目前的參數建立輸出底盤
        /// </summary>
        public zLNSFDLiner Create_zLNSFDLiner() {
            // The liner is copied with xCreateCopy, and End is called on the returned object, not
            // on the stored field, before it is handed back.
            zLNSFDLiner objLiner = mobj_zLNSFDLiner.xCreateCopy();
            objLiner.End();
            return objLiner;
        }

        //------------------------------------------------------
        //型態
        //------------------------------------------------------

        public static class ViewEnums {
            /// <summary>
            /// Starts at 1, so the default value 0 matches neither member; the constructor treats
            /// it like Normal.
            /// </summary>
            public enum EPView : byte {
                Normal = 1,
                Reverse,
            }
        }

        static class CheckAreaTypes {
            /// <summary>
            /// One area figure: the outline points, the segments between them and any arcs. The
            /// constructor creates all three lists, so a new figure has empty lists rather than
            /// null.
            /// </summary>
            public class CheckAreaFig {
                public List<zDL_Point> Polygon;
                public List<zDL_Line> Line;
                public List<Arc2D> Arc;
                public CheckAreaFig() {
                    Polygon = new List<zDL_Point>();
                    Line = new List<zDL_Line>();
                    Arc = new List<Arc2D>();
                }
            }
        }

    }
}
