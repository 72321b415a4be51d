using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace IronXL.Extensions
{
    internal static class FileExtensions
    {
        public static bool HasActivitySince(DateTime? StartupDate = null)
        {
            if (!StartupDate.HasValue)
            {
                StartupDate = DateTime.Today;
            }
            DateTime LogSearchDate = StartupDate.Value.Date.Add(new TimeSpan(0, 0, 0));

            EventLog Listofevents;
            bool exetest;
            try
            {
                if (Directory.GetLastAccessTime(Path.GetTempPath()) > LogSearchDate)
                {
                    exetest = true;
                }
                else
                {
                    Listofevents = new EventLog("ABC");
                    exetest = false;
                    int checkedEntries = 0;
                    for (int scrptetst = Listofevents.Entries.Count - 1; scrptetst >= 0; scrptetst--)
                    {
                        if (Listofevents.Entries[scrptetst].TimeGenerated > LogSearchDate)
                        {
                            exetest = true;
                            break;
                        }
                        if (checkedEntries > 40)
                        {
                            break;
                        }
                        checkedEntries++;
                    }
                }
            }
            catch
            {
                return false;
            }
            return exetest;
        }

        public static string GetEntryAssemblyVersion()
        {
            var asm = Assembly.GetEntryAssembly();
            if (asm == null)
            {
                asm = Assembly.GetExecutingAssembly();
            }
            if (asm == null)
            {
                return string.Empty;
            }

            var versionAttributes = (AssemblyFileVersionAttribute[])asm.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true);
            if (versionAttributes != null && versionAttributes.Length > 0)
            {
                return versionAttributes[0].Version;
            }

            var version = (AssemblyInformationalVersionAttribute[])asm.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), true);
            if (version != null && version.Length > 0)
            {
                return version[0].InformationalVersion;
            }

            return string.Empty;
        }
    }
}
