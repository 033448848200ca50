// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFFrameInfo: the drawing-frame definitions (each with its paper type) and the frame types
// (paper sizes), read by Read from plain files in the master folder (ProjectInfo.Sysp1.Master),
// in the format MasterFile describes:
//
//   SF-FrameData.txt  frame definitions, in order (FrameData[0] is the first line):  Name  PType
//   SF-FrameType.txt  frame types:  PType  ID  Name  Width  Height
//                     (PType: the paper type the definitions name; ID: the paper number the
//                     program stores; Width and Height in mm)
using System.Collections.Generic;

namespace SteelFrame
{
    public static partial class zSFFrameInfo
    {
        public static class FrameTypes
        {
            /// <summary>図枠の種類 (用紙)</summary>
            public class Frame
            {
                public int ID;
                internal int PType;
                internal string Name;
                internal double Width;
                internal double Height;
            }

            /// <summary>図枠の定義</summary>
            public class FrameDef
            {
                internal string Name;
                /// <summary>用紙の種類</summary>
                public int PType;
            }
        }

        /// <summary>The frame definitions, as Read left them.</summary>
        public static FrameTypes.FrameDef[] FrameData = new FrameTypes.FrameDef[0];

        private static Dictionary<int, FrameTypes.Frame> mcolType = new Dictionary<int, FrameTypes.Frame>();

        /// <summary>Reads the frame definitions and frame types.</summary>
        public static void Read()
        {
            string strFolder = ProjectInfo.Sysp1.Master ?? string.Empty;
            List<FrameTypes.FrameDef> colDef = new List<FrameTypes.FrameDef>();
            MasterFile f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-FrameData.txt"));
            while (f.Next())
            {
                FrameTypes.FrameDef d = new FrameTypes.FrameDef();
                d.Name = f.Text("Name");
                d.PType = f.Int("PType");
                colDef.Add(d);
            }
            Dictionary<int, FrameTypes.Frame> colType = new Dictionary<int, FrameTypes.Frame>();
            f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-FrameType.txt"));
            while (f.Next())
            {
                FrameTypes.Frame t = new FrameTypes.Frame();
                t.PType = f.Int("PType");
                t.ID = f.Int("ID");
                t.Name = f.Text("Name");
                t.Width = f.Dbl("Width");
                t.Height = f.Dbl("Height");
                colType[t.PType] = t;
            }
            mcolType = colType;
            FrameData = colDef.ToArray();
        }

        /// <summary>The frame type of a paper type; an empty record (ID 0) when there is none.</summary>
        public static void Get_FrameType(int vintPType, out FrameTypes.Frame robjFrame)
        {
            if (mcolType.TryGetValue(vintPType, out robjFrame)) return;
            robjFrame = new FrameTypes.Frame();
            robjFrame.PType = vintPType;
        }
    }
}
