// Stand-in for the maker's SteelFrame library (CAD core), written from the program's callers.
// The 2-D drawing document: an in-memory register of what is drawn (Real) and a second one for
// drafting data (Draft). It keeps and gives back; it does not render.

using System;
using Geometry;
using static Geometry.Arc2D.ArcEnums;
using static SteelFrame.DrawingDocument.DocumentEnums;
using static SteelFrame.DrawingDocument.DocumentTypes;

namespace SteelFrame
{
    public partial class DrawingDocument
    {
        private zSFF6x_Base mobjReal;
        private zSFF6x_Base mobjDraft;

        /// <summary>The drawn elements and the tables of the document.</summary>
        public zSFF6x_Base Real { get { return mobjReal; } }

        /// <summary>Drafting data of the document (same kind of register as Real).</summary>
        public zSFF6x_Base Draft { get { return mobjDraft; } }

        public DrawingDocument()
        {
            mobjReal = new zSFF6x_Base();
            mobjDraft = new zSFF6x_Base();
        }

        /// <summary>Copy of a document; the copy shares no record with the source.</summary>
        public DrawingDocument(DrawingDocument vobjSource, CopyMode venmMode)
        {
            mobjReal = new zSFF6x_Base(vobjSource.mobjReal);
            mobjDraft = new zSFF6x_Base(vobjSource.mobjDraft);
        }

        /// <summary>A document holding a copy of a register (the tables of a 3-D document).</summary>
        internal DrawingDocument(zSFF6x_Base vobjReal)
        {
            mobjReal = new zSFF6x_Base(vobjReal);
            mobjDraft = new zSFF6x_Base();
        }

        public int Add(ref FHeader robjHeader, ref FLine robjData) { return mobjReal.Add(ref robjHeader, ref robjData); }
        public int Add(ref FHeader robjHeader, ref FArc2 robjData) { return mobjReal.Add(ref robjHeader, ref robjData); }
        public int Add(ref Group robjData) { return mobjReal.Add(ref robjData); }

        /// <summary>Turns everything drawn by an angle (degrees, counter-clockwise) about a point.</summary>
        public void Transform_Rotate(double vdblAngle, zDL_Point vobjCenter)
        {
            double rad = vdblAngle * Math.PI / 180;
            double cos = Math.Cos(rad), sin = Math.Sin(rad);
            double cx = vobjCenter.X, cy = vobjCenter.Y;
            Transform(p => new zDL_Point(
                cx + (p.X - cx) * cos - (p.Y - cy) * sin,
                cy + (p.X - cx) * sin + (p.Y - cy) * cos));
        }

        /// <summary>
        /// Scales everything drawn about the origin. With vblnText the text grows with it (the
        /// drawing scale that sizes text is multiplied too); without, the text keeps its size.
        /// </summary>
        public void Transform_Scale(double vdblScale, bool vblnText)
        {
            Transform(p => new zDL_Point(p.X * vdblScale, p.Y * vdblScale));
            if (vblnText)
            {
                mobjReal.prpScale *= vdblScale;
                mobjDraft.prpScale *= vdblScale;
            }
        }

        /// <summary>Maps everything drawn through a 2-D affine transform.</summary>
        public void Transform_Affine2D(ref zDLAffine2D robjAffine)
        {
            zDLAffine2D a = robjAffine;
            Transform(p => { zDL_Point q = p; a.ConvertDirect(ref q); return q; });
        }

        /// <summary>
        /// Applies a point mapping (rotation, uniform scale, mirror, translation) to every element
        /// of both registers. Radii scale by the mapping's size factor; a mirroring mapping turns
        /// arcs the other way round; text angles turn with the x axis.
        /// </summary>
        private void Transform(Func<zDL_Point, zDL_Point> map)
        {
            zDL_Point o = map(new zDL_Point(0, 0));
            zDL_Point ex = map(new zDL_Point(1, 0));
            zDL_Point ey = map(new zDL_Point(0, 1));
            double ax = ex.X - o.X, ay = ex.Y - o.Y, bx = ey.X - o.X, by = ey.Y - o.Y;
            double det = ax * by - ay * bx;
            double size = Math.Sqrt(Math.Abs(det));
            double turn = Math.Atan2(ay, ax) * 180 / Math.PI;
            bool mirror = det < 0;

            foreach (zSFF6x_Base reg in new[] { mobjReal, mobjDraft })
            {
                foreach (zSFF6x_Base.Element e in reg.LiveElements())
                {
                    object d = e.Data;
                    if (d is FPoint) { FPoint x = (FPoint)d; x.Pos = map(x.Pos); }
                    else if (d is FLine) { FLine x = (FLine)d; x.Ps = map(x.Ps); x.Pe = map(x.Pe); }
                    else if (d is FArc2)
                    {
                        FArc2 x = (FArc2)d;
                        x.Pc = map(x.Pc); x.Ps = map(x.Ps); x.Pe = map(x.Pe); x.R *= size;
                        if (mirror) x.Direction = Opposite(x.Direction);
                    }
                    else if (d is FEllipseArc)
                    {
                        FEllipseArc x = (FEllipseArc)d;
                        x.Pc = map(x.Pc); x.LPos = map(x.LPos); x.SPos = map(x.SPos); x.Ps = map(x.Ps); x.Pe = map(x.Pe);
                        if (mirror) x.Direction = Opposite(x.Direction);
                    }
                    else if (d is FPolyline)
                    {
                        FPolyline x = (FPolyline)d;
                        for (int i = 0; i < x.Pos.Count; i++) x.Pos[i] = map(x.Pos[i]);
                    }
                    else if (d is FText)
                    {
                        FText x = (FText)d;
                        x.Pos = map(x.Pos);
                        x.Angle = ((mirror ? -x.Angle : x.Angle) + turn) % 360;
                        if (x.Angle < 0) x.Angle += 360;
                    }
                    else if (d is FDimLinear)
                    {
                        FDimLinear x = (FDimLinear)d;
                        x.Ps = map(x.Ps); x.Pe = map(x.Pe); x.Span *= mirror ? -size : size;
                    }
                    else if (d is FDimCircular)
                    {
                        FDimCircular x = (FDimCircular)d;
                        x.Pc = map(x.Pc); x.Ps = map(x.Ps); x.Pe = map(x.Pe); x.R *= size; x.Span *= size;
                        if (mirror) x.Direction = Opposite(x.Direction);
                    }
                }
            }
        }

        internal static ArcDirection Opposite(ArcDirection venmDirection)
        {
            if (venmDirection == ArcDirection.CW) return ArcDirection.CCW;
            if (venmDirection == ArcDirection.CCW) return ArcDirection.CW;
            return venmDirection;
        }
    }
}
