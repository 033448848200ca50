// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFFileProc: the result of reading a drawing file (zSFFile.Read).
namespace SteelFrame
{
    public static class zSFFileProc
    {
        public static class enm
        {
            public enum ReadResult
            {
                OK = 0,
            }
        }
    }
}
