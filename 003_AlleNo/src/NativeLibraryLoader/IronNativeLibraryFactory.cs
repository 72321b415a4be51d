/*
 * Builds a NativeLibrary for a named native library by choosing candidate file names for the
 * current operating system and a path resolver to search with. On Windows, each custom directory
 * that holds files, and its win-x64 or win-x86 subfolder, is appended to the process PATH and
 * passed to a SpecificPathResolver. Without such directories, a DefaultPathResolver is used. On
 * Linux and macOS, the given paths are tried first; if loading throws, their subdirectories are
 * searched recursively for a matching file, and loading is retried with the first directory found
 * plus the current directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace NativeLibraryLoader
{
    internal static class IronNativeLibraryFactory
    {
        /// <summary>
        /// Passes an empty list of extra names to the full overload, so the candidates are only the
        /// bare name and its platform-suffixed form.
        /// </summary>
        public static NativeLibrary CreateCrossPlatformNative(string LibraryName, bool WindowsUsesMSVCBuild, IEnumerable<string>? Paths = null)
        {
            string[] LibraryNames = Enumerable.Empty<string>().ToArray();

            return CreateCrossPlatformNative(LibraryName, LibraryNames, WindowsUsesMSVCBuild, Paths);
        }

        /// <summary>
        /// Example on Linux: libraryName "foo" with LibraryNames {"libfoo.so", "bar.dll"} gives
        /// names {"libfoo.so", "foo", "foo.so.6"}, because only extra names containing ".so" are
        /// kept and they come before the built-in forms.
        /// </summary>
        public static NativeLibrary CreateCrossPlatformNative(string libraryName, IEnumerable<string> LibraryNames, bool WindowsUsesMSVCBuild, IEnumerable<string>? Paths = null)
        {
            if (Paths == null)
            {
                Paths = Enumerable.Empty<string>();
            }

            var paths = Paths.ToArray();

            string[] names = new string[0];

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                string[] winNames = { libraryName ?? "", libraryName + ".dll" };
                // The ".dll" test is case-insensitive through ToLower, and Distinct drops a repeat
                // such as an extra name that already equals libraryName + ".dll".
                string[] allWinNames = LibraryNames
                    .Where(x => x.ToLower().Contains(".dll"))
                    .Concat(winNames)
                    .Distinct()
                    .ToArray();

                PathResolver resolver = new DefaultPathResolver();

                // The subfolder follows the bitness of the running process, not of the operating
                // system, so a 32-bit process on 64-bit Windows looks in win-x86.
                var currentEnvironmentBitDependentPath = Environment.Is64BitProcess ? "win-x64" : "win-x86";

                var additionalPaths = new List<string>();

                foreach (var customPath in paths)
                {
                    // A directory counts only if it has at least one file directly inside it.
                    // Directory.Exists returns false for a missing path, so EnumerateFiles is
                    // never reached for it.
                    if (Directory.Exists(customPath) && Directory.EnumerateFiles(customPath).Any())
                    {
                        additionalPaths.Add(Path.GetFullPath(customPath));
                    }
                    
                    var runtimesArchPath = Path.Combine(customPath, currentEnvironmentBitDependentPath);
                    if (Directory.Exists(runtimesArchPath) && Directory.EnumerateFiles(runtimesArchPath).Any())
                    {
                        additionalPaths.Add(Path.GetFullPath(runtimesArchPath));
                    }
                }

                if (additionalPaths.Any())
                {
                    const string key = "PATH";
                    // The entries are joined with ";", the Windows PATH separator, and the
                    // process-level PATH is changed, so the loader's PATH search also covers these
                    // directories for the rest of the process.
                    var systemPath = Environment.GetEnvironmentVariable(key, EnvironmentVariableTarget.Process);

                    {
                        //construct new path
                        Environment.SetEnvironmentVariable(
                            key,
                            systemPath + ";" + string.Join(";", additionalPaths),
                            EnvironmentVariableTarget.Process
                        );

                        // If PATH reads back unchanged, a message is printed, but the method
                        // carries on and still uses the specific resolver.
                        if (Environment.GetEnvironmentVariable(key, EnvironmentVariableTarget.Process) == systemPath)
                        {
                            Console.WriteLine("SET FAILED");
                        }

                        //set modified path array
                        resolver = new SpecificPathResolver(additionalPaths);
                    }
                }

                // Windows returns here, so the retry with recursive discovery further down never
                // applies to it.
                return new NativeLibrary(allWinNames, resolver);
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                // On Linux the suffix is ".so.6". On a platform that is neither Linux nor macOS,
                // names stays empty.
                names = LibraryNames.Where(l => l.ToLower().Contains(".so"))
                 .Concat(new[] { libraryName ?? "", libraryName + ".so.6" })
                 .Distinct()
                 .ToArray();
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                names = LibraryNames.Where(l => l.ToLower().Contains(".dylib"))
                 .Concat(new[] { libraryName ?? "", libraryName + ".dylib" })
                 .Distinct()
                 .ToArray();
            }

            PathResolver resolver2 = new DefaultPathResolver();
            // The caller's paths are used as given, with no check that they exist, unlike the
            // Windows branch.
            if (paths.Any())
            {
                resolver2 = new SpecificPathResolver(paths);
            }

            try
            {
                return new NativeLibrary(names, resolver2);
            }
            catch
            {
                // The names are used as Directory.GetFiles search patterns. With TakeFirst true,
                // at most one directory comes back, and "." adds the current working directory. If
                // this second construction throws, the exception reaches the caller.
                var potential = DiscoverNixBinaries(paths, new List<string>(), names, true).ToList();
                potential.Add(".");

                resolver2 = new SpecificPathResolver(potential);

                return new NativeLibrary(names, resolver2);
            }
        }

        /// <summary>
        /// Look at the environment path for 'notable' paths
        /// </summary>
        private static List<string> DiscoverNixEnvironmentPaths(string[] EVNVARS)
        {
            var result = new List<string>();
            for (var i = 0; i < EVNVARS.Length; i++)
            {
                try
                {
                    var resolved = Environment.GetEnvironmentVariable(EVNVARS[i]);
                    if (string.IsNullOrWhiteSpace(resolved))
                    {
                        continue;
                    }
                    // Splits on ':', the Unix PATH separator, trims entries, and drops blank and
                    // duplicate ones. A failure on one entry or one variable is swallowed, so the
                    // others are still checked.
                    foreach (var discovered in resolved
                        .Split(new char[] { ':' }, StringSplitOptions.None)
                        .Select(t => t.Trim())
                        .Where(t => !string.IsNullOrWhiteSpace(t))
                        .Distinct())
                    {
                        try
                        {
                            if (Directory.Exists(discovered))
                            {
                                result.Add(discovered);
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Tries each name in order over each base directory and then each backup directory. Only
        /// the subdirectories of those directories are searched, not files lying directly in them.
        /// Returns the distinct parent directories of the matches.
        /// </summary>
        private static IEnumerable<string> DiscoverNixBinaries(IEnumerable<string> baseDirs, IEnumerable<string> backupDirs, IEnumerable<string> LNames, bool TakeFirst)
        {
            var uniqueDirectories = new HashSet<string>();
            var result = new List<string>();

            foreach (var potentialNativeName in LNames)
            {
                var dirsToSearch = new List<string>(baseDirs);
                dirsToSearch.AddRange(backupDirs);

                foreach (var currentPath in dirsToSearch)
                {
                    // Backup directories are consulted only while nothing has been found yet.
                    if (!baseDirs.Contains(currentPath) && result.Count > 0) continue;

                    try
                    {
                        if (Directory.Exists(currentPath))
                        {
                            foreach (var dir in Directory.EnumerateDirectories(currentPath))
                            {
                                try
                                {
                                    var files = SearchFiles(dir, potentialNativeName, TakeFirst);

                                    foreach (var file in files)
                                    {
                                        var path = Path.GetDirectoryName(file);
                                        if (!uniqueDirectories.Contains(path))
                                        {
                                            uniqueDirectories.Add(path);
                                            result.Add(path);

                                            // With TakeFirst, the search stops at the first new
                                            // directory, even if later names or directories would
                                            // match too.
                                            if (TakeFirst)
                                            {
                                                return result;
                                            }
                                        }

                                        Debug.WriteLine(file);
                                    }
                                }
                                catch (Exception ex2)
                                {
                                    Debug.WriteLine(ex2.Message);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Depth-first search. With takeFirst, it stops descending below a directory that has a
        /// direct match, but it still visits that directory's siblings.
        /// </summary>
        private static List<string> SearchFiles(string path, string pattern, bool takeFirst)
        {
            var results = new List<string>();

            try
            {
                results.AddRange(Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly));

                if (takeFirst && results.Count > 0)
                {
                    return results;
                }

                var directories = Directory.GetDirectories(path);
                foreach (var directory in directories)
                {
                    // An UnauthorizedAccessException in a subdirectory leaves what was gathered so
                    // far. Other exceptions propagate and are caught per directory by the caller.
                    results.AddRange(SearchFiles(directory, pattern, takeFirst));
                }
            }
            catch (UnauthorizedAccessException)
            {
            }

            return results;
        }
    }
}
