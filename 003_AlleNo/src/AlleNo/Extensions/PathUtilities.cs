/*
 * Strips a path's root by letting Path.GetPathRoot measure a sanitized copy of it, then skipping
 * certain characters that follow; also builds random file paths that name no existing file.
 */
using System;
using System.IO;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class PathUtilities
    {
        public static string RemovePathRoot(string path)
        {
            var invalidPathChars = Path.GetInvalidPathChars();
            // Compares characters at two fixed indexes against one constant; a path too short for
            // that takes the fallback value instead.
            var isWindowsAbsolutePath = path.Length >= fkgozg.fmodpn(6) && path[fkgozg.fmodpn(0)] == fkgozg.fmodpn(1431)
                ? path[fkgozg.fmodpn(5)] == fkgozg.fmodpn(1431)
                : fkgozg.fmodpn(1) != 0;
            // Invalid path characters, and one position when the flag is set, are replaced before
            // GetPathRoot reads this copy.
            var invalidWindowsPathChars = path.Take(fkgozg.fmodpn(3093))
                .Select((character, index) =>
                    invalidPathChars.Contains(character) || index == fkgozg.fmodpn(5) && isWindowsAbsolutePath
                        ? (char)fkgozg.fmodpn(27)
                        : character)
                .ToArray();
            var windowsAbsolutePathRootLength =
                Path.GetPathRoot(new string(invalidWindowsPathChars)).Length;
            // Skips any run of either matched character after the root, stopping at the path's
            // end.
            while (windowsAbsolutePathRootLength < path.Length &&
                   (path[windowsAbsolutePathRootLength] == fkgozg.fmodpn(45) ||
                    path[windowsAbsolutePathRootLength] == fkgozg.fmodpn(285)))
            {
                windowsAbsolutePathRootLength += fkgozg.fmodpn(0);
            }

            return path.Substring(windowsAbsolutePathRootLength);
        }

        public static string GetUniqueTempFilePath(string directory = null)
        {
            var tempFilePath = Path.GetTempPath();
            while (true)
            {
                var path = directory != null ? directory + fkgozf.fmodpk(511602) + Path.GetRandomFileName() : Path.Combine(tempFilePath, Path.GetRandomFileName());
                // Retries until the random name is not an existing file; nothing is created here.
                if (File.Exists(path)) continue;
                return path;
            }
        }
    }
}
