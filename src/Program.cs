/*
 * Opens a steel-frame project folder from the command line and runs one job on it: loading counts,
 * an area cut with sorting grades, a chart database, a side drawing, a 3D detail, a relation and
 * weld check, a save or an autosave. Main checks the command and the folder, then Open fills the
 * path fields of ProjectInfo.Sysp1, copies default parameter files into a new project, opens the
 * material master and the master stores, reads the parameters and loads the model. The opened
 * objects sit in static fields that the command methods reached through Run share, so every
 * command assumes Open returned true. A command that succeeds gives exit code 0, a failed open, a
 * failed command or an IOException gives 1, and a bad command line gives 2.
 */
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
        /// <summary>
        /// Printed alone when there are no arguments; for any other bad command line it follows a
        /// line that repeats the arguments given.
        /// </summary>
        private const string Usage = "usage: LN.exe <load|area x1 y1 x2 y2|chart|draw <material id>|detail3d <material id>|check|save|autosave> <project folder>";
        /// <summary>
        /// Must match the cases in Run: Main rejects any other word before a project is opened, so
        /// Run's closing false is reached only if the two lists differ.
        /// </summary>
        private static readonly string[] Commands = { "load", "area", "chart", "draw", "detail3d", "check", "save", "autosave" };

        /// <summary>
        /// Set one after another by Open; the command methods read these fields without null
        /// checks.
        /// </summary>
        private static zLNMatData matData;
        private static SteelMaster steelMaster;
        private static MasterDataStore masterStore;
        private static MasterDataStore2 masterStore2;
        private static StairMasterStore stairStore;
        private static zLNSFDLiner liner;

        public static int Main(string[] args)
        {
            // The command is args[0] and the folder args[1]; anything after them goes to the
            // command, so "draw proj 12" opens proj and hands ["12"] to Draw.
            if (args.Length < 2 || !Commands.Contains(args[0]))
            {
                Console.Error.WriteLine(args.Length == 0 ? Usage : "unknown command or missing project folder: " + string.Join(" ", args) + Environment.NewLine + Usage);
                return 2;
            }
            // The paths below are built by appending names straight to folder, such as folder +
            // "Master", so they rely on this value ending with a separator.
            string folder = zDLFile.AddFolderYen(Path.GetFullPath(args[1]));
            if (!Directory.Exists(folder))
            {
                Refuse("project folder not found: " + folder);
                return 1;
            }
            // Only IOException is turned into a message and exit code 1; other exceptions leave
            // Main unhandled.
            try
            {
                if (!Open(folder)) return 1;
                return Run(args[0], args.Skip(2).ToArray()) ? 0 : 1;
            }
            catch (IOException ex)
            {
                Refuse(ex.Message);
                return 1;
            }
        }

        /// <summary>Says why a job can't go on.</summary>
        private static bool Refuse(string message)
        {
            Console.Error.WriteLine(message);
            return false;
        }

        /// <summary>Sets the folders, opens the masters, reads the parameters and loads the model.</summary>
        private static bool Open(string folder)
        {
            // The Data folder beside the executable holds the default masters and parameter files.
            string home = zDLFile.AddFolderYen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            ProjectInfo.Sysp1.Input = folder;
            // A Master folder inside the project takes precedence; without it the masters come
            // from Data\Master.
            ProjectInfo.Sysp1.Master = Directory.Exists(folder + "Master") ? folder + "Master" + Path.DirectorySeparatorChar : home + "Master" + Path.DirectorySeparatorChar;
            ProjectInfo.Sysp1.Temp = folder + "Temp" + Path.DirectorySeparatorChar;
            ProjectInfo.Sysp1.Static = folder + "Static" + Path.DirectorySeparatorChar;
            ProjectInfo.Sysp1.Dxf = folder + "Dxf" + Path.DirectorySeparatorChar;
            // CreateDirectory has no effect on a folder that already exists, so opening the same
            // project again keeps its Temp, Static and Dxf contents.
            foreach (string dir in new[] { ProjectInfo.Sysp1.Temp, ProjectInfo.Sysp1.Static, ProjectInfo.Sysp1.Dxf }) Directory.CreateDirectory(dir);

            // A new project takes the parameter files that ship with the program.
            string para = folder + "LNP-Para" + Path.DirectorySeparatorChar;
            // Copying happens only when LNP-Para is absent; an existing folder, even an empty one,
            // is used as it is. Only the top-level files of Data\LNP-Para are copied.
            if (!Directory.Exists(para))
            {
                Directory.CreateDirectory(para);
                foreach (string f in Directory.GetFiles(home + "LNP-Para")) File.Copy(f, para + Path.GetFileName(f));
            }

            // The material master is checked and opened first because every store opened after it
            // receives matData.
            if (!File.Exists(folder + zLNMatData.FileName_XML)) return Refuse("material master not found: " + folder + zLNMatData.FileName_XML);
            matData = new zLNMatData();
            if (!matData.Open(folder)) return Refuse("material master could not be read: " + folder + zLNMatData.FileName_XML);
            steelMaster = new SteelMaster();
            if (!steelMaster.Open(folder, ref matData)) return Refuse("steel master could not be read: " + folder);
            masterStore = new MasterDataStore();
            if (!masterStore.Open(folder, matData)) return Refuse("master data could not be read: " + folder);
            masterStore2 = new MasterDataStore2();
            if (!masterStore2.Open(folder, matData)) return Refuse("fittings master could not be read: " + folder);
            stairStore = new StairMasterStore();
            if (!stairStore.Open(folder, matData)) return Refuse("stair master could not be read: " + folder);

            // Parameters are read after the masters and before the model is loaded.
            ReadParameters();

            // The model is loaded from the SKBld folder; without it the project is refused before
            // any model object is made.
            if (!Directory.Exists(folder + "SKBld")) return Refuse("model folder not found: " + folder + "SKBld");
            liner = new zLNSFDLiner(matData);
            if (!liner.FileRead(folder)) return Refuse("model could not be read: " + folder + "SKBld");
            return true;
        }

        /// <summary>The parameter files that the drawing and chart code read, from Input\LNP-Para.</summary>
        internal static void ReadParameters()
        {
            // Each parameter group is read by its own call, all with an empty string argument.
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
            // ProcessCommon and ProcessDbcKako are replaced by new instances before reading, and
            // each read also receives the names of its type's fields from FieldNames.
            zLNPara.ProcessCommon = new zLNPara.ParameterTypes.ProcessCommon();
            zLNPara.xRead_ProcessCommon("", "", FieldNames(typeof(zLNPara.ParameterTypes.ProcessCommon)), ref zLNPara.ProcessCommon);
            zLNPara.ProcessDbcKako = new zLNPara.ParameterTypes.ProcessDbcKako();
            zLNPara.xRead_ProcessDbcKako("", "", FieldNames(typeof(zLNPara.ParameterTypes.ProcessDbcKako)), ref zLNPara.ProcessDbcKako);
        }

        /// <summary>
        /// Collects the names of all public fields of the type; the reflection call is made without
        /// binding flags.
        /// </summary>
        private static HashSet<string> FieldNames(Type type)
        {
            return new HashSet<string>(type.GetFields().Select(f => f.Name));
        }

        private static bool Run(string command, string[] args)
        {
            // A command outside the switch falls through to false, which Main reports as exit code
            // 1.
            switch (command)
            {
                case "load": return Load();
                case "area": return Area(args);
                case "chart": return Chart();
                case "draw": return Draw(args);
                case "detail3d": return Detail3D(args);
                case "check": return Check();
                case "save": return Save();
                case "autosave": return AutoSave();
            }
            return false;
        }

        private static void PrintCounts(zLNSFDLiner model)
        {
            // Finds every public int property whose name starts with "Count_" by reflection and
            // sorts them by name, so counts added to the model class appear without changes here.
            // Zero counts are skipped, and Substring(6) drops the "Count_" prefix, so
            // Count_Material = 12 prints "  Material: 12".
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
            // A fixed list of nine master kinds; a kind whose list comes back empty prints
            // nothing.
            foreach (SteelMaster.Enums.MstKind kind in new[] { SteelMaster.Enums.MstKind.Column, SteelMaster.Enums.MstKind.Post, SteelMaster.Enums.MstKind.SRCColumn, SteelMaster.Enums.MstKind.Girder, SteelMaster.Enums.MstKind.Beam, SteelMaster.Enums.MstKind.Base, SteelMaster.Enums.MstKind.Joint, SteelMaster.Enums.MstKind.Parts, SteelMaster.Enums.MstKind.Brace })
            {
                steelMaster.GetData_All_Com(kind, out list);
                if (list.Count > 0) Console.WriteLine("  SteelMaster " + kind + ": " + list.Count + " (" + string.Join(", ", list.Select(c => c.Name)) + ")");
            }
            // Lists only the top-level project files whose names start with "SKP-" in any letter
            // case, plus the material master file.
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
            // Exactly four numbers are needed; TryParse reads them with the current culture's
            // number format.
            if (args.Length != 4 || !double.TryParse(args[0], out x1) || !double.TryParse(args[1], out y1) || !double.TryParse(args[2], out x2) || !double.TryParse(args[3], out y2))
                return Refuse("area takes four numbers: x1 y1 x2 y2");
            // A closed rectangle of five points, the first corner repeated at the end: (x1,y1),
            // (x2,y1), (x2,y2), (x1,y2), (x1,y1).
            List<zDL_Point> area = new List<zDL_Point> { new zDL_Point(x1, y1), new zDL_Point(x2, y1), new zDL_Point(x2, y2), new zDL_Point(x1, y2), new zDL_Point(x1, y1) };
            // Produces a new zLNSFDLiner for the area, and the counts and grades below are taken
            // from that part, not from the whole model.
            zLNSFDLiner part = new zLNSFDLiner_OutputArea(liner, area).Create_zLNSFDLiner();
            Console.WriteLine("inside (" + x1 + "," + y1 + ")-(" + x2 + "," + y2 + "):");
            PrintCounts(part);
            zLNSFDLiner_Sorting sorting = new zLNSFDLiner_Sorting(masterStore, part);
            // Sorting runs on the part with the Standard kind before any grade is read back.
            sorting.Sorting(zLNSFDLiner_Sorting.Enums.SortingKind.Standard);
            List<int> grades;
            sorting.Get_ValueList(out grades);
            Console.WriteLine("sorted grades: " + string.Join(", ", grades));
            for (int i = 0; i < part.Count_Material; i++)
            {
                zLNSFDLiner.Types.Material m;
                part.Get_Material(zLNSFDLiner.Enums.IDKind.Index, i, out m);
                // Each material's key is its Material DataInfo with the values 0 and -1; a
                // material that got no grade prints "-".
                int? grade = sorting.Get_Value(new zLNSFDLiner_Sorting.InfoKeys.Key(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, m.ID), 0, -1));
                Console.WriteLine("  material " + m.ID + " " + m.Name + ": grade " + (grade.HasValue ? grade.Value.ToString() : "-"));
            }
            return true;
        }

        private static bool Chart()
        {
            // The chart receives the model, all opened masters and a new zSFComMaterialStyle.
            zLNSFDChart.ChartTypes.BasisInfo basis = new zLNSFDChart.ChartTypes.BasisInfo();
            basis.zLNSFDLiner = liner;
            basis.BzMst = steelMaster;
            basis.zLNMatData = matData;
            basis.zSFComMaterialStyle = new zSFComMaterialStyle();
            basis.BzMst2 = masterStore;
            basis.BzMstP = masterStore2;
            List<zLNSFDChart.ChartTypes.ChartData> rows;
            List<zLNSFDChart.ChartTypes.Sleeve> sleeves;
            // The chart object is disposed once both lists are filled; rows and sleeves stay
            // usable after it.
            using (zLNSFDChart chart = new zLNSFDChart(basis))
            {
                chart.Get_ChartData(out rows, zLNSFDChart.ChartEnums.Hanch.Mat, zLNSFDChart.ChartEnums.PartsEx_Expand.OFF, zLNSFDChart.ChartEnums.DeckAreaMode.Total, false, false);
                chart.Get_ChartData_Sleeve(out sleeves);
            }
            Console.WriteLine("chart rows: " + rows.Count + ", sleeves: " + sleeves.Count);
            // Rows are grouped by a string key made of the sort type and the data type, and each
            // group's mass total is printed with at most three decimals.
            foreach (var g in rows.GroupBy(r => r.SortType + " " + r.DataInfo.Type).OrderBy(g => g.Key))
                Console.WriteLine("  " + g.Key + ": " + g.Count() + " rows, " + g.Sum(r => r.Mass).ToString("0.###") + " kg");
            foreach (zLNSFDChart.ChartTypes.Sleeve s in sleeves) Console.WriteLine("  sleeve " + s.Fugou + " D" + s.Diameter);
            const string file = "SFDChart.dbr4";
            using (ChartDatabase db = new ChartDatabase()) db.Write(rows, file);
            Console.WriteLine("written: " + ProjectInfo.Sysp1.Static + file);
            // Opens the chart database at Static plus the file name to report its tables.
            using (zDLSQLite sql = new zDLSQLite())
            {
                sql.DB_Open(ProjectInfo.Sysp1.Static + file);
                List<string> tables = new List<string>();
                // Table names are collected and the reader closed before any count query, since
                // each query below opens and closes its own read.
                sql.ReadSQL_Open("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name");
                while (sql.Read()) tables.Add(sql.GetData_TEXT("name"));
                sql.Read_Close();
                foreach (string table in tables)
                {
                    // The table name is put in square brackets so names that need quoting still
                    // work in the SQL.
                    sql.ReadSQL_Open("SELECT COUNT(*) AS n FROM [" + table + "]");
                    if (sql.Read()) Console.WriteLine("  table " + table + ": " + sql.GetData_INTEGER("n") + " rows");
                    sql.Read_Close();
                }
                sql.DB_Close();
            }
            return true;
        }

        /// <summary>
        /// Expects exactly one integer argument and looks it up by material ID, not by index; on
        /// failure material stays null and the method returns false.
        /// </summary>
        private static bool FindMaterial(string[] args, out zLNSFDLiner.Types.Material material)
        {
            int id;
            material = null;
            if (args.Length != 1 || !int.TryParse(args[0], out id)) return Refuse("a material id is wanted");
            if (!liner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, id, out material)) return Refuse("material not found: " + id);
            return true;
        }

        /// <summary>The entities of a drawing document by kind.</summary>
        private static void PrintEntities(DrawingDocument doc)
        {
            Dictionary<string, int> kinds = new Dictionary<string, int>();
            DrawingDocument.DocumentTypes.FHeader header = null;
            // Counts headers by their Type name; an index whose Get call fails is skipped, and one
            // header variable is reused for every call.
            for (int i = 0; i < doc.Real.Count_Header; i++)
            {
                if (!doc.Real.Get(DrawingDocument.DocumentEnums.GetArgType.Index, i, ref header)) continue;
                string kind = header.Type.ToString();
                kinds[kind] = kinds.ContainsKey(kind) ? kinds[kind] + 1 : 1;
            }
            foreach (var k in kinds.OrderBy(k => k.Key)) Console.WriteLine("  " + k.Key + ": " + k.Value);
        }

        private static bool Draw(string[] args)
        {
            zLNSFDLiner.Types.Material m;
            if (!FindMaterial(args, out m)) return false;
            DrawingDocument doc = new DrawingDocument();
            // Scale 50 and a text style 2.5 high and wide; the style's id is given to the mark
            // below.
            doc.Real.prpScale = 50;
            DrawingDocument.DocumentTypes.TStyle style = new DrawingDocument.DocumentTypes.TStyle();
            style.Size.Height = 2.5;
            style.Size.Width = 2.5;
            int styleId = doc.Real.Add(ref style);
            zDL_Line core;
            // Columns and posts are drawn as posts, with a vertical core line from the origin up
            // to the material length; every other input type is drawn as a beam.
            if (m.InpType == zLNSFDLiner.Enums.InpType.Column || m.InpType == zLNSFDLiner.Enums.InpType.Post)
            {
                zLNDrawMaterial.DrawTypes.DrawSidePostMat post = new zLNDrawMaterial.DrawTypes.DrawSidePostMat();
                post.zLNSFDLiner = liner;
                post.Material = m;
                post.FHeader_Solid = new DrawingDocument.DocumentTypes.FHeader();
                post.FHeader_Dot = new DrawingDocument.DocumentTypes.FHeader();
                zLNDrawMaterial.DrawSidePostMat(ref post, ref doc);
                core = new zDL_Line(new zDL_Point(0, 0), new zDL_Point(0, m.Length));
            }
            else
            {
                zLNDrawMaterial.DrawTypes.DrawSideBeamMat beam = new zLNDrawMaterial.DrawTypes.DrawSideBeamMat();
                beam.zLNSFDLiner = liner;
                beam.Material = m;
                zDLAffine3D flat;
                zDL_3DPoint basePos;
                // A beam is drawn in a flat view, using the matrix returned for the material; its
                // core line comes back from the draw call in outCoreLine.
                zLNDrawMaterial.Get_FlatMatrix_Material_All(out flat, out basePos, ref beam.Material, liner);
                beam.DrawAffine3D = flat;
                beam.DrawMode = 1;
                beam.FHeader_Solid = new DrawingDocument.DocumentTypes.FHeader();
                beam.FHeader_Dot = new DrawingDocument.DocumentTypes.FHeader();
                zLNDrawMaterial.DrawSideBeamMat(ref beam, ref doc);
                core = beam.outCoreLine;
            }
            zLNMark mark = new zLNMark(ref doc);
            mark.prpHeader = new DrawingDocument.DocumentTypes.FHeader();
            mark.prpHeader_Text = new DrawingDocument.DocumentTypes.FHeader();
            mark.prpTStyleID = styleId;
            // The mark sits at the midpoint of the core line raised 500 in Y: a core from (0,0) to
            // (0,6000) puts it at (0,3500).
            mark.Beam(new zDL_Point((core.Ps.X + core.Pe.X) / 2, (core.Ps.Y + core.Pe.Y) / 2 + 500), m.Name, 0, 0, 300);
            zLNDimension dim = new zLNDimension(ref doc);
            dim.prpHeader = new DrawingDocument.DocumentTypes.FHeader();
            // One linear dimension runs between the two ends of the core line, with 1000 as the
            // third argument.
            dim.Linear_Single(ref core.Ps, ref core.Pe, 1000);
            Console.WriteLine("side view of material " + m.ID + " " + m.Name + " (" + m.InpType + "), length " + m.Length + ":");
            PrintEntities(doc);
            return true;
        }

        private static bool Detail3D(string[] args)
        {
            zLNSFDLiner.Types.Material m;
            if (!FindMaterial(args, out m)) return false;
            Document3D doc3 = new Document3D();
            // The detail is built into doc3, whose bounding box is printed before the view is
            // made.
            zLNMatDetail3D.DrawMatDetail(ref m, m.Name, m.ID, 1, 0, liner, ref doc3);
            Console.WriteLine("3D detail of material " + m.ID + " " + m.Name + ": from (" + doc3.prpFMin.X + ", " + doc3.prpFMin.Y + ", " + doc3.prpFMin.Z + ") to (" + doc3.prpFMax.X + ", " + doc3.prpFMax.Y + ", " + doc3.prpFMax.Z + ")");
            DrawingDocument view = null;
            // view starts as null and is passed by ref for Copy, in V6R mode, to set the 2D
            // document whose entities are then counted.
            doc3.Copy(ref view, DrawingDocument.DocumentEnums.CopyMode.V6R);
            PrintEntities(view);
            return true;
        }

        private static bool Check()
        {
            // All materials are gathered by index first so that each one can be paired with every
            // other one.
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
                // Every ordered pair of different materials is queried, so 100 materials make
                // 9,900 calls; a null result means no relation and prints nothing.
                foreach (zLNSFDLiner.Types.Material main in materials.Where(o => o.ID != m.ID))
                {
                    zLNSFDLiner.Types.ResultDraft_RelationMaterial rel = zLNSFDLiner.Get_Draft_RelationMaterial(liner, zLNSFDLiner.Enums.DataType.Material, m.ID, main.ID, 1);
                    if (rel != null) Console.WriteLine("  meets " + main.ID + " " + main.Name + ": " + rel.Relation);
                }
                for (int k = 0; k < m.Parts.Count; k++)
                {
                    for (int p = 0; p < m.Parts[k].Plate.Count; p++)
                    {
                        // A new argument object is made for each plate, naming the main material,
                        // the part index k and the plate index p.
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
            // Taken before any write so that only files changed from this moment on are listed
            // afterwards.
            DateTime start = DateTime.Now;
            steelMaster.FileWrite(folder);
            masterStore.FileWrite_Stud(folder, false);
            masterStore.FileWrite_Sleeve(folder);
            masterStore.FileWrite_RaiseBz(folder, false);
            masterStore.FileWrite_DeckSubPL(folder, false);
            masterStore.FileWrite_PartsEx(folder, false);
            masterStore2.FileWrite_Main(folder, false);
            masterStore2.FileWrite_Piece(folder, false);
            masterStore2.FileWrite_Window(folder, false);
            masterStore2.FileWrite_Pattern(folder, false);
            masterStore2.FileWrite_FLGBrace(folder, false);
            stairStore.FileWrite_Main(folder, false);
            string para = folder + "LNP-Para" + Path.DirectorySeparatorChar;
            // Of the parameter groups, only the Dimension settings are written back.
            zLNPara.xWrite_LnData_Dimension(para, zLNPara.Dimension);
            Console.WriteLine("written in " + folder + ":");
            // Only the top level of the project folder and of LNP-Para is scanned; paths are
            // printed relative to the project folder by cutting off its length.
            foreach (string f in Directory.GetFiles(folder).Concat(Directory.GetFiles(para)).Where(f => File.GetLastWriteTime(f) >= start).OrderBy(f => f))
                Console.WriteLine("  " + f.Substring(folder.Length));
            return true;
        }

        private static bool AutoSave()
        {
            // Both autosaves run even when the first one fails, because each call is its own
            // statement before the results are combined; the command succeeds only if both
            // succeed.
            bool para = zLNParaAutoSave.Save_AutoSave();
            bool mst = zLNBzMstAutoSave.Save_AutoSave();
            Console.WriteLine("parameters: " + (para ? "saved" : "failed") + " (" + ProjectInfo.Sysp1.Input + "AutoSave_Para)");
            Console.WriteLine("masters: " + (mst ? "saved" : "failed") + " (" + ProjectInfo.Sysp1.Input + "AutoSave_Mst)");
            return para && mst;
        }
    }
}
