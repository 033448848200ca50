using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Geometry;
using SteelFrame;

namespace LN
{
    /// <summary>
    /// The program's start: opens a project folder (masters, parameters, model) and runs one job.
    /// mono LN.exe &lt;command&gt; &lt;project folder&gt; [arguments]
    /// </summary>
    public static class Program
    {
        private const string Usage = "usage: LN.exe <load|area x1 y1 x2 y2|chart|draw <material id>|detail3d <material id>|check|save|autosave> <project folder>";
        private static readonly string[] Commands = { "load", "area", "chart", "draw", "detail3d", "check", "save", "autosave" };

        private static zLNMatData matData;
        private static SteelMaster steelMaster;
        private static MasterDataStore masterStore;
        private static MasterDataStore2 masterStore2;
        private static StairMasterStore stairStore;
        private static zLNSFDLiner liner;

        public static int Main(string[] args)
        {
            if (args.Length < 2 || !Commands.Contains(args[0]))
            {
                Console.Error.WriteLine(args.Length == 0 ? Usage : "unknown command or missing project folder: " + string.Join(" ", args) + Environment.NewLine + Usage);
                return 2;
            }
            string folder = zDLFile.AddFolderYen(Path.GetFullPath(args[1]));
            if (!Directory.Exists(folder)) return Fail("project folder not found: " + folder);
            try
            {
                if (!Open(folder)) return 1;
                return Run(args[0], args.Skip(2).ToArray()) ? 0 : 1;
            }
            catch (IOException ex)
            {
                return Fail(ex.Message);
            }
        }

        private static int Fail(string message)
        {
            Console.Error.WriteLine(message);
            return 1;
        }

        /// <summary>Sets the folders, opens the masters, reads the parameters and loads the model.</summary>
        private static bool Open(string folder)
        {
            string home = zDLFile.AddFolderYen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            ProjectInfo.Sysp1.Input = folder;
            ProjectInfo.Sysp1.Master = Directory.Exists(folder + "Master") ? folder + "Master" + Path.DirectorySeparatorChar : home + "Master" + Path.DirectorySeparatorChar;
            ProjectInfo.Sysp1.Temp = folder + "Temp" + Path.DirectorySeparatorChar;
            ProjectInfo.Sysp1.Static = folder + "Static" + Path.DirectorySeparatorChar;
            ProjectInfo.Sysp1.Dxf = folder + "Dxf" + Path.DirectorySeparatorChar;
            foreach (string dir in new[] { ProjectInfo.Sysp1.Temp, ProjectInfo.Sysp1.Static, ProjectInfo.Sysp1.Dxf }) Directory.CreateDirectory(dir);

            // A new project takes the parameter files that ship with the program.
            string para = folder + "LNP-Para" + Path.DirectorySeparatorChar;
            if (!Directory.Exists(para))
            {
                Directory.CreateDirectory(para);
                foreach (string f in Directory.GetFiles(home + "LNP-Para")) File.Copy(f, para + Path.GetFileName(f));
            }

            if (!File.Exists(folder + zLNMatData.FileName_XML)) return Fail("material master not found: " + folder + zLNMatData.FileName_XML) == 0;
            matData = new zLNMatData();
            if (!matData.Open(folder)) return Fail("material master could not be read: " + folder + zLNMatData.FileName_XML) == 0;
            steelMaster = new SteelMaster();
            if (!steelMaster.Open(folder, ref matData)) return Fail("steel master could not be read: " + folder) == 0;
            masterStore = new MasterDataStore();
            if (!masterStore.Open(folder, matData)) return Fail("master data could not be read: " + folder) == 0;
            masterStore2 = new MasterDataStore2();
            if (!masterStore2.Open(folder, matData)) return Fail("fittings master could not be read: " + folder) == 0;
            stairStore = new StairMasterStore();
            if (!stairStore.Open(folder, matData)) return Fail("stair master could not be read: " + folder) == 0;

            ReadParameters();

            if (!Directory.Exists(folder + "SKBld")) return Fail("model folder not found: " + folder + "SKBld") == 0;
            liner = new zLNSFDLiner(matData);
            if (!liner.FileRead(folder)) return Fail("model could not be read: " + folder + "SKBld") == 0;
            return true;
        }

