/*
 * Each test builds its own project folder under the temp path by copying the chart test data and
 * the shipped parameter set, and points the static ProjectInfo.Sysp1 folders at it. It then opens
 * the masters and the model through OpenChart and checks the rows, pick lists or sleeves that
 * zLNSFDChart returns. Tests that check a rule first patch the model or master text with
 * EditModelFile or direct writes, and only then open the chart, because the model is read when the
 * chart is opened. The Sysp1 settings are process-wide, so the xUnit collection keeps these tests
 * from running in parallel with others in it. Dispose removes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LN;
using Xunit;
using ChartTypes = LN.zLNSFDChart.ChartTypes;
using ChartEnums = LN.zLNSFDChart.ChartEnums;
using DataType = LN.zLNSFDLiner.Enums.DataType;

/// <summary>
/// The takeoff charts (zLNSFDChart, ChartDatabase) on a project folder built from Data/Charts:
/// the chart test model (SKBld: column C1 with a welded plate, girder G1 welded to it by joint T 1,
/// girders G1 and G2 spliced by bolted joint I 1, a sleeve on G1), its masters (SFMatData.mst, SKP-*.Mst) and the SteelFrame
/// master tables (SF-*.txt), with the program's shipped parameter set (src/Data/LNP-Para).
/// </summary>
[Collection("ProjectInfo.Sysp1")]
public class ChartsTests : IDisposable
{
    /// <summary>
    /// Base of the per-test folder tree; it ends with a separator so the paths below are built by
    /// plain concatenation.
    /// </summary>
    private readonly string root;
    /// <summary>
    /// Serves as both the Master and the Input folder, so masters, model (SKBld) and LNP-Para all
    /// live here.
    /// </summary>
    private readonly string project;
    /// <summary>
    /// Static and Dxf folder; chart databases and chart files are written and deleted here.
    /// </summary>
    private readonly string statics;

    public ChartsTests()
    {
        // xUnit makes a new instance for each test, and the GUID gives each one a fresh copy, so a
        // model edited by one test never reaches another.
        root = Path.Combine(Path.GetTempPath(), "LN.ChartsTests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        project = root + "project" + Path.DirectorySeparatorChar;
        statics = root + "static" + Path.DirectorySeparatorChar;
        string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Charts");
        Directory.CreateDirectory(project + "SKBld");
        Directory.CreateDirectory(statics);
        Directory.CreateDirectory(root + "temp");
        // GetFiles is not recursive, so the top-level masters are copied here and the SKBld model
        // files in the next step.
        foreach (string f in Directory.GetFiles(data)) File.Copy(f, project + Path.GetFileName(f));
        foreach (string f in Directory.GetFiles(Path.Combine(data, "SKBld"))) File.Copy(f, project + "SKBld" + Path.DirectorySeparatorChar + Path.GetFileName(f));
        // Set before any master is read; zSFComPaint reloads its tables whenever Master names
        // another folder, so each test's new folder forces a fresh read.
        SteelFrame.ProjectInfo.Sysp1.Master = project;
        SteelFrame.ProjectInfo.Sysp1.Input = project;
        SteelFrame.ProjectInfo.Sysp1.Static = statics;
        SteelFrame.ProjectInfo.Sysp1.Dxf = statics;
        SteelFrame.ProjectInfo.Sysp1.Temp = root + "temp" + Path.DirectorySeparatorChar;
        // Runs last because it copies into the project folder created above.
        ReadParameters();
    }

    public void Dispose()
    {
        // An IOException during cleanup is ignored so it cannot fail a test that passed; other
        // exceptions still propagate.
        try { Directory.Delete(root, true); } catch (IOException) { }
    }

    /// <summary>The program's shipped parameter set, read into zLNPara.</summary>
    private void ReadParameters()
    {
        string shipped = null;
        // Walks up from the test binary's folder until a parent holds src/Data/LNP-Para, stopping
        // at the first match or at the drive root.
        for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null && shipped == null; d = d.Parent)
        {
            string p = Path.Combine(d.FullName, "src", "Data", "LNP-Para");
            if (Directory.Exists(p)) shipped = p;
        }
        // Fails the test when no parent holds the shipped set.
        Assert.NotNull(shipped);
        string para = project + "LNP-Para" + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(para);
        // The set is copied under the project before Program.ReadParameters runs.
        foreach (string f in Directory.GetFiles(shipped)) File.Copy(f, para + Path.GetFileName(f));
        Program.ReadParameters();
    }

    /// <summary>
    /// Replaces every occurrence of the text in one SKBld file.
    /// </summary>
    private void EditModelFile(string name, string from, string to)
    {
        string path = project + "SKBld" + Path.DirectorySeparatorChar + name;
        string text = File.ReadAllText(path);
        // Without this check, a sample text that no longer matches would make Replace do nothing,
        // and the test would pass on an unedited model.
        Assert.Contains(from, text);
        File.WriteAllText(path, text.Replace(from, to));
    }

    /// <summary>Opens the masters and the model of the project and the chart on them.</summary>
    private zLNSFDChart OpenChart()
    {
        // The material data is opened first because the steel master, both stores and the liner
        // are all given it.
        zLNMatData mat = new zLNMatData();
        Assert.True(mat.Open(project));
        SteelMaster steel = new SteelMaster();
        Assert.True(steel.Open(project, ref mat));
        MasterDataStore store = new MasterDataStore();
        Assert.True(store.Open(project, mat));
        MasterDataStore2 store2 = new MasterDataStore2();
        // Unlike the other opens, this result is not asserted.
        store2.Open(project, mat);
        zLNSFDLiner liner = new zLNSFDLiner(mat);
        Assert.True(liner.FileRead(project));

        ChartTypes.BasisInfo basis = new ChartTypes.BasisInfo();
        basis.zLNSFDLiner = liner;
        basis.BzMst = steel;
        basis.zLNMatData = mat;
        basis.zSFComMaterialStyle = new SteelFrame.zSFComMaterialStyle();
        basis.BzMst2 = store;
        basis.BzMstP = store2;
        return new zLNSFDChart(basis);
    }

    private static List<ChartTypes.ChartData> ChartData(zLNSFDChart chart, bool ttk = false)
    {
        List<ChartTypes.ChartData> rows;
        // Every test uses the same options (material haunch, no parts expansion, total deck area);
        // only the TTK flag varies.
        chart.Get_ChartData(out rows, ChartEnums.Hanch.Mat, ChartEnums.PartsEx_Expand.OFF, ChartEnums.DeckAreaMode.Total, false, ttk);
        return rows;
    }

    private static ChartTypes.ChartData Row(List<ChartTypes.ChartData> rows, DataType type, int id, ChartEnums.SortType sort)
    {
        // Single also asserts that exactly one row matches, failing on none or on duplicates.
        return rows.Single(r => r.DataInfo.Type == type && r.DataInfo.ID == id && r.SortType == sort);
    }

    // ---- one test per job ----

    [Fact]
    public void PickListsListTheModelsAttributes()
    {
        zLNSFDChart chart = OpenChart();
        List<ChartTypes.Basis> list;

        chart.GetList_Area(out list);
        // Entry 0 comes first, so the model's own entries are checked at index 1.
        Assert.Equal(new[] { 0, 1 }, list.Select(b => b.ID));
        Assert.Equal("A1", list[1].Name);
        chart.GetList_Node(out list);
        Assert.Equal("N1", list[1].Name);
        chart.GetList_Group(out list);
        Assert.Equal("GR1", list[1].Name);
        chart.GetList_Paint(out list);
        Assert.Equal("錆止め", list[1].Name);
        // Floors from the top level down, with no "none" entry.
        chart.GetList_Floor(out list);
        Assert.Equal(new[] { "2FL", "1FL" }, list.Select(b => b.Name));
        chart.GetList_Keyplan(out list);
        Assert.Equal(new[] { "K1", "K2", "K3" }, list.Select(b => b.Name));
        chart.GetList_Setu(out list);
        Assert.Equal(new[] { "1" }, list.Select(b => b.Name));
    }

    [Fact]
    public void ChartDataHasARowForEachMemberPlateBoltAndWeld()
    {
        List<ChartTypes.ChartData> rows = ChartData(OpenChart());

        // Members: unit mass (kg/m) times length.
        ChartTypes.ChartData c1 = Row(rows, DataType.Material, 1, ChartEnums.SortType.Mat);
        ChartTypes.ChartData g1 = Row(rows, DataType.Material, 2, ChartEnums.SortType.Mat);
        Assert.Equal("BOX-300x300x12", c1.MatName);
        // 107 kg/m times 4.0 m gives 428 kg, compared to 6 decimal places.
        Assert.Equal(107 * 4.0, c1.Mass, 6);
        // 66 kg/m times G1's 5.85 m gives 386.1 kg.
        Assert.Equal(66 * 5.85, g1.Mass, 6);
        Assert.Equal(66 * 6.0, Row(rows, DataType.Material, 3, ChartEnums.SortType.Mat).Mass, 6);

        // The column's plate: 200 x 100 of PL-12 (94.2 kg/m2), with its 400 mm fillet weld.
        ChartTypes.ChartData stiffener = Row(rows, DataType.Material, 1, ChartEnums.SortType.Plate2);
        Assert.Equal(c1.ID, stiffener.ParentID);
        // 0.2 m times 0.1 m times 94.2 kg/m2 gives 1.884 kg.
        Assert.Equal(0.2 * 0.1 * 94.2, stiffener.Mass, 6);
        ChartTypes.WeldData weld = Assert.Single(stiffener.WeldData);
        Assert.Equal("F6", weld.KindName);
        Assert.Equal(400.0, weld.Len);

        // The splice plate and the bolts of joint I 1 belong to G1, the member the joint is on.
        ChartTypes.ChartData splice = Row(rows, DataType.JointI, 1, ChartEnums.SortType.Plate2);
        Assert.Equal(g1.ID, splice.ParentID);
        // 0.4 m times 0.2 m times 94.2 kg/m2 gives 7.536 kg.
        Assert.Equal(0.4 * 0.2 * 94.2, splice.Mass, 6);
        ChartTypes.ChartData bolts = rows.Single(r => r.Parts == ChartEnums.Parts.GenbaBoltBolt);
        Assert.Equal(g1.ID, bolts.ParentID);
        Assert.Equal(4, bolts.Num);
        Assert.Equal("M20x60", bolts.BzMatInfo.Size);
        // 2.45 times 0.06 (the 60 mm length in metres) times 4 bolts gives 0.588.
        Assert.Equal(2.45 * 0.06 * 4, bolts.Mass, 6);
        // The plate of welded joint T 1 (G1's start on C1) belongs to the column, the main member.
        ChartTypes.ChartData gusset = Row(rows, DataType.JointT, 1, ChartEnums.SortType.Plate2);
        Assert.Equal(c1.ID, gusset.ParentID);
        Assert.Equal(g1.ID, gusset.ParentID2);
        Assert.Single(gusset.WeldData);
        // Temporary bolts for transport: 30% of the 4, at least 2.
        Assert.Equal(2, rows.Single(r => r.Parts == ChartEnums.Parts.PreBoltTransport).Num);

        // Every row has its own ID, and G1's end at the joint lists the bolt rows by those IDs.
        Assert.Equal(rows.Count, rows.Select(r => r.ID).Distinct().Count());
        Assert.Contains(bolts.ID, g1.R.BoltID);
        // Every ID in the list also resolves to a row, so none is left dangling.
        Assert.All(g1.R.BoltID, id => Assert.Contains(rows, r => r.ID == id));
    }

    [Fact]
    public void SleeveListHasTheSleeveWithItsPipeAndPlates()
    {
        List<ChartTypes.Sleeve> sleeves;
        OpenChart().Get_ChartData_Sleeve(out sleeves);

        ChartTypes.Sleeve sleeve = Assert.Single(sleeves);
        Assert.Equal("SL-100", sleeve.Fugou);
        Assert.Equal(100.0, sleeve.Diameter);
        Assert.Equal(200.0, sleeve.Length_Pipe);
        ChartTypes.SleevePL plate = Assert.Single(sleeve.SleevePL);
        // Both the height and the width of the sleeve plate are 300.
        Assert.Equal(new[] { 300.0, 300.0 }, new[] { plate.PLHeight, plate.PLWidth });
    }

    [Fact]
    public void SleeveListTakesASleeveWithoutAFloor()
    {
        // Moves the sleeve from floor 2 to floor 0; it must still be listed, with its area kept.
        EditModelFile("SKBldSecSleeve.Xml", "<SecSleeve><Info><ID>1</ID></Info><Attribute><FloorID>2</FloorID>", "<SecSleeve><Info><ID>1</ID></Info><Attribute><FloorID>0</FloorID>");
        List<ChartTypes.Sleeve> sleeves;
        OpenChart().Get_ChartData_Sleeve(out sleeves);

        ChartTypes.Sleeve sleeve = Assert.Single(sleeves);
        Assert.Equal(0, sleeve.Floor.ID);
        Assert.Equal(1, sleeve.AreaData.ID);
    }

    [Fact]
    public void DatabaseWriteStoresTheRowsReadGivesThemBack()
    {
        List<ChartTypes.ChartData> rows = ChartData(OpenChart());
        // Write is given only a file name, and the file appears in the statics folder.
        using (ChartDatabase db = new ChartDatabase()) db.Write(rows, "SFDChart.dbr4");
        Assert.True(File.Exists(statics + "SFDChart.dbr4"));

        List<ChartTypes.ChartData> back;
        using (ChartDatabase db = new ChartDatabase()) Assert.True(db.Read(out back, "SFDChart.dbr4"));
        // Comparing the sequences checks that the row order survives the round trip as well as the
        // values.
        Assert.Equal(rows.Select(r => r.ID), back.Select(r => r.ID));
        Assert.Equal(rows.Select(r => r.ParentID), back.Select(r => r.ParentID));
        Assert.Equal(rows.Select(r => r.Num), back.Select(r => r.Num));
        Assert.Equal(rows.Select(r => r.Mass), back.Select(r => r.Mass));
        Assert.Equal(rows.Select(r => r.WeldData.Count), back.Select(r => r.WeldData.Count));
        // Only whether each key is null is compared, not the key itself.
        Assert.Equal(rows.Select(r => r.TTK_Key == null), back.Select(r => r.TTK_Key == null));
    }

    [Fact]
    public void DeleteRenDataRemovesTheChartFiles()
    {
        // The list mixes fixed chart names with names that carry only the chart extensions
        // (.ppitxt, .tpp); keep.txt shows that other files survive.
        string[] chartFiles = { "SFDChart.dbr4", "SFDChart_Kakou.db", "SFDChart.mdb", "SFDChart_Ren.mdb", "a.ppitxt", "b.tpp" };
        foreach (string f in chartFiles) File.WriteAllText(statics + f, "x");
        File.WriteAllText(statics + "keep.txt", "x");

        zLNSFDChart.Delete_RenData();

        Assert.All(chartFiles, f => Assert.False(File.Exists(statics + f), f));
        Assert.True(File.Exists(statics + "keep.txt"));
    }

    // ---- the rules the jobs rest on ----

    [Fact]
    public void DatabaseOfAnotherVersionIsNotReadAndIsRebuiltOnWrite()
    {
        // A database is written by hand whose only table is Version, holding "1.01".
        string path = statics + "SFDChart.dbr4";
        using (Geometry.zDLSQLite db = new Geometry.zDLSQLite())
        {
            db.DB_WriteOpen(path);
            db.CreateTable_Open("Version");
            db.CreateAddField("Version", Geometry.zDLSQLite.FieldKinds.DataType.Text);
            db.CreateTable_Close();
            db.Write_Open("Version");
            db.AddNew("Version");
            db.WriteData("Version", "1.01", Geometry.zDLSQLite.FieldKinds.DataType.Text);
            db.Update();
            db.DB_WriteClose();
        }
        List<ChartTypes.ChartData> back;
        // Read refuses it and still returns an empty list rather than null.
        using (ChartDatabase db = new ChartDatabase()) Assert.False(db.Read(out back, "SFDChart.dbr4"));
        Assert.Empty(back);

        List<ChartTypes.ChartData> rows = ChartData(OpenChart());
        // Write replaces the old file, so the following Read succeeds with all rows.
        using (ChartDatabase db = new ChartDatabase()) db.Write(rows, "SFDChart.dbr4");
        using (ChartDatabase db = new ChartDatabase()) Assert.True(db.Read(out back, "SFDChart.dbr4"));
        Assert.Equal(rows.Count, back.Count);
    }

    [Fact]
    public void TtkNumbersAMembersPlatesWithTheMembersNumber()
    {
        zLNSFDChart chart = OpenChart();
        // Without the TTK flag, every row keeps Seq 0.
        Assert.All(ChartData(chart), r => Assert.Equal(0, r.Seq));

        List<ChartTypes.ChartData> rows = ChartData(chart, true);
        ChartTypes.ChartData c1 = Row(rows, DataType.Material, 1, ChartEnums.SortType.Mat);
        // The column's plate shares the column's number, while another member and the joint plate
        // get numbers of their own.
        Assert.Equal(c1.Seq, Row(rows, DataType.Material, 1, ChartEnums.SortType.Plate2).Seq);
        Assert.NotEqual(c1.Seq, Row(rows, DataType.Material, 2, ChartEnums.SortType.Mat).Seq);
        Assert.NotEqual(c1.Seq, Row(rows, DataType.JointI, 1, ChartEnums.SortType.Plate2).Seq);
        // A row without a key (temporary bolts) gets no number.
        Assert.Equal(0, rows.Single(r => r.Parts == ChartEnums.Parts.PreBoltTransport).Seq);
    }

    [Fact]
    public void SplitInvalidMemberIsNotPrinted()
    {
        // Marks member 3 (G2) split-invalid; G1 is checked as the unchanged control.
        EditModelFile("SKBldMaterial.Xml", "<Info><ID>3</ID></Info>", "<Info><ID>3</ID><SplitInvalid>true</SplitInvalid></Info>");
        List<ChartTypes.ChartData> rows = ChartData(OpenChart());
        Assert.False(Row(rows, DataType.Material, 3, ChartEnums.SortType.Mat).PrintFlg);
        Assert.True(Row(rows, DataType.Material, 2, ChartEnums.SortType.Mat).PrintFlg);
    }

    [Fact]
    public void HaunchedMemberSetUpRightIsWeldedOnItsHaunchCorners()
    {
        // G1 set up-right (132), welded at its start.
        EditModelFile("SKBldMaterial.Xml", "<Z>3600</Z></Pe></FrameRD></Coord>", "<Z>3600</Z></Pe></FrameRD><LF_WeldInfo><FLG_WeldBuiIndex>19</FLG_WeldBuiIndex><FLG_WeldBui>8</FLG_WeldBui></LF_WeldInfo></Coord>");
        // Changes G1's set value from 131 to 132; the earlier edit added weld info at its start.
        EditModelFile("SKBldMaterial.Xml", "<Set>131</Set><Length>5850</Length>", "<Set>132</Set><Length>5850</Length>");
        double plain = Row(ChartData(OpenChart()), DataType.Material, 2, ChartEnums.SortType.Mat).WeldData.Single().Len;

        // A haunch whose flanges lie on the frame's own corners gives the same weld.
        EditModelFile("SKBldMaterial.Xml", "<Set>132</Set><Length>5850</Length>", "<Set>132</Set><Length>5850</Length><Hance>"
            + "<FlgUL><FlgUL><Ps><X>150</X><Y>-100</Y><Z>4000</Z></Ps><Pe><X>150</X><Y>100</Y><Z>4000</Z></Pe></FlgUL></FlgUL>"
            + "<FlgDR><FlgDR><Ps><X>150</X><Y>-100</Y><Z>3600</Z></Ps><Pe><X>150</X><Y>100</Y><Z>3600</Z></Pe></FlgDR></FlgDR><LF_Height>400</LF_Height></Hance>");
        // The weld with the haunch must equal the plain one to 6 decimal places.
        Assert.Equal(plain, Row(ChartData(OpenChart()), DataType.Material, 2, ChartEnums.SortType.Mat).WeldData.Single().Len, 6);
    }

    [Fact]
    public void GirderShapeLengthTakesTheEndSectionsOfASlantedRoundMember()
    {
        // G2 becomes a P-200x6 pipe framed into G1's end and rising at 45 degrees for 3000, in G1's product.
        File.AppendAllText(project + "SF-MatKind.txt", "4\t鋼管\tPipe\t\tP-\n");
        File.AppendAllText(project + "SF-Material.txt", "5\t4\t200\t6\t0\t0\t0\t0\t0\tP-200x6\t29\t0.63\n");
        zLNMatData mat = new zLNMatData();
        Assert.True(mat.Open(project));
        // Registers the pipe in the material data, and the returned ID replaces G2's BzMatID
        // below.
        int pipe = mat.Add(new SteelFrame.BarModel.BarTypes.Material { Kind = 4, WH = 200, FH = 6 });
        // Half the 200 pipe diameter, split equally over X and Z for a 45 degree member: 100 /
        // sqrt 2, about 70.7.
        double c = 100 / Math.Sqrt(2);
        // Each line runs from (6000, y, 4000) to (9000, y, 7000), a 3000 rise over 3000, shifted
        // by d times c across the axis: d = 1 gives the upper edges, -1 the lower and 0 the axis.
        Func<string, double, double, string> line = (n, y, d) => $"<{n}><Ps><X>{6000 - d * c}</X><Y>{y}</Y><Z>{4000 + d * c}</Z></Ps><Pe><X>{9000 - d * c}</X><Y>{y}</Y><Z>{7000 + d * c}</Z></Pe></{n}>";
        string coord = "<Coord>" + line("Core", 0, 0) + line("Center", 0, 0) + line("FrameLU", -100, 1) + line("FrameRU", 100, 1) + line("FrameLD", -100, -1) + line("FrameRD", 100, -1) + "</Coord>";
        string path = project + "SKBld" + Path.DirectorySeparatorChar + "SKBldMaterial.Xml";
        string text = File.ReadAllText(path);
        // Edits begin at G2's element, so G1's Coord block before it is left as it was.
        int g2 = text.IndexOf("<Material><Info><ID>3</ID>");
        // G2's LF end entry drops the joint and names member 2 with kind 5.
        File.WriteAllText(path, text.Substring(0, g2) + System.Text.RegularExpressions.Regex.Replace(text.Substring(g2), "<Coord>.*?</Coord>", coord)
            .Replace("<BzMatID>10001</BzMatID>", "<BzMatID>" + pipe + "</BzMatID>")
            .Replace("<LF><Kind>3</Kind><ID>2</ID><Joint><Type>103</Type><ID>1</ID></Joint></LF>", "<LF><Kind>5</Kind><ID>2</ID></LF>"));
        // Product 2 now holds materials 2 and 3, so the pipe counts in G1's product.
        EditModelFile("SKBldProduct.Xml", "<MainID>2</MainID><MaterialID>2</MaterialID>", "<MainID>2</MainID><MaterialID>2,3</MaterialID>");

        // Seen along G1: from G1's underside (3600) to the top of the pipe's upper end section,
        // an ellipse 100 x 70.7 about 7000.
        ChartTypes.Product product = Row(ChartData(OpenChart()), DataType.Material, 2, ChartEnums.SortType.Mat).Product;
        // The pipe's upper section top is 7000 + 70.7 = 7070.7, minus G1's underside at 3600,
        // giving 3470.7.
        Assert.Equal("3470.7", product.ProductShapeLength);
    }

    [Fact]
    public void ZlPlateKeepsTheCentreOfASleeveShiftedAlongOneSide()
    {
        // The column's 200 x 100 plate takes a shape whose sleeve hole is 10 right of centre.
        Func<int, int, int, int, string> side = (x1, y1, x2, y2) => $"<Outside><Kind>10</Kind><Figure><Ps><X>{x1}</X><Y>{y1}</Y></Ps><Pe><X>{x2}</X><Y>{y2}</Y></Pe></Figure></Outside>";
        // A 200 x 100 outline from four sides, with an R20 hole at (110, 50), 10 right of the
        // centre (100, 50).
        File.WriteAllText(project + "SKBld" + Path.DirectorySeparatorChar + "SKBldPatShape.Xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Root><PatShape><Info><ID>1</ID></Info><Outside>"
            + side(0, 0, 200, 0) + side(200, 0, 200, 100) + side(200, 100, 0, 100) + side(0, 100, 0, 0) + "</Outside>"
            + "<Inside><Inside><ShpKind>2</ShpKind><Figure><Figure><Kind>1</Kind><Figure><Pc><X>110</X><Y>50</Y></Pc><R>20</R></Figure></Figure></Figure></Inside></Inside>"
            + "<Height>100</Height><Width>200</Width></PatShape></Root>");
        // Inserts a component that ties the column's plate to pattern shape 1.
        EditModelFile("SKBldMaterial.Xml", "<CADInfo><WeldBuiIndex>19</WeldBuiIndex>", "<Component><Kind>2</Kind><ExtraInfo><PatShapeID>1</PatShapeID></ExtraInfo></Component><CADInfo><WeldBuiIndex>19</WeldBuiIndex>");

        ChartTypes.PlateInfo info = Row(ChartData(OpenChart()), DataType.Material, 1, ChartEnums.SortType.Plate2).PlateInfo;
        Assert.Equal(ChartEnums.CutMethod.ZL, info.CutMethod);
        // The hole's centre, 110 and 50, is expected in SlopeL and SlopeR.
        Assert.Equal(new[] { 110.0, 50.0 }, new[] { info.SlopeL, info.SlopeR });
    }

    [Fact]
    public void DeletedBoltPointsAndRemovedPlatesAreNotCounted()
    {
        // Deletes the bolt point at row 1, column 1, leaving 3 of the 4 bolts.
        EditModelFile("SKBldBolt.Xml", "<Point><Rows>", "<Delete><Delete><Row>1</Row><Col>1</Col></Delete></Delete><Point><Rows>");
        // Flag 255 on joint I 1's plate removes it, so no plate row of that joint remains.
        EditModelFile("SKBldJointI.Xml", "<Plate><Plate><Flag>0</Flag>", "<Plate><Plate><Flag>255</Flag>");
        List<ChartTypes.ChartData> rows = ChartData(OpenChart());
        Assert.Equal(3, rows.Single(r => r.Parts == ChartEnums.Parts.GenbaBoltBolt).Num);
        Assert.DoesNotContain(rows, r => r.DataInfo.Type == DataType.JointI && r.SortType == ChartEnums.SortType.Plate2);
    }
}
