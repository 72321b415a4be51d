// Stand-in for RA.IO.Helper.Application of the RA.IO.Helper library (another program's DLL that can't be had):
// the folders of the running program, each ending in a directory separator.
using System;
using System.IO;

namespace RA.IO.Helper
{
    public static class Application
    {
        public static string AppRunPath
        {
            get { return WithSeparator(AppDomain.CurrentDomain.BaseDirectory); }
        }

        public static string ApplicationConfigFolder
        {
            get
            {
                string folder = WithSeparator(Path.Combine(AppRunPath, "Config"));
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        internal static string WithSeparator(string folder)
        {
            return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
        }
    }
}
