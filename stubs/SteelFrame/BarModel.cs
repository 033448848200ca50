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
                    if ((object)other == null) return 1;
                    int intRet = Kind.CompareTo(other.Kind);
                    if (intRet == 0) intRet = Shape.CompareTo(other.Shape);
                    if (intRet == 0) intRet = string.CompareOrdinal(Size ?? string.Empty, other.Size ?? string.Empty);
                    if (intRet == 0) intRet = WH.CompareTo(other.WH);
                    if (intRet == 0) intRet = FH.CompareTo(other.FH);
                    if (intRet == 0) intRet = WT.CompareTo(other.WT);
                    if (intRet == 0) intRet = FT.CompareTo(other.FT);
                    if (intRet == 0) intRet = R1.CompareTo(other.R1);
                    if (intRet == 0) intRet = R2.CompareTo(other.R2);
                    if (intRet == 0) intRet = R3.CompareTo(other.R3);
                    if (intRet == 0) intRet = StdF.CompareTo(other.StdF);
                    if (intRet == 0) intRet = StdW.CompareTo(other.StdW);
                    if (intRet == 0) intRet = Seam.CompareTo(other.Seam);
                    if (intRet == 0) intRet = UnitMass.CompareTo(other.UnitMass);
                    if (intRet == 0) intRet = UnitArea.CompareTo(other.UnitArea);
                    return intRet;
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

        // ---- Section families. Each family has one way of reading WH/FH/WT/FT/R1-R3:
        //   H       H-shaped (H, I): WH depth, FH flange width, WT web, FT flange, R1 root radius
        //   T       cut T: WH depth, FH flange width, WT web, FT flange, R1 root radius
        //   C       channel: WH depth, FH flange width, WT web, FT flange, R1 root, R2 toe radius
        //   L       angle: WH leg, FH other leg (0 = equal legs), WT thickness, R1 root, R2 toe radius
        //   LipC    lip channel: WH depth, FH flange width, WT thickness, FT lip
        //   Pipe    round tube: WH outside diameter, WT thickness
        //   Box     square / rectangular tube: WH depth, FH width (0 = square), WT thickness,
        //           R1 outer corner radius
        //   Round   round bar: WH diameter
        //   Flat    flat / rectangular bar: WH thickness, FH width
        //   Plate   plate: WH thickness; its unit values are per square metre
        internal enum Family { None, H, T, C, L, LipC, Pipe, Box, Round, Flat, Plate }

        private static readonly Dictionary<BarEnums.Shape, Family> mcolFamily = MakeFamilies();

        private static Dictionary<BarEnums.Shape, Family> MakeFamilies()
        {
            Dictionary<BarEnums.Shape, Family> f = new Dictionary<BarEnums.Shape, Family>();
            Action<Family, BarEnums.Shape[]> add = (fam, shapes) => { foreach (BarEnums.Shape s in shapes) f[s] = fam; };
            add(Family.H, new[] { BarEnums.Shape.H, BarEnums.Shape.HSteel, BarEnums.Shape.H形鋼2, BarEnums.Shape.H形鋼3, BarEnums.Shape.CODE_H, BarEnums.Shape.RMT_H,
                BarEnums.Shape.BH, BarEnums.Shape.BHC, BarEnums.Shape.BHVariable,
                BarEnums.Shape.I, BarEnums.Shape.Shape_I, BarEnums.Shape.Shape_I2, BarEnums.Shape.I_65 });
            add(Family.T, new[] { BarEnums.Shape.T, BarEnums.Shape.CT, BarEnums.Shape.TEE, BarEnums.Shape.Ｔ形鋼, BarEnums.Shape.__CT鋼__, BarEnums.Shape.BT });
            add(Family.C, new[] { BarEnums.Shape.C, BarEnums.Shape.Channel, BarEnums.Shape.溝形鋼, BarEnums.Shape.溝形材, BarEnums.Shape.Cﾁｬﾝﾈﾙ, BarEnums.Shape.Shape_C });
            add(Family.L, new[] { BarEnums.Shape.L, BarEnums.Shape.Angle, BarEnums.Shape.Angle1, BarEnums.Shape.Angle2, BarEnums.Shape.Angle_65, BarEnums.Shape.LSteel,
                BarEnums.Shape.等辺山形鋼, BarEnums.Shape.山, BarEnums.Shape.__Ｌ形鋼_アングル__, BarEnums.Shape.Proper_Angle, BarEnums.Shape.Ｌ形鋼得,
                BarEnums.Shape.EA, BarEnums.Shape.UA, BarEnums.Shape.L_63, BarEnums.Shape.L_64 });
            add(Family.LipC, new[] { BarEnums.Shape.LIP, BarEnums.Shape.LipChannel, BarEnums.Shape.JIS_LIP, BarEnums.Shape.C形鋼, BarEnums.Shape.__リップ溝__, BarEnums.Shape.ACT_A_LIP });
            add(Family.Pipe, new[] { BarEnums.Shape.Pipe, BarEnums.Shape.RoundPipe, BarEnums.Shape.パイプ, BarEnums.Shape.丸パイプ, BarEnums.Shape.StainlessPipe,
                BarEnums.Shape.TUBE, BarEnums.Shape.SH_PIPE, BarEnums.Shape.Pipe2, BarEnums.Shape.PipeR, BarEnums.Shape.tubePD });
            add(Family.Box, new[] { BarEnums.Shape.BOX, BarEnums.Shape.SquarePipe, BarEnums.Shape.SquareTube, BarEnums.Shape.角パイプ, BarEnums.Shape.角形鋼管,
                BarEnums.Shape.____パイプ角__, BarEnums.Shape.____Sパイプ角__, BarEnums.Shape.RectPipe, BarEnums.Shape.RectTube, BarEnums.Shape.BoxTube,
                BarEnums.Shape.Box_BCP, BarEnums.Shape.Box_BCR, BarEnums.Shape.Box_STKR, BarEnums.Shape.tubeSQ, BarEnums.Shape.Hss });
            add(Family.Round, new[] { BarEnums.Shape.RoundBar, BarEnums.Shape.Round, BarEnums.Shape.__丸鋼__, BarEnums.Shape.丸棒, BarEnums.Shape.RB,
                BarEnums.Shape.RND, BarEnums.Shape.ROD, BarEnums.Shape.DeformedBar });
            add(Family.Flat, new[] { BarEnums.Shape.FB, BarEnums.Shape.FlatBar, BarEnums.Shape.FlatBar_Blasted, BarEnums.Shape.FlatBar_Mill, BarEnums.Shape.平鋼,
                BarEnums.Shape.Flat, BarEnums.Shape.RectBar });
            add(Family.Plate, new[] { BarEnums.Shape.PL, BarEnums.Shape.PLB, BarEnums.Shape.PL_Extend, BarEnums.Shape.SINGLEPL });
            return f;
        }

        internal static Family FamilyOf(BarEnums.Shape venmShape)
        {
            Family enmFamily;
            return mcolFamily.TryGetValue(venmShape, out enmFamily) ? enmFamily : Family.None;
        }

        /// <summary>True for round sections (round tubes and round bars, and the circle shapes).</summary>
        public static bool Check_ShapeYen(BarEnums.Shape venmShape)
        {
            Family enmFamily = FamilyOf(venmShape);
            return enmFamily == Family.Pipe || enmFamily == Family.Round
                || venmShape == BarEnums.Shape.CIRCLE || venmShape == BarEnums.Shape.CYLINDE;
        }

        /// <summary>True for angle (L) sections.</summary>
        public static bool Check_ShapeL(BarEnums.Shape venmShape)
        {
            return FamilyOf(venmShape) == Family.L;
        }

        /// <summary>True for built-up (welded) sections, which have no rolled corner radius.</summary>
        public static bool Check_ShapeBuild(BarEnums.Shape venmShape)
        {
            switch (venmShape)
            {
                case BarEnums.Shape.BH:
                case BarEnums.Shape.BHC:
                case BarEnums.Shape.BHVariable:
                case BarEnums.Shape.BT:
                case BarEnums.Shape.BOX:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Size text of a section: the prefix joined by "-" (when given), then the height, width,
        /// web and flange thickness joined by "x". A height or width that changes along the member
        /// is written "in~out"; thicknesses of 0 are left out. For example ("H", 400, 400, 200, 200,
        /// 8, 13) gives "H-400x200x8x13" and ("", 400, 600, 200, 200, 9, 0) gives "400~600x200x9".
        /// </summary>
        public static string GetSizeMakeString(string vstrPrefix, double vdblWHIn, double vdblWHOut, double vdblFHIn, double vdblFHOut, double vdblWT, double vdblFT)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(Span(vdblWHIn, vdblWHOut));
            if (vdblFHIn != 0 || vdblFHOut != 0) sb.Append("x").Append(Span(vdblFHIn, vdblFHOut));
            if (vdblWT != 0) sb.Append("x").Append(Num(vdblWT));
            if (vdblFT != 0) sb.Append("x").Append(Num(vdblFT));
            if (string.IsNullOrEmpty(vstrPrefix)) return sb.ToString();
            return vstrPrefix + "-" + sb.ToString();
        }

        /// <summary>Size text of a bolt: "M" diameter "x" length, after the prefix. (16, 45) gives "M16x45".</summary>
        public static string GetSizeMakeString_Bolt(string vstrPrefix, double vdblDia, double vdblLength)
        {
            string strSize = "M" + Num(vdblDia);
            if (vdblLength != 0) strSize += "x" + Num(vdblLength);
            return (vstrPrefix ?? string.Empty) + strSize;
        }

        private static string Span(double vdblIn, double vdblOut)
        {
            if (vdblIn == vdblOut) return Num(vdblIn);
            return Num(vdblIn) + "~" + Num(vdblOut);
        }

        internal static string Num(double vdblValue)
        {
            return Math.Round(vdblValue, 3).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The rolled shapes whose sizes come from the makers' size tables (H, I, channel, angle,
        /// cut T, lip channel, round and square tube): the shapes a size record normalises.
        /// </summary>
        public static void Get_MakerBaseShape(out List<BarEnums.Shape> rcolShape)
        {
            rcolShape = new List<BarEnums.Shape>();
            foreach (KeyValuePair<BarEnums.Shape, Family> kv in mcolFamily)
            {
                switch (kv.Value)
                {
                    case Family.H:
                    case Family.T:
                    case Family.C:
                    case Family.L:
                    case Family.LipC:
                    case Family.Pipe:
                    case Family.Box:
                        if (!Check_ShapeBuild(kv.Key)) rcolShape.Add(kv.Key);
                        break;
                }
            }
        }

        /// <summary>
        /// Mass and area of sections, computed from their dimensions (mm). Unit mass is kg per metre
        /// (density 7.85 t/m3) and unit area the painted surface in m2 per metre; for plates both are
        /// per square metre of plate. Shapes without a section formula give 0.
        /// </summary>
        public static class Calc
        {
            /// <summary>Steel density in kg per mm2 of section per metre of length.</summary>
            private const double Density = 7.85e-3;

            public static double UnitMass(ref BarTypes.Material robjMaterial)
            {
                if (FamilyOf(robjMaterial.Shape) == Family.Plate) return robjMaterial.WH * Density * 1000.0;
                return SectionArea(robjMaterial) * Density;
            }

            /// <summary>A haunched member: the larger of the section's own height/width and the given ones.</summary>
            public static double UnitMass(ref BarTypes.Material robjMaterial, BarEnums.HanceCalc venmCalc, double vdblWH, double vdblFH)
            {
                BarTypes.Material objMax = Haunch(robjMaterial, vdblWH, vdblFH);
                return UnitMass(ref objMax);
            }

            public static double UnitArea(ref BarTypes.Material robjMaterial)
            {
                if (FamilyOf(robjMaterial.Shape) == Family.Plate) return 2.0;
                return Perimeter(robjMaterial) / 1000.0;
            }

            public static double UnitArea(ref BarTypes.Material robjMaterial, BarEnums.HanceCalc venmCalc, double vdblWH, double vdblFH)
            {
                BarTypes.Material objMax = Haunch(robjMaterial, vdblWH, vdblFH);
                return UnitArea(ref objMax);
            }

            private static BarTypes.Material Haunch(BarTypes.Material vobjMaterial, double vdblWH, double vdblFH)
            {
                BarTypes.Material objMax = new BarTypes.Material(vobjMaterial);
                objMax.WH = Math.Max(vobjMaterial.WH, vdblWH);
                objMax.FH = Math.Max(vobjMaterial.FH, vdblFH);
                return objMax;
            }

            /// <summary>Mass (kg) of a member of the length (mm), from the section's unit mass.</summary>
            public static double MaterialMass(double vdblLength, BarTypes.Material vobjMaterial)
            {
                return vobjMaterial.UnitMass * vdblLength / 1000.0;
            }

            /// <summary>
            /// Mass (kg) of a JIS turnbuckle brace: the rod (unit mass per metre over the length)
            /// plus the fittings of the brace set, whose masses R1 (turnbuckle) and R2, R3 (the two
            /// end pieces) hold. The rod diameter WH is already in the unit mass.
            /// </summary>
            public static double JISBraceMass(double vdblWH, double vdblLength, double vdblUnitMass, double vdblR1, double vdblR2, double vdblR3)
            {
                return vdblUnitMass * vdblLength / 1000.0 + vdblR1 + vdblR2 + vdblR3;
            }

            /// <summary>Mass (kg) of one straight anchor bolt: a round rod of diameter WH and the length (mm).</summary>
            public static double AnchorBoltI_UnitMass(ref BarTypes.Material robjMaterial, double vdblLength)
            {
                return Math.PI * robjMaterial.WH * robjMaterial.WH / 4.0 * Density * vdblLength / 1000.0;
            }

            /// <summary>Section area (mm2).</summary>
            internal static double SectionArea(BarTypes.Material m)
            {
                double k = 1.0 - Math.PI / 4.0;   // area left between a square corner and its quarter circle
                switch (FamilyOf(m.Shape))
                {
                    case Family.H:
                        return 2.0 * m.FH * m.FT + (m.WH - 2.0 * m.FT) * m.WT + 4.0 * k * m.R1 * m.R1;
                    case Family.T:
                        return m.FH * m.FT + (m.WH - m.FT) * m.WT + 2.0 * k * m.R1 * m.R1;
                    case Family.C:
                        return m.WH * m.WT + 2.0 * (m.FH - m.WT) * m.FT + 2.0 * k * (m.R1 * m.R1 - m.R2 * m.R2);
                    case Family.L:
                        {
                            double b = m.FH == 0 ? m.WH : m.FH;
                            return m.WT * (m.WH + b - m.WT) + k * (m.R1 * m.R1 - 2.0 * m.R2 * m.R2);
                        }
                    case Family.LipC:
                        return m.WT * (m.WH + 2.0 * m.FH + 2.0 * m.FT - 4.0 * m.WT);
                    case Family.Pipe:
                        return Math.PI * m.WT * (m.WH - m.WT);
                    case Family.Box:
                        {
                            double b = m.FH == 0 ? m.WH : m.FH;
                            double ro = m.R1;
                            double ri = Math.Max(ro - m.WT, 0.0);
                            return 2.0 * m.WT * (m.WH + b - 2.0 * m.WT) - 4.0 * k * (ro * ro - ri * ri);
                        }
                    case Family.Round:
                        return Math.PI * m.WH * m.WH / 4.0;
                    case Family.Flat:
                        return m.WH * m.FH;
                    default:
                        return 0.0;
                }
            }

            /// <summary>Painted outline of the section (mm).</summary>
            internal static double Perimeter(BarTypes.Material m)
            {
                double c = 2.0 - Math.PI / 2.0;   // outline saved by rounding a square corner, per unit radius
                switch (FamilyOf(m.Shape))
                {
                    case Family.H:
                        return 2.0 * m.WH + 4.0 * m.FH - 2.0 * m.WT - 4.0 * c * m.R1;
                    case Family.T:
                        return 2.0 * m.WH + 2.0 * m.FH - 2.0 * c * m.R1;
                    case Family.C:
                        return 2.0 * m.WH + 4.0 * m.FH - 2.0 * m.WT - 2.0 * c * (m.R1 + m.R2);
                    case Family.L:
                        {
                            double b = m.FH == 0 ? m.WH : m.FH;
                            return 2.0 * (m.WH + b) - c * (m.R1 + 2.0 * m.R2);
                        }
                    case Family.LipC:
                        return 2.0 * (m.WH + 2.0 * m.FH + 2.0 * m.FT) - 4.0 * m.WT;
                    case Family.Pipe:
                    case Family.Round:
                        return Math.PI * m.WH;
                    case Family.Box:
                        {
                            double b = m.FH == 0 ? m.WH : m.FH;
                            return 2.0 * (m.WH + b) - 4.0 * c * m.R1;
                        }
                    case Family.Flat:
                        return 2.0 * (m.WH + m.FH);
                    default:
                        return 0.0;
                }
            }
        }
    }
}
