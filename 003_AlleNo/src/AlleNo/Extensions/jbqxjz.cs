/*
 * Picks the manifest configuration for the current platform, comparing entries by trimmed,
 * lowercased name. Among matching entries, the first whose version is a prefix of the platform's
 * version wins, otherwise the first entry with that name. Without a platform name or a name match
 * it falls back to the entry named "any", and returns null if none exists.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AlleNo.Extensions
{
    internal class jbqxjz
    {
        /// <summary>
        /// Worker method identifying the correct native configuration to use basen on the current platform.
        /// </summary>
        public jbqxjy iyxouq(string manifestPath, jbqxiq platform)
        {
            if (!File.Exists(manifestPath))
            {
                throw new jbqxja("Managed to find \"manifest.json\" at path: " + manifestPath + Path.DirectorySeparatorChar + "runtimes" + Path.DirectorySeparatorChar + "manifest.json");
            }

            jbqxjx manifest = jbqxjx.dxpmpg(manifestPath);

            jbqxjy configuration = null;
            string platformName = platform.jtlwcx;
            // Example: a platform version rendered as "10.0.19041" selects an entry with version
            // "10" or "10.0", since StartsWith compares against this lowercased, trimmed text.
            string platformVersion = platform.jtlwcz.ToString().ToLower().Trim();
            IronSoftware.Logger.Log("Processing platform configuration: " + platformName + " version >=" + platformVersion, System.ConsoleColor.Yellow);
            if (!string.IsNullOrWhiteSpace(platformName))
            {
                List<jbqxjy> candidates = manifest.urxbxv.Where(candidate => candidate.nvqlmj?.ToLower().Trim() == platformName.ToLower().Trim()).ToList();
                configuration = candidates.FirstOrDefault(candidate => !string.IsNullOrWhiteSpace(candidate.nvqlmk) && platformVersion.StartsWith(candidate.nvqlmk.ToLower().Trim())) ?? candidates.FirstOrDefault();
            }

            if (configuration == null)
            {
                // Entries with no name are skipped here and in the name match above, because the
                // null-conditional access yields null, which never equals a name.
                configuration = manifest.urxbxv.FirstOrDefault(candidate => candidate.nvqlmj?.ToLower().Trim() == "any");
            }

            return configuration;
        }
    }
}
