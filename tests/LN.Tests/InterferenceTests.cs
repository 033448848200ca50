using Geometry;
using LN;
using Xunit;

namespace LN.Tests
{
    public class InterferenceTests
    {
        // A straight member from (x1,y1,z) to (x2,y2,z), horizontal, with a square section of
        // half-width h. Looking from Ps to Pe, L is to the left and U is up (+Z).
        private static zLNSFDLiner.Types.MaterialCoord Member(double x1, double y1, double x2, double y2, double z, double h)
        {
            double dx = x2 - x1, dy = y2 - y1, len = System.Math.Sqrt(dx * dx + dy * dy);
            double lx = -dy / len * h, ly = dx / len * h;   // to the left, half-width long
            zDL_3DLine Edge(double side, double up) => new zDL_3DLine(
                new zDL_3DPoint(x1 + lx * side, y1 + ly * side, z + h * up),
                new zDL_3DPoint(x2 + lx * side, y2 + ly * side, z + h * up));

            var coord = new zLNSFDLiner.Types.MaterialCoord();
            coord.Core = Edge(0, 0);
            coord.Center = Edge(0, 0);
            coord.FrameLU = Edge(1, 1);
            coord.FrameRU = Edge(-1, 1);
            coord.FrameLD = Edge(1, -1);
            coord.FrameRD = Edge(-1, -1);
            return coord;
        }

        [Fact]
        public void CrossingMembersInterfere()
        {
            // A girder along X and a beam along Y through its middle, at the same level.
            var girder = Member(0, 0, 6000, 0, 3000, 150);
            var beam = Member(3000, -2000, 3000, 2000, 3000, 100);
            Assert.True(Interference.InterferenceChecker.CheckInterfere(ref girder, ref beam));
        }

        [Fact]
        public void MembersApartDoNotInterfere()
        {
            // The same beam lifted 500 above the girder: the sections are 250 apart.
            var girder = Member(0, 0, 6000, 0, 3000, 150);
            var beam = Member(3000, -2000, 3000, 2000, 3500, 100);
            Assert.False(Interference.InterferenceChecker.CheckInterfere(ref girder, ref beam));
        }
    }
}
