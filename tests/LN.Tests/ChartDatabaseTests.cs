/*
 * Round-trips chart rows through ChartDatabase. Each test points the project's static folder at a
 * fresh temp folder, writes rows with Write (given only a file name), and reads them back with
 * Read from that same folder. The first test checks IDs, material names, lengths, products and one
 * row's hole list; the second checks that a later Write to the same file leaves only its own rows.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;
using ChartData = LN.zLNSFDChart.ChartTypes.ChartData;

namespace LN.Tests
{
    public class ChartDatabaseTests
    {
        /// <summary>
        /// Builds a minimal row whose product name comes from its product ID, so Row(2, 7, ...)
        /// gives "P7", which the first test checks on read-back.
        /// </summary>
        private static ChartData Row(int id, int productId, string matName, double length)
        {
            var d = new ChartData();
            d.ID = id;
            d.Product.ID = productId;
            d.Product.Name = "P" + productId;
            d.MatName = matName;
            d.Length = length;
            return d;
        }

        /// <summary>
        /// A new random folder per call keeps tests apart; it must be set before Write, which takes
        /// no folder, while Read is expected to find the file here.
        /// </summary>
        private static string NewStaticFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "LNChart_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            SteelFrame.ProjectInfo.Sysp1.Static = Geometry.zDLFile.AddFolderYen(dir);
            return dir;
        }

        [Fact]
        public void ChartRowsWrittenToTheDatabaseReadBack()
        {
            string dir = NewStaticFolder();
            var rows = new List<ChartData> { Row(1, 7, "H-200x100", 5400.5), Row(2, 7, "PL-9", 300) };
            var hole = new zLNSFDChart.ChartTypes.Hole();
            hole.ID = 3;
            hole.Name = "M16";
            // A null SecHole is written so the read-back can show it stays null.
            hole.SecHole = null;
            rows[0].L.Hole.Add(hole);

            new ChartDatabase().Write(rows, "SFDChart.dbr4");

            var db = new ChartDatabase();
            Assert.True(db.Read(out List<ChartData> back, dir, "SFDChart.dbr4"));
            Assert.Equal(2, back.Count);
            Assert.Equal(new[] { 1, 2 }, new[] { back[0].ID, back[1].ID });
            Assert.Equal("H-200x100", back[0].MatName);
            Assert.Equal(5400.5, back[0].Length);
            Assert.Equal(7, back[1].Product.ID);
            Assert.Equal("P7", back[1].Product.Name);
            Assert.Single(back[0].L.Hole);
            Assert.Equal("M16", back[0].L.Hole[0].Name);
            Assert.Null(back[0].L.Hole[0].SecHole);
        }

        [Fact]
        public void WritingAgainReplacesTheEarlierRows()
        {
            string dir = NewStaticFolder();
            new ChartDatabase().Write(new List<ChartData> { Row(1, 7, "A", 1), Row(2, 7, "B", 2) }, "SFDChart.dbr4");
            // Same file name as the first write; the read below expects one row, so the earlier
            // two must be gone.
            new ChartDatabase().Write(new List<ChartData> { Row(5, 8, "C", 3) }, "SFDChart.dbr4");

            Assert.True(new ChartDatabase().Read(out List<ChartData> back, dir, "SFDChart.dbr4"));
            Assert.Single(back);
            Assert.Equal("C", back[0].MatName);
        }
    }
}
