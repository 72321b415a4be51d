using System;
using System.Collections.Generic;
using System.Linq;

namespace NativeLibraryLoader
{
    /// <summary>
    /// Linux finder: tries the given paths or the default resolver first, then a wider search of
    /// system and environment folders for the same names.
    /// </summary>
    class LinuxNativeLibraryResolver : NativeLibraryResolver
    {
        public override NativeLibrary GetLibrary(string libraryName, IEnumerable<string> LibraryNames, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            //If provided with paths, however unlikely, search there
            List<string> paths = (Paths ?? Enumerable.Empty<string>()).ToList();

            //Also try some defaults
            string[] names = LibraryNames.Where(l => l.ToLower().Contains("mkl")).Concat(new[] { libraryName ?? "", libraryName + ".so" }).Distinct().ToArray();

            PathResolver pathResolver = new DefaultPathResolver();
            if (paths.Any())
                pathResolver = new SpecificPathResolver(paths);
            try
            {
                // Any failure here, including a dependent library that cannot be found, falls
                // through to the wider search below.
                return new NativeLibrary(names, pathResolver);
            }
            catch
            {
                //Also winds up here when a library referenced from the original library
                //in libraryNames cannot be found.
            }

            // Only entries that exist as directories when this runs are kept.
            var envPaths = GetEnvironmentPaths(new[] { "LD_LIBRARY_PATH", "PATH" });

            // Then also some defaults in  /lib64, /usr/lib64, /usr/lib, /lib on linux
            paths.AddRange(new[] { "/lib64", "/usr/lib64", "/usr/lib", "/lib" });
            // The given paths come first, then fixed system folders, then environment folders, so
            // earlier entries win on duplicates.
            paths.AddRange(envPaths);

            // In NuGet provided native assets, search in the runtimes/<RID>/native/lib folder
            List<string> searchPaths = SearchPaths(paths, names).ToList();
            // Added after the search so this relative folder is always tried, even when no
            // subfolder matched.
            searchPaths.Add("runtimes/linux-x64/lib");
            pathResolver = new SpecificPathResolver(searchPaths);

            return new NativeLibrary(names, pathResolver);
        }
    }
}
