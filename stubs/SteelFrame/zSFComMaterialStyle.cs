// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFComMaterialStyle: the mark (prefix) a material kind's size texts are written with.
using System;

namespace SteelFrame
{
    public class zSFComMaterialStyle
    {
        public static class typ
        {
            public class StyleKind
            {
                internal int KindID;
                /// <summary>サイズ文字列の前に付く記号</summary>
                public string Mark;
            }
        }

        public void Get_StyleKind(int vintKind, out typ.StyleKind robjStyle)
        {
            throw new NotImplementedException();
        }
    }
}
