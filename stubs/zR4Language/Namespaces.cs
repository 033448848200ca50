// Stand-in for the maker's language library, written from the program's callers.
// The program imports these namespaces (LN/zLNSFDLiner.CopyKeyplanAndGetByID.cs,
// LN/zLNSFDLiner_typ_Plate.cs and others) but calls no member of them. A namespace exists in an
// assembly only through a type in it, so each holds one internal marker type.
namespace zR4Language.Properties
{
    internal static class NamespaceMarker { }
}

namespace R4Language.zR4Extensions
{
    internal static class NamespaceMarker { }
}

namespace R4Language.zR4Math
{
    internal static class NamespaceMarker { }
}

namespace R4.mzR4Language
{
    internal static class NamespaceMarker { }
}
