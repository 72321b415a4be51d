/*
 * Picks one qqyozg entry from a configuration file for a platform: same-name entries are tried by
 * version prefix, then the first same-name entry is used, then a fallback entry; the result is
 * null if none fits.
 */
using System;
using System.IO;
using System.Linq;

namespace AlleNo.Extensions
{
    internal sealed class qqyozh
    {

        public qqyozg?
        rndlin(string configPath, qqyoyp platform)
        {
            if (!File.Exists(configPath))
            {
                // Checked here so that a missing file raises qqyoyf rather than the plain
                // Exception that tyackq would throw.
                throw new qqyoyf(FilePath.qqyoai + configPath + FilePath.qqyoaj);
            }

            var
            config = qqyozf.tyackq(configPath);

            qqyozg?
            c = null;
            var
            platformName = platform.Name;
            var
            platformVersion = platform.nwekrj.ToString().ToLower().Trim();

            IronSoftware.Logger.Log(FilePath.qqyoak + platformName + FilePath.qqyoal + platformVersion, ConsoleColor.DarkGray);

            if (!string.IsNullOrWhiteSpace(platformName))
            {
                var
                list = config.hptnug.Where(x => x.Name?.ToLower().Trim() == platformName.ToLower().Trim()).ToList();
                // Case-insensitive prefix test: entry version 10 matches platform version
                // 10.0.19041. Entries with blank versions are skipped, and the earliest matching
                // entry in array order wins.
                var
                match = list.FirstOrDefault(x => string.IsNullOrWhiteSpace(x.lwqjwb) == false && (platformVersion.StartsWith($"{x.lwqjwb?.ToLower().Trim()}")));

                if (match == null)
                {
                    match = list.FirstOrDefault();
                }
                c = match;
            }

            if (c == null)
            {
                c = config.hptnug.FirstOrDefault(x => x.Name?.ToLower().Trim() == FilePath.qqyoam);
            }

            return c;
        }
    }
}
