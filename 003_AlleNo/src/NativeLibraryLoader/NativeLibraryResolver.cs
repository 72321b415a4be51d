using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace NativeLibraryLoader
{
    abstract class NativeLibraryResolver
    {
        /// <summary>
        /// Construct a NativeLibrary. Will attempt to find the native library.
        /// Looks for the libray in several popular locations, which can be augmented
        /// with Paths.
        /// </summary>
        /// <param name="libraryName">Basename of the native library, unadorned by platform.
        /// e.g. OpenBLAS, not openblas or openblas.dll on Windows, or openblas.so on Linux.
        /// Should be the same across platforms, that is, it should not include a "lib" prefix </param>
        /// <param name="WindowsUsesMSVCBuild">Windows only: is the build MSVC? Typically found in
        /// a platform specific suffix in the node name=, e.g. node6.1.0_win_msvc. Presence of "msvc" 
        /// should be set to true.</param>
        /// <param name="Paths">Optional: override paths where the library shold be looked for.</param>
        public abstract NativeLibrary GetLibrary(string libraryName, IEnumerable<string> LibraryNames, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null);

        /// <summary>
        /// Passes no extra names, so the candidates are only the bare name and its
        /// platform-suffixed form.
        /// </summary>
        public NativeLibrary CreateCrossPlatformNative(string LibraryName, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            return GetLibrary(LibraryName, Enumerable.Empty<string>(), WindowsUsesMSVCBuild, Paths);
        }

        /// <summary>
        /// Reads out paths to load from passed variables.
        /// </summary>
        /// <param name="vars">an enumerable list of variables to use.</param>
        /// <returns>searched paths.</returns>
        protected List<string> GetEnvironmentPaths(string[] vars)
        {
            var paths = new List<string>();

            //fetching all the values in the environment variables
            foreach (var varname in vars)
            {
                try
                {
                    string envvar = Environment.GetEnvironmentVariable(varname);
                    if (string.IsNullOrWhiteSpace(envvar) == false)
                    {
                        // Entries are split on ':' only, so on Windows a drive letter such as
                        // "C:\x" would be split in two.
                        var searchpaths = envvar.Split(':').Select(t => t.Trim()).Where(t => !string.IsNullOrWhiteSpace(t)).Distinct();
                        foreach (var searchpath in searchpaths)
                        {
                            try
                            {
                                // Entries that are not existing directories are dropped silently;
                                // an exception on one entry skips only that entry.
                                if (Directory.Exists(searchpath))
                                    paths.Add(searchpath);
                            }
                            catch
                            {
                                /* catch malformed env lines*/
                            }
                        }
                    }
                }
                catch
                {
                    // Catch non existent variables or errors on parsing - not a problem
                }

            }
            return paths;
        }

        /// <summary>
        /// Returns at most one directory: the first subfolder match ends the search. Names are used
        /// in LNames order as file patterns, and each folder's own top level is never searched,
        /// only its subfolders and below.
        /// </summary>
        protected IEnumerable<string> SearchPaths(IEnumerable<string> paths,IEnumerable<string> LNames)
                {
            IEnumerable<string> returnvalues=new List<string>() ;

            HashSet<string> hashcoll = new HashSet<string>();
            List<string> directories = new List<string>();
                  

            foreach (string pattern in LNames) {
                var localpaths = new List<string>(paths);

                foreach (string path in localpaths) {
                    // paths is never changed, so this check never skips anything.
                    if (!paths.Contains(path) && directories.Count > 0) continue;
                    try {
                        if (!Directory.Exists(path)) continue;

                        // Looking also on first level subdirectories
                        foreach(var dir in Directory.EnumerateDirectories(path)) {
						// A failure in one subfolder is logged and the search moves on to the next
						// one.
						try {
                                foreach (var item in SearchFiles(dir, pattern)) {
								    var dname = Path.GetDirectoryName(item);
								    if (!hashcoll.Contains (dname)) {
									    hashcoll.Add (dname);
									    directories.Add (dname);
									    // The return below means hashcoll and directories only
									    // ever hold one entry, so the duplicate check never skips
									    // a match.
									    returnvalues = directories;
									    return returnvalues;
								    }
								    Debug.WriteLine(item);
							    }
                        }catch(Exception e) {
                            Debug.WriteLine(e.Message);
                        }
                  }    
                    }catch(Exception e) {
                        Debug.WriteLine(e.Message);
                     }
                }
            }
            // Reached only when nothing matched, and then the list is empty.
            return directories;
        }

        /// <summary>
        /// Recursively searches directories for a pattern starting from a root path, returns a list of locations
        /// that match the pattern.
        /// </summary>
        /// <param name="path">path to search</param>
        /// <param name="pattern">pattern to hit</param>
        /// <returns>List of files</returns>
        private List<string> SearchFiles(string path, string pattern)
        {
            List<string> files = new List<string>();

            try
            {
                files.AddRange(Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly));
                if (files.Count > 0)
                {
                    return files;
                }

                string[] content = Directory.GetDirectories(path);
                foreach (string dir in content)
                    files.AddRange(SearchFiles(dir, pattern));
            }
            catch (UnauthorizedAccessException) { }

            return files;
        }
    }
}
