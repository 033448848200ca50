// Stand-in for the maker's SteelFrame library, written from the program's callers.
// BarModel: the section (bar) record, its placement record, the section-shape checks and
// size texts, and the mass/area calculation of a section from its own dimensions.
using System;
using System.Collections.Generic;

namespace SteelFrame
{
    public static partial class BarModel
    {
        /// <summary>Imported by some program files; holds nothing they use.</summary>
        public static class enm { }
        /// <summary>Imported by some program files; holds nothing they use.</summary>
        public static class typ { }
        /// <summary>Imported by some program files; holds nothing they use.</summary>
        public static class zSFBzBzVer1 { }
        /// <summary>Imported by some program files; holds nothing they use.</summary>
        public static class zSFBzDB { }

        public static class BarTypes
        {
            /// <summary>断面 (材料) レコード</summary>
            public class Material
            {
                /// <summary>共通材料の種類ID</summary>
                public int Kind;
                public BarEnums.Shape Shape;
                /// <summary>サイズ文字列</summary>
                public string Size = string.Empty;
                public double WH;
                public double FH;
                public double WT;
                public double FT;
                public double R1;
                public double R2;
                public double R3;
                /// <summary>規格 (フランジ / ウェブ)</summary>
                public int StdF;
                public int StdW;
                /// <summary>単位質量 (kg/m)</summary>
                public double UnitMass;
                /// <summary>単位表面積 (m2/m)</summary>
                public double UnitArea;
                public byte Seam;

                public Material() { }

                public Material(Material vobjSource)
                {
                    CopyFrom(vobjSource);
                }

                public Material(ref Material robjSource)
                {
                    CopyFrom(robjSource);
                }

                private void CopyFrom(Material s)
                {
                    Kind = s.Kind;
                    Shape = s.Shape;
                    Size = s.Size;
                    WH = s.WH;
                    FH = s.FH;
                    WT = s.WT;
                    FT = s.FT;
                    R1 = s.R1;
                    R2 = s.R2;
                    R3 = s.R3;
                    StdF = s.StdF;
                    StdW = s.StdW;
                    UnitMass = s.UnitMass;
                    UnitArea = s.UnitArea;
                    Seam = s.Seam;
                }

                /// <summary>
                /// Orders two sections field by field (kind, shape, size text, dimensions,
                /// standards, seam, unit values); 0 when all are equal.
                /// </summary>
                public int CompareTo(Material other)
                {
                    throw new NotImplementedException();
                }
            }

            /// <summary>断面と配置 (組, 芯, 間隔, フィラー)</summary>
            public class MaterialInfo
            {
                public Material Material = new Material();
                public BarEnums.Pair Pair;
                public double Center;
                public double BzSpan;
                public int FillerID;

                public MaterialInfo() { }

                public MaterialInfo(MaterialInfo vobjSource)
                {
                    CopyFrom(vobjSource);
                }

                public MaterialInfo(ref MaterialInfo robjSource)
                {
                    CopyFrom(robjSource);
                }

                private void CopyFrom(MaterialInfo s)
                {
                    Material = new Material(s.Material);
                    Pair = s.Pair;
                    Center = s.Center;
                    BzSpan = s.BzSpan;
                    FillerID = s.FillerID;
                }
            }
        }

        /// <summary>True for round sections (pipes, round bars).</summary>
        public static bool Check_ShapeYen(BarEnums.Shape venmShape)
        {
            throw new NotImplementedException();
        }

        /// <summary>True for angle (L) sections.</summary>
        public static bool Check_ShapeL(BarEnums.Shape venmShape)
        {
            throw new NotImplementedException();
        }

        /// <summary>True for built-up (welded) sections, which have no rolled corner radius.</summary>
        public static bool Check_ShapeBuild(BarEnums.Shape venmShape)
        {
            throw new NotImplementedException();
        }

        /// <summary>Size text of a section from its dimensions.</summary>
        public static string GetSizeMakeString(string vstrPrefix, double vdblWHIn, double vdblWHOut, double vdblFHIn, double vdblFHOut, double vdblWT, double vdblFT)
        {
            throw new NotImplementedException();
        }

        /// <summary>Size text of a bolt from its diameter and length.</summary>
        public static string GetSizeMakeString_Bolt(string vstrPrefix, double vdblDia, double vdblLength)
        {
            throw new NotImplementedException();
        }

        /// <summary>The shapes whose sizes are taken from the maker's size tables.</summary>
        public static void Get_MakerBaseShape(out List<BarEnums.Shape> rcolShape)
        {
            throw new NotImplementedException();
        }

        /// <summary>Mass and area of sections, computed from their dimensions.</summary>
        public static class Calc
        {
            public static double UnitMass(ref BarTypes.Material robjMaterial)
            {
                throw new NotImplementedException();
            }

            public static double UnitMass(ref BarTypes.Material robjMaterial, BarEnums.HanceCalc venmCalc, double vdblWH, double vdblFH)
            {
                throw new NotImplementedException();
            }

            public static double UnitArea(ref BarTypes.Material robjMaterial)
            {
                throw new NotImplementedException();
            }

            public static double UnitArea(ref BarTypes.Material robjMaterial, BarEnums.HanceCalc venmCalc, double vdblWH, double vdblFH)
            {
                throw new NotImplementedException();
            }

            public static double MaterialMass(double vdblLength, BarTypes.Material vobjMaterial)
            {
                throw new NotImplementedException();
            }

            public static double JISBraceMass(double vdblWH, double vdblLength, double vdblUnitMass, double vdblR1, double vdblR2, double vdblR3)
            {
                throw new NotImplementedException();
            }

            public static double AnchorBoltI_UnitMass(ref BarTypes.Material robjMaterial, double vdblLength)
            {
                throw new NotImplementedException();
            }
        }
    }
}
