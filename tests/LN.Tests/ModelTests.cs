using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Geometry;
using LN;
using Xunit;

/// <summary>
/// The model (zLNSFDLiner): a project folder built from Data/Model (SFMatData.mst and the SKBld
/// model files) is read the way the program reads it, then area copy, sorting and interference
/// run on the loaded model.
/// </summary>
public class ModelTests : IDisposable
{
    private readonly string root;
    private readonly string project;

    public ModelTests()
    {
        root = Path.Combine(Path.GetTempPath(), "LN.ModelTests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        project = root + "project" + Path.DirectorySeparatorChar;
        string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Model");
        Directory.CreateDirectory(project + "SKBld");
        foreach (string f in Directory.GetFiles(data)) File.Copy(f, project + Path.GetFileName(f));
        foreach (string f in Directory.GetFiles(Path.Combine(data, "SKBld"))) File.Copy(f, project + "SKBld" + Path.DirectorySeparatorChar + Path.GetFileName(f));
    }

    public void Dispose()
    {
        try { Directory.Delete(root, true); } catch (IOException) { }
    }

    private zLNSFDLiner Load(out bool read)
    {
        zLNMatData mat = new zLNMatData();
        Assert.True(mat.Open(project));
        zLNSFDLiner liner = new zLNSFDLiner(mat);
        read = liner.FileRead(project);
        return liner;
    }

    private zLNSFDLiner Load()
    {
        bool read;
        zLNSFDLiner liner = Load(out read);
        Assert.True(read);
        return liner;
    }

    private void EditModelFile(string name, string from, string to)
    {
        string path = project + "SKBld" + Path.DirectorySeparatorChar + name;
        string text = File.ReadAllText(path);
        Assert.Contains(from, text);
        File.WriteAllText(path, text.Replace(from, to));
    }

    // ---- one test per job ----

    [Fact]
    public void FileReadLoadsTheProjectFolder()
    {
        zLNSFDLiner liner = Load();
        Assert.Equal(2, liner.Count_Floor);
        Assert.Equal(5, liner.Count_Street);
        Assert.Equal(6, liner.Count_Keyplan);
        Assert.Equal(7, liner.Count_Grid);
        Assert.Equal(5, liner.Count_Material);
        Assert.Equal(1, liner.Count_JointT);

        zLNSFDLiner.Types.Floor floor;
        Assert.True(liner.Get_Floor(zLNSFDLiner.Enums.IDKind.ID, 2, out floor));
        Assert.Equal(4000.0, floor.Z);
        zLNSFDLiner.Types.Keyplan key;
        Assert.True(liner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.ID, 5, out key));
        Assert.Equal(new[] { 2, 5, 6000.0, 6000.0 }, new[] { key.StreetID1, key.StreetID2, key.Pos.X, key.Pos.Y });

        zLNSFDLiner.Types.Material girder;
        Assert.True(liner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, 2, out girder));
        Assert.Equal("G1", girder.Name);
        Assert.Equal(zLNSFDLiner.Enums.InpType.Girder, girder.InpType);
        Assert.Equal(10001, girder.Parts[0].BzMatID);
        Assert.Equal(6000.0, ((zDL_3DLine)girder.BaseLine).Pe.X);
        SteelFrame.BarModel.BarTypes.Material bz;
        liner.Get_BzMaterial(girder.Parts[0].BzMatID, out bz);
        Assert.Equal("H-400x200x8x13", bz.Size);
    }

    [Fact]
    public void EndLinksAWeldedGirderToTheColumnItMeets()
    {
        // G1's start rests on welded joint T 1, whose main member is column C1.
        zLNSFDLiner liner = Load();
        List<zLNSFDLiner.Types.JointConnect> members;
        liner.Get_Material_ConData(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, 1), out members);
        Assert.Single(members);
        Assert.Equal(2, members[0].ID);
        Assert.Equal(zLNSFDLiner.Enums.MaterialEdge.Start, members[0].Edge);
    }

    [Fact]
    public void AreaCopyKeepsOnlyWhatLiesInside()
    {
        // The area covers streets X1 and X2; X3 (grid 3 between K3 and K6) lies outside.
        zLNSFDLiner liner = Load();
        List<zDL_Point> area = new List<zDL_Point> {
            new zDL_Point(-500, -500), new zDL_Point(6500, -500), new zDL_Point(6500, 6500), new zDL_Point(-500, 6500), new zDL_Point(-500, -500) };
        zLNSFDLiner copy = new zLNSFDLiner_OutputArea(liner, area).Create_zLNSFDLiner();

        Assert.True(copy.Check_HideGrid(3));
        Assert.False(copy.Check_HideGrid(5));
        Assert.False(liner.Check_HideGrid(3));
        Assert.Equal(5, copy.Count_Material);

        // One dimension line for the first and last street of each direction; X3 is left out,
        // and the Y1 line stops at K2 because K3 is outside the area.
        Assert.Equal(4, copy.Count_DimStreet);
        var dims = new Dictionary<int, List<int>>();
        for (int i = 0; i < copy.Count_DimStreet; i++)
        {
            zLNSFDLiner.Types.DimStreet dim;
            Assert.True(copy.Get_DimStreet(zLNSFDLiner.Enums.IDKind.Index, i, out dim));
            dims.Add(dim.StreetID, dim.KeyplanID);
        }
        var streets = new List<int>(dims.Keys);
        streets.Sort();
        Assert.Equal(new[] { 1, 2, 4, 5 }, streets);
        Assert.Equal(new[] { 1, 2 }, dims[4]);
    }

    [Fact]
    public void SortingListsEachGradeOnceInOrder()
    {
        // Grades in file order: C1 3, G1 2, B1 2, T1 1, G2 none (bar material 99999 is not in
        // the material master).
        zLNSFDLiner liner = Load();
        zLNSFDLiner_Sorting sorting = new zLNSFDLiner_Sorting(null, liner);
        sorting.Sorting(zLNSFDLiner_Sorting.Enums.SortingKind.Standard);
        List<int> grades;
        sorting.Get_ValueList(out grades);
        Assert.Equal(new[] { 1, 2, 3 }, grades);

        Assert.Equal(3, sorting.Get_Value(new zLNSFDLiner_Sorting.InfoKeys.Key(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, 1), 0, -1)));
        Assert.Null(sorting.Get_Value(new zLNSFDLiner_Sorting.InfoKeys.Key(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, 5), 0, -1)));
    }

    [Fact]
    public void MemberHeightSortingLeavesSleevePlateCombosOut()
    {
        // A sleeve-plate combo has no member height: it gets no value and no group.
        File.WriteAllText(project + "SKBld" + Path.DirectorySeparatorChar + "SKBldSecSleevePLCombo.Xml",
            "<Root><SecSleevePLCombo><Info><ID>1</ID></Info><DataInfo><DataInfo><SecSleeveID>1</SecSleeveID></DataInfo></DataInfo><Plate><Plate><Flag>0</Flag><Kind>12</Kind><Thick>12</Thick></Plate></Plate></SecSleevePLCombo></Root>");
        zLNSFDLiner liner = Load();
        Assert.Equal(1, liner.Count_SecSleevePLCombo);
        zLNSFDLiner_Sorting.InfoKeys.Key plate = new zLNSFDLiner_Sorting.InfoKeys.Key(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecSleevePLCombo, 1), 1, 0);
        zLNSFDLiner_Sorting2 sorting = new zLNSFDLiner_Sorting2(null, null, liner);
        sorting.Sorting(zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height);
        List<double> heights;
        sorting.Get_ValueList(out heights);
        Assert.DoesNotContain(double.MinValue, heights);
        Assert.Null(sorting.Get_Value_Dbl(zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height, plate));
        sorting.Sorting(zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height_Kind);
        List<string> kinds;
        sorting.Get_ValueList(out kinds);
        Assert.DoesNotContain("", kinds);
    }

    [Fact]
    public void InterferenceRelatesTouchingMembersOnly()
    {
        zLNSFDLiner liner = Load();
        // Beam B1 frames square into girder G1.
        zLNSFDLiner.Types.ResultDraft_RelationMaterial beam = zLNSFDLiner.Get_Draft_RelationMaterial(liner, zLNSFDLiner.Enums.DataType.Material, 3, 2, 1);
        Assert.NotNull(beam);
        Assert.Equal(zLNSFDLiner.Enums.DraftRelationMaterial.Vertical, beam.Relation);
        // Tie T1 runs along Y2, 6000 away from G1.
        Assert.Null(zLNSFDLiner.Get_Draft_RelationMaterial(liner, zLNSFDLiner.Enums.DataType.Material, 4, 2, 1));
    }

    // ---- rules and error paths ----

    [Fact]
    public void AKeyplanOnAMissingStreetIsReportedWithItsMessage()
    {
        // The input program marks the keyplan whose street 1 is missing with Keyplan_StreetID1.
        EditModelFile("SKBldKeyplan.Xml",
            "<Keyplan><Info><ID>6</ID></Info><Name>K6</Name><StreetID1>3</StreetID1>",
            "<Keyplan><Info><ID>6</ID><Err>30001</Err></Info><Name>K6</Name><StreetID1>99</StreetID1>");
        zLNSFDLiner liner = Load();
        zLNSFDLiner.Types.Keyplan key;
        Assert.True(liner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.ID, 6, out key));
        Assert.Equal(zLNSFDLiner.Enums.Err.Keyplan_StreetID1, key.Err);
        Assert.False(zLNSFDLiner.Check_NoProblemErr(key.Err));
        Assert.Contains("見つかりません", zLNSFDLiner.Get_TextErrMessage(key.Err));
    }

    [Fact]
    public void AnOldStraightKindAndAnUnreadInpDataAreSkipped()
    {
        // Files of the old version write a straight line's kind as 255: here on each member
        // part, and on a secondary member (a kanzashi) whose InpData only raised bars read.
        EditModelFile("SKBldMaterial.Xml", "<CoordKind>1</CoordKind>", "<CoordKind>255</CoordKind>");
        string line = "<Ps><X>0</X><Y>0</Y><Z>4000</Z></Ps><Pe><X>500</X><Y>0</Y><Z>4000</Z></Pe>";
        File.WriteAllText(project + "SKBld" + Path.DirectorySeparatorChar + "SKBldSecMaterial.Xml",
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Root>\n  <SecMaterial><Info><ID>1</ID></Info><InpType>201</InpType><Name>K1</Name><LineKind>255</LineKind>" +
            "<BaseLine>" + line + "</BaseLine><Coord><Core>" + line + "</Core></Coord><InpData><Height>100</Height></InpData><Length>500</Length></SecMaterial>\n</Root>\n");
        Task<zLNSFDLiner> load = Task.Run(() => Load());
        Assert.True(load.Wait(TimeSpan.FromSeconds(30)), "the model is still being read");
        Assert.Equal(5, load.Result.Count_Material);
        zLNSFDLiner.Types.SecMaterial sec;
        Assert.True(load.Result.Get_SecMaterial(zLNSFDLiner.Enums.IDKind.ID, 1, out sec));
        Assert.Equal(500.0, sec.Length);
    }

    [Fact]
    public void AJointTWithAnExtraOfAnotherKindStillLoads()
    {
        // Only Sp_PLT joints have an Extra layout; the welded joint's Extra is passed over.
        EditModelFile("SKBldJointT.Xml", "<Kind>9</Kind>", "<Kind>9</Kind><Extra><Pos>1</Pos></Extra>");
        Task<zLNSFDLiner> load = Task.Run(() => Load());
        Assert.True(load.Wait(TimeSpan.FromSeconds(60)), "the model is still being read");
        Assert.Equal(1, load.Result.Count_JointT);
    }

    [Fact]
    public void AFileThatCannotBeReadLeavesABlankModel()
    {
        // Two grids with ID 7: the grid file fails, and every other file's data is dropped too.
        EditModelFile("SKBldGrid.Xml", "<Info><ID>6</ID></Info>", "<Info><ID>7</ID></Info>");
        bool read;
        zLNSFDLiner liner = Load(out read);
        Assert.False(read);
        Assert.Equal(0, liner.Count_Keyplan);
        Assert.Equal(0, liner.Count_Material);
    }
}
