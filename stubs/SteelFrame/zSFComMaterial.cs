// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFComMaterial: the common material master (kinds, standards, shape names and the catalogue of
// section sizes, standard and user), read from plain files in the master folder.
using System;
using System.Collections.Generic;

namespace SteelFrame
{
    public static partial class zSFComMaterial
    {
        public static class enm
        {
            public enum InputKind
            {
                Gravity = 0,
            }
        }

        public static class CommonMaterialTypes
        {
            /// <summary>材料の種類</summary>
            public class Kind
            {
                public int ID;
                public string Name;
                public BarModel.BarEnums.Shape ShapeID;
                public enm.InputKind InputKind;
            }

            /// <summary>規格</summary>
            public class Standard
            {
                internal int ID;
                public string Name;
            }

            /// <summary>形状</summary>
            public class Shape
            {
                internal BarModel.BarEnums.Shape ID;
                public string Name;
            }

            /// <summary>カタログの一行 (寸法, 単位質量, 単位表面積)</summary>
            public class Material
            {
                public int KindID;
                public double Size1;
                public double Size2;
                public double Size3;
                public double Size4;
                public double Rad1;
                public double Rad2;
                public double Rad3;
                public string SizeString;
                public double UnitMass;
                public double UnitArea;

                internal Material() { }

                public Material(Material vobjSource)
                {
                    KindID = vobjSource.KindID;
                    Size1 = vobjSource.Size1;
                    Size2 = vobjSource.Size2;
                    Size3 = vobjSource.Size3;
                    Size4 = vobjSource.Size4;
                    Rad1 = vobjSource.Rad1;
                    Rad2 = vobjSource.Rad2;
                    Rad3 = vobjSource.Rad3;
                    SizeString = vobjSource.SizeString;
                    UnitMass = vobjSource.UnitMass;
                    UnitArea = vobjSource.UnitArea;
                }
            }

            /// <summary>一つの種類のサイズ一覧</summary>
            public class SizeRecord
            {
                internal int KindID;
                internal List<Material> Sizes = new List<Material>();
            }
        }

        public static void Get_Record_Size(int vintKind, ref CommonMaterialTypes.SizeRecord robjRecord)
        {
            throw new NotImplementedException();
        }

        public static void Get_Record_Size_Com(int vintKind, ref CommonMaterialTypes.SizeRecord robjRecord)
        {
            throw new NotImplementedException();
        }

        public static void Get_Record_Size_User(int vintKind, ref CommonMaterialTypes.SizeRecord robjRecord)
        {
            throw new NotImplementedException();
        }

        public static bool IsExist_Size_User(BarModel.BarTypes.Material vobjMaterial, out string rstrSize)
        {
            throw new NotImplementedException();
        }

        public static void List_All_Get_Material(int vintKind, ref List<CommonMaterialTypes.Material> rcolMaterial)
        {
            throw new NotImplementedException();
        }

        public static void SizeHeadSearch(ref CommonMaterialTypes.SizeRecord robjRecord, ref BarModel.BarTypes.Material robjMaterial, bool vblnFlag)
        {
            throw new NotImplementedException();
        }

        public static void SizeHeadSearch_ForData(ref CommonMaterialTypes.SizeRecord robjRecord, ref BarModel.BarTypes.Material robjMaterial, ref int rintHead)
        {
            throw new NotImplementedException();
        }

        public static void SizeHeadSearch_ForData(ref CommonMaterialTypes.SizeRecord robjRecord, ref BarModel.BarTypes.Material robjMaterial, ref int rintHead, bool vblnFlag)
        {
            throw new NotImplementedException();
        }

        public static class Get
        {
            public static bool Kind(int vintKindID, out CommonMaterialTypes.Kind robjKind)
            {
                throw new NotImplementedException();
            }

            public static bool Std(int vintStdID, out CommonMaterialTypes.Standard robjStd)
            {
                throw new NotImplementedException();
            }

            public static void Shape(BarModel.BarEnums.Shape venmShape, ref CommonMaterialTypes.Shape robjShape)
            {
                throw new NotImplementedException();
            }

            public static void List_All_Get_Material(int vintKind, ref List<CommonMaterialTypes.Material> rcolMaterial)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>Catalogue searches: 0 when found (the section's unit values are filled in).</summary>
        public static class Search
        {
            public static int Material(ref BarModel.BarTypes.Material robjMaterial)
            {
                throw new NotImplementedException();
            }

            public static int Material_User(ref BarModel.BarTypes.Material robjMaterial)
            {
                throw new NotImplementedException();
            }

            public static int AnchorBolt(ref BarModel.BarTypes.Material robjMaterial)
            {
                throw new NotImplementedException();
            }

            public static int AnchorBolt_User(ref BarModel.BarTypes.Material robjMaterial)
            {
                throw new NotImplementedException();
            }
        }
    }
}
