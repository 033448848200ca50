using System;
using System.IO;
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
        Assert.Contains("chart rows: 10, sleeves: 1", output);
        Assert.Contains("table ChartData: 10 rows", output);
        Assert.True(File.Exists(project + "Static" + Path.DirectorySeparatorChar + "SFDChart.dbr4"));

        Assert.Equal(0, Run(out output, out error, "draw", project, "2"));
        Assert.Contains("side view of material 2 G1", output);
        Assert.Contains("DImensionL: 1", output);

        Assert.Equal(0, Run(out output, out error, "detail3d", project, "2"));
        Assert.Contains("to (6000, 100, 4000)", output);

        Assert.Equal(0, Run(out output, out error, "check", project));
        Assert.Contains("meets 1 C1: Vertical", output);
        Assert.Contains("weld Fillet 400", output);

        Assert.Equal(0, Run(out output, out error, "save", project));
        Assert.Equal(0, Run(out output, out error, "autosave", project));
        Assert.Single(Directory.GetFiles(project + "AutoSave_Para"));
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
