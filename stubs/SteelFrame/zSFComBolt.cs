// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFComBolt: the bolt master, bolt lengths, hole diameters, temporary-bolt counts and the bolt
// figure. FileRead(folder, file) reads the master from plain files in that folder (the program
// names ProjectInfo.Sysp1.Input); until FileRead is called, the first use reads them from
// Sysp1.Input. The files are in the format MasterFile describes:
//
//   SF-Bolt.txt       bolt kinds (FileRead's file name, when it names one, replaces this name):
//                     ID  Code  Name  Attribute  ComMatKindID  ComMatStdID
//                     (Attribute: a ComBoltEnums.Attribute name or number; ComMatKindID and
//                     ComMatStdID: the bolt's material kind and standard in zSFComMaterial)
//   SF-BoltSize.txt   sizes of each kind:  KindID  Dia  Hole  LengthAdd  LengthStep  HeadWidth
//                     (Hole: drill diameter; bolt length = grip + LengthAdd rounded up to a
//                     multiple of LengthStep; HeadWidth: across the flats of the head)
//   SF-TempBolt.txt   temporary-bolt rules:  Kind  BuildRate  BuildMin  TransRate  TransPerRow  TransMin
//                     (Kind: a ComBoltEnums.TempBoltKind name or number; erection bolts =
//                     bolts x BuildRate rounded up, at least BuildMin; transport bolts = bolts x
//                     TransRate rounded up, at least TransPerRow a row and TransMin; never more
//                     than the bolts themselves)
using System;
using System.Collections.Generic;

namespace SteelFrame
{
    public static partial class zSFComBolt
    {
        public static class ComBoltEnums
        {
            /// <summary>ボルトの属性 (工場 / 現場 / 中ボルト)</summary>
            public enum Attribute
            {
                FactBolt = 0,
                Genba = 1,
                Naka = 2,
                GenbaBoltBolt = 3,
                GenbaBoltW = 4,
                NakaBoltBolt = 5,
            }

            public enum FigureType
            {
                Side = 0,
            }

            /// <summary>仮ボルトの算出区分</summary>
            public enum TempBoltKind
            {
                xTempBolt = 0,
                A = 1,
                B = 2,
                C = 3,
                D = 4,
                E = 5,
                _I = 6,
                ピース = 7,
                柱_縦が一般部の２分の１ = 8,
                柱_縦が一般部の３分の１ = 9,
                梁_縦が一般部と同じ = 10,
                梁_縦が一般部と２分の１ = 11,
                梁_縦が一般部の２倍 = 12,
            }
        }

        public static class typ
        {
            /// <summary>ボルトの種類</summary>
            public class Kind
            {
                public int ID;
                public int Code;
                public string Name;
                public ComBoltEnums.Attribute Attribute;
                public int ComMatKindID;
                public int ComMatStdID;
            }
        }

        private class Size
        {
            internal int KindID;
            internal double Dia;
            internal double Hole;
            internal double LengthAdd;
            internal double LengthStep;
            internal double HeadWidth;
        }

        private class TempRule
        {
            internal double BuildRate;
            internal int BuildMin;
            internal double TransRate;
            internal int TransPerRow;
            internal int TransMin;
        }

        private static readonly object mobjLock = new object();
        private static List<typ.Kind> mcolKind;
        private static List<Size> mcolSize;
        private static Dictionary<ComBoltEnums.TempBoltKind, TempRule> mcolTemp;

