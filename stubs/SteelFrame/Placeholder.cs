namespace SteelFrame { }
