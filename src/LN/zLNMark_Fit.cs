/*
 * Draws the fit mark on a line: straight rails with three diagonal strokes, placed a given
 * distance along the line and turned to the line's angle. DrawFitLines builds the mark in a frame
 * where the line is rotated flat about its start, then rotates every point back. It records each
 * added line's ID after clearing the shared list.
 */
using Geometry;
using SteelFrame;
using FLine = SteelFrame.DrawingDocument.DocumentTypes.FLine;

namespace LN
{
    partial class zLNMark
    {
        /// <summary>
        /// Unscaled rail spacing used by DrawFitLines.
        /// </summary>
        public static double Get_Fit_Width()
        {
            return FitWidth;
        }
        /// <summary>
        /// vdblMarkPos is the distance from Line.Ps to the mark's start along the line. vintFit
        /// picks the layout: 0 gives two rails centred on the line, 1 one rail wd below with
        /// strokes up to the line, and 2 one rail wd above with strokes down to the line. A
        /// negative value draws nothing. Example at scale 1: steps of 0.8, rails 4 long, and
        /// strokes spanning 3.2→2.4, 2.4→1.6 and 1.6→0.8 from the start.
        /// </summary>
        public void DrawFitLines(ref zDL_Line vobjLine, double vdblMarkPos, int vintFit)
        {
            mcolDataID.Clear();
            if (vintFit < 0) return;

            int[] Flg = new int[2];
            double deg = 0;
            double wd = 0;
            double kk = 0;
            double piA = 0;
            double[] posx = new double[6];
            double[] posy = new double[2];
            zDL_Line l = new zDL_Line();
            zDL_Point pos = new zDL_Point();
            l = new zDL_Line(vobjLine);

            wd = zLNMark.Get_Fit_Width() * mobjDocument.Real.prpScale;
            kk = FitTextWidth * mobjDocument.Real.prpScale;//文字全幅
            piA = kk / 5;//全幅を5分割で一片部分の幅を出す
            deg = zDLCAD.Angle.Line(ref l.Ps, ref l.Pe);
            // Rotating the copy by -deg about its start lays it along +X; l.Ps stays the pivot for
            // rotating points back.
            zDLCAD.Rotate.Line(ref vobjLine.Ps, -deg, ref l);

            pos.X = l.Ps.X + vdblMarkPos;            //文字原点のX座標
            pos.Y = l.Ps.Y;                          //文字原点のY座標

            //　x,y取り出し
            if (vintFit == 0)
            {
                posy[0] = pos.Y - (wd / 2);
                posy[1] = pos.Y + (wd / 2);
            }
            else if (vintFit == 1)
            {
                posy[0] = pos.Y - wd;
                posy[1] = pos.Y;
            }
            else if (vintFit == 2)
            {
                posy[0] = pos.Y;
                posy[1] = pos.Y + wd;
            }
            posx[0] = pos.X;

            for (int i1 = 1; i1 <= 5; i1++)
                posx[i1] = posx[i1 - 1] + piA;

            //横線の値入力
            FLine FLine;
            if (vintFit == 0 || vintFit == 1)
            {
                FLine = new FLine();
                FLine.Ps.X = posx[0];
                FLine.Ps.Y = posy[0];
                FLine.Pe.X = posx[5];
                FLine.Pe.Y = posy[0];
                zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Ps);
                zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Pe);
                int intID_2 = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
                this.mcolDataID.Add(intID_2);
            }
            if (vintFit == 0 || vintFit == 2)
            {
                FLine = new FLine();
                FLine.Ps.X = posx[0];
                FLine.Ps.Y = posy[1];
                FLine.Pe.X = posx[5];
                FLine.Pe.Y = posy[1];
                zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Ps);
                zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Pe);
                int intID_3 = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
                this.mcolDataID.Add(intID_3);
            }

            //チェック線Flgの値入力
            if (vintFit == 1)
            {
                Flg[0] = 0;
                Flg[1] = 1;
            }
            else if (vintFit == 0 || vintFit == 2)
            {
                Flg[0] = 1;
                Flg[1] = 0;
            }

            // Strokes step back one fifth at a time from posx[4] to posx[1], each running from
            // rail Flg[0] to rail Flg[1].
            FLine = new FLine();
            FLine.Ps.X = posx[4];
            FLine.Ps.Y = posy[Flg[0]];
            FLine.Pe.X = posx[3];
            FLine.Pe.Y = posy[Flg[1]];
            zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Ps);
            zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Pe);
            int intID_4 = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
            this.mcolDataID.Add(intID_4);

            FLine = new FLine();
            FLine.Ps.X = posx[3];
            FLine.Ps.Y = posy[Flg[0]];
            FLine.Pe.X = posx[2];
            FLine.Pe.Y = posy[Flg[1]];
            zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Ps);
            zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Pe);
            int intID_5 = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
            this.mcolDataID.Add(intID_5);

            FLine = new FLine();
            FLine.Ps.X = posx[2];
            FLine.Ps.Y = posy[Flg[0]];
            FLine.Pe.X = posx[1];
            FLine.Pe.Y = posy[Flg[1]];
            zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Ps);
            zDLCAD.Rotate.Point(ref l.Ps, deg, ref FLine.Pe);
            int intID_6 = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
            this.mcolDataID.Add(intID_6);

        }
    }
}
