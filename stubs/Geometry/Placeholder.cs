namespace Geometry { }
