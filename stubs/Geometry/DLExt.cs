// Stand-in for the maker's Geometry library, written from the program's callers.
// A program file imports the namespace Geometry.DLExt but calls nothing in it. A namespace is
// seen from another assembly only when a type is declared in it, so it holds an internal marker.
namespace Geometry.DLExt
{
    internal static class NamespaceMarker
    {
    }
}
