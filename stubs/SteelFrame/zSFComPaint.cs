// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFComPaint: the paint master and the paint-kind master, read from plain files in the master
// folder.
using System;

namespace SteelFrame
{
    public static partial class zSFComPaint
    {
        public static class enm
        {
            /// <summary>塗装の種類 (stored as INTEGER in the chart database)</summary>
            public enum Kind
            {
                Back = 0,
                Galvanizing = 1,
                Alignment = 2,
            }
        }

        public static class typ
        {
            /// <summary>塗装マスタの一行</summary>
            public class Paint
            {
                internal int MstID;
                internal string Name;
                /// <summary>塗装種類ID</summary>
                public int Kind;
            }

            /// <summary>塗装種類マスタの一行</summary>
            public class PaintKind
            {
                internal int ID;
                internal string Name;
                public enm.Kind KindMode;
            }
        }

        public static class Get
        {
            public static typ.Paint PaintDataByMstID(int vintMstID)
            {
                throw new NotImplementedException();
            }

            public static typ.PaintKind PaintKindData(int vintKindID)
            {
                throw new NotImplementedException();
            }
        }
    }
}