        /// <summary>The parameter files that the drawing and chart code read, from Input\LNP-Para.</summary>
        private static void ReadParameters()
        {
            zLNPara.xRead_Build("");
            zLNPara.xRead_BuildPurlin("");
            zLNPara.xRead_BuildFurring("");
            zLNPara.xRead_BuildBrace("");
            zLNPara.xRead_Dimension("");
            zLNPara.xRead_Mark("");
            zLNPara.xRead_KeyPlan("");
            zLNPara.xRead_SecondaryRebar("");
            zLNPara.xRead_BuildPattern("");
            zLNPara.xRead_Form("");
            zLNPara.xRead_BuildWeld("");
            zLNPara.xRead_BuildRaiseBz("");
            zLNPara.ProcessCommon = new zLNPara.ParameterTypes.ProcessCommon();
            zLNPara.xRead_ProcessCommon("", "", FieldNames(typeof(zLNPara.ParameterTypes.ProcessCommon)), ref zLNPara.ProcessCommon);
            zLNPara.ProcessDbcKako = new zLNPara.ParameterTypes.ProcessDbcKako();
            zLNPara.xRead_ProcessDbcKako("", "", FieldNames(typeof(zLNPara.ParameterTypes.ProcessDbcKako)), ref zLNPara.ProcessDbcKako);
        }

        private static HashSet<string> FieldNames(Type type)
        {
            return new HashSet<string>(type.GetFields().Select(f => f.Name));
        }

        private static bool Run(string command, string[] args)
        {
            switch (command)
            {
                case "load": return Load();
                case "area": return Area(args);
                case "check": return Check();
                case "save": return Save();
                case "autosave": return AutoSave();
            }
            return Fail("not yet joined: " + command) == 0;
        }

        private static void PrintCounts(zLNSFDLiner model)
        {
            foreach (var p in typeof(zLNSFDLiner).GetProperties().Where(p => p.Name.StartsWith("Count_") && p.PropertyType == typeof(int)).OrderBy(p => p.Name))
            {
                int n = (int)p.GetValue(model);
                if (n > 0) Console.WriteLine("  " + p.Name.Substring(6) + ": " + n);
            }
        }

        private static bool Load()
        {
            Console.WriteLine("model (" + ProjectInfo.Sysp1.Input + "SKBld):");
            PrintCounts(liner);
            Console.WriteLine("masters:");
            List<SteelMaster.Models.ComList> list;
            foreach (SteelMaster.Enums.MstKind kind in new[] { SteelMaster.Enums.MstKind.Column, SteelMaster.Enums.MstKind.Post, SteelMaster.Enums.MstKind.SRCColumn, SteelMaster.Enums.MstKind.Girder, SteelMaster.Enums.MstKind.Beam, SteelMaster.Enums.MstKind.Base, SteelMaster.Enums.MstKind.Joint, SteelMaster.Enums.MstKind.Parts, SteelMaster.Enums.MstKind.Brace })
            {
                steelMaster.GetData_All_Com(kind, out list);
                if (list.Count > 0) Console.WriteLine("  SteelMaster " + kind + ": " + list.Count + " (" + string.Join(", ", list.Select(c => c.Name)) + ")");
            }
            foreach (string f in Directory.GetFiles(ProjectInfo.Sysp1.Input).Select(Path.GetFileName).Where(f => f.StartsWith("SKP-", StringComparison.OrdinalIgnoreCase) || f == zLNMatData.FileName_XML).OrderBy(f => f))
                Console.WriteLine("  file " + f);
            Console.WriteLine("parameters (" + ProjectInfo.Sysp1.Input + "LNP-Para):");
            foreach (string f in Directory.GetFiles(ProjectInfo.Sysp1.Input + "LNP-Para", "LNP-*.Xml").Select(Path.GetFileName).OrderBy(f => f))
                Console.WriteLine("  " + f);
            return true;
        }

