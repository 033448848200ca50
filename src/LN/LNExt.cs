// The namespace that LN/zLNMatDetail3D.TrimBevelledOutlines.cs imports for its extension methods.
namespace LN.LNExt
{
}
