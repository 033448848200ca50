// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFComMaterialStyle: the mark (prefix) a material kind's size texts are written with. The
// marks are the Mark column of the material-kind master (zSFComMaterial, SF-MatKind.txt).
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

        /// <summary>The style of a material kind: its mark, empty when the kind has none.</summary>
        public void Get_StyleKind(int vintKind, out typ.StyleKind robjStyle)
        {
            robjStyle = new typ.StyleKind();
            robjStyle.KindID = vintKind;
            robjStyle.Mark = zSFComMaterial.Get.Mark(vintKind);
        }
    }
}
