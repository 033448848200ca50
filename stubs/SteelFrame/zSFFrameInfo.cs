// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFFrameInfo: the drawing-frame definitions (each with its paper type) and the frame types
// (paper sizes), read from plain files in the master folder.
using System;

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

        public static void Read()
        {
            throw new NotImplementedException();
        }

        public static void Get_FrameType(int vintPType, out FrameTypes.Frame robjFrame)
        {
            throw new NotImplementedException();
        }
    }
}
