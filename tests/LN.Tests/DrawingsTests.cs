using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Geometry;
using SteelFrame;
using Xunit;
using static SteelFrame.DrawingDocument.DocumentEnums;
using static SteelFrame.DrawingDocument.DocumentTypes;
using SideKind = LN.zLNSFDLiner.Enums.Figure2DSideKind2;

namespace LN.Tests
{
    /// <summary>
    /// The drawings: side views of the sample model's members (Data/Model), their marks and
    /// dimensions, scallops, temporary pieces and the 3D member detail, with the parameters the
    /// program ships (src/Data/LNP-Para) read the way the program's start reads them.
    /// </summary>
    [Collection("ProjectInfo.Sysp1")]
    public class DrawingsTests : IDisposable
    {
        private readonly string root;
        private readonly string project;
        private readonly zLNSFDLiner liner;

        public DrawingsTests()
        {
            root = Path.Combine(Path.GetTempPath(), "LN.DrawingsTests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            project = root + "project" + Path.DirectorySeparatorChar;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Model");
            Directory.CreateDirectory(project + "SKBld");
            Directory.CreateDirectory(project + "LNP-Para");
            foreach (string f in Directory.GetFiles(data)) File.Copy(f, project + Path.GetFileName(f));
            foreach (string f in Directory.GetFiles(Path.Combine(data, "SKBld"))) File.Copy(f, project + "SKBld" + Path.DirectorySeparatorChar + Path.GetFileName(f));
            foreach (string f in Directory.GetFiles(ShippedParameters())) File.Copy(f, project + "LNP-Para" + Path.DirectorySeparatorChar + Path.GetFileName(f));
            ProjectInfo.Sysp1.Input = project;
            zLNPara.xRead_Dimension("");
            zLNPara.xRead_Mark("");

            zLNMatData mat = new zLNMatData();
            Assert.True(mat.Open(project));
            liner = new zLNSFDLiner(mat);
            Assert.True(liner.FileRead(project));
        }

        public void Dispose()
        {
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        private static string ShippedParameters()
        {
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, "src", "Data", "LNP-Para");
                if (Directory.Exists(p)) return p;
            }
            throw new DirectoryNotFoundException("src/Data/LNP-Para");
        }