        private static bool Area(string[] args)
        {
            double x1, y1, x2, y2;
            if (args.Length != 4 || !double.TryParse(args[0], out x1) || !double.TryParse(args[1], out y1) || !double.TryParse(args[2], out x2) || !double.TryParse(args[3], out y2))
                return Fail("area takes four numbers: x1 y1 x2 y2") == 0;
            List<zDL_Point> area = new List<zDL_Point> { new zDL_Point(x1, y1), new zDL_Point(x2, y1), new zDL_Point(x2, y2), new zDL_Point(x1, y2), new zDL_Point(x1, y1) };
            zLNSFDLiner part = new zLNSFDLiner_OutputArea(liner, area).Create_zLNSFDLiner();
            Console.WriteLine("inside (" + x1 + "," + y1 + ")-(" + x2 + "," + y2 + "):");
            PrintCounts(part);
            zLNSFDLiner_Sorting sorting = new zLNSFDLiner_Sorting(masterStore, part);
            sorting.Sorting(zLNSFDLiner_Sorting.Enums.SortingKind.Standard);
            List<int> grades;
            sorting.Get_ValueList(out grades);
            Console.WriteLine("sorted grades: " + string.Join(", ", grades));
            for (int i = 0; i < part.Count_Material; i++)
            {
                zLNSFDLiner.Types.Material m;
                part.Get_Material(zLNSFDLiner.Enums.IDKind.Index, i, out m);
                int? grade = sorting.Get_Value(new zLNSFDLiner_Sorting.InfoKeys.Key(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, m.ID), 0, -1));
                Console.WriteLine("  material " + m.ID + " " + m.Name + ": grade " + (grade.HasValue ? grade.Value.ToString() : "-"));
            }
            return true;
        }

        private static bool Check()
        {
            List<zLNSFDLiner.Types.Material> materials = new List<zLNSFDLiner.Types.Material>();
            for (int i = 0; i < liner.Count_Material; i++)
            {
                zLNSFDLiner.Types.Material m;
                liner.Get_Material(zLNSFDLiner.Enums.IDKind.Index, i, out m);
                materials.Add(m);
            }
            foreach (zLNSFDLiner.Types.Material m in materials)
            {
                Console.WriteLine("material " + m.ID + " " + m.Name + ":");
                foreach (zLNSFDLiner.Types.Material main in materials.Where(o => o.ID != m.ID))
                {
                    zLNSFDLiner.Types.ResultDraft_RelationMaterial rel = zLNSFDLiner.Get_Draft_RelationMaterial(liner, zLNSFDLiner.Enums.DataType.Material, m.ID, main.ID, 1);
                    if (rel != null) Console.WriteLine("  meets " + main.ID + " " + main.Name + ": " + rel.Relation);
                }
                for (int k = 0; k < m.Parts.Count; k++)
                {
                    for (int p = 0; p < m.Parts[k].Plate.Count; p++)
                    {
                        zLNSFDLiner.Types.ReflectPlateExtraInfoArgs extra = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs();
                        extra.BzMst = steelMaster;
                        extra.Main_Type = zLNSFDLiner.Enums.DataType.Material;
                        extra.Main_ID = m.ID;
                        extra.PartsNo = k;
                        extra.PlateNo = p;
                        List<zLNSFDLiner.Types.ResultWeldLenInfo> welds;
                        liner.Get_WeldLenInfo_Plate(m.Parts[k].Plate[p], extra, out welds);
                        if (welds.Count > 0) Console.WriteLine("  plate " + k + "." + p + " " + m.Parts[k].Plate[p].Kind + ": weld " + string.Join(", ", welds.Select(w => w.BuiIndex + " " + w.Length)));
                    }
                }
            }
            return true;
        }

        private static bool Save()
        {
            string folder = ProjectInfo.Sysp1.Input;
            steelMaster.FileWrite(folder);
            masterStore.FileWrite_Stud(folder, false);
            masterStore2.FileWrite_Main(folder, false);
            stairStore.FileWrite_Main(folder, false);
            string para = folder + "LNP-Para" + Path.DirectorySeparatorChar;
            zLNPara.xWrite_LnData_Dimension(para, zLNPara.Dimension);
            Console.WriteLine("written: masters and parameters in " + folder);
            return true;
        }

        private static bool AutoSave()
        {
            bool para = zLNParaAutoSave.Save_AutoSave();
            bool mst = zLNBzMstAutoSave.Save_AutoSave();
            Console.WriteLine("parameters: " + (para ? "saved" : "failed") + " (" + ProjectInfo.Sysp1.Input + "AutoSave_Para)");
            Console.WriteLine("masters: " + (mst ? "saved" : "failed") + " (" + ProjectInfo.Sysp1.Input + "AutoSave_Mst)");
            return para && mst;
        }
    }
}
