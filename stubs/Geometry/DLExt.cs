// Stand-in for the maker's Geometry library, written from the program's callers.
namespace Geometry.DLExt
{
    /// <summary>
    /// Holds the namespace Geometry.DLExt, which a program file imports; none of the program's
    /// calls needs a member of it.
    /// </summary>
    public static class DLExtensions
    {
    }
}
