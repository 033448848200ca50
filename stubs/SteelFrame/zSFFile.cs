// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFFile: reads a drawing file (a template such as the north arrow) into a new DrawingDocument.
//
// Drawing file format (UTF-8 text, one record a line, fields separated by TAB characters, numbers
// with '.' as the decimal point; blank lines and lines starting with '#' are skipped; lengths in
// mm, angles in degrees counter-clockwise from the x axis):
//   LAYER   Name                                    a layer (layers keep the file's order)
//   LINE    Layer  X1  Y1  X2  Y2                   a line
//   CIRCLE  Layer  Xc  Yc  R                        a circle
//   ARC     Layer  Xc  Yc  R  Start  End            an arc counter-clockwise from Start to End
//   POLY    Layer  X1  Y1  X2  Y2  ...              a polyline through the points
//   TEXT    Layer  X  Y  Height  Angle  Text        a text whose lower left corner is at X, Y
// Layer names a LAYER record (a name not declared yet becomes a new layer). A missing file, an
// unknown record or a field that is not a number fails the read: Read then returns a value other
// than OK, and the document holds what was read before the fault.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Geometry;
using static SteelFrame.DrawingDocument.DocumentTypes;

namespace SteelFrame
{
    public static class zSFFile
    {
        public static zSFFileProc.enm.ReadResult Read(string vstrPath, ref DrawingDocument robjDocument)
        {
            robjDocument = new DrawingDocument();
            if (!File.Exists(vstrPath)) return Failed;
            Dictionary<string, int> colLayer = new Dictionary<string, int>();
            Dictionary<double, int> colStyle = new Dictionary<double, int>();
            foreach (string strLine in File.ReadAllLines(vstrPath, System.Text.Encoding.UTF8))
            {
                if (strLine.Trim().Length == 0 || strLine.TrimStart().StartsWith("#")) continue;
                string[] f = strLine.Split('\t');
                if (!ReadRecord(robjDocument, colLayer, colStyle, f)) return Failed;
            }
            return zSFFileProc.enm.ReadResult.OK;
        }

        /// <summary>The result of a failed read (any value but OK).</summary>
        private const zSFFileProc.enm.ReadResult Failed = (zSFFileProc.enm.ReadResult)1;

        private static bool ReadRecord(DrawingDocument robjDocument, Dictionary<string, int> colLayer, Dictionary<double, int> colStyle, string[] f)
        {
            string strKind = f[0].Trim().ToUpperInvariant();
            if (f.Length < 2) return false;
            if (strKind == "LAYER")
            {
                LayerID(robjDocument, colLayer, f[1]);
                return true;
            }
            // Fields after the layer: how many numbers each record needs, and that they are numbers
            // (the last field of a TEXT record is its text).
            int intNumbers;
            switch (strKind)
            {
                case "LINE": intNumbers = 4; break;
                case "CIRCLE": intNumbers = 3; break;
                case "ARC": intNumbers = 5; break;
                case "POLY": intNumbers = f.Length - 2; break;
                case "TEXT": intNumbers = 4; break;
                default: return false;
            }
            if (f.Length < 2 + intNumbers) return false;
            double d;
            for (int i = 2; i < 2 + intNumbers; i++)
            {
                if (!double.TryParse(f[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return false;
            }
            FHeader objHeader = new FHeader();
            objHeader.LayerID = LayerID(robjDocument, colLayer, f[1]);
            switch (strKind)
            {
                case "LINE":
                    {
                        FLine objLine = new FLine();
                        objLine.Ps = new zDL_Point(Num(f[2]), Num(f[3]));
                        objLine.Pe = new zDL_Point(Num(f[4]), Num(f[5]));
                        robjDocument.Real.Add(ref objHeader, ref objLine);
                        break;
                    }
                case "CIRCLE":
                    {
                        FArc2 objArc = new FArc2(new zDL_Circ(new zDL_Point(Num(f[2]), Num(f[3])), Num(f[4])));
                        robjDocument.Real.Add(ref objHeader, ref objArc);
                        break;
                    }
                case "ARC":
                    {
                        zDL_Point pc = new zDL_Point(Num(f[2]), Num(f[3]));
                        double r = Num(f[4]);
                        double a1 = Num(f[5]) * Math.PI / 180.0, a2 = Num(f[6]) * Math.PI / 180.0;
                        FArc2 objArc = new FArc2();
                        objArc.Pc = pc;
                        objArc.R = r;
                        objArc.Ps = new zDL_Point(pc.X + r * Math.Cos(a1), pc.Y + r * Math.Sin(a1));
                        objArc.Pe = new zDL_Point(pc.X + r * Math.Cos(a2), pc.Y + r * Math.Sin(a2));
                        objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
                        robjDocument.Real.Add(ref objHeader, ref objArc);
                        break;
                    }
                case "POLY":
                    {
                        FPolyline objPoly = new FPolyline();
                        for (int i = 2; i + 1 < f.Length; i += 2) objPoly.Pos.Add(new zDL_Point(Num(f[i]), Num(f[i + 1])));
                        robjDocument.Real.Add(ref objHeader, ref objPoly);
                        break;
                    }
                case "TEXT":
                    {
                        double dblHeight = Num(f[4]);
                        int intStyle;
                        if (!colStyle.TryGetValue(dblHeight, out intStyle))
                        {
                            TStyle objStyle = new TStyle();
                            objStyle.Size.Height = dblHeight;
                            intStyle = robjDocument.Real.Add(ref objStyle);
                            colStyle.Add(dblHeight, intStyle);
                        }
                        FText objText = new FText();
                        objText.Pos = new zDL_Point(Num(f[2]), Num(f[3]));
                        objText.Angle = Num(f[5]);
                        objText.TStyleID = intStyle;
                        objText.TextPos = DrawingDocument.DocumentEnums.TextPos.DownLeft;
                        objText.Text.Type = DrawingDocument.DocumentEnums.TextValueType.Text;
                        objText.Text.Value = f.Length > 6 ? f[6] : string.Empty;
                        robjDocument.Real.Add(ref objHeader, ref objText);
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }

        private static int LayerID(DrawingDocument robjDocument, Dictionary<string, int> rcolLayer, string vstrName)
        {
            string strName = vstrName.Trim();
            int intID;
            if (rcolLayer.TryGetValue(strName, out intID)) return intID;
            Layer objLayer = new Layer();
            objLayer.Name = strName;
            intID = robjDocument.Real.Add(ref objLayer);
            rcolLayer.Add(strName, intID);
            return intID;
        }

        private static double Num(string vstrValue)
        {
            return double.Parse(vstrValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
