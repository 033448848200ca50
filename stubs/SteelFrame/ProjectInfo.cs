// Stand-in for the maker's SteelFrame library, written from the program's callers.
// ProjectInfo: the folders of the running program and project. The program's start sets them;
// each ends in a path separator, as callers join them straight with file names.
namespace SteelFrame
{
    public static class ProjectInfo
    {
        public static class Sysp1
        {
            /// <summary>Project data folder (parameters, master copies, the bolt master).</summary>
            public static string Input = string.Empty;
            /// <summary>Master data folder (material, weld, paint and frame masters, templates).</summary>
            public static string Master = string.Empty;
            /// <summary>Work folder for temporary files.</summary>
            public static string Temp = string.Empty;
            /// <summary>Program static data folder (chart databases, templates).</summary>
            public static string Static = string.Empty;
            /// <summary>Output folder of 3-D exports.</summary>
            public static string Dxf = string.Empty;
        }

        public static class typ
        {
            /// <summary>工事情報</summary>
            public class ItemKno
            {
                public string Number;
                public string Title;
                public string ShortTitle;
                public string Company;
                public string ClientName;
                public string Remark;
                public string Architectonics;
                public string Audit;
                public string Construction;
            }
        }
    }
}
