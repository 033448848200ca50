using System;
using System.Collections.Generic;
using System.IO;
using Geometry;
using LN;
using Xunit;

/// <summary>
/// The program's start: each command run as the README says, on a copy of the example project
/// folder, and the messages for a wrong command, a missing folder and a missing ID.
/// </summary>
[Collection("ProjectInfo.Sysp1")]
public class ProgramTests : IDisposable
{
    private readonly string project;

    public ProgramTests()
    {
        project = Path.Combine(Path.GetTempPath(), "LN.ProgramTests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example"), project);
    }

    public void Dispose()
    {
        try { Directory.Delete(project, true); } catch (IOException) { }
    }

    private static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
    }

    private static int Run(out string output, out string error, params string[] args)
    {
        TextWriter oldOut = Console.Out, oldErr = Console.Error;
        StringWriter o = new StringWriter(), e = new StringWriter();
        Console.SetOut(o);
        Console.SetError(e);
        try { return Program.Main(args); }
        finally
        {
            Console.SetOut(oldOut);
            Console.SetError(oldErr);
            output = o.ToString();
            error = e.ToString();
        }
    }

    [Fact]
    public void EachCommandRunsItsJobOnTheProjectFolder()
    {
        string output, error;
        Assert.Equal(0, Run(out output, out error, "load", project));
        Assert.Contains("Material: 3", output);
        Assert.Contains("SteelMaster Column: 2 (C1, C2)", output);
        Assert.Contains("LNP-Dimension.Xml", output);

        Assert.Equal(0, Run(out output, out error, "area", project, "-1000", "-1000", "3000", "7000"));
        Assert.Contains("HideKeyplan: 1", output);

        Assert.Equal(0, Run(out output, out error, "chart", project));
        Assert.Contains("chart rows: 12, sleeves: 1", output);
        Assert.Contains("table ChartData: 12 rows", output);
        // G2's three plates by their outlines and thicknesses (7.85 t/m3): two flanges
        // 6000 x 200 x 13 and the web 6000 x 374 x 8; the stiffener on joint T 1, 200 x 100 PL-12.
        Assert.Contains("Plate2 Material: 3 rows, 385.843 kg", output);
        Assert.Contains("Plate2 JointT: 1 rows, 1.884 kg", output);
        // The welds written with them: the web's two 6000 edges on the flanges (on G2's row and
        // its web's row), the stiffener's 100 edge on C1 and 200 edge under G1 as one run of 300.
        Assert.Equal(new[] { "50 3 8 6000", "50 3 8 6000", "50 3 8 6000", "50 3 8 6000", "104 1 12 300" }, Welds());

        Assert.Equal(0, Run(out output, out error, "draw", project, "2"));
        Assert.Contains("side view of material 2 G1", output);
        Assert.Contains("DImensionL: 1", output);

        // C1 has no plates of its own: its outline (4 lines) is drawn; G2 is drawn plate by
        // plate (3 x 4 lines); one more line is the mark's.
        Assert.Equal(0, Run(out output, out error, "draw", project, "1"));
        Assert.Contains("Seg: 5", output);
        Assert.Equal(0, Run(out output, out error, "draw", project, "3"));
        Assert.Contains("side view of material 3 G2", output);
        Assert.Contains("Seg: 13", output);

        Assert.Equal(0, Run(out output, out error, "detail3d", project, "2"));
        Assert.Contains("to (6000, 100, 4000)", output);

        Assert.Equal(0, Run(out output, out error, "check", project));
        Assert.Contains("meets 1 C1: Vertical", output);
        Assert.Contains("plate 0.2 Material_Web: weld Fillet 6000, Fillet 6000", output);
        Assert.DoesNotContain("Stiffener", output);

        Assert.Equal(0, Run(out output, out error, "save", project));
        Assert.Equal(0, Run(out output, out error, "autosave", project));
        Assert.Single(Directory.GetFiles(project + "AutoSave_Para"));
    }

    [Fact]
    public void CheckAddsNoUnweldedEdgeToAGrooveWeld()
    {
        // G2's web with a groove weld (a VWeld method added to the weld master) on its lower
        // edge; its end edge and its upper edge meet G2 without a weld (WeldBuiIndex 0). The two
        // unwelded edges are no part of the groove weld's run.
        Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Master"), project + "Master");
        File.AppendAllText(project + "Master" + Path.DirectorySeparatorChar + "SF-WeldMethod.txt", "3\tVWeld\tNomal\t1\tNormal\tAll\n");
        File.AppendAllText(project + "Master" + Path.DirectorySeparatorChar + "SF-WeldItem.txt", "3\t0\t3\t3\tV6\t1\tFillet\tFillet\tB\tKata\t0\t40\t6\t1\t0\n");
        string path = project + "SKBld" + Path.DirectorySeparatorChar + "SKBldMaterial.Xml";
        string text = File.ReadAllText(path);
        string weld = "<WeldBuiIndex>19</WeldBuiIndex><WeldMethodID>0</WeldMethodID><WeldBui>8</WeldBui><WeldTip>1</WeldTip><WeldGapHalf>false</WeldGapHalf>";
        string none = weld.Replace(">19<", ">0<");
        string end = "<Pe><X>6000</X><Y>374</Y></Pe></Figure><SideKind>113</SideKind>";
        Assert.Equal(3, text.Split(new[] { weld }, StringSplitOptions.None).Length);   // G2's two web welds
        int first = text.IndexOf(weld);
        text = text.Substring(0, first) + weld.Replace(">19<", ">55<") + text.Substring(first + weld.Length).Replace(weld, none)
            .Replace(end, end + "<SideInfo><Kind>50</Kind><KindID>3</KindID><ConKind>2</ConKind><ExtraInfo><PlateNo>1</PlateNo><ConKind>1</ConKind><FaceKind>1</FaceKind></ExtraInfo>" + none + "</SideInfo>");
        File.WriteAllText(path, text);

        string output, error;
        Assert.Equal(0, Run(out output, out error, "check", project));
        Assert.Contains("plate 0.2 Material_Web: weld VWeld 6000" + Environment.NewLine, output);
    }

    /// <summary>The chart's welds: the owner's type and ID, the plate thickness and the length.</summary>
    private string[] Welds()
    {
        List<string> welds = new List<string>();
        using (zDLSQLite sql = new zDLSQLite())
        {
            sql.DB_Open(project + "Static" + Path.DirectorySeparatorChar + "SFDChart.dbr4");
            sql.ReadSQL_Open("SELECT d.Type, d.ID, w.Thick, w.Len FROM WeldData w JOIN DataInfo d ON d.ChartDataID = w.ChartDataID WHERE w.WeldBuiIndex = 19 ORDER BY d.Type, w.WeldID");
            while (sql.Read()) welds.Add(sql.GetData_INTEGER("Type") + " " + sql.GetData_INTEGER("ID") + " " + sql.GetData_REAL("Thick") + " " + sql.GetData_REAL("Len"));
            sql.Read_Close();
            sql.DB_Close();
        }
        return welds.ToArray();
    }

    [Fact]
    public void AWrongCommandAMissingFolderOrIdSaysWhich()
    {
        string output, error;
        Assert.Equal(2, Run(out output, out error, "print", project));
        Assert.Contains("unknown command", error);
        Assert.Equal(1, Run(out output, out error, "load", project + "none"));
        Assert.Contains("project folder not found", error);
        Assert.Equal(1, Run(out output, out error, "draw", project, "99"));
        Assert.Contains("material not found: 99", error);
        File.Delete(project + zLNMatData.FileName_XML);
        Assert.Equal(1, Run(out output, out error, "load", project));
        Assert.Contains("material master not found", error);
    }
}