        /// <summary>Reads the bolt master from the folder (vstrFile: the kinds file, "" for SF-Bolt.txt).</summary>
        public static void FileRead(string vstrFolder, string vstrFile)
        {
            lock (mobjLock)
            {
                string strKindFile = string.IsNullOrEmpty(vstrFile) ? "SF-Bolt.txt" : vstrFile;
                List<typ.Kind> colKind = new List<typ.Kind>();
                MasterFile f = MasterFile.Read(MasterFile.PathOf(vstrFolder, strKindFile));
                while (f.Next())
                {
                    typ.Kind k = new typ.Kind();
                    k.ID = f.Int("ID");
                    k.Code = f.Int("Code");
                    k.Name = f.Text("Name");
                    k.Attribute = f.Enm<ComBoltEnums.Attribute>("Attribute");
                    k.ComMatKindID = f.Int("ComMatKindID");
                    k.ComMatStdID = f.Int("ComMatStdID");
                    colKind.Add(k);
                }
                List<Size> colSize = new List<Size>();
                f = MasterFile.Read(MasterFile.PathOf(vstrFolder, "SF-BoltSize.txt"));
                while (f.Next())
                {
                    Size s = new Size();
                    s.KindID = f.Int("KindID");
                    s.Dia = f.Dbl("Dia");
                    s.Hole = f.Dbl("Hole");
                    s.LengthAdd = f.Dbl("LengthAdd");
                    s.LengthStep = f.Dbl("LengthStep");
                    s.HeadWidth = f.Dbl("HeadWidth");
                    colSize.Add(s);
                }
                Dictionary<ComBoltEnums.TempBoltKind, TempRule> colTemp = new Dictionary<ComBoltEnums.TempBoltKind, TempRule>();
                f = MasterFile.Read(MasterFile.PathOf(vstrFolder, "SF-TempBolt.txt"));
                while (f.Next())
                {
                    TempRule r = new TempRule();
                    r.BuildRate = f.Dbl("BuildRate");
                    r.BuildMin = f.Int("BuildMin");
                    r.TransRate = f.Dbl("TransRate");
                    r.TransPerRow = f.Int("TransPerRow");
                    r.TransMin = f.Int("TransMin");
                    colTemp[f.Enm<ComBoltEnums.TempBoltKind>("Kind")] = r;
                }
                mcolSize = colSize;
                mcolTemp = colTemp;
                mcolKind = colKind;
            }
        }

        private static void Load()
        {
            if (mcolKind == null) FileRead(ProjectInfo.Sysp1.Input, "");
        }

        private static Size SizeOf(int vintKind, double vdblDia)
        {
            Load();
            foreach (Size s in mcolSize)
            {
                if (s.KindID == vintKind && Math.Abs(s.Dia - vdblDia) < 1e-6) return s;
            }
            return null;
        }

        /// <summary>
        /// Bolt length for a grip (the thickness the bolt clamps): the grip plus the kind's
        /// allowance for its diameter (nut, washers, thread end), rounded up to the length step.
        /// 0 when the master has no such kind and diameter.
        /// </summary>
        public static double CalcBoltLength(double vdblGrip, int vintKind, double vdblDia)
        {
            Size s = SizeOf(vintKind, vdblDia);
            if (s == null) return 0.0;
            double dblLength = vdblGrip + s.LengthAdd;
            if (s.LengthStep > 0) dblLength = Math.Ceiling(dblLength / s.LengthStep - 1e-9) * s.LengthStep;
            return dblLength;
        }

        /// <summary>
        /// Length of the temporary bolts that stand in for a bolt of the length and diameter:
        /// the bolt's length rounded up to 10 mm, the step ordinary bolts come in.
        /// </summary>
        public static double CalcTempBoltLength(double vdblLength, double vdblDia)
        {
            return Math.Ceiling(vdblLength / 10.0 - 1e-9) * 10.0;
        }

        public static partial class Get
        {
            /// <summary>Drill diameter for the bolt kind and diameter (0 when the master lacks it).</summary>
            public static double Hole(int vintKind, double vdblDia)
            {
                Size s = SizeOf(vintKind, vdblDia);
                return s == null ? 0.0 : s.Hole;
            }

            /// <summary>The bolt kind by ID; false and null when the master has none.</summary>
            public static bool KindByID(int vintID, out typ.Kind robjKind)
            {
                Load();
                robjKind = mcolKind.Find(k => k.ID == vintID);
                return robjKind != null;
            }

            private static TempRule Rule(ComBoltEnums.TempBoltKind venmKind)
            {
                Load();
                TempRule r;
                return mcolTemp.TryGetValue(venmKind, out r) ? r : null;
            }

