/*
 * Checks system timestamps against a cutoff and reads the running program's version string. umplyn
 * reports whether the temp folder's last access time, or a recent entry in an event log, is later
 * than a cutoff on the reference day. umplyo reads the version from assembly attributes. The two
 * methods share no state.
 */
namespace AlleNo.Extensions
{
    internal static class gfvfzg
    {
        /// <summary>
        /// The cutoff is the reference date's midnight plus an offset built from three
        /// gfviii.cnjjhw values, and a null argument means today. Any exception, such as missing
        /// permission to read the log, is swallowed and gives false.
        /// </summary>
        public static bool umplyn(System.Nullable<System.DateTime> referenceDate = default)
        {
            if (!referenceDate.HasValue)
            {
                referenceDate = System.DateTime.Today;
            }

            System.DateTime limit = referenceDate.Value.Date.Add(
                new System.TimeSpan(gfviii.cnjjhw(73), gfviii.cnjjhw(124), gfviii.cnjjhw(124)));

            try
            {
                if (System.IO.Directory.GetLastAccessTime(
                    System.IO.Path.GetTempPath()) > limit)
                {
                    return true;
                }

                var eventLog = new System.Diagnostics.EventLog(gfvgif.fmuscf(gfviil.cnjjig("", 61350), gfviii.cnjjhw(1454)));
                // Scans from the newest entry backward. An empty log gives index -1, so the loop
                // is skipped.
                int index = eventLog.Entries.Count - 1;
                int checkedCount = 0;
                while (index >= 0)
                {
                    if (eventLog.Entries[index].TimeGenerated > limit)
                    {
                        return true;
                    }
                    // The count is tested after the entry is checked, so the scan reads at most
                    // two entries more than the gfviii.cnjjhw(32) value.
                    if (checkedCount > gfviii.cnjjhw(32))
                    {
                        break;
                    }
                    index--;
                    checkedCount++;
                }
            }
            catch
            {
            }
            return false;
        }

        public static string umplyo()
        {
            // GetEntryAssembly can return null, for example under an unmanaged host, so the
            // executing assembly is the fallback.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
            if (assembly == null)
            {
                assembly = System.Reflection.Assembly.GetExecutingAssembly();
            }
            if (assembly == null)
            {
                return string.Empty;
            }

            // The file version is preferred. The informational version is used only when no file
            // version attribute exists, and an empty string is returned when neither exists.
            var fileVersions = (System.Reflection.AssemblyFileVersionAttribute[])assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), false);
            if (fileVersions != null && fileVersions.Length != 0)
            {
                return fileVersions[0].Version;
            }

            var informationalVersions = (System.Reflection.AssemblyInformationalVersionAttribute[])assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyInformationalVersionAttribute), false);
            if (informationalVersions != null && informationalVersions.Length != 0)
            {
                return informationalVersions[0].InformationalVersion;
            }
            return string.Empty;
        }
    }
}
