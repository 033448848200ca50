// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFBoltMark: draws bolt marks (the bolt figure of zSFComBolt) into the document it was made for,
// with the header prpHeader, and tells the data IDs the last Draw added.
using System.Collections.Generic;

namespace SteelFrame
{
    public class zSFBoltMark
    {
        public static class typ
        {
            /// <summary>What Draw draws: a bolt kind and diameter at each of the points.</summary>
            public class BoltArgs
            {
                public List<Geometry.zDL_Point> colPos = new List<Geometry.zDL_Point>();
                public int BoltKind;
                public double BoltDia;
            }
        }

        private readonly DrawingDocument mobjDocument;
        private List<int> mcolAdded = new List<int>();

        /// <summary>Header the marks are drawn with.</summary>
        public DrawingDocument.DocumentTypes.FHeader prpHeader = new DrawingDocument.DocumentTypes.FHeader();

        /// <summary>A mark drawer for the document.</summary>
        public zSFBoltMark(DrawingDocument vobjDocument)
        {
            mobjDocument = vobjDocument;
        }

        /// <summary>Draws the bolt figure at each point of the arguments.</summary>
        public void Draw(typ.BoltArgs vobjArgs)
        {
            mcolAdded = new List<int>();
            foreach (Geometry.zDL_Point objPos in vobjArgs.colPos)
            {
                zSFComBolt.AddFigure(mobjDocument, prpHeader, vobjArgs.BoltKind, vobjArgs.BoltDia, objPos, mcolAdded);
            }
        }

        /// <summary>The data IDs the last Draw added.</summary>
        public void Get_AddDiataID(ref List<int> rcolID)
        {
            rcolID = new List<int>(mcolAdded);
        }
    }
}
