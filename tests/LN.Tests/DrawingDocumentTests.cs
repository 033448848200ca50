/*
 * Checks that drawing helpers leave their results in a DrawingDocument that can be queried back.
 * zLNDimension and zLNMark are built on a document passed by ref, each drawing call records the
 * IDs it added, and the tests fetch those entities from doc.Real by ID. The last test runs a
 * square outline and two holes through PartsExProc into a document made by CreateF6x, converts it
 * back, and checks that the holes return in order with their shapes.
 */
using System.Collections.Generic;
using Geometry;
using SteelFrame;
using Xunit;
using static SteelFrame.DrawingDocument.DocumentEnums;
using static SteelFrame.DrawingDocument.DocumentTypes;

namespace LN.Tests
{
    /// <summary>
    /// The program's drawing code leaves what it drew in a DrawingDocument, and reads it back
    /// through the document.
    /// </summary>
    public class DrawingDocumentTests
    {
        /// <summary>
        /// xUnit runs the constructor before every test, so the dimension parameters are loaded
        /// before any zLNDimension is used.
        /// </summary>
        public DrawingDocumentTests()
        {
            // Dimension settings as the program starts them: no parameter file, so the defaults.
            zLNPara.xRead_Dimension(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LN.Tests-no-parameters") + System.IO.Path.DirectorySeparatorChar);
        }

        [Fact]
        public void LinearDimension_IsKeptInTheDocument()
        {
            var doc = new DrawingDocument();
            var dim = new zLNDimension(ref doc);
            dim.prpHeader = new FHeader();
            var ps = new zDL_Point(0, 0);
            var pe = new zDL_Point(300, 400);

            // The points form a 3-4-5 triangle scaled by 100, so the measured length is 500, while
            // the 100 is kept as the span.
            dim.Linear_Single(ref ps, ref pe, 100);

            // One Linear_Single call adds one dimension, so exactly one ID is expected.
            dim.Get_AddDataID(out List<int> ids);
            Assert.Single(ids);
            Assert.True(doc.Real.Get(GetArgType2.EditID, ids[0], out FDimLinear got));
            Assert.Equal(500.0, (double)got.Text.Value, 6);
            Assert.Equal(100.0, got.Span);
            Assert.Equal(TextValueType.DimValue, got.Text.Type);
        }

        [Fact]
        public void ReflectTextOutside_MovesTheTextOfANegativeSpanInside()
        {
            var doc = new DrawingDocument();
            var dim = new zLNDimension(ref doc);
            dim.prpHeader = new FHeader();
            var ps = new zDL_Point(0, 0);
            var pe = new zDL_Point(1000, 0);
            // A negative span is what sets this case apart from the first test;
            // Reflect_TextOutside is then given the dimension's ID, and the entity is read back by
            // that same ID.
            dim.Linear_Single(ref ps, ref pe, -100);
            dim.Get_AddDataID(out List<int> ids);

            dim.Reflect_TextOutside(ids[0]);

            Assert.True(doc.Real.Get(GetArgType2.EditID, ids[0], out FDimLinear got));
            Assert.Equal(DimLinearTextPos.InsidePos, got.TextPos);
        }

        [Fact]
        public void BeamMark_IsKeptInTheDocument()
        {
            var doc = new DrawingDocument();
            // Scale and text size feed the frame height checked below: 2 x 1.3 x 50 is 130, and
            // with an OFont of 1 or less the gap adds 50, making 180, so the leader runs from Y
            // 410 down to 110.
            doc.Real.prpScale = 50;
            var style = new TStyle();
            style.Size.Height = 2;
            style.Size.Width = 2;
            int styleId = doc.Real.Add(ref style);
            var mark = new zLNMark(ref doc);
            mark.prpHeader = new FHeader();
            mark.prpHeader_Text = new FHeader();
            mark.prpTStyleID = styleId;

            mark.Beam(new zDL_Point(1000, 500), "G1", 0, 0, 300);

            // The added IDs come back as text, then leader line, then frame, and the asserts read
            // them in that order.
            mark.Get_AddDiataID(out List<int> ids);
            Assert.Equal(3, ids.Count);
            FText text = null;
            Assert.True(doc.Real.Get(GetArgType2.ID, ids[0], ref text));
            Assert.Equal("G1", text.Text.Value);
            // Frame height: text height 2 x 1.3 x scale 50 plus the text gap (at least 1) x 50; the
            // leader hangs 300 below the frame's bottom edge.
            double frameH = 2 * 1.3 * 50 + System.Math.Max(zLNPara.Dimension.OFont, 1) * 50;
            Assert.True(doc.Real.Get(GetArgType2.ID, ids[1], out FLine leader));
            Assert.Equal(500 - frameH / 2, leader.Ps.Y, 6);
            Assert.Equal(500 - frameH / 2 - 300, leader.Pe.Y, 6);
            FPolyline frame = null;
            Assert.True(doc.Real.Get(GetArgType2.ID, ids[2], ref frame));
            Assert.Equal(5, frame.Pos.Count);
        }

        [Fact]
        public void PartsExOutlineAndHoles_ComeBackFromTheDocument()
        {
            var outline = new List<zLNSFDLiner.Types.Figure2D>();
            var corners = new[] { new zDL_Point(0, 0), new zDL_Point(100, 0), new zDL_Point(100, 100), new zDL_Point(0, 100) };
            // Four edges of a 100 by 100 square; (i + 1) % 4 joins the last corner back to the
            // first.
            for (int i = 0; i < 4; i++)
            {
                outline.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(corners[i], corners[(i + 1) % 4])));
            }
            // Shape is left unset here, and the read-back is expected to report Circle.
            var circle = new MasterDataStore.Records.PartsEx_Hole();
            circle.Pos = new zDL_Point(20, 20);
            circle.Diameter3 = 10;
            var oval = new MasterDataStore.Records.PartsEx_Hole();
            oval.Shape = MasterDataStore.Enums.PartsEx.HoleShape.Oval;
            oval.Pos = new zDL_Point(60, 50);
            oval.Diameter3 = 10;
            oval.Width = 30;
            MasterDataStore.PartsExProc.CreateF6x(out DrawingDocument doc,
                System.Drawing.Color.White, System.Drawing.Color.Red, System.Drawing.Color.Yellow);

            // Outline and holes are added to the document and then converted back; the holes are
            // expected in the order given, circle first.
            MasterDataStore.PartsExProc.Add_Figure2DToF6x(outline,
                new List<MasterDataStore.Records.PartsEx_Hole> { circle, oval }, doc);
            MasterDataStore.PartsExProc.Conv_F6xToFigure2D(ref doc,
                out List<zLNSFDLiner.Types.Figure2D> gotOutline, out List<MasterDataStore.Records.PartsEx_Hole> gotHoles);

            Assert.Equal(4, gotOutline.Count);
            // The oval's end arcs belong to its unit, so they do not come back as round holes.
            Assert.Equal(2, gotHoles.Count);
            Assert.Equal(MasterDataStore.Enums.PartsEx.HoleShape.Circle, gotHoles[0].Shape);
            Assert.Equal(20, gotHoles[0].Pos.X, 6);
            Assert.Equal(10, gotHoles[0].Diameter3, 6);
            Assert.Equal(MasterDataStore.Enums.PartsEx.HoleShape.Oval, gotHoles[1].Shape);
            Assert.Equal(60, gotHoles[1].Pos.X, 6);
            Assert.Equal(30, gotHoles[1].Width, 6);
        }
    }
}
