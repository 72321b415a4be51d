// Plain stand-in for UpdaterCore.exe, the update core that the update manager (006) writes into the service
// folder and runs: it has no update packages to apply here, notes its run in UpdaterCore.log beside itself and exits.
using System;
using System.IO;

namespace UpdaterCore
{
    static class Program
    {
        static int Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            File.AppendAllText(Path.Combine(folder, "UpdaterCore.log"), DateTime.Now.ToString("s") + " UpdaterCore ran in " + folder + Environment.NewLine);
            return 0;
        }
    }
}
