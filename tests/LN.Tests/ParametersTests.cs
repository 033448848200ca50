/*
 * Tests the zLNPara parameter readers and writers against a temporary input folder that holds
 * copies of the shipped LNP-Para files and a small frame master. The constructor points the static
 * ProjectInfo.Sysp1 Input and Master at that folder, which is why the class sits in the
 * non-parallel collection, and the readers are then called with empty folder arguments. Reflection
 * helpers pair each XML element with the field of the same name: Change and Changed move file
 * values and object fields away from their defaults, while AssertHolds, Same and AssertSame
 * compare what was read with what was written. Dispose deletes each test's folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using LN;
using Xunit;

namespace LN.Tests
{
    /// <summary>
    /// Tests that set ProjectInfo.Sysp1 (a static the whole program reads) run in this collection,
    /// on their own after the parallel ones.
    /// </summary>
    [CollectionDefinition("ProjectInfo.Sysp1", DisableParallelization = true)]
    public class ProjectInfoSysp1Collection { }

    /// <summary>
    /// The parameter files (LNP-Para\LNP-*.Xml) as the program reads and writes them through zLNPara.
    /// The readers look in ProjectInfo.Sysp1.Input + "LNP-Para", so these tests share that static
    /// with every test that sets it.
    /// </summary>
    [Collection("ProjectInfo.Sysp1")]
    public class ParametersTests : IDisposable
    {
        /// <summary>
        /// The per-test input folder, ending in a separator and set as Sysp1.Input; every path
        /// below is built from it by plain concatenation.
        /// </summary>
        private readonly string mstrInput;
        /// <summary>
        /// The LNP-Para folder inside the input folder, where the readers look when they are given
        /// an empty folder argument.
        /// </summary>
        private readonly string mstrPara;

        public ParametersTests()
        {
            // Set before any file is written or read, so decimal text such as 4.5 or 7.5 means the
            // same on any machine culture, both for these helpers and for any reader that parses
            // with the current culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            // The "N" format gives 32 hex digits with no dashes, so each test instance gets a
            // folder of its own and never sees files left by another test.
            mstrInput = Path.Combine(Path.GetTempPath(), "LNParaTest_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            mstrPara = mstrInput + "LNP-Para" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(mstrPara);
            // Only the top-level files of the shipped folder are copied; subfolders are not.
            foreach (string f in Directory.GetFiles(ShippedFolder())) File.Copy(f, mstrPara + Path.GetFileName(f));
            // Form and the process settings take their paper numbers from the frame master.
            string strMaster = mstrInput + "Master" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(strMaster);
            // Both master files are tab-separated with a header line, and each PType 1 to 4 in the
            // frame data has a row in the frame types.
            File.WriteAllText(strMaster + "SF-FrameData.txt", "Name\tPType\nA3\t1\nA4\t2\nA3L\t3\nA2\t4\n");
            File.WriteAllText(strMaster + "SF-FrameType.txt", "PType\tID\tName\tWidth\tHeight\n1\t11\tA3\t420\t297\n2\t12\tA4\t297\t210\n3\t13\tA3L\t420\t297\n4\t14\tA2\t594\t420\n");
            // The statics are set only after the files exist. They are shared by the whole
            // collection and are not restored in Dispose, so the next test's constructor
            // overwrites them.
            SteelFrame.ProjectInfo.Sysp1.Input = mstrInput;
            SteelFrame.ProjectInfo.Sysp1.Master = strMaster;
        }

        public void Dispose()
        {
            // The bare catch keeps a failed delete, for example a file still held open, from
            // failing the test; a leftover folder does no harm because the next folder has a new
            // name.
            try { Directory.Delete(mstrInput, true); } catch { }
        }

        private static string ShippedFolder()
        {
            // Walks up from the test output folder through each parent until a src/Data/LNP-Para
            // folder turns up, so the files are found whatever the build output depth; running
            // past the root, where Parent is null, ends in the throw.
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, "src", "Data", "LNP-Para");
                if (Directory.Exists(p)) return p;
            }
            throw new DirectoryNotFoundException("src/Data/LNP-Para");
        }

        // ---- the job: the program start reads every parameter file the drawing and chart code use ----

        [Fact]
        public void EveryShippedFileLoadsIntoZLNParaWithTheValuesInTheFile()
        {
            // Every value of every file is changed first, so a field that kept its default fails.
            foreach (string f in Directory.GetFiles(mstrPara))
            {
                // Each shipped file is changed on disk before it is loaded, so a reader that
                // leaves a field at its default shows up as a mismatch.
                XDocument doc = XDocument.Load(f);
                // The root element's name selects the nested ParameterTypes type, and FieldOf
                // fails the test if any child element has no field of that name.
                Type t = ParaType(doc.Root.Name.LocalName);
                foreach (XElement e in doc.Root.Elements()) Change(e, FieldOf(t, e.Name.LocalName));
                doc.Save(f);
            }

            // Loads every parameter file into the zLNPara statics from the folder that Sysp1.Input
            // points at.
            Program.ReadParameters();

            foreach (string f in Directory.GetFiles(mstrPara))
            {
                XDocument doc = XDocument.Load(f);
                // The same root name also names the static zLNPara field that holds the loaded
                // object, so GetValue takes null for the instance.
                object objPara = typeof(zLNPara).GetField(doc.Root.Name.LocalName).GetValue(null);
                foreach (XElement e in doc.Root.Elements())
                    AssertHolds(e, objPara, Path.GetFileName(f));
            }
        }

        // ---- the job: what xWrite_* writes reads back the same ----

        [Fact]
        public void WhatTheWritersWriteReadsBackTheSame()
        {
            // Changed moves every plain field away from its default, so a value that is written
            // but not read back shows as a difference.
            var objDim = Changed(new zLNPara.ParameterTypes.Dimension());
            zLNPara.xWrite_LnData_Dimension(mstrPara, objDim);
            var objDim2 = new zLNPara.ParameterTypes.Dimension();
            // The empty folder argument makes the reader use Sysp1.Input, which points at the same
            // folder the writer was given.
            ReadsBack(objDim, objDim2, zLNPara.xRead_Dimension("", ref objDim2), "LNP-Dimension.Xml");

            var objCon = Changed(new zLNPara.ParameterTypes.Connect());
            zLNPara.xWrite_LnData_Connect(mstrPara, objCon);
            var objCon2 = new zLNPara.ParameterTypes.Connect();
            ReadsBack(objCon, objCon2, zLNPara.xRead_Connect("", ref objCon2), "LNP-Connect.Xml");

            var objCut = Changed(new zLNPara.ParameterTypes.ProcessCutOff());
            zLNPara.xWrite_LnData_ProcessCutOff(mstrPara, objCut);
            var objCut2 = new zLNPara.ParameterTypes.ProcessCutOff();
            // The filtered readers receive every field name of the type, so no element is filtered
            // out of the round trip.
            ReadsBack(objCut, objCut2, zLNPara.xRead_ProcessCutOff("", "", FieldNames(objCut2), ref objCut2), "LNP-ProcessCutOff.Xml");

            var objDet = Changed(new zLNPara.ParameterTypes.Detail());
            zLNPara.xWrite_ProcessCore_Detail(mstrPara, objDet);
            var objDet2 = new zLNPara.ParameterTypes.Detail();
            ReadsBack(objDet, objDet2, zLNPara.xRead_ProcessCore_Detail("", "", FieldNames(objDet2), ref objDet2), "LNP-ProcessCore_Detail.Xml");

            var objCol = Changed(new zLNPara.ParameterTypes.Column());
            zLNPara.xWrite_ProcessCore_Column(mstrPara, objCol);
            var objCol2 = new zLNPara.ParameterTypes.Column();
            ReadsBack(objCol, objCol2, zLNPara.xRead_ProcessCore_Column("", "", FieldNames(objCol2), ref objCol2), "LNP-ProcessCore_Column.Xml");
        }

        /// <summary>Every element the writer wrote is read, and holds the value written.</summary>
        private void ReadsBack(object vobjWritten, object vobjRead, HashSet<string> vhsRead, string vstrFile)
        {
            // The element names come from the file the writer produced, not from the object.
            var names = XDocument.Load(mstrPara + vstrFile).Root.Elements().Select(e => e.Name.LocalName).ToList();
            // Compared as sorted sequences, so an element that was written but not read, or read
            // but never written, fails the test.
            Assert.Equal(names.OrderBy(n => n), vhsRead.OrderBy(n => n));
            // AssertSame recurses into nested groups, so every leaf under each written element is
            // compared.
            foreach (string n in names) AssertSame(Field(vobjWritten, n), Field(vobjRead, n), vstrFile + " " + n);
        }

        [Fact]
        public void CoreListsRanksAndHolesWrittenByTheBuildCoreWritersReadBack()
        {
            // The fields get the distinct values 3 to 9, so a field read into the wrong slot would
            // show.
            var colZai = new List<zLNPara.ParameterTypes.BuildCore.ZaiParams>
            {
                new zLNPara.ParameterTypes.BuildCore.ZaiParams { ColumnID = 3, ODiaID = 4, IDiaID = 5, SideID = 6, TubeIDiaID = 7, TubeNoIDiaID = 8, StiID = 9 },
            };
            var objRank = new zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_StiLim") { Size = 60, Rank1 = 2, Rank6 = 7 };
            var objHole = new zLNPara.ParameterTypes.BuildCore.BuildCPHole { Size = 500, HoleMid = 100, HoleEdge = 50, HoleEdgePos = 30 };
            // The file is built by hand so the program's core-list writers write their elements in
            // the middle of a BuildCore root, among plain elements.
            var writer = new XmlTextWriter(mstrPara + "LNP-BuildCore.Xml", System.Text.Encoding.UTF8) { Formatting = Formatting.Indented };
            writer.WriteStartDocument();
            writer.WriteStartElement("BuildCore");
            // ODThickData is repeated, one element per list item, and the reader collects the
            // items in file order, here 9 and then 12.
            writer.WriteElementString("ODThickData", "9");
            writer.WriteElementString("ODThickData", "12");
            zLNPara.xWrite_BuildCore_CRZaiList(colZai, ref writer);
            zLNPara.xWrite_BuildCore_StdRank("StdRank_StiLim", objRank, ref writer);
            zLNPara.xWrite_BuildCore_BuildCPHole("ODHoleColu", new List<zLNPara.ParameterTypes.BuildCore.BuildCPHole> { objHole }, ref writer);
            // A null list is written under its name; after reading, the test expects that field to
            // stay null.
            zLNPara.xWrite_BuildCore_BuildCPHole("ODHoleColu_D", null, ref writer);
            writer.WriteElementString("CRHExp", "7.5");
            writer.WriteEndElement();
            writer.Close();

            var objCore = new zLNPara.ParameterTypes.BuildCore();
            HashSet<string> hs = zLNPara.xRead_BuildCore("", "", ref objCore);

            Assert.Equal(new List<double> { 9, 12 }, objCore.ODThickData);
            Assert.Equal(9, Assert.Single(objCore.CRZaiList).StiID);
            Assert.Equal(60, objCore.StdRank_StiLim.Size);
            Assert.Equal(7, objCore.StdRank_StiLim.Rank6);
            var objRead = Assert.Single(objCore.ODHoleColu);
            Assert.Equal(100, objRead.HoleMid);
            // A hole written without its galvanised values takes the plain ones.
            Assert.Equal(100, objRead.GalHoleMid);
            Assert.Equal(1, objRead.GalHoleFlg);
            Assert.Null(objCore.ODHoleColu_D);
            Assert.Equal(7.5, objCore.CRHExp);
            // The returned set names each element the reader took, the rank group included.
            Assert.Contains("StdRank_StiLim", hs);
        }

        [Fact]
        public void FilesWrittenWithoutIndentationReadEveryValue()
        {
            // Everything is on one line with no whitespace between elements, so the readers are
            // checked without the indentation text nodes that the shipped files carry.
            File.WriteAllText(mstrPara + "LNP-BuildStudBeam.Xml",
                "<BuildStudBeam><seStBmSpan>11</seStBmSpan><seStBmSpanMin>12</seStBmSpanMin><seStBmESpan>13</seStBmESpan><seStBmJSpan>14</seStBmJSpan></BuildStudBeam>");
            var objStud = new zLNPara.ParameterTypes.BuildStudBeam();
            zLNPara.xRead_BuildStudBeam("", ref objStud);
            Assert.Equal(new[] { 11.0, 12, 13, 14 }, new[] { objStud.seStBmSpan, objStud.seStBmSpanMin, objStud.seStBmESpan, objStud.seStBmJSpan });

            File.WriteAllText(mstrPara + "LNP-SecondaryGirderSepa.Xml",
                "<SecondaryGirderSepa><seGSSSpan>21</seGSSSpan><seGSSpan>22</seGSSpan><seGSJSpan>23</seGSJSpan></SecondaryGirderSepa>");
            var objSepa = new zLNPara.ParameterTypes.SecondaryGirderSepa();
            zLNPara.xRead_SecondaryGirderSepa("", ref objSepa);
            Assert.Equal(new[] { 21.0, 22, 23 }, new[] { objSepa.seGSSSpan, objSepa.seGSSpan, objSepa.seGSJSpan });

            // The core lists through the program's own writers, with the writer's default formatting.
            var writer = new XmlTextWriter(mstrPara + "LNP-BuildCore.Xml", System.Text.Encoding.UTF8);
            // There is no WriteStartDocument here, so the file has no XML declaration; the reader
            // is still expected to read it.
            writer.WriteStartElement("BuildCore");
            zLNPara.xWrite_BuildCore_CRZaiList(new List<zLNPara.ParameterTypes.BuildCore.ZaiParams>
            {
                new zLNPara.ParameterTypes.BuildCore.ZaiParams { ColumnID = 3, ODiaID = 4, IDiaID = 5, SideID = 6, TubeIDiaID = 7, TubeNoIDiaID = 8, StiID = 9 },
            }, ref writer);
            // This hole has its own galvanised values, flag 2, and those read back in place of the
            // plain values: 110, 60 and 40 rather than 100, 50 and 30.
            zLNPara.xWrite_BuildCore_BuildCPHole("ODHoleColu", new List<zLNPara.ParameterTypes.BuildCore.BuildCPHole>
            {
                new zLNPara.ParameterTypes.BuildCore.BuildCPHole { Size = 500, HoleMid = 100, HoleEdge = 50, HoleEdgePos = 30, GalHoleFlg = 2, GalHoleMid = 110, GalHoleEdge = 60, GalHoleEdgePos = 40 },
            }, ref writer);
            writer.WriteEndElement();
            writer.Close();
            var objCore = new zLNPara.ParameterTypes.BuildCore();
            zLNPara.xRead_BuildCore("", "", ref objCore);
            var objZai = Assert.Single(objCore.CRZaiList);
            Assert.Equal(new[] { 3, 4, 5, 6, 7, 8, 9 }, new[] { objZai.ColumnID, objZai.ODiaID, objZai.IDiaID, objZai.SideID, objZai.TubeIDiaID, objZai.TubeNoIDiaID, objZai.StiID });
            var objHole = Assert.Single(objCore.ODHoleColu);
            Assert.Equal(new[] { 500.0, 100, 50, 30, 110, 60, 40 }, new[] { objHole.Size, objHole.HoleMid, objHole.HoleEdge, objHole.HoleEdgePos, objHole.GalHoleMid, objHole.GalHoleEdge, objHole.GalHoleEdgePos });
        }

        [Fact]
        public void AReadIntoTheCallersOwnObjectTakesTheFrameFallbacksThereAndLeavesTheGlobalsAlone()
        {
            // Only the frame file holds FilSpan (1234); the purlin and furring files hold just
            // FilArrange, so their FilSpan can only come from the frame file.
            File.WriteAllText(mstrPara + "LNP-BuildFrame.Xml", "<BuildFrame>\n  <FilSpan>1234</FilSpan>\n</BuildFrame>");
            File.WriteAllText(mstrPara + "LNP-BuildPurlin.Xml", "<BuildPurlin>\n  <FilArrange>Span</FilArrange>\n</BuildPurlin>");
            File.WriteAllText(mstrPara + "LNP-BuildFurring.Xml", "<BuildFurring>\n  <FilArrange>Span</FilArrange>\n</BuildFurring>");
            // Fresh globals make dblDefault the plain default, whatever earlier tests loaded into
            // them.
            zLNPara.BuildFrame = new zLNPara.ParameterTypes.BuildFrame();
            zLNPara.BuildPurlin = new zLNPara.ParameterTypes.BuildPurlin();
            zLNPara.BuildFurring = new zLNPara.ParameterTypes.BuildFurring();
            double dblDefault = zLNPara.BuildPurlin.FilSpan;

            var objPurlin = new zLNPara.ParameterTypes.BuildPurlin();
            // Both reads go into local objects; the asserts below show the frame value lands in
            // those objects and the zLNPara globals keep their defaults.
            zLNPara.xRead_BuildPurlin("", ref objPurlin);
            var objFurring = new zLNPara.ParameterTypes.BuildFurring();
            zLNPara.xRead_BuildFurring("", ref objFurring);

            Assert.Equal(1234, objPurlin.FilSpan);
            Assert.Equal(1234, objFurring.FilSpan);
            Assert.Equal(dblDefault, zLNPara.BuildPurlin.FilSpan);
            Assert.Equal(dblDefault, zLNPara.BuildFurring.FilSpan);
        }

        // ---- the rules the readers apply ----

        [Fact]
        public void ValuesMissingFromAFileComeFromTheirCounterparts()
        {
            // SHHExpMin is missing from the file and takes the SHCExpMin value, 4.5; OneSHH is
            // present, so it keeps 8 rather than taking OneSHC's 6.
            File.WriteAllText(mstrPara + "LNP-BuildWeld.Xml", "<BuildWeld>\n  <SHCExpMin>4.5</SHCExpMin>\n  <OneSHC>6</OneSHC>\n  <OneSHH>8</OneSHH>\n</BuildWeld>");
            zLNPara.xRead_BuildWeld("");
            Assert.Equal(4.5, zLNPara.BuildWeld.SHHExpMin);   // not in the file: the SHC value
            Assert.Equal(8, zLNPara.BuildWeld.OneSHH);        // in the file: its own value

            // BmNameWeld and Span1Bm are missing, so they take the values of BmName and Span1.
            File.WriteAllText(mstrPara + "LNP-Beam.Xml", "<Beam>\n  <BmName>B-#</BmName>\n  <Span1>25</Span1>\n</Beam>");
            zLNPara.xRead_Beam("");
            Assert.Equal("B-#", zLNPara.Beam.BmNameWeld);
            Assert.Equal(25, zLNPara.Beam.Span1Bm);
        }

        [Fact]
        public void AFilteredReadTakesOnlyTheNamedElements()
        {
            var objMark = new zLNPara.ParameterTypes.Mark();
            var objDefault = new zLNPara.ParameterTypes.Mark();
            XDocument doc = XDocument.Load(mstrPara + "LNP-Mark.Xml");
            // Every value in LNP-Mark is changed first, so a field that was read differs from a
            // new object's default.
            foreach (XElement e in doc.Root.Elements()) Change(e, FieldOf(typeof(zLNPara.ParameterTypes.Mark), e.Name.LocalName));
            doc.Save(mstrPara + "LNP-Mark.Xml");
            // The first and last elements are taken as the one named in the filter and one outside
            // it; this relies on the file holding at least two distinct elements.
            string strFirst = doc.Root.Elements().First().Name.LocalName;
            string strOther = doc.Root.Elements().Last().Name.LocalName;

            // With a filter of one name, only that element is read and reported, and every other
            // field keeps its default.
            HashSet<string> hs = zLNPara.xRead_Mark("", "", new HashSet<string> { strFirst }, ref objMark);

            Assert.Equal(new[] { strFirst }, hs.ToArray());
            Assert.NotEqual(Field(objDefault, strFirst), Field(objMark, strFirst));
            Assert.Equal(Field(objDefault, strOther), Field(objMark, strOther));
        }

        [Fact]
        public void AnUnknownEnumNameTakesTheFirstMemberAndTheRestStillLoads()
        {
            // The MPos text names no member of the enum; MDia after it must still be read.
            File.WriteAllText(mstrPara + "LNP-KeyPlan.Xml", "<KeyPlan>\n  <MPos>NoSuchPosition</MPos>\n  <MDia>2.5</MDia>\n</KeyPlan>");
            var objKeyPlan = new zLNPara.ParameterTypes.KeyPlan();
            HashSet<string> hs = zLNPara.xRead_KeyPlan("", ref objKeyPlan);
            // The expected value is the member with the lowest underlying value, found with Min
            // over every enum value.
            Assert.Equal(Enum.GetValues(typeof(zLNPara.Enums.KeyPlan.MPos)).Cast<zLNPara.Enums.KeyPlan.MPos>().Min(), objKeyPlan.MPos);
            Assert.Equal(2.5, objKeyPlan.MDia);
            Assert.Contains("MDia", hs);
        }

        [Fact]
        public void ABadNumberInACoreListDropsThatListOnlyWithoutAMessage()
        {
            // The list readers end on a bad value by themselves (no message box); the walker goes on.
            File.WriteAllText(mstrPara + "LNP-BuildCore.Xml",
                "<BuildCore>\n  <CRZaiList>\n    <CRZaiP>\n      <ColumnID>x1</ColumnID>\n    </CRZaiP>\n  </CRZaiList>\n  <CRHExp>7.5</CRHExp>\n</BuildCore>");
            // The ColumnID text "x1" is not a number; the list is dropped without being reported,
            // while CRHExp, which follows the list, is still read.
            var objCore = new zLNPara.ParameterTypes.BuildCore();
            HashSet<string> hs = zLNPara.xRead_BuildCore("", "", ref objCore);
            Assert.DoesNotContain("CRZaiList", hs);
            Assert.Empty(objCore.CRZaiList);
            Assert.Equal(7.5, objCore.CRHExp);
        }

        // ---- the job: automatic backup of the parameter folder ----

        [Fact]
        public void AutoSaveZipsTheParameterFolderAndKeepsTheNewestFifty()
        {
            // The backup folder sits under the input folder, where the test expects Save_AutoSave
            // to write.
            string strSave = mstrInput + "AutoSave_Para" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(strSave);
            // 52 old zips with write times one day apart from the first day of 2000, so i = 0 is
            // the oldest. The save adds one more, making 53, and keeping 50 removes the three
            // oldest: 00, 01 and 02.
            for (int i = 0; i < 52; i++)
            {
                string p = strSave + "Para2000" + i.ToString("00") + ".zip";
                File.WriteAllText(p, "old");
                File.SetLastWriteTime(p, new DateTime(2000, 1, 1).AddDays(i));
            }

            Assert.True(zLNParaAutoSave.Save_AutoSave());

            string[] files = Directory.GetFiles(strSave);
            Assert.Equal(50, files.Length);
            Assert.False(File.Exists(strSave + "Para200000.zip"));
            Assert.False(File.Exists(strSave + "Para200001.zip"));
            Assert.False(File.Exists(strSave + "Para200002.zip"));
            // The new zip is the one file written after 2001; Single fails if there is none, or
            // more than one.
            string strZip = files.Single(f => File.GetLastWriteTime(f) > new DateTime(2001, 1, 1));
            Assert.Empty(Directory.GetDirectories(strSave));   // the staging folder is gone
            using (var zip = Ionic.Zip.ZipFile.Read(strZip))
            {
                var names = zip.EntryFileNames.ToList();
                // Entry names use forward slashes under an LNP-Para folder, and their count must
                // match the files in the parameter folder, so every file is in the zip.
                Assert.Contains(names, n => n.EndsWith("LNP-Para/LNP-BuildFrame.Xml"));
                Assert.Equal(Directory.GetFiles(mstrPara).Length, names.Count(n => n.Contains("LNP-Para/LNP-")));
            }
        }

        // ---- helpers ----

        private static Type ParaType(string vstrName)
        {
            // Returns null when ParameterTypes has no nested type of that name.
            return typeof(zLNPara.ParameterTypes).GetNestedType(vstrName);
        }

        private static FieldInfo FieldOf(Type t, string vstrName)
        {
            FieldInfo f = t.GetField(vstrName);
            // The message names the type and the element, so a file element with no matching field
            // is easy to find.
            Assert.True(f != null, t.Name + " has no field " + vstrName);
            return f;
        }

        /// <summary>
        /// Reads a public instance field by name, for any object.
        /// </summary>
        private static object Field(object o, string vstrName) { return o.GetType().GetField(vstrName).GetValue(o); }

        /// <summary>
        /// Every public field name of the object, used as a filter that lets every element through.
        /// </summary>
        private static HashSet<string> FieldNames(object o) { return new HashSet<string>(o.GetType().GetFields().Select(f => f.Name)); }

        /// <summary>
        /// Only List&lt;T&gt; counts as a list; arrays and other collections are treated as groups.
        /// </summary>
        private static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

        /// <summary>A value other than v, of type t, as the file holds it.</summary>
        private static string Other(Type t, string v)
        {
            // A string gets an "x" appended, for example "B-#" becomes "B-#x".
            if (t == typeof(string)) return v + "x";
            if (t.IsEnum)
            {
                string[] names = Enum.GetNames(t);
                // For an enum this picks the first name whose numeric value differs from v's, so
                // an alias of v is skipped; with fewer than two names, v comes back unchanged.
                return names.Length < 2 ? v : names.First(n => Convert.ToInt64(Enum.Parse(t, n)) != Convert.ToInt64(Enum.Parse(t, v)));
            }
            // Doubles go through XmlConvert, so "2" becomes "3.5" whatever the culture.
            if (t == typeof(double)) return XmlConvert.ToString(XmlConvert.ToDouble(v) + 1.5);
            // Any other type is treated as integer text and raised by one, so "7" becomes "8".
            return (long.Parse(v) + 1).ToString();
        }

        /// <summary>Changes every value under e, typed by field f (leaf, group or list).</summary>
        private static void Change(XElement e, FieldInfo f)
        {
            Type t = f.FieldType;
            if (IsList(t))
            {
                // Each repeated element of a list of doubles is one item, so its text is changed
                // on its own. A list of enums holds one child per item, and each child is changed.
                // Lists of other item types are left as they are.
                Type it = t.GetGenericArguments()[0];
                if (it == typeof(double)) e.Value = Other(it, e.Value);
                else if (it.IsEnum) foreach (XElement x in e.Elements()) x.Value = Other(it, x.Value);
                return;
            }
            // A leaf is changed as the field's type. An element with children is a group, whose
            // children are matched to the fields of the group's type, recursively.
            if (!e.HasElements) { e.Value = Other(t, e.Value); return; }
            foreach (XElement x in e.Elements()) Change(x, FieldOf(t, x.Name.LocalName));
        }

        private static void AssertHolds(XElement e, object o, string vstrWhere)
        {
            FieldInfo f = FieldOf(o.GetType(), e.Name.LocalName);
            object v = f.GetValue(o);
            Type t = f.FieldType;
            if (IsList(t))
            {
                Type it = t.GetGenericArguments()[0];
                IList col = (IList)v;
                // A double item is only checked to be somewhere in the list, matching how Change
                // treats each repeated element on its own.
                if (it == typeof(double)) Assert.Contains(col.Cast<object>(), x => Same(it, e.Value, x));
                else if (it.IsEnum) Assert.True(col.Count == e.Elements().Count() && e.Elements().Select((x, i) => Same(it, x.Value, col[i])).All(b => b), vstrWhere + " " + e.Name);
                return;
            }
            if (!e.HasElements) { Assert.True(Same(t, e.Value, v), vstrWhere + " " + e.Name + ": file " + e.Value + ", field " + v); return; }
            // For a group, v is the nested object, and its children are checked against that
            // object's fields.
            foreach (XElement x in e.Elements()) AssertHolds(x, v, vstrWhere + " " + e.Name);
        }

        /// <summary>Whether the field value v is the value the file text holds.</summary>
        private static bool Same(Type t, string vstrText, object v)
        {
            // Both sides are compared as parsed numbers, so "4.50" in the file matches a field
            // holding 4.5; the comparison is exact.
            if (t == typeof(double)) return XmlConvert.ToDouble(vstrText) == (double)v;
            // Enum.Parse also accepts numeric text, and it is case-sensitive.
            if (t.IsEnum) return Enum.Parse(t, vstrText).Equals(v);
            // Other types are compared as invariant text, so an int field 8 matches the text "8".
            return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) == vstrText;
        }

        /// <summary>Sets every plain field of o to another value than its default.</summary>
        private static T Changed<T>(T o)
        {
            // Only enum, double, string and primitive fields are changed; lists and nested groups
            // keep their defaults, which AssertSame then compares as defaults.
            foreach (FieldInfo f in typeof(T).GetFields())
            {
                Type t = f.FieldType;
                object v = f.GetValue(o);
                if (t.IsEnum) f.SetValue(o, Enum.Parse(t, Other(t, v.ToString())));
                else if (t == typeof(double)) f.SetValue(o, (double)v + 1.5);
                else if (t == typeof(string) || t.IsPrimitive)
                    f.SetValue(o, Convert.ChangeType(Other(t, Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)), t, System.Globalization.CultureInfo.InvariantCulture));
            }
            return o;
        }

        private static void AssertSame(object a, object b, string vstrWhere)
        {
            Type t = a.GetType();
            // Strings, enums and primitives are compared with Equals; any other value is compared
            // field by field, recursively, with the path added to the message.
            if (t == typeof(string) || t.IsEnum || t.IsPrimitive) { Assert.True(Equals(a, b), vstrWhere); return; }
            foreach (FieldInfo f in t.GetFields()) AssertSame(f.GetValue(a), f.GetValue(b), vstrWhere + "." + f.Name);
        }
    }
}
