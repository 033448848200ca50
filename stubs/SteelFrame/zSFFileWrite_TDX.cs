// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFFileWrite_TDX: only its card-item enum is named by the program (as a parameter type).
namespace SteelFrame
{
    public static class zSFFileWrite_TDX
    {
        public static class enm
        {
            public enum CardItem : byte
            {
            }
        }
    }
}
