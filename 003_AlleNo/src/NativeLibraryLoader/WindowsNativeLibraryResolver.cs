/*
 * Builds a NativeLibrary for Windows from candidate names and probing directories. It keeps
 * directories, and their win-x64 or win-x86 subfolders, that exist and hold files. It appends them
 * to the process PATH and passes them to a SpecificPathResolver; if none qualify, a
 * DefaultPathResolver is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NativeLibraryLoader
{
    internal class WindowsNativeLibraryResolver : NativeLibraryResolver
    {
        public override NativeLibrary GetLibrary(string libraryName, IEnumerable<string> LibraryNames, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            if (Paths == null)
                Paths = Enumerable.Empty<string>();

            // A null Paths becomes empty, so no directories are probed.
            var probingDirs = Paths.ToArray();

            // Given names are kept only if they contain the fixed substring, compared in
            // lowercase; the bare name and the name plus .dll are then added, and Distinct drops
            // repeats.
            var names = LibraryNames.Where(d => d.ToLower().Contains("ironxl"))
            .Concat(new[] { libraryName ?? "", libraryName + ".dll" })
            .Distinct()
            .ToArray();

            PathResolver defaultPath = new DefaultPathResolver();
            // The subfolder is "win-x64" in a 64-bit process, otherwise "win-x86".
            var procBits = Environment.Is64BitProcess ? "x64" : "x86";
            var osArch = $"win-{procBits}";
            var probeLocations = new List<string>();
            foreach (var dir in probingDirs)
            {
                // A directory counts only if it directly holds a file; its architecture subfolder
                // is checked separately, so either, both or neither may be added.
                if (Directory.Exists(dir) && Directory.EnumerateFiles(dir).Any())
                    probeLocations.Add(Path.GetFullPath(dir));

                var archDir = Path.Combine(dir, osArch);
                if (Directory.Exists(archDir) && Directory.EnumerateFiles(archDir).Any())
                    probeLocations.Add(Path.GetFullPath(archDir));
            }

            if (probeLocations.Any())
            {
                var currentPath= Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process);

                // New locations go after the existing PATH entries, separated by semicolons.
                string path = currentPath + ";" + string.Join(";", probeLocations);
                Environment.SetEnvironmentVariable("PATH", path, EnvironmentVariableTarget.Process);
                if (Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process) == currentPath)
                {
                    Console.WriteLine("Path environment variable was not properly updated, caller will not be able to find native dependency.");
                }

                defaultPath = new SpecificPathResolver(probeLocations);
            }

            return new NativeLibrary(names, defaultPath);
        }
    }
}
