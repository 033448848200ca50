// The namespace that LN/zLNMatDetail3D.9.cs imports for its extension methods.
namespace LN.LNExt
{
}
