using System;
using System.Collections.Generic;
using System.Linq;

namespace NativeLibraryLoader
{
    /// <summary>
    /// macOS finder: same order as on Linux, with .dylib names and mac folders.
    /// </summary>
    class MacNativeLibraryResolver : NativeLibraryResolver
    {
        public override NativeLibrary GetLibrary(string libraryName, IEnumerable<string> LibraryNames, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            //If provided with paths, however unlikely, search there
            List<string> paths = (Paths ?? Enumerable.Empty<string>()).ToList();

            //Also try some defaults
            string[] names = LibraryNames.Where(l => l.ToLower().Contains("mkl")).Concat(new[] { libraryName ?? "", libraryName + ".dylib" }).Distinct().ToArray();

            PathResolver pathResolver = new DefaultPathResolver();
            if (paths.Any())
                pathResolver = new SpecificPathResolver(paths);
            try
            {
                // Any failure here, including a missing dependent library, falls through to the
                // wider search below.
                return new NativeLibrary(names, pathResolver);
            }
            catch
            {
                //Also winds up here when a library referenced from the original library
                //in libraryNames cannot be found.
            }

            // DYLD_LIBRARY_PATH is read as well, since macOS uses it rather than LD_LIBRARY_PATH.
            var envPaths = GetEnvironmentPaths(new[] { "LD_LIBRARY_PATH", "DYLD_LIBRARY_PATH", "PATH" });

            //Then also some defaults on mac
            paths.AddRange(new[] { "/usr/local/lib/", "/usr/local/lib64/", "/usr/local/homebrew/lib/" });
            paths.AddRange(envPaths);

            // In NuGet provided native assets, search in the runtimes/<RID>/native/lib folder
            List<string> searchPaths = SearchPaths(paths, names).ToList();
            // Added after the search so this relative folder is always tried, even when no
            // subfolder matched.
            searchPaths.Add("runtimes/osx-x64/lib");
            pathResolver = new SpecificPathResolver(searchPaths);

            return new NativeLibrary(names, pathResolver);
        }
    }
}
