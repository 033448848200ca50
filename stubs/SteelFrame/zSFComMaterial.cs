// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFComMaterial: the common material master (kinds, standards, shape names and the catalogue of
// section sizes, standard and user), read from plain files in the master folder
// (ProjectInfo.Sysp1.Master), in the format MasterFile describes:
//
//   SF-MatKind.txt       material kinds:  ID  Name  Shape  InputKind  Mark
//                        (Shape: a BarModel.BarEnums.Shape name or number; InputKind may be left
//                        empty; Mark is the prefix zSFComMaterialStyle gives size texts)
//   SF-MatStd.txt        standards:       ID  Name
//   SF-MatShape.txt      shape names:     Shape  Name
//   SF-Material.txt      standard catalogue, one size a line:
//                        ID  KindID  Size1  Size2  Size3  Size4  Rad1  Rad2  Rad3  SizeString  UnitMass  UnitArea
//                        (Size1-4 are WH, FH, WT, FT and Rad1-3 are R1-R3 of the section; a size
//                        left 0 is matched by 0; UnitMass in kg/m, UnitArea in m2/m, per m2 for
//                        plates; anchor bolts are rows of their kind with Size1 the diameter and
//                        Size2 the length)
//   SF-MaterialUser.txt  the user catalogue, same columns.
//
// The tables are read on first use and again whenever Sysp1.Master names another folder.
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
                internal List<int> IDs = new List<int>();
            }
        }

        // ---- The tables
        private static readonly object mobjLock = new object();
        private static string mstrFolder;
        private static Dictionary<int, CommonMaterialTypes.Kind> mcolKind;
        private static Dictionary<int, string> mcolMark;
        private static Dictionary<int, CommonMaterialTypes.Standard> mcolStd;
        private static Dictionary<BarModel.BarEnums.Shape, string> mcolShapeName;
        private static List<CommonMaterialTypes.Material> mcolCom;
        private static List<int> mcolComID;
        private static List<CommonMaterialTypes.Material> mcolUser;
        private static List<int> mcolUserID;

        private static void Load()
        {
            lock (mobjLock)
            {
                string strFolder = ProjectInfo.Sysp1.Master ?? string.Empty;
                if (mcolKind != null && mstrFolder == strFolder) return;

                Dictionary<int, CommonMaterialTypes.Kind> colKind = new Dictionary<int, CommonMaterialTypes.Kind>();
                Dictionary<int, string> colMark = new Dictionary<int, string>();
                MasterFile f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-MatKind.txt"));
                while (f.Next())
                {
                    CommonMaterialTypes.Kind k = new CommonMaterialTypes.Kind();
                    k.ID = f.Int("ID");
                    k.Name = f.Text("Name");
                    k.ShapeID = f.Enm<BarModel.BarEnums.Shape>("Shape");
                    k.InputKind = f.Enm<enm.InputKind>("InputKind");
                    colKind[k.ID] = k;
                    colMark[k.ID] = f.Text("Mark");
                }

                Dictionary<int, CommonMaterialTypes.Standard> colStd = new Dictionary<int, CommonMaterialTypes.Standard>();
                f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-MatStd.txt"));
                while (f.Next())
                {
                    CommonMaterialTypes.Standard st = new CommonMaterialTypes.Standard();
                    st.ID = f.Int("ID");
                    st.Name = f.Text("Name");
                    colStd[st.ID] = st;
                }

                Dictionary<BarModel.BarEnums.Shape, string> colShape = new Dictionary<BarModel.BarEnums.Shape, string>();
                f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-MatShape.txt"));
                while (f.Next())
                {
                    colShape[f.Enm<BarModel.BarEnums.Shape>("Shape")] = f.Text("Name");
                }

                List<int> colComID, colUserID;
                mcolCom = ReadCatalogue(MasterFile.PathOf(strFolder, "SF-Material.txt"), out colComID);
                mcolComID = colComID;
                mcolUser = ReadCatalogue(MasterFile.PathOf(strFolder, "SF-MaterialUser.txt"), out colUserID);
                mcolUserID = colUserID;
                mcolStd = colStd;
                mcolShapeName = colShape;
                mcolMark = colMark;
                mcolKind = colKind;
                mstrFolder = strFolder;
            }
        }

        private static List<CommonMaterialTypes.Material> ReadCatalogue(string vstrPath, out List<int> rcolID)
        {
            List<CommonMaterialTypes.Material> col = new List<CommonMaterialTypes.Material>();
            rcolID = new List<int>();
            MasterFile f = MasterFile.Read(vstrPath);
            while (f.Next())
            {
                CommonMaterialTypes.Material m = new CommonMaterialTypes.Material();
                m.KindID = f.Int("KindID");
                m.Size1 = f.Dbl("Size1");
                m.Size2 = f.Dbl("Size2");
                m.Size3 = f.Dbl("Size3");
                m.Size4 = f.Dbl("Size4");
                m.Rad1 = f.Dbl("Rad1");
                m.Rad2 = f.Dbl("Rad2");
                m.Rad3 = f.Dbl("Rad3");
                m.SizeString = f.Text("SizeString");
                m.UnitMass = f.Dbl("UnitMass");
                m.UnitArea = f.Dbl("UnitArea");
                col.Add(m);
                rcolID.Add(f.Int("ID"));
            }
            return col;
        }

        private static bool Same(double a, double b)
        {
            return Math.Abs(a - b) < 1e-6;
        }

        /// <summary>A catalogue row has the section's size (all four, or only the diameter and length for anchor bolts).</summary>
        private static bool Matches(CommonMaterialTypes.Material vobjRow, BarModel.BarTypes.Material vobjMaterial, bool vblnBolt)
        {
            if (!Same(vobjRow.Size1, vobjMaterial.WH) || !Same(vobjRow.Size2, vobjMaterial.FH)) return false;
            if (vblnBolt) return true;
            return Same(vobjRow.Size3, vobjMaterial.WT) && Same(vobjRow.Size4, vobjMaterial.FT);
        }

        private static int Find(List<CommonMaterialTypes.Material> vcolRow, BarModel.BarTypes.Material vobjMaterial, bool vblnBolt)
        {
            for (int i = 0; i < vcolRow.Count; i++)
            {
                if (vcolRow[i].KindID == vobjMaterial.Kind && Matches(vcolRow[i], vobjMaterial, vblnBolt)) return i;
            }
            return -1;
        }

        /// <summary>Writes a catalogue row's size text, radii and unit values into the section.</summary>
        private static void Fill(CommonMaterialTypes.Material vobjRow, BarModel.BarTypes.Material robjMaterial)
        {
            if (!string.IsNullOrEmpty(vobjRow.SizeString)) robjMaterial.Size = vobjRow.SizeString;
            robjMaterial.R1 = vobjRow.Rad1;
            robjMaterial.R2 = vobjRow.Rad2;
            robjMaterial.R3 = vobjRow.Rad3;
            robjMaterial.UnitMass = vobjRow.UnitMass;
            robjMaterial.UnitArea = vobjRow.UnitArea;
        }

        private static void RecordOf(int vintKind, bool vblnCom, bool vblnUser, ref CommonMaterialTypes.SizeRecord robjRecord)
        {
            Load();
            if (robjRecord == null) robjRecord = new CommonMaterialTypes.SizeRecord();
            robjRecord.KindID = vintKind;
            robjRecord.Sizes = new List<CommonMaterialTypes.Material>();
            robjRecord.IDs = new List<int>();
            if (vblnCom) AddRows(mcolCom, mcolComID, vintKind, robjRecord);
            if (vblnUser) AddRows(mcolUser, mcolUserID, vintKind, robjRecord);
        }

        private static void AddRows(List<CommonMaterialTypes.Material> vcolRow, List<int> vcolID, int vintKind, CommonMaterialTypes.SizeRecord robjRecord)
        {
            for (int i = 0; i < vcolRow.Count; i++)
            {
                if (vcolRow[i].KindID != vintKind) continue;
                robjRecord.Sizes.Add(vcolRow[i]);
                robjRecord.IDs.Add(vcolID[i]);
            }
        }

        /// <summary>The sizes of a kind, from the standard and the user catalogue.</summary>
        public static void Get_Record_Size(int vintKind, ref CommonMaterialTypes.SizeRecord robjRecord)
        {
            RecordOf(vintKind, true, true, ref robjRecord);
        }

        /// <summary>The sizes of a kind in the standard catalogue.</summary>
        public static void Get_Record_Size_Com(int vintKind, ref CommonMaterialTypes.SizeRecord robjRecord)
        {
            RecordOf(vintKind, true, false, ref robjRecord);
        }

        /// <summary>The sizes of a kind in the user catalogue.</summary>
        public static void Get_Record_Size_User(int vintKind, ref CommonMaterialTypes.SizeRecord robjRecord)
        {
            RecordOf(vintKind, false, true, ref robjRecord);
        }

        /// <summary>True when the user catalogue has the section's size; its size text comes out.</summary>
        public static bool IsExist_Size_User(BarModel.BarTypes.Material vobjMaterial, out string rstrSize)
        {
            Load();
            int i = Find(mcolUser, vobjMaterial, false);
            if (i < 0)
            {
                rstrSize = string.Empty;
                return false;
            }
            rstrSize = mcolUser[i].SizeString;
            return true;
        }

        /// <summary>Every catalogue size (standard, then user) of the kind, as new copies.</summary>
        public static void List_All_Get_Material(int vintKind, ref List<CommonMaterialTypes.Material> rcolMaterial)
        {
            Load();
            rcolMaterial = new List<CommonMaterialTypes.Material>();
            foreach (CommonMaterialTypes.Material m in mcolCom)
            {
                if (m.KindID == vintKind) rcolMaterial.Add(new CommonMaterialTypes.Material(m));
            }
            foreach (CommonMaterialTypes.Material m in mcolUser)
            {
                if (m.KindID == vintKind) rcolMaterial.Add(new CommonMaterialTypes.Material(m));
            }
        }

        /// <summary>
        /// Puts the section in the record's terms: its shape from its kind and, when the record
        /// has its size, the size text, radii and unit values of that row. With vblnCalc a size
        /// the record lacks gets a size text and unit values worked out from its dimensions.
        /// </summary>
        public static void SizeHeadSearch(ref CommonMaterialTypes.SizeRecord robjRecord, ref BarModel.BarTypes.Material robjMaterial, bool vblnCalc)
        {
            int intHead = 0;
            SizeHeadSearch_ForData(ref robjRecord, ref robjMaterial, ref intHead, vblnCalc);
        }

        /// <summary>As SizeHeadSearch; rintHead is the ID of the matching size row (0 when none).</summary>
        public static void SizeHeadSearch_ForData(ref CommonMaterialTypes.SizeRecord robjRecord, ref BarModel.BarTypes.Material robjMaterial, ref int rintHead)
        {
            SizeHeadSearch_ForData(ref robjRecord, ref robjMaterial, ref rintHead, false);
        }

        public static void SizeHeadSearch_ForData(ref CommonMaterialTypes.SizeRecord robjRecord, ref BarModel.BarTypes.Material robjMaterial, ref int rintHead, bool vblnCalc)
        {
            CommonMaterialTypes.Kind objKind;
            if (Get.Kind(robjMaterial.Kind, out objKind)) robjMaterial.Shape = objKind.ShapeID;
            rintHead = 0;
            if (robjRecord != null && robjRecord.Sizes != null)
            {
                for (int i = 0; i < robjRecord.Sizes.Count; i++)
                {
                    if (Matches(robjRecord.Sizes[i], robjMaterial, false))
                    {
                        Fill(robjRecord.Sizes[i], robjMaterial);
                        rintHead = robjRecord.IDs[i];
                        return;
                    }
                }
            }
            if (vblnCalc)
            {
                robjMaterial.Size = BarModel.GetSizeMakeString("", robjMaterial.WH, robjMaterial.WH, robjMaterial.FH, robjMaterial.FH, robjMaterial.WT, robjMaterial.FT);
                robjMaterial.UnitMass = BarModel.Calc.UnitMass(ref robjMaterial);
                robjMaterial.UnitArea = BarModel.Calc.UnitArea(ref robjMaterial);
            }
        }

        public static class Get
        {
            /// <summary>The kind by ID; false, and an empty record, when there is none.</summary>
            public static bool Kind(int vintKindID, out CommonMaterialTypes.Kind robjKind)
            {
                Load();
                if (mcolKind.TryGetValue(vintKindID, out robjKind)) return true;
                robjKind = new CommonMaterialTypes.Kind();
                return false;
            }

            /// <summary>The standard by ID; false, and an empty record, when there is none.</summary>
            public static bool Std(int vintStdID, out CommonMaterialTypes.Standard robjStd)
            {
                Load();
                if (mcolStd.TryGetValue(vintStdID, out robjStd)) return true;
                robjStd = new CommonMaterialTypes.Standard();
                return false;
            }

            /// <summary>The shape's name from the shape-name table, or the shape's own name when the table lacks it.</summary>
            public static void Shape(BarModel.BarEnums.Shape venmShape, ref CommonMaterialTypes.Shape robjShape)
            {
                Load();
                string strName;
                if (!mcolShapeName.TryGetValue(venmShape, out strName)) strName = venmShape.ToString();
                robjShape = new CommonMaterialTypes.Shape();
                robjShape.ID = venmShape;
                robjShape.Name = strName;
            }

            public static void List_All_Get_Material(int vintKind, ref List<CommonMaterialTypes.Material> rcolMaterial)
            {
                zSFComMaterial.List_All_Get_Material(vintKind, ref rcolMaterial);
            }

            /// <summary>The mark a kind's size texts start with (empty when the kind has none).</summary>
            internal static string Mark(int vintKindID)
            {
                Load();
                string strMark;
                return mcolMark.TryGetValue(vintKindID, out strMark) ? strMark : string.Empty;
            }
        }

        /// <summary>
        /// Catalogue searches by the section's kind and size: 0 when found (size text, radii and
        /// unit values are written into the section), 1 when not.
        /// </summary>
        public static class Search
        {
            public static int Material(ref BarModel.BarTypes.Material robjMaterial)
            {
                return SearchIn(true, false, robjMaterial);
            }

            public static int Material_User(ref BarModel.BarTypes.Material robjMaterial)
            {
                return SearchIn(false, false, robjMaterial);
            }

            /// <summary>Anchor bolts match on diameter (WH) and length (FH); the row's WT and FT are written too.</summary>
            public static int AnchorBolt(ref BarModel.BarTypes.Material robjMaterial)
            {
                return SearchIn(true, true, robjMaterial);
            }

            public static int AnchorBolt_User(ref BarModel.BarTypes.Material robjMaterial)
            {
                return SearchIn(false, true, robjMaterial);
            }

            private static int SearchIn(bool vblnCom, bool vblnBolt, BarModel.BarTypes.Material robjMaterial)
            {
                Load();
                List<CommonMaterialTypes.Material> col = vblnCom ? mcolCom : mcolUser;
                int i = Find(col, robjMaterial, vblnBolt);
                if (i < 0) return 1;
                Fill(col[i], robjMaterial);
                if (vblnBolt)
                {
                    robjMaterial.WT = col[i].Size3;
                    robjMaterial.FT = col[i].Size4;
                }
                return 0;
            }
        }
    }
}
