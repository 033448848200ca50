/*
 * Exercises the master stores against a throwaway copy of the fixture files in Data/Masters. The
 * constructor builds a unique temp folder, points the global SteelFrame.ProjectInfo.Sysp1 Temp and
 * Master paths into it and copies every fixture file in; Dispose deletes the folder again.
 * SteelMaster, MasterDataStore, MasterDataStore2 and StairMasterStore are each handed a
 * zLNMatData, normally one opened first from the same folder. Tests read known fixture records,
 * then add, edit and delete records in memory. Round trips write the files and open a second store
 * instance on them, and the last group feeds malformed or minimal files to check how each reader
 * reacts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LN;
using Xunit;
using BarEnums = SteelFrame.BarModel.BarEnums;
using Material = SteelFrame.BarModel.BarTypes.Material;

/// <summary>
/// The masters: material master (SFMatData.mst), SteelMaster (SKP-*.Mst), MasterDataStore,
/// MasterDataStore2 (SKP-FP_*.mst) and StairMasterStore (SKP-Stair.mst), run on a project folder
/// built from Data/Masters.
/// </summary>
[Collection("ProjectInfo.Sysp1")]
public class MastersTests : IDisposable
{
    /// <summary>
    /// Per-test temp folder. It always ends with a directory separator, because every path below is
    /// built from it by plain string concatenation.
    /// </summary>
    private readonly string root;
    /// <summary>
    /// The fixture copy under root, also ending with a separator. Most tests open their stores
    /// here, and some write back into it, so the copied fixtures must never be shared between
    /// tests.
    /// </summary>
    private readonly string project;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own GUID folder and a
    /// fresh, unedited copy of the fixtures. The Collection attribute keeps these tests from
    /// running in parallel with others that set the same static Sysp1 paths.
    /// </summary>
    public MastersTests()
    {
        // Guid format "N" gives 32 hex digits with no hyphens. The trailing separator lets later
        // code write root + "temp" or project + fileName without Path.Combine.
        root = Path.Combine(Path.GetTempPath(), "LN.MastersTests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        project = Path.Combine(root, "project") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(project);
        Directory.CreateDirectory(root + "temp");
        // Sysp1 is static shared state, and this is set before any store is created so that
        // temporary files also land under this test's root.
        SteelFrame.ProjectInfo.Sysp1.Temp = root + "temp" + Path.DirectorySeparatorChar;
        SteelFrame.ProjectInfo.Sysp1.Master = project;
        // Fixtures are located relative to the test output folder, so the Data/Masters files must
        // be copied to the build output.
        string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Masters");
        // File.Copy without overwrite is safe here only because project was just created empty.
        foreach (string f in Directory.GetFiles(data)) File.Copy(f, project + Path.GetFileName(f));
    }

    public void Dispose()
    {
        // Only IOException is swallowed, so a folder still locked by a reader cannot fail an
        // otherwise passing test. Other exception types still propagate.
        try { Directory.Delete(root, true); } catch (IOException) { }
    }

    /// <summary>
    /// Makes a sibling folder under root that holds nothing but the material master. A round trip
    /// can then write store files into it and prove the reader sees only what was written there.
    /// </summary>
    private string NewFolder(string name)
    {
        string d = root + name + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(d);
        // The material master is copied because the stores opened on this folder are given a
        // zLNMatData opened from the same folder.
        File.Copy(project + zLNMatData.FileName_XML, d + zLNMatData.FileName_XML);
        return d;
    }

    /// <summary>
    /// The Assert makes a failed open fail the calling test at once, instead of letting it go on
    /// with an empty material master.
    /// </summary>
    private static zLNMatData OpenMat(string folder)
    {
        zLNMatData mat = new zLNMatData();
        Assert.True(mat.Open(folder));
        return mat;
    }

    /// <summary>
    /// SteelMaster.Open takes the material master by ref, unlike the other stores' Open methods, so
    /// a local copy of the parameter is passed.
    /// </summary>
    private static SteelMaster OpenSteel(string folder, zLNMatData mat)
    {
        SteelMaster sm = new SteelMaster();
        Assert.True(sm.Open(folder, ref mat));
        return sm;
    }

    // ---- one test per job ----

    [Fact]
    public void MaterialMaster_Open_ReadsSectionsByStandardId()
    {
        // 10001 and 10002 are standard IDs present in the fixture material master. Get reports
        // through an out parameter and its result is not checked, so a missing ID would show up
        // only in the assertions below.
        zLNMatData mat = OpenMat(project);
        Material h, pl;
        mat.Get(10001, out h);
        mat.Get(10002, out pl);
        // The four dimensions line up with the size string: WH 400, FH 200, WT 8, FT 13 give
        // "H-400x200x8x13".
        Assert.Equal(new[] { 400.0, 200, 8, 13 }, new[] { h.WH, h.FH, h.WT, h.FT });
        Assert.Equal("H-400x200x8x13", h.Size);
        Assert.Equal(BarEnums.Shape.PL, pl.Shape);
        // For a plate the thickness is kept in WH, which is why the 12 here matches the "PL-12"
        // size checked in the shared-master test.
        Assert.Equal(12.0, pl.WH);
    }

    [Fact]
    public void SteelMaster_Open_ReadsColumnsJointsAndParts()
    {
        // The material master is opened inline and passed straight into OpenSteel.
        SteelMaster sm = OpenSteel(project, OpenMat(project));

        SteelMaster.Models.Column c;
        Assert.True(sm.GetData_Column(1, out c));
        Assert.Equal("C1", c.Name);
        Assert.Equal("-A", c.NickName);
        // The expected 400 is the web height of standard 10001, so this checks that the column's
        // material was filled in from the material master.
        Assert.Equal(400.0, c.BzMatInfo.Material.WH);

        SteelMaster.Models.Joint j;
        Assert.True(sm.GetData_Joint(1, out j));
        Assert.Equal(SteelMaster.Enums.Joint.Kind.Spl, j.Kind);
        Assert.Equal(BarEnums.Shape.PL, j.SpBzMatInfo.Material.Shape);

        SteelMaster.Models.Parts p;
        Assert.True(sm.GetData_Parts(1, out p));
        Assert.Equal(SteelMaster.Enums.Parts.Kind.Sti, p.Kind);
        Assert.Equal(150.0, p.PLHeight);
    }

    [Fact]
    public void MasterDataStore_Open_ReadsStuds()
    {
        // Unlike SteelMaster, MasterDataStore.Open takes the material master by value and reports
        // success through its return value.
        MasterDataStore mds = new MasterDataStore();
        Assert.True(mds.Open(project, OpenMat(project)));
        MasterDataStore.Records.Stud s;
        Assert.True(mds.GetData(1, out s));
        Assert.Equal("S1", s.Name);
    }

    [Fact]
    public void MasterDataStore2_Open_ReadsWindowsPatternsAndFlgBraces()
    {
        MasterDataStore2 m2 = new MasterDataStore2();
        Assert.True(m2.Open(project, OpenMat(project)));

        MasterDataStore2.Records.Purlin pu;
        // GetData is overloaded on the type of the out record; here it selects the purlin record
        // with ID 1.
        Assert.True(m2.GetData(1, out pu));
        Assert.Equal(12.0, pu.BzMatInfo.Material.WH);
        Assert.Equal(2, pu.colBoltInfo.Count);

        MasterDataStore2.Records.Window w;
        Assert.True(m2.GetData_Window(1, out w));
        Assert.Equal(new[] { 1800.0, 900 }, new[] { w.WindowH, w.WindowW });

        MasterDataStore2.Records.Pattern pt;
        Assert.True(m2.GetData_Pattern(1, out pt));
        Assert.Equal(MasterDataStore2.Enums.Pattern.Direct.Hor, pt.Direct);
        // The fixture pattern has two rows with pitches 455 and 910; ConvertAll keeps their stored
        // order.
        Assert.Equal(new[] { 455.0, 910 }, pt.PatternData.ConvertAll(d => d.Pitch).ToArray());

        MasterDataStore2.Records.FLGBrace fb;
        Assert.True(m2.GetData_FLGBrace(1, out fb));
        Assert.Equal(50.0, fb.SupPosition);
        Assert.Equal(BarEnums.Shape.PL, fb.BzMaterial.Shape);
    }

    [Fact]
    public void StairMasterStore_Open_ReadsStairs()
    {
        StairMasterStore ss = new StairMasterStore();
        Assert.True(ss.Open(project, OpenMat(project)));
        StairMasterStore.Models.Stair st;
        Assert.True(ss.GetData_Stair(1, out st));
        Assert.Equal("ST1", st.Name);
        Assert.Equal(14, st.StepCount);
    }

    // ---- add / edit / delete ----

    [Fact]
    public void SteelMaster_AddEditDelete_ChangeTheNamedRecordAndAreWrittenBack()
    {
        zLNMatData mat = OpenMat(project);
        SteelMaster sm = OpenSteel(project, mat);

        SteelMaster.Models.Column c;
        // The edited copy goes back through Edit_Column, which matches it to the stored record by
        // its ID (2).
        Assert.True(sm.GetData_Column(2, out c));   // cached before the edit
        c.Name = "C2-edited";
        Assert.True(sm.Edit_Column(ref c));

        SteelMaster.Models.Column added = new SteelMaster.Models.Column();
        added.Name = "C3";
        // The fixture holds columns 1 and 2, so the new column gets ID 3.
        Assert.True(sm.Add_Column(ref added));
        Assert.Equal(3, added.ID);                    // after the highest ID read
        Assert.Equal(3, added.ParentID);              // a new record is its own parent

        // After the delete, the copy still held in c carries ID 1, so Edit_Column has nothing to
        // update and must return false.
        sm.Delete(SteelMaster.Enums.MstKind.Column, 1);
        Assert.False(sm.GetData_Column(1, out c));
        Assert.False(sm.Edit_Column(ref c));          // no record 1 left to edit

        // This writes over the fixture copy in project, and the store is then reopened from there
        // to check that the edit, the add and the delete all reached the file.
        sm.FileWrite(project);
        SteelMaster back = OpenSteel(project, mat);
        Assert.True(back.GetData_Column(2, out c));
        Assert.Equal("C2-edited", c.Name);
        // The file now holds C2 and C3 in that order, because C1 was deleted, so C2 is first and
        // gets 1.
        Assert.Equal(1, c.OrderNo);                   // OrderNo is the position in the file
        Assert.True(back.GetData_Column(3, out c));
        Assert.Equal("C3", c.Name);
        Assert.False(back.GetData_Column(1, out c));
    }

    [Fact]
    public void MasterDataStore_AddEditDelete_StudsWrittenToTheFileTheReaderReads()
    {
        zLNMatData mat = OpenMat(project);
        MasterDataStore mds = new MasterDataStore();
        Assert.True(mds.Open(project, mat));

        MasterDataStore.Records.Stud s = new MasterDataStore.Records.Stud();
        s.Name = "S2";
        Assert.True(mds.Add_Stud(ref s));
        // The new RecordId is saved before s is reused for record 1, because the later delete and
        // the final check both need it.
        int added = s.RecordId;
        Assert.True(mds.GetData(1, out s));
        s.Name = "S1-edited";
        Assert.True(mds.Edit_Stud(ref s));
        mds.Delete(MasterDataStore.Enums.MstKind.SecStud, added);
        // Record 1 is edited and the added stud is deleted before the write, so the file on disk
        // must reflect both changes.
        Assert.True(mds.FileWrite_Stud(project, false));

        MasterDataStore back = new MasterDataStore();
        Assert.True(back.Open(project, mat));
        Assert.True(back.GetData(1, out s));
        Assert.Equal("S1-edited", s.Name);
        // The deleted stud's ID must not reappear when the file is read back.
        Assert.False(back.GetData(added, out s));
    }

    [Fact]
    public void MasterDataStore2_AddEditDelete_Windows()
    {
        MasterDataStore2 m2 = new MasterDataStore2();
        // This test writes no file, so it checks only the in-memory numbering, caching and delete
        // behaviour of windows.
        Assert.True(m2.Open(project, OpenMat(project)));

        MasterDataStore2.Records.Window w = new MasterDataStore2.Records.Window();
        w.Name = "W2";
        Assert.True(m2.Add_Window(ref w));
        Assert.Equal(2, w.ID);                        // numbered after the IDs read from the file

        Assert.True(m2.GetData_Window(1, out w));     // cached
        w.WindowH = 2000;
        // Editing through the copy and reading record 1 again checks that the edit replaced the
        // stored record and not just the local copy.
        Assert.True(m2.Edit_Window(ref w));
        Assert.True(m2.GetData_Window(1, out w));
        Assert.Equal(2000.0, w.WindowH);

        m2.Delete(MasterDataStore2.Enums.MstKind.Window, 1);
        Assert.False(m2.GetData_Window(1, out w));
        // w still carries ID 1 from the last read, and that record is gone, so the edit is
        // refused.
        Assert.False(m2.Edit_Window(ref w));
    }

    [Fact]
    public void StairMasterStore_AddEditDelete_Stairs()
    {
        zLNMatData mat = OpenMat(project);
        StairMasterStore ss = new StairMasterStore();
        Assert.True(ss.Open(project, mat));

        StairMasterStore.Models.Stair st = new StairMasterStore.Models.Stair();
        st.Name = "ST2";
        // Add_Main fills st.ID through the ref parameter. That ID is saved before st is reused for
        // stair 1.
        Assert.True(ss.Add_Main(ref st));
        int added = st.ID;
        Assert.True(ss.GetData_Stair(1, out st));
        st.Width = 900;
        Assert.True(ss.Edit_Main(ref st));
        ss.Delete(StairMasterStore.Enums.MstKind.Stair, added);
        // The stair width edit and the delete of the added stair must both be in the written file.
        Assert.True(ss.FileWrite_Main(project, false));

        StairMasterStore back = new StairMasterStore();
        Assert.True(back.Open(project, mat));
        Assert.True(back.GetData_Stair(1, out st));
        Assert.Equal(900.0, st.Width);
        Assert.False(back.GetData_Stair(added, out st));
    }

    [Fact]
    public void MasterDataStore2_AddWindowAtTop_ShiftsTheOthersDown()
    {
        MasterDataStore2 m2 = new MasterDataStore2();
        Assert.True(m2.Open(project, OpenMat(project)));

        MasterDataStore2.Records.Window w = new MasterDataStore2.Records.Window();
        w.Name = "W0";
        // The second argument is the ID to insert after.
        Assert.True(m2.Add_Window(ref w, 0));         // after-ID 0: insert at the top
        Assert.Equal(1, w.OrderNo);
        Assert.True(m2.GetData_Window(1, out w));
        // Inserting at the head renumbers the existing window from OrderNo 1 to 2.
        Assert.Equal(2, w.OrderNo);                   // the window read from the file moved down
    }

    [Fact]
    public void MasterDataStore_DeleteOneRCColumnSeparator_KeepsTheColumnsOtherSeparators()
    {
        MasterDataStore mds = new MasterDataStore();
        Assert.True(mds.Open(project, OpenMat(project)));
        MasterDataStore.Records.RCColumn col = new MasterDataStore.Records.RCColumn();
        // A new RC column gives the two separators a parent. Both separators point at it through
        // ID_RCColumn.
        Assert.True(mds.Add_RCColumn(ref col));
        MasterDataStore.Records.RCColumn_Sep s1 = new MasterDataStore.Records.RCColumn_Sep();
        s1.ID_RCColumn = col.RecordId;
        Assert.True(mds.Add_RCColumn_Sep(ref s1));
        MasterDataStore.Records.RCColumn_Sep s2 = new MasterDataStore.Records.RCColumn_Sep();
        s2.ID_RCColumn = col.RecordId;
        Assert.True(mds.Add_RCColumn_Sep(ref s2));

        // Only s1 is deleted, by its own RecordId, and its sibling under the same column must
        // survive.
        mds.Delete(MasterDataStore.Enums.MstKind.RCColumn_Sep, s1.RecordId);
        List<MasterDataStore.Records.RCColumn_Sep> left;
        mds.GetData_All_RCColumn_Sep(out left);
        // Comparing the whole list also requires that the fixture holds no RC column separators of
        // its own.
        Assert.Equal(new[] { s2.RecordId }, left.ConvertAll(x => x.RecordId).ToArray());
    }

    [Fact]
    public void SteelMaster_InsertAtHeadAndAfterAnId_GiveEachColumnItsOwnOrderNumber()
    {
        // Trace: A inserted at the head gives A1, C1 2, C2 3; B inserted after ID 1 (C1) gives A1,
        // C1 2, B3, C2 4.
        SteelMaster sm = OpenSteel(project, OpenMat(project));   // C1 (order 1), C2 (order 2)
        SteelMaster.Models.Column c = new SteelMaster.Models.Column();
        c.Name = "A";
        Assert.True(sm.Add_Column(ref c, 0));                    // at the head
        c = new SteelMaster.Models.Column();
        c.Name = "B";
        Assert.True(sm.Add_Column(ref c, 1));                    // after C1

        List<SteelMaster.Models.Column> all;
        sm.GetData_All_Column(out all);
        // The list is sorted by OrderNo because the assertions are about order numbers, not about
        // the order GetData_All_Column returns.
        all.Sort((x, y) => x.OrderNo.CompareTo(y.OrderNo));
        Assert.Equal(new[] { 1, 2, 3, 4 }, all.ConvertAll(x => x.OrderNo).ToArray());
        Assert.Equal(new[] { "A", "C1", "B", "C2" }, all.ConvertAll(x => x.Name).ToArray());
    }

    [Fact]
    public void StairMasterStore_RenameAndInsert_KeepNameAndOrderNumbersCurrent()
    {
        StairMasterStore ss = new StairMasterStore();
        Assert.True(ss.Open(project, OpenMat(project)));        // ST1 (id 1)
        StairMasterStore.Models.Stair st;
        // The stair is read once before the rename, and the second read must return the new name.
        Assert.True(ss.GetData_Stair(1, out st));                // cached
        Assert.True(ss.Change_ParentName(StairMasterStore.Enums.MstKind.Stair, 1, "ST1-renamed"));
        Assert.True(ss.GetData_Stair(1, out st));
        Assert.Equal("ST1-renamed", st.Name);

        StairMasterStore.Models.Stair head = new StairMasterStore.Models.Stair();
        head.Name = "ST0";
        // head.ID is filled in by Add_Main and used below as the insert point for B.
        Assert.True(ss.Add_Main(ref head, 0));                   // at the head
        st = new StairMasterStore.Models.Stair();
        st.Name = "A";
        Assert.True(ss.Add_Main(ref st, 1));                     // after ST1
        st = new StairMasterStore.Models.Stair();
        st.Name = "B";
        // Trace: ST0 at the head gives ST0 1, ST1 2; A after ID 1 gives ST0 1, ST1 2, A3; B after
        // ST0 gives ST0 1, B2, ST1 3, A4.
        Assert.True(ss.Add_Main(ref st, head.ID));               // after ST0, stored before A

        List<StairMasterStore.Models.Stair> all;
        ss.GetData_All_Stair(out all);
        // The list is sorted by OrderNo so that the order numbers and names can be compared as
        // sequences.
        all.Sort((x, y) => x.OrderNo.CompareTo(y.OrderNo));
        Assert.Equal(new[] { 1, 2, 3, 4 }, all.ConvertAll(x => x.OrderNo).ToArray());
        Assert.Equal(new[] { "ST0", "B", "ST1-renamed", "A" }, all.ConvertAll(x => x.Name).ToArray());
    }

    // ---- round trips ----

    [Fact]
    public void SteelMaster_FileWrite_ReadsBackTheSameRecords()
    {
        zLNMatData mat = OpenMat(project);
        SteelMaster sm = OpenSteel(project, mat);
        SteelMaster.Models.Joint j;
        Assert.True(sm.GetData_Joint(1, out j));
        j.Info_Spl.F.Bolt.H_Count = 3;                // kept in the joint's packed fields
        // The bolt count is changed before the write, so the round trip checks an edited value as
        // well as unedited ones.
        Assert.True(sm.Edit_Joint(ref j));

        string copy = NewFolder("steel");
        sm.FileWrite(copy);
        // The copy folder holds only what FileWrite wrote plus the material master, so every
        // record checked below came through the written files.
        SteelMaster back = OpenSteel(copy, OpenMat(copy));

        SteelMaster.Models.Column c;
        Assert.True(back.GetData_Column(1, out c));
        Assert.Equal("C1", c.Name);
        Assert.Equal(400.0, c.BzMatInfo.Material.WH);
        Assert.True(back.GetData_Joint(1, out j));
        Assert.Equal(SteelMaster.Enums.Joint.Kind.Spl, j.Kind);
        // The round trip must keep the edited bolt count of 3.
        Assert.Equal(3, j.Info_Spl.F.Bolt.H_Count);
        SteelMaster.Models.Parts p;
        Assert.True(back.GetData_Parts(1, out p));
        Assert.Equal(150.0, p.PLHeight);
    }

    [Fact]
    public void SteelMaster_FileWrite_KeepsTheSecondMaterialCentreOfAnSrcColumn()
    {
        zLNMatData mat = OpenMat(project);
        SteelMaster sm = OpenSteel(project, mat);
        SteelMaster.Models.SRCColumn src = new SteelMaster.Models.SRCColumn();
        src.Name = "SC1";
        // Both materials use the same standard, and the two centres get different values (10 and
        // 25), so a reader that filled the second centre from the first would fail the check on
        // 25.
        src.HBzMatID = 10001;
        src.HBzMatID_2 = 10001;
        src.HBzMatInfo.Center = 10;
        src.HBzMatInfo_2.Center = 25;
        Assert.True(sm.Add_SRCColumn(ref src));

        string copy = NewFolder("src");
        sm.FileWrite(copy);
        SteelMaster back = OpenSteel(copy, OpenMat(copy));
        // src.ID was set by Add_SRCColumn, and the same ID must find the column in the written
        // file.
        Assert.True(back.GetData_SRCColumn(src.ID, out src));
        Assert.Equal(10.0, src.HBzMatInfo.Center);
        Assert.Equal(25.0, src.HBzMatInfo_2.Center);
    }

    [Fact]
    public void MasterDataStore2_FileWrite_ReadsBackWindowsPatternsAndFlgBraces()
    {
        zLNMatData mat = OpenMat(project);
        MasterDataStore2 m2 = new MasterDataStore2();
        Assert.True(m2.Open(project, mat));

        string copy = NewFolder("fp");
        // Only these three files are written into a folder that holds just the material master, so
        // back.Open must succeed without the main file being present.
        Assert.True(m2.FileWrite_Window(copy, false));
        Assert.True(m2.FileWrite_Pattern(copy, false));
        Assert.True(m2.FileWrite_FLGBrace(copy, false));
        MasterDataStore2 back = new MasterDataStore2();
        Assert.True(back.Open(copy, OpenMat(copy)));

        MasterDataStore2.Records.Window w;
        Assert.True(back.GetData_Window(1, out w));
        Assert.Equal("W1", w.Name);
        Assert.Equal(900.0, w.WindowW);
        MasterDataStore2.Records.Pattern pt;
        Assert.True(back.GetData_Pattern(1, out pt));
        // Row numbers 1 and 2 must come back in order after the write.
        Assert.Equal(new[] { 1, 2 }, pt.PatternData.ConvertAll(d => d.No).ToArray());
        MasterDataStore2.Records.FLGBrace fb;
        Assert.True(back.GetData_FLGBrace(1, out fb));
        Assert.Equal(BarEnums.Shape.PL, fb.BzMaterial.Shape);
        // double.MaxValue marks an unset drill diameter, and the round trip must keep it rather
        // than turn it into another number.
        Assert.Equal(double.MaxValue, fb.GC_BltDrillDia);   // the "not set" default survives
    }

    [Fact]
    public void MasterDataStore2_FileWriteMain_ReadsBackAPurlinWithoutBolts()
    {
        zLNMatData mat = OpenMat(project);
        MasterDataStore2 m2 = new MasterDataStore2();
        Assert.True(m2.Open(project, mat));
        MasterDataStore2.Records.Purlin pu;
        Assert.True(m2.GetData(1, out pu));
        // The existing comment describes the written form; the reader must turn that empty element
        // back into an empty list.
        pu.colBoltInfo.Clear();                       // written as an empty <BoltInfo />
        Assert.True(m2.Edit_Main(ref pu));
        Assert.True(m2.FileWrite_Main(project, false));

        MasterDataStore2 back = new MasterDataStore2();
        // Open runs on a worker task so that a reader stuck on the empty element fails the test
        // after 20 seconds instead of blocking the run. A timed-out task keeps running in the
        // background.
        var open = System.Threading.Tasks.Task.Run(() => back.Open(project, mat));
        Assert.True(open.Wait(20000), "opening the masters hangs");
        Assert.True(back.GetData(1, out pu));
        Assert.Empty(pu.colBoltInfo);
        // MaxLength is checked too, so that reading the empty bolt list has not cost the fields
        // around it.
        Assert.Equal(6000.0, pu.MaxLength);
    }

    [Fact]
    public void MasterDataStore_FileWrite_ReadsBackRaiseBzAndSleeveMaterials()
    {
        zLNMatData mat = OpenMat(project);
        Material pl;
        // 10002 is the 12 mm plate, which is used for both new records so that its shape and WH
        // can be recognised after the read.
        mat.Get(10002, out pl);
        MasterDataStore mds = new MasterDataStore();
        Assert.True(mds.Open(project, mat));
        MasterDataStore.Records.RaiseBz rb = new MasterDataStore.Records.RaiseBz();
        rb.mat.BzMatInfo.Material = pl;
        rb.mat.WeldSpan = 75;                         // written as <Span>
        rb.FBmat.BzMat = pl;
        rb.FBmat.Length = 120;
        Assert.True(mds.Add_RaiseBz(ref rb));
        MasterDataStore.Records.Sleeve sl = new MasterDataStore.Records.Sleeve();
        sl.SVmat.BzMat = pl;
        sl.SVmat.UseFlg = MasterDataStore.Enums.Sleeve.Use.ON;
        Assert.True(mds.Add_Sleeve(ref sl));
        // FileWrite_Sleeve takes no second flag, unlike FileWrite_RaiseBz.
        Assert.True(mds.FileWrite_RaiseBz(project, false));
        Assert.True(mds.FileWrite_Sleeve(project));

        MasterDataStore back = new MasterDataStore();
        Assert.True(back.Open(project, mat));
        // rb.RecordId and sl.RecordId were filled in by the Add calls, and GetData picks the
        // record type from the out parameter.
        Assert.True(back.GetData(rb.RecordId, out rb));
        Assert.Equal(75.0, rb.mat.WeldSpan);
        Assert.Equal(12.0, rb.mat.BzMatInfo.Material.WH);   // looked up again by BzMatID
        Assert.Equal(120.0, rb.FBmat.Length);
        Assert.Equal(BarEnums.Shape.PL, rb.FBmat.BzMat.Shape);
        Assert.True(back.GetData(sl.RecordId, out sl));
        Assert.Equal(MasterDataStore.Enums.Sleeve.Use.ON, sl.SVmat.UseFlg);
        Assert.Equal(BarEnums.Shape.PL, sl.SVmat.BzMat.Shape);
    }

    [Fact]
    public void MasterDataStore2_SharedMaster_CarriesTheMaterialInTheFile()
    {
        zLNMatData mat = OpenMat(project);
        Material pl;
        mat.Get(10002, out pl);
        MasterDataStore2 shared = new MasterDataStore2();
        // prpComMode is set before Open, and Open is also passed true, so the store works as a
        // shared master.
        shared.prpComMode = true;
        Assert.True(shared.Open(project, mat, true));
        MasterDataStore2.Records.FLGBrace fb = new MasterDataStore2.Records.FLGBrace();
        fb.BzMaterial = pl;
        fb.Pur_RibMaterial = pl;
        Assert.True(shared.Add_FLGBrace(ref fb));
        string folder = root + "shared" + Path.DirectorySeparatorChar;
        // The shared folder is not created by the test. The written file must hold the material
        // itself rather than a BzMatID reference.
        Assert.True(shared.FileWrite_FLGBrace(folder, true));
        Assert.DoesNotContain("<BzMatID>", File.ReadAllText(folder + "SFP-FP_FLGBrace.mst"));

        MasterDataStore2 back = new MasterDataStore2();
        back.prpComMode = true;
        // An unopened zLNMatData is passed, so the plate's size and WH can only come from the file
        // itself.
        Assert.True(back.Open(folder, new zLNMatData(), true));   // no material master needed
        Assert.True(back.GetData_FLGBrace(fb.ID, out fb));
        Assert.Equal("PL-12", fb.BzMaterial.Size);
        Assert.Equal(12.0, fb.Pur_RibMaterial.WH);
    }

    [Fact]
    public void ReadyMadeSleeves_XmlWithoutEGRings_GetsTheTwoDefaultRings()
    {
        // The sleeve file holds only a version and no rings. DBOpen is given no folder, so the
        // test relies on it finding this file in project.
        File.WriteAllText(project + "SKP-AllSlv.xml", "<Root><Version>1</Version></Root>");
        zLNBzMst2_ReadyMade rm = new zLNBzMst2_ReadyMade();
        Assert.True(rm.DBOpen());
        zLNBzMst2_ReadyMade.Models.EGRing a, b;
        rm.GetData("100A", out a);
        rm.GetData("100B", out b);
        // Two default rings, 100A and 100B, must be supplied, with bores, ring thicknesses and
        // masses of 100/22/1.4 and 100/32/3.3.
        Assert.Equal(new[] { 100.0, 22, 1.4 }, new[] { a.Bore, a.RingThickness, a.Mass });
        Assert.Equal(new[] { 100.0, 32, 3.3 }, new[] { b.Bore, b.RingThickness, b.Mass });
    }

    // ---- files that are not well-formed ----

    [Fact]
    public void SteelMaster_Open_RefusesAMasterFileThatIsNotWellFormed()
    {
        // MstColumn is never closed, so the XML is not well formed.
        File.WriteAllText(project + "SKP-Column.Mst", "<Root><MstColumn><ID>1</ID></Root>");
        SteelMaster sm = new SteelMaster();
        zLNMatData mat = OpenMat(project);
        // The XmlException reaches the caller wrapped in an AggregateException, which is why the
        // test unwraps InnerException.
        AggregateException e = Assert.Throws<AggregateException>(() => sm.Open(project, ref mat));
        Assert.IsType<System.Xml.XmlException>(e.InnerException);
    }

    [Fact]
    public void SteelMaster_BraceMode_SkipsAPartsFileThatIsNotWellFormed()
    {
        File.WriteAllText(project + "SKP-Parts.Mst", "<Root><MstParts>");
        // Built with true, SteelMaster must tolerate the broken parts file: Open still succeeds,
        // and the parts records are simply absent.
        SteelMaster sm = new SteelMaster(true);
        zLNMatData mat = OpenMat(project);
        Assert.True(sm.Open(project, ref mat));
        SteelMaster.Models.Parts p;
        Assert.False(sm.GetData_Parts(1, out p));
    }

    [Fact]
    public void MasterDataStore2_Open_RefusesAMasterFileThatIsNotWellFormed()
    {
        // FPMst and Root are left open.
        File.WriteAllText(project + "SKP-FP_Pattern.mst", "<Root><Version>1.00</Version><FPMst>");
        MasterDataStore2 m2 = new MasterDataStore2();
        // Unlike SteelMaster, this store lets the XmlException through unwrapped.
        Assert.Throws<System.Xml.XmlException>(() => m2.Open(project, OpenMat(project)));
    }

    [Fact]
    public void PartsEx_Hole3DPos_PutsEachFaceHoleOnItsFaceAndTurnsItsOffsetTheSameWay()
    {
        // A 300x150 box, 1000 long; a hole 200 along and 20 across on each face 1 to 4.
        var cases = new Dictionary<zLNSFDLiner.Enums.MaterialSet, double[]>
        {
            { zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft, new double[] { 150, 20, -20, 75, -150, -20, 20, -75 } },
            { zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp, new double[] { 75, 20, -20, 150, -75, -20, 20, -150 } },
        };
        // Each value array holds the expected X and Y for faces 1 to 4, and Z must be the
        // along-position of 200. For VerticalUpLeft, face 1 sits at X 150 (half of WH 300) with
        // the offset 20 on Y, and face 2 sits at Y 75 (half of FH 150) with the offset turned to X
        // -20. HorizontalLeftUp swaps the half-widths.
        foreach (var c in cases)
        {
            var m = new MasterDataStore.Records.PartsEx_Material2();
            m.BaseMaterial.Shape = BarEnums.Shape.BOX; m.BaseMaterial.WH = 300; m.BaseMaterial.FH = 150;
            m.Length = 1000; m.Set = c.Key;
            for (byte f = 1; f <= 4; f++)
                m.HoleInfo.Add(new MasterDataStore.Records.PartsEx_HoleMat { FaceNo = f, Pos = new Geometry.zDL_Point(200, 20) });
            List<MasterDataStore.PartsExProc.PartsExTypes.Hole3DInfo> holes;
            MasterDataStore.PartsExProc.Get_Hole3DPos(m, out holes);
            // Rounding to 6 places absorbs the floating-point error left by the rotations, so
            // exact values like 150 and -20 can be compared.
            for (int i = 0; i < 4; i++)
                Assert.Equal(new[] { c.Value[2 * i], c.Value[2 * i + 1], 200 },
                    new[] { Math.Round(holes[i].Pos.X, 6), Math.Round(holes[i].Pos.Y, 6), Math.Round(holes[i].Pos.Z, 6) });
        }
    }

    [Fact]
    public void MaterialMaster_Open_RefusesAFileThatIsNotAWorkbook()
    {
        // The file keeps the material master's expected name but holds plain XML.
        File.WriteAllText(project + zLNMatData.FileName_XML, "<Root/>");
        zLNMatData mat = new zLNMatData();
        // ThrowsAny accepts any exception type. The rule checked is that Open throws rather than
        // returning false.
        Assert.ThrowsAny<Exception>(() => mat.Open(project));
    }
}