            /// <summary>Erection (temporary) bolts for a joint of the bolt count.</summary>
            public static int TempBuilding(ComBoltEnums.TempBoltKind venmKind, int vintBoltCount)
            {
                TempRule r = Rule(venmKind);
                if (r == null || vintBoltCount <= 0) return 0;
                int intCount = Math.Max((int)Math.Ceiling(vintBoltCount * r.BuildRate - 1e-9), r.BuildMin);
                return Math.Min(intCount, vintBoltCount);
            }

            /// <summary>Transport (temporary) bolts for a joint of the bolt count in the rows.</summary>
            public static int TempTransport(ComBoltEnums.TempBoltKind venmKind, int vintBoltCount, int vintRows)
            {
                TempRule r = Rule(venmKind);
                if (r == null || vintBoltCount <= 0) return 0;
                int intCount = (int)Math.Ceiling(vintBoltCount * r.TransRate - 1e-9);
                intCount = Math.Max(intCount, vintRows * r.TransPerRow);
                intCount = Math.Max(intCount, r.TransMin);
                return Math.Min(intCount, vintBoltCount);
            }

            /// <summary>Transport bolts for a joint shipped with its bolt material: the kind's minimum.</summary>
            public static int TempTransport_Qualalin(ComBoltEnums.TempBoltKind venmKind, BarModel.BarTypes.Material vobjMaterial)
            {
                TempRule r = Rule(venmKind);
                return r == null ? 0 : r.TransMin;
            }

            /// <summary>
            /// The bolt as seen on the face it is set in, centred on the origin: the hexagon of its
            /// head (lines, across the flats the master gives) around the circle of its shank (an arc).
            /// </summary>
            public static void Figure(int vintKind, double vdblDia, ComBoltEnums.FigureType venmType, out DrawingDocument robjFigure)
            {
                robjFigure = new DrawingDocument();
                DrawingDocument.DocumentTypes.FHeader objHeader = new DrawingDocument.DocumentTypes.FHeader();
                AddFigure(robjFigure, objHeader, vintKind, vdblDia, new Geometry.zDL_Point(0, 0), null);
            }
        }

        /// <summary>Adds the bolt figure centred on the point to the document; the new data IDs go to the list.</summary>
        internal static void AddFigure(DrawingDocument robjDocument, DrawingDocument.DocumentTypes.FHeader vobjHeader, int vintKind, double vdblDia, Geometry.zDL_Point vobjCenter, System.Collections.Generic.List<int> rcolID)
        {
            DrawingDocument.DocumentTypes.FHeader objHeader = vobjHeader;
            Size s = SizeOf(vintKind, vdblDia);
            double dblFlats = s == null ? 0.0 : s.HeadWidth;
            if (dblFlats > 0)
            {
                double dblCorner = dblFlats / Math.Sqrt(3.0);   // centre to corner of the hexagon
                for (int i = 0; i < 6; i++)
                {
                    double a1 = Math.PI / 6.0 + i * Math.PI / 3.0;
                    double a2 = a1 + Math.PI / 3.0;
                    DrawingDocument.DocumentTypes.FLine objLine = new DrawingDocument.DocumentTypes.FLine();
                    objLine.Ps = new Geometry.zDL_Point(vobjCenter.X + dblCorner * Math.Cos(a1), vobjCenter.Y + dblCorner * Math.Sin(a1));
                    objLine.Pe = new Geometry.zDL_Point(vobjCenter.X + dblCorner * Math.Cos(a2), vobjCenter.Y + dblCorner * Math.Sin(a2));
                    int intLine = robjDocument.Real.Add(ref objHeader, ref objLine);
                    if (rcolID != null) rcolID.Add(intLine);
                }
            }
            DrawingDocument.DocumentTypes.FArc2 objArc = new DrawingDocument.DocumentTypes.FArc2(new Geometry.zDL_Circ(vobjCenter, vdblDia / 2.0));
            int intArc = robjDocument.Real.Add(ref objHeader, ref objArc);
            if (rcolID != null) rcolID.Add(intArc);
        }

        public static class List
        {
            public static class Get
            {
                /// <summary>Every bolt kind of the master.</summary>
                public static void Kind(out System.Collections.Generic.List<typ.Kind> rcolKind)
                {
                    Load();
                    rcolKind = new System.Collections.Generic.List<typ.Kind>(mcolKind);
                }
            }
        }
    }
}
