/*
 * Builds per-application folder paths under the machine-wide common application data folder,
 * nested by company name, product name and executing assembly name, with an optional Command or
 * Dialog subfolder. Each property read rebuilds the path and creates any missing folder, so
 * callers always get a folder that exists and whose path ends in a backslash.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace Interference
{
    internal static class AppPaths
    {
        public static string prpGet_CommonApplication
        {
            get
            {
                return GetAppDirectory("");
            }
        }

        public static string prpGet_App_Command
        {
            get
            {
                return GetAppDirectory("Command");
            }
        }

        public static string prpGet_App_Dialog
        {
            get
            {
                return GetAppDirectory("Dialog");
            }
        }

        private static string GetAppDirectory(string subFolder)
        {
            var asm = System.Reflection.Assembly.GetExecutingAssembly();
            var path = string.Format("{0}\\{1}\\{2}\\{3}\\",
                        Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData),
                        Application.CompanyName + "",
                        Application.ProductName + "",
                        asm.GetName().Name + "");

            // An empty subFolder leaves the assembly-level folder as the result, which is how
            // prpGet_CommonApplication gets the base path.
            if (subFolder != "")
            {
                path += subFolder + "\\";
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;

        }
    }
}
