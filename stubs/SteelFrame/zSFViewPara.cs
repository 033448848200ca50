// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFViewPara: view settings; Color.Standard is the standard drawing colour.
namespace SteelFrame
{
    public static class zSFViewPara
    {
        public static class Color
        {
            public static System.Drawing.Color Standard = System.Drawing.Color.White;
        }
    }
}