        private zLNSFDLiner.Types.Material Member(int id)
        {
            zLNSFDLiner.Types.Material m;
            Assert.True(liner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, id, out m));
            return m;
        }

        /// <summary>The lines of a document, each as "x1,y1 x2,y2" rounded to 0.1, ends in order.</summary>
        private static List<string> Lines(DrawingDocument doc)
        {
            var lines = new List<string>();
            for (int id = 0; id < doc.Real.Count_Header + 10; id++)
            {
                FLine l;
                if (!doc.Real.Get(GetArgType2.ID, id, out l)) continue;
                string a = P(l.Ps), b = P(l.Pe);
                lines.Add(string.CompareOrdinal(a, b) <= 0 ? a + " " + b : b + " " + a);
            }
            lines.Sort(StringComparer.Ordinal);
            return lines;
        }

        private static string P(zDL_Point p)
        {
            return Math.Round(p.X, 1).ToString("0.#") + "," + Math.Round(p.Y, 1).ToString("0.#");
        }

        private static List<string> Sorted(params string[] lines)
        {
            var l = lines.Select(x => { string[] e = x.Split(' '); return string.CompareOrdinal(e[0], e[1]) <= 0 ? x : e[1] + " " + e[0]; }).ToList();
            l.Sort(StringComparer.Ordinal);
            return l;
        }

        /// <summary>A drawing with its text style, as the program's drawings have, at 1:50.</summary>
        private static DrawingDocument Drawing(out int styleId)
        {
            var doc = new DrawingDocument();
            doc.Real.prpScale = 50;
            var style = new TStyle();
            style.Size.Height = 2.5;
            style.Size.Width = 2.5;
            styleId = doc.Real.Add(ref style);
            return doc;
        }

        /// <summary>A beam's side view as the program sets it up: the member laid flat by its matrix.</summary>
        private zLNDrawMaterial.DrawTypes.DrawSideBeamMat BeamView(zLNSFDLiner.Types.Material m, byte mode)
        {
            var d = new zLNDrawMaterial.DrawTypes.DrawSideBeamMat();
            d.zLNSFDLiner = liner;
            d.Material = m;
            zDLAffine3D aff;
            zDL_3DPoint basePos;
            zLNDrawMaterial.Get_FlatMatrix_Material_All(out aff, out basePos, ref d.Material, liner);
            d.DrawAffine3D = aff;
            d.DrawMode = mode;
            d.FHeader_Solid = new FHeader();
            d.FHeader_Dot = new FHeader();
            return d;
        }

        /// <summary>A rectangular plate of w by h laid from o along x and y, its edges tagged in order.</summary>
        private static zLNSFDLiner.Types.Plate Plate(zLNSFDLiner.Enums.PlateKind kind, double thick, zLNSFDLiner.Enums.PlateBasis basis,
            zDL_3DPoint o, zDL_3DPoint x, zDL_3DPoint y, double w, double h, params SideKind[] sides)
        {
            var plate = new zLNSFDLiner.Types.Plate();
            plate.Kind = kind;
            plate.Thick = thick;
            plate.Basis = basis;
            var parts = new zLNSFDLiner.Types.PlateParts();
            parts.Pos3D[0] = o;
            parts.Pos3D[1] = x;
            parts.Pos3D[2] = y;
            var c = new[] { new zDL_Point(0, 0), new zDL_Point(w, 0), new zDL_Point(w, h), new zDL_Point(0, h) };
            for (int i = 0; i < 4; i++) parts.Figure.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(c[i], c[(i + 1) % 4]), sides[i]));
            plate.Parts.Add(parts);
            return plate;
        }

        private static readonly List<string> G1Outline = Sorted("0,-400 0,0", "0,-400 6000,-400", "0,0 6000,0", "6000,-400 6000,0");

        // ---- one test per job ----

        [Fact]
        public void ColumnSideView_LeavesItsOutlineInTheDocument()
        {
            // C1, BOX-300x300x12 from 0 to 4000, seen on its face.
            var doc = new DrawingDocument();
            var d = new zLNDrawMaterial.DrawTypes.DrawSidePostMat();
            d.zLNSFDLiner = liner;
            d.Material = Member(1);
            d.FHeader_Solid = new FHeader();
            d.FHeader_Dot = new FHeader();

            zLNDrawMaterial.DrawSidePostMat(ref d, ref doc);

            Assert.Equal(Sorted("-150,0 150,0", "-150,4000 150,4000", "-150,0 -150,4000", "150,0 150,4000"), Lines(doc));
        }

        [Fact]
        public void BeamSideView_LeavesItsOutlineInTheDocument()
        {
            // G1, H-400x200x8x13 along X from (0,0,4000), laid flat: 6000 long, 400 deep below its top.
            var doc = new DrawingDocument();
            var d = BeamView(Member(2), 1);

            zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);

            Assert.Equal(G1Outline, Lines(doc));
            Assert.Equal(3, d.outMatFaceNo);
            Assert.Equal("0,0 6000,0", P(d.outCoreLine.Ps) + " " + P(d.outCoreLine.Pe));
        }

        [Fact]
        public void BeamWithPlates_IsDrawnPlateByPlateWithItsThickness()
        {
            // The same girder made of its three plates: the web between the flanges, and each
            // flange 13 thick at the top and bottom of the side view.
            var m = Member(2);
            m.Parts[0].Plate.Add(Plate(zLNSFDLiner.Enums.PlateKind.Material_FlgUp, 13, zLNSFDLiner.Enums.PlateBasis.Top,
                new zDL_3DPoint(0, -100, 4000), new zDL_3DPoint(6000, -100, 4000), new zDL_3DPoint(0, 100, 4000), 6000, 200,
                SideKind.Flg_OutlineRG, SideKind.FlgCut_EdgeShapeRG, SideKind.Flg_OutlineLF, SideKind.FlgCut_EdgeShapeLF));
            m.Parts[0].Plate.Add(Plate(zLNSFDLiner.Enums.PlateKind.Material_FlgDn, 13, zLNSFDLiner.Enums.PlateBasis.Bottom,
                new zDL_3DPoint(0, -100, 3600), new zDL_3DPoint(6000, -100, 3600), new zDL_3DPoint(0, 100, 3600), 6000, 200,
                SideKind.Flg_OutlineRG, SideKind.FlgCut_EdgeShapeRG, SideKind.Flg_OutlineLF, SideKind.FlgCut_EdgeShapeLF));
            m.Parts[0].Plate.Add(Plate(zLNSFDLiner.Enums.PlateKind.Material_Web, 8, zLNSFDLiner.Enums.PlateBasis.Center,
                new zDL_3DPoint(0, 0, 3613), new zDL_3DPoint(6000, 0, 3613), new zDL_3DPoint(0, 0, 3987), 6000, 374,
                SideKind.Web_OutlineDn, SideKind.WebCut_EdgeShapeRG, SideKind.Web_OutlineUp, SideKind.WebCut_EdgeShapeLF));
            var doc = new DrawingDocument();
            var d = BeamView(m, 1);
            d.PlateAddKind = zLNDrawMaterial.DrawEnums.PlateAddKind.None;

            zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);

            Assert.Equal(Sorted(
                "0,-387 6000,-387", "0,-13 6000,-13", "0,-387 0,-13", "6000,-387 6000,-13",        // web
                "0,-13 6000,-13", "0,0 6000,0", "0,-13 0,0", "6000,-13 6000,0",                   // upper flange
                "0,-400 6000,-400", "0,-387 6000,-387", "0,-400 0,-387", "6000,-400 6000,-387"),  // lower flange
                Lines(doc));
            Assert.Equal(12, d.outDataID.Count);
            Assert.Equal("0,0 6000,0", P(d.outCoreLine.Ps) + " " + P(d.outCoreLine.Pe));
        }

        [Fact]
        public void CorePanel_IsDrawnFromItsPartsLikeAPost()
        {
            // A core whose one panel holds C1's part: the panel is drawn as a post of that part.
            var c1 = Member(1);
            var part = new zLNSFDLiner.Types.MaterialParts2();
            part.BzMatID = c1.Parts[0].BzMatID;
            part.Set = c1.Parts[0].Set;
            part.CoordKind = c1.Parts[0].CoordKind;
            part.Coord = c1.Parts[0].Coord;
            var core = new zLNSFDLiner.Types.Core();
            core.ID = 9;
            core.Material.Add(part);
            var panel = new zLNSFDLiner.Types.CorePanelInfo();
            var partsInfo = new zLNSFDLiner.Types.CorePanelPartsInfo();
            partsInfo.MaterialNo = 0;
            panel.PartsInfo.Add(partsInfo);
            core.PanelInfo.Add(panel);
            var doc = new DrawingDocument();
            var d = new zLNDrawMaterial.DrawTypes.DrawSideCoreMat();
            d.zLNSFDLiner = liner;
            d.Core = core;
            d.PanelInfoNo = 0;
            d.FHeader_Solid = new FHeader();
            d.FHeader_Dot = new FHeader();

            zLNDrawMaterial.DrawSideCoreMat(ref d, ref doc);

            Assert.Equal(Sorted("-150,0 150,0", "-150,4000 150,4000", "-150,0 -150,4000", "150,0 150,4000"), Lines(doc));
        }

        [Fact]
        public void FloorMark_MarksTheBeamsFloorLevel()
        {
            // The 2FL mark on G1's top: the level line, its triangle and the floor's name.
            var doc = Drawing(out int styleId);
            var mark = new zLNMark(ref doc);
            mark.prpHeader = new FHeader();
            mark.prpHeader_Text = new FHeader();
            mark.prpTStyleID = styleId;
            zLNSFDLiner.Types.Floor floor;
            Assert.True(liner.Get_Floor(zLNSFDLiner.Enums.IDKind.ID, Member(2).Floor.UpID, out floor));
            var args = new zLNMark.ArgTypes.FloorArgs();
            args.Pos = new zDL_Point(0, 0);
            args.Length = 1000;
            args.Name = floor.Name;

            mark.Floor(ref args);

            mark.Get_AddDiataID(out List<int> ids);
            Assert.Equal(3, ids.Count);
            Assert.True(doc.Real.Get(GetArgType2.ID, ids[0], out FLine line));
            Assert.Equal("0,0 1000,0", P(line.Ps) + " " + P(line.Pe));
            FPolyline triangle = null;
            Assert.True(doc.Real.Get(GetArgType2.ID, ids[1], ref triangle));
            // The apex sits one text height (2.5 x 50) inside the line's end, the base above it.
            Assert.Equal(new[] { "875,0", "812.5,125", "937.5,125", "875,0" }, triangle.Pos.Select(P).ToArray());
            FText text = null;
            Assert.True(doc.Real.Get(GetArgType2.ID, ids[2], ref text));
            Assert.Equal("2FL", text.Text.Value);
        }

        [Fact]
        public void DimensionRow_MergesEqualBoltPitches()
        {
            // Bolt pitches 40, 70, 70, 70, 40 along the beam: the three 70s become one "3@70".
            var doc = Drawing(out int styleId);
            var dim = new zLNDimension(ref doc);
            dim.prpHeader = new FHeader();
            var manager = new zLNDimManager(ref doc);
            double x = 0;
            foreach (double pitch in new[] { 40.0, 70, 70, 70, 40 })
            {
                var ps = new zDL_Point(x, 0);
                var pe = new zDL_Point(x + pitch, 0);
                dim.Linear_Single(ref ps, ref pe, 100);
                dim.Get_AddDataID(out List<int> added);
                manager.Add(added[0], 1);
                x += pitch;
            }
            manager.Set_CompLevelEx(1, zLNDimManager.Enums.CompLevelEx.BoltPitch);

            manager.Compile();

            manager.Get_DimList(1, out List<int> row);
            Assert.Equal(3, row.Count);
            Assert.True(doc.Real.Get(GetArgType2.ID, row[1], out FDimLinear merged));
            Assert.Equal("3" + zLNPara.Mark.JPSymbol + "70", merged.Text.Value);
            Assert.Equal(40.0, merged.Ps.X, 6);
            Assert.Equal(250.0, merged.Pe.X, 6);
        }

        [Fact]
        public void VNetHook_IsDrawnAsItsBentBar()
        {
            // A V net hook: legs of 100 and 80 at 90 degrees, bent at radius 10, bar 6 thick.
            var piece = new MasterDataStore.Records.TempPieceParts();
            piece.Kind = MasterDataStore.Enums.TempPiece.Kind.NetHook;
            piece.NetHook.Kind = MasterDataStore.Enums.TempPiece.NetHookKind.Vertical2;
            piece.NetHook.VShape.Len1 = 100;
            piece.NetHook.VShape.Len2 = 80;
            piece.NetHook.VShape.Radius = 10;
            piece.NetHook.VShape.Angle = 90;
            piece.BaseMaterial.WH = 6;
            var args = new PieceDrawer.Models.DrawTempPieceInArgs();
            args.Mst_TempPiece = piece;
            args.Vector = new zDL_Point(1, 0);

            PieceDrawer.Draw_TempPiece(args, out PieceDrawer.Models.DrawTempPieceOutArgs drawn);

            var figures = drawn.FigGroup.SelectMany(g => g.Figure).ToList();
            Assert.Equal(6, figures.Count(f => f.Kind == zLNSFDLiner.Enums.Figure2DKind.Line));
            Assert.Equal(2, figures.Count(f => f.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc));
            var lines = figures.Where(f => f.Kind == zLNSFDLiner.Enums.Figure2DKind.Line).Select(f => (zDL_Line)f.Figure).ToList();
            // The outer edge runs from the end of the 100 leg to the bend and up the 80 leg.
            Assert.Contains(lines, l => P(l.Ps) == "-100,0" && P(l.Pe) == "-16,0");
            Assert.Contains(lines, l => P(l.Ps) == "0,16" && P(l.Pe) == "0,80");
        }

        [Fact]
        public void SlottedHole_BulgesOutAtBothEnds()
        {
            // One slotted hole 30 long and 10 wide at the origin: its round ends reach x = -15 and 15.
            var piece = new MasterDataStore.Records.TempPieceParts();
            piece.Kind = MasterDataStore.Enums.TempPiece.Kind.HoleSet;
            piece.HoleSet.Kind = MasterDataStore.Enums.TempPiece.HoleSetKind.Hole;
            piece.HoleSet.HoleShape = MasterDataStore.Enums.TempPiece.HoleShape.Long;
            piece.HoleSet.Diameter = 10;
            piece.HoleSet.HoleWidth = 30;
            piece.HoleSet.H_Count = 1;
            piece.HoleSet.V_Count = 1;
            var args = new PieceDrawer.Models.DrawTempPieceInArgs();
            args.Mst_TempPiece = piece;
            args.Vector = new zDL_Point(1, 0);

            PieceDrawer.Draw_TempPiece(args, out PieceDrawer.Models.DrawTempPieceOutArgs drawn);

            zLNSFDLiner.Types.Figure2D.MappingList(drawn.FigGroup.SelectMany(g => g.Figure).ToList(), out zDL_Point min, out zDL_Point max);
            Assert.Equal("-15,-5 15,5", P(min) + " " + P(max));
        }

        [Fact]
        public void Scallop_CutsTheCornerWhereWebMeetsFlange()
        {
            // The web end (vertical) meets the flange (horizontal) at the origin: a normal
            // scallop of radius 35 leaves the web line short of the corner and joins them by an arc.
            var web = new zLNSFDLiner.Types.Figure2D(new zDL_Line(new zDL_Point(0, 200), new zDL_Point(0, 0)));
            var flange = new zLNSFDLiner.Types.Figure2D(new zDL_Line(new zDL_Point(0, 0), new zDL_Point(300, 0)));

            Assert.True(zLNScallop.MakeScallop_Normal(web, flange, Arc2D.ArcEnums.ArcDirection.CW, 35, out List<zLNSFDLiner.Types.Figure2D> scallop));

            Assert.Contains(scallop, f => f.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc && Math.Abs(((Arc2D)f.Figure).R - 35) < 1e-6);
        }

        [Fact]
        public void MaterialDetail3D_FillsTheDocumentWithTheMembersSolid()
        {
            // G1 in 3D: one unit named after the member, spanning its 6000 x 200 x 400 box.
            var doc3 = new Document3D();
            var m = Member(2);

            zLNMatDetail3D.DrawMatDetail(ref m, "G1", 7, 1, 0, liner, ref doc3);

            Assert.Equal(new[] { 0.0, -100, 3600 }, new[] { doc3.prpFMin.X, doc3.prpFMin.Y, doc3.prpFMin.Z }.Select(v => Math.Round(v, 6)));
            Assert.Equal(new[] { 6000.0, 100, 4000 }, new[] { doc3.prpFMax.X, doc3.prpFMax.Y, doc3.prpFMax.Z }.Select(v => Math.Round(v, 6)));
        }

        [Fact]
        public void APlateCutOutOfHalfAnEllipse_IsChordedOnlyAlongThatHalf()
        {
            // A cut-out closed by the upper half of an ellipse 100 by 50 about (300,200), split
            // every 30 degrees: every chord stays on or above the ellipse's long axis.
            var plate = Plate(zLNSFDLiner.Enums.PlateKind.Material_Web, 12, zLNSFDLiner.Enums.PlateBasis.Bottom,
                new zDL_3DPoint(0, 0, 0), new zDL_3DPoint(600, 0, 0), new zDL_3DPoint(0, 400, 0), 600, 400,
                SideKind.Web_OutlineDn, SideKind.WebCut_EdgeShapeRG, SideKind.Web_OutlineUp, SideKind.WebCut_EdgeShapeLF);
            var inside = new zLNSFDLiner.Types.PlateInside();
            inside.Figure.Add(new zLNSFDLiner.Types.Figure2D(new zDL_EllipseArc(new zDL_Point(300, 200), new zDL_Point(400, 200), new zDL_Point(300, 250),
                new zDL_Point(400, 200), new zDL_Point(200, 200), Arc2D.ArcEnums.ArcDirection.CCW)));
            inside.Figure.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(new zDL_Point(200, 200), new zDL_Point(400, 200))));
            plate.Parts[0].Inside = new List<zLNSFDLiner.Types.PlateInside> { inside };

            zLNMatDetail3D.MakePlateInsideNo3D_List(plate, 0, 30, out var top, out var bottom);

            var chords = top[0].PartData.Select(p => (zDL_3DLine)p.Data).ToList();
            Assert.Equal(7, chords.Count);
            Assert.All(chords, l => Assert.True(l.Ps.Y >= 200 - 1e-6 && l.Pe.Y >= 200 - 1e-6, P(new zDL_Point(l.Ps.X, l.Ps.Y)) + " " + P(new zDL_Point(l.Pe.X, l.Pe.Y))));
        }

        // ---- the rules the drawings rest on ----

        [Fact]
        public void AnEndClosedByTheCaller_OnlyThenGetsItsEndLine()
        {
            // LfEndClose 1 opens the start: the outline loses its line at X 0 and keeps the far end.
            var doc = new DrawingDocument();
            var d = BeamView(Member(2), 1);
            d.LfEndClose = 1;

            zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);

            Assert.Equal(Sorted("0,-400 6000,-400", "0,0 6000,0", "6000,-400 6000,0"), Lines(doc));
        }

        [Fact]
        public void ADrawArea_CutsTheViewAtItsLengthAndLeavesTheCutOpen()
        {
            // DrawArea 1 keeps the first 2000 of G1, with no end line where it was cut.
            var doc = new DrawingDocument();
            var d = BeamView(Member(2), 1);
            d.DrawArea = 1;
            d.Length = 2000;

            zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);

            Assert.Equal(Sorted("0,-400 0,0", "0,-400 2000,-400", "0,0 2000,0"), Lines(doc));
        }

        [Fact]
        public void AColumnsDrawArea_LeavesTheCutOpenInItsThicknessWidthView()
        {
            // DrawArea 1 keeps the first 2000 of C1 drawn by thickness width (DrawThick 0): the
            // start stays closed, and no end line stands where it was cut.
            var doc = new DrawingDocument();
            var d = new zLNDrawMaterial.DrawTypes.DrawSidePostMat();
            d.zLNSFDLiner = liner;
            d.Material = Member(1);
            d.FHeader_Solid = new FHeader();
            d.FHeader_Dot = new FHeader();
            d.DrawThick = 0;
            d.DrawArea = 1;
            d.Length = 2000;

            zLNDrawMaterial.DrawSidePostMat(ref d, ref doc);

            Assert.Equal(Sorted("-150,0 150,0", "-150,0 -150,2000", "150,0 150,2000"), Lines(doc));
        }

        [Fact]
        public void AWebGussetCutOfOneEdge_IsKeptAsItsOwnRun()
        {
            // G1's web with its start end split: the upper half a gusset cut, the lower half the
            // edge shape. The one-edge gusset run is handed out as it lies in the side view.
            var m = Member(2);
            var web = Plate(zLNSFDLiner.Enums.PlateKind.Material_Web, 8, zLNSFDLiner.Enums.PlateBasis.Center,
                new zDL_3DPoint(0, 0, 3613), new zDL_3DPoint(6000, 0, 3613), new zDL_3DPoint(0, 0, 3987), 6000, 374,
                SideKind.Web_OutlineDn, SideKind.WebCut_EdgeShapeRG, SideKind.Web_OutlineUp, SideKind.WebCut_EdgeShapeLF);
            web.Parts[0].Figure[3] = new zLNSFDLiner.Types.Figure2D(new zDL_Line(new zDL_Point(0, 374), new zDL_Point(0, 187)), SideKind.WebCut_GussetLF);
            web.Parts[0].Figure.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(new zDL_Point(0, 187), new zDL_Point(0, 0)), SideKind.WebCut_EdgeShapeLF));
            m.Parts[0].Plate.Add(web);
            var doc = new DrawingDocument();
            var d = BeamView(m, 1);
            d.PlateAddKind = zLNDrawMaterial.DrawEnums.PlateAddKind.None;

            zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);

            var run = Assert.Single(d.outWebCutGussetLF);
            var line = (zDL_Line)Assert.Single(run).Figure;
            Assert.Equal("0,-13 0,-200", P(line.Ps) + " " + P(line.Pe));
        }

        [Fact]
        public void ATopView_SeesTheFlangeFace()
        {
            // DrawMode 0 looks on face 2: G1's 200 wide flange over its full length.
            var doc = new DrawingDocument();
            var d = BeamView(Member(2), 0);

            zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);

            Assert.Equal(2, d.outMatFaceNo);
            Assert.Equal(Sorted("0,-100 0,100", "0,-100 6000,-100", "0,100 6000,100", "6000,-100 6000,100"), Lines(doc));
        }

        /// <summary>G1 laid as a horizontal member whose part has three upper and two lower haunch lines.</summary>
        private zLNSFDLiner.Types.Material HaunchedHorizontalBeam(zLNSFDLiner.Enums.MaterialSet set)
        {
            var m = Member(2);
            m.Set = set;
            m.Parts[0].Hance = new zLNSFDLiner.Types.MaterialHance();
            foreach (double x in new[] { 0.0, 3000, 6000 })
                m.Parts[0].Hance.FlgUL.Add(new zDL_3DLine(new zDL_3DPoint(x, 100, 4000), new zDL_3DPoint(x, 100, 3600)));
            foreach (double x in new[] { 0.0, 6000 })
                m.Parts[0].Hance.FlgDR.Add(new zDL_3DLine(new zDL_3DPoint(x, -100, 4000), new zDL_3DPoint(x, -100, 3600)));
            return m;
        }

        private static readonly List<string> HaunchedOutline = Sorted("0,-100 0,100", "0,-100 6000,-100", "0,100 3000,100", "3000,100 6000,100", "6000,-100 6000,100");

        [Fact]
        public void ATopViewOfAHaunchedHorizontalBeam_TakesEachHaunchListAtItsOwnLength()
        {
            // Seen from the lower face, and mirrored from the back face of a BVJ member (a kind
            // the master names): the upper side keeps its break at 3000 and neither list overruns.
            var doc = new DrawingDocument();
            var d = BeamView(HaunchedHorizontalBeam(zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown), 0);
            d.FLGFaceF = 1;
            zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);
            Assert.Equal(HaunchedOutline, Lines(doc));

            string master = ProjectInfo.Sysp1.Master;
            Directory.CreateDirectory(root + "master");
            File.WriteAllText(root + "master" + Path.DirectorySeparatorChar + "SF-MatKind.txt", "ID\tName\tShape\tInputKind\tMark\n90\tBVJ\tBVJT\t\tBVJ-\n");
            ProjectInfo.Sysp1.Master = root + "master" + Path.DirectorySeparatorChar;
            try
            {
                var bvj = new SteelFrame.BarModel.BarTypes.Material { Kind = 90, WH = 400, FH = 200, WT = 8, FT = 13 };
                var m = HaunchedHorizontalBeam(zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp);
                m.Parts[0].BzMatID = liner.Add_BzMaterial(ref bvj);
                doc = new DrawingDocument();
                d = BeamView(m, 0);
                d.DrawBackFaceL = 1;
                zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);
            }
            finally
            {
                ProjectInfo.Sysp1.Master = master;
            }
            Assert.Equal(HaunchedOutline, Lines(doc));
        }

        [Fact]
        public void ABeamAlongY_IsLaidFlatTheSameWayUp()
        {
            // B1 runs along +Y from (3000,100): flattened, it is 5900 long and hangs 400 below its top like G1.
            var doc = new DrawingDocument();
            var d = BeamView(Member(3), 1);

            zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);

            Assert.Equal(Sorted("0,-400 0,0", "0,-400 5900,-400", "0,0 5900,0", "5900,-400 5900,0"), Lines(doc));
        }

        [Fact]
        public void ABoxColumnIn3D_TakesTheBoxOutline()
        {
            // C1's BOX section goes the way of the box (B) outline: a solid over its 300 x 300 x 4000.
            var doc3 = new Document3D();
            var m = Member(1);

            zLNMatDetail3D.DrawMatDetail(ref m, "C1", 7, 1, 0, liner, ref doc3);

            Assert.Equal(new[] { -150.0, -150, 0 }, new[] { doc3.prpFMin.X, doc3.prpFMin.Y, doc3.prpFMin.Z }.Select(v => Math.Round(v, 6)));
            Assert.Equal(new[] { 150.0, 150, 4000 }, new[] { doc3.prpFMax.X, doc3.prpFMax.Y, doc3.prpFMax.Z }.Select(v => Math.Round(v, 6)));
        }

        [Fact]
        public void AColumnOfPlates_KeepsItsCoreLineInTheViewOfItsPlates()
        {
            // C1 made of the flange on its viewed face (Y -150): seen along Y, the flange and the
            // face's core line both stand on X, the core line at the face's middle.
            var m = Member(1);
            m.Parts[0].Plate.Add(Plate(zLNSFDLiner.Enums.PlateKind.Material_FlgDn, 12, zLNSFDLiner.Enums.PlateBasis.Bottom,
                new zDL_3DPoint(-150, -150, 0), new zDL_3DPoint(-150, -150, 4000), new zDL_3DPoint(150, -150, 0), 4000, 300,
                SideKind.Flg_OutlineRG, SideKind.FlgCut_EdgeShapeRG, SideKind.Flg_OutlineLF, SideKind.FlgCut_EdgeShapeLF));
            var doc = new DrawingDocument();
            var d = new zLNDrawMaterial.DrawTypes.DrawSidePostMat();
            d.zLNSFDLiner = liner;
            d.Material = m;
            d.DrawAffine3D = new zDLAffine3D();
            d.PlateAddKind = zLNDrawMaterial.DrawEnums.PlateAddKind.None;
            d.FHeader_Solid = new FHeader();
            d.FHeader_Dot = new FHeader();

            zLNDrawMaterial.DrawSidePostMat(ref d, ref doc);

            Assert.Equal(Sorted("-150,0 150,0", "-150,4000 150,4000", "-150,0 -150,4000", "150,0 150,4000"), Lines(doc));
            Assert.Equal("0,0 0,4000", P(d.outCoreLine.Ps) + " " + P(d.outCoreLine.Pe));
        }

        [Fact]
        public void AnEndPlate_StandsAtTheBeamsEndInItsSideView()
        {
            // A 25 thick end plate on G1's far end (edge 1 of parts master 1): its width lines run
            // from X 6000 to 6025 at the bottom and top of the side view.
            string f = "<Ps><X>{0}</X><Y>{1}</Y><Z>{2}</Z></Ps><Pe><X>{3}</X><Y>{1}</Y><Z>{2}</Z></Pe>";
            File.WriteAllText(project + "SKBld" + Path.DirectorySeparatorChar + "SKBldMaterialEdge.Xml", "<Root><MaterialEdge><Info><ID>1</ID></Info><Kind>1</Kind><MstID>1</MstID><Coord>"
                + "<Core>" + string.Format(f, 6000, 0, 4000, 6025) + "</Core><Center>" + string.Format(f, 6000, 0, 3800, 6025) + "</Center>"
                + "<FrameLU>" + string.Format(f, 6000, -100, 4000, 6025) + "</FrameLU><FrameRU>" + string.Format(f, 6000, 100, 4000, 6025) + "</FrameRU>"
                + "<FrameLD>" + string.Format(f, 6000, -100, 3600, 6025) + "</FrameLD><FrameRD>" + string.Format(f, 6000, 100, 3600, 6025) + "</FrameRD>"
                + "</Coord></MaterialEdge></Root>");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Masters", "SKP-Parts.Mst"), project + "SKP-Parts.Mst");
            zLNMatData mat = new zLNMatData();
            Assert.True(mat.Open(project));
            var withEdge = new zLNSFDLiner(mat);
            Assert.True(withEdge.FileRead(project));
            var master = new SteelMaster();
            Assert.True(master.Open(project, ref mat));
            zLNSFDLiner.Types.Material m;
            Assert.True(withEdge.Get_Material(zLNSFDLiner.Enums.IDKind.ID, 2, out m));
            m.RG.EdgeID = 1;
            var doc = new DrawingDocument();
            var d = BeamView(m, 1);
            d.zLNSFDLiner = withEdge;
            d.zLNBzMst = master;

            zLNDrawMaterial.DrawSideBeamMat(ref d, ref doc);

            Assert.Equal("6000,-400 6025,-400", P(d.outREdge_LWidthLine.Ps) + " " + P(d.outREdge_LWidthLine.Pe));
            Assert.Equal("6000,0 6025,0", P(d.outREdge_RWidthLine.Ps) + " " + P(d.outREdge_RWidthLine.Pe));
        }

        [Fact]
        public void DittoMarks_ReplaceRepeatsInsideARow()
        {
            // CompBA_Tag: 50, 50, 50, 50 keeps the first and last and marks the inner ones 〃.
            var doc = Drawing(out int styleId);
            var dim = new zLNDimension(ref doc);
            dim.prpHeader = new FHeader();
            var manager = new zLNDimManager(ref doc);
            for (int i = 0; i < 4; i++)
            {
                var ps = new zDL_Point(i * 50, 0);
                var pe = new zDL_Point(i * 50 + 50, 0);
                dim.Linear_Single(ref ps, ref pe, 100);
                dim.Get_AddDataID(out List<int> added);
                manager.Add(added[0], 2);
            }
            manager.Set_CompLevelEx(2, zLNDimManager.Enums.CompLevelEx.CompBA_Tag);

            manager.Compile();

            manager.Get_DimList(2, out List<int> row);
            var texts = row.Select(id => { doc.Real.Get(GetArgType2.ID, id, out FDimLinear f); return f.Text.Value.ToString(); }).ToArray();
            Assert.Equal(new[] { "50", "〃", "〃", "50" }, texts);
        }

        [Fact]
        public void NetHookMass_CountsTheBarAlongItsCentreLine()
        {
            // Straight legs 100-10-6 and 80-10-6, bend at radius 13 over 90 degrees: 148 + 20.42 mm,
            // at 0.222 kg/m and 0.0188 m2/m.
            var piece = new MasterDataStore.Records.TempPieceParts();
            piece.Kind = MasterDataStore.Enums.TempPiece.Kind.NetHook;
            piece.NetHook.Kind = MasterDataStore.Enums.TempPiece.NetHookKind.Vertical2;
            piece.NetHook.VShape.Len1 = 100;
            piece.NetHook.VShape.Len2 = 80;
            piece.NetHook.VShape.Radius = 10;
            piece.NetHook.VShape.Angle = 90;
            piece.BaseMaterial.WH = 6;
            piece.BaseMaterial.UnitMass = 0.222;
            piece.BaseMaterial.UnitArea = 0.0188;

            PieceDrawer.Set_TempPiece_Area_Weight(ref piece);

            double length = 148 + 13 * Math.PI / 2;
            Assert.Equal(length * 0.222 / 1000, piece.NetHook.Mass, 9);
            Assert.Equal(length * 0.0188 / 1000, piece.NetHook.Area, 9);
        }
    }
}
