// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFComBolt: the bolt-kind master (read by FileRead from the folder the program names), bolt
// lengths, hole diameters and temporary-bolt counts.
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

        /// <summary>Reads the bolt-kind master from the folder.</summary>
        public static void FileRead(string vstrFolder, string vstrFile)
        {
            throw new NotImplementedException();
        }

        /// <summary>Bolt length for a grip (the thickness the bolt clamps).</summary>
        public static double CalcBoltLength(double vdblGrip, int vintKind, double vdblDia)
        {
            throw new NotImplementedException();
        }

        /// <summary>Temporary-bolt length for a joint of two plate thicknesses.</summary>
        public static double CalcTempBoltLength(double vdblFH, double vdblWH)
        {
            throw new NotImplementedException();
        }

        public static partial class Get
        {
            public static double Hole(int vintKind, double vdblDia)
            {
                throw new NotImplementedException();
            }

            public static bool KindByID(int vintID, out typ.Kind robjKind)
            {
                throw new NotImplementedException();
            }

            public static int TempBuilding(ComBoltEnums.TempBoltKind venmKind, int vintBoltCount)
            {
                throw new NotImplementedException();
            }

            public static int TempTransport(ComBoltEnums.TempBoltKind venmKind, int vintBoltCount, int vintRows)
            {
                throw new NotImplementedException();
            }

            public static int TempTransport_Qualalin(ComBoltEnums.TempBoltKind venmKind, BarModel.BarTypes.Material vobjMaterial)
            {
                throw new NotImplementedException();
            }
        }

        public static class List
        {
            public static class Get
            {
                public static void Kind(out List<typ.Kind> rcolKind)
                {
                    throw new NotImplementedException();
                }
            }
        }
    }
}
