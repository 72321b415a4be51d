/*
 * Loads native libraries for the current platform by building a list of candidate search names and
 * a path resolver, then constructing a NativeLibraryLoader from them. On Windows, probing
 * directories and their architecture subfolders that contain files are appended to the process
 * PATH and used as custom resolver paths. On Linux and macOS, a failed first load is retried once,
 * using directories found by scanning the probing paths' subdirectories for matching files plus
 * "runtimes". The private helpers feed this retry, and IsUsingUwp only shapes the Windows
 * exception path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IronXL.Extensions
{
    internal static class NativeLibraryEmbeddedExtensions
    {
        /// <summary>
        /// Set to true only after the UWP test load in IsUsingUwp succeeds, so a positive result is
        /// cached for the process while a failed test is repeated on the next call.
        /// </summary>
        private static bool PreloadedOnce;

        /// <summary>
        /// Same as the main overload with no UWP reference names, so only the names derived from
        /// applicationName reach the loader.
        /// </summary>
        public static NativeLibraryLoader LoadNativeDependencies(string applicationName, bool allowException, IEnumerable<string> dependencyProbingPath = default) => LoadNativeDependencies(applicationName, Enumerable.Empty<string>(), allowException, dependencyProbingPath);

        public static NativeLibraryLoader LoadNativeDependencies(string applicationName, IEnumerable<string> universalWindowsPlatformReferences, bool allowException, IEnumerable<string> dependencyProbingPath = default)
        {
            string[] fallbackNugetPaths;
            // A null probing list becomes an empty array so the loops and Any() checks below need
            // no null checks.
            if (dependencyProbingPath is null)
                fallbackNugetPaths = Enumerable.Empty<string>().ToArray();
            else
                fallbackNugetPaths = dependencyProbingPath.ToArray();
            if (PlatformDetector.IsPlatform(PlatformKind.Windows))
            {
                // Keeps only references whose lowercased text contains "netcore", then adds
                // applicationName (null becomes "") and applicationName + "\Anycpu", removing
                // duplicates. For example, "App" with no matching references gives ["App",
                // "App\Anycpu"]. The list is never empty, so First() in the error message below
                // always has an element.
                string[] uwpNugetSearchPath = universalWindowsPlatformReferences.Where(d => d.ToLower().Contains("netcore")).Concat(new[] { applicationName ?? "", applicationName + @"\Anycpu" }).Distinct().ToArray();
                LibraryPathResolver resolver = new DefaultLibraryPathResolver();
                string architectureFolder = Environment.Is64BitProcess ? "x64" : "x86";
                List<string> nativeDirectories = new List<string>();
                // Each probing path can add up to two full paths: itself and its "x64" or "x86"
                // subfolder. Each is added only if it exists and holds at least one file. On a
                // 64-bit process, "libs" adds "libs" and "libs\x64" when both have files.
                foreach (string probingPath in fallbackNugetPaths)
                {
                    if (Directory.Exists(probingPath) && Directory.EnumerateFiles(probingPath).Any())
                        nativeDirectories.Add(Path.GetFullPath(probingPath));
                    string architecturePath = Path.Combine(probingPath, architectureFolder);
                    if (Directory.Exists(architecturePath) && Directory.EnumerateFiles(architecturePath).Any())
                        nativeDirectories.Add(Path.GetFullPath(architecturePath));
                }
                if (nativeDirectories.Any())
                {
                    // Appends the found directories to the PATH of this process only, so a
                    // dependent native library can be found by the OS loader. If PATH was null,
                    // the result starts with ";".
                    string previousPath = Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process);
                    string newPath = string.Concat(previousPath, ";", string.Join(";", nativeDirectories));
                    Environment.SetEnvironmentVariable("PATH", newPath, EnvironmentVariableTarget.Process);
                    // Reads PATH back to detect that the change did not take effect. This only
                    // writes a console message, and loading still goes ahead.
                    if (Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process) == previousPath)
                        Console.WriteLine("Unable to update the PATH environment variable.");
                    // The resolver is switched from the default only when at least one directory
                    // with files was found.
                    resolver = new CustomLibraryPathResolver(nativeDirectories);
                }
                try
                {
                    return new NativeLibraryLoader(uwpNugetSearchPath, resolver);
                }
                catch (Exception ex)
                {
                    // The original exception is wrapped in a FileLoadException with the
                    // architecture and first search name only when allowException is true and the
                    // UWP test load fails. Otherwise it is rethrown unchanged. Because of
                    // short-circuiting, IsUsingUwp runs only when allowException is true.
                    if (allowException && !IsUsingUwp())
                    {
                        string architecture = Environment.Is64BitProcess ? "x64" : "x86";
                        throw new FileLoadException(string.Concat(new[]
                        {
                            "Failed to load the ",
                            architecture,
                            " native dependencies from '",
                            uwpNugetSearchPath.First(),
                            "'.",
                            Environment.NewLine,
                            Environment.NewLine,
                            "Please make sure that the required runtime is installed."
                        }), ex);
                    }
                    throw;
                }
            }

            // Platforms other than Windows, Linux or macOS keep this empty search list.
            string[] searchPath = new string[0];
            if (PlatformDetector.IsPlatform(PlatformKind.Linux))
            {
                // Linux keeps reference names containing "appx"; macOS below keeps those
                // containing "privateassets". Both then add applicationName and applicationName +
                // "\Assets\".
                searchPath = universalWindowsPlatformReferences.Where(d => d.ToLower().Contains("appx")).Concat(new[] { applicationName ?? "", applicationName + @"\Assets\" }).Distinct().ToArray();
            }
            else if (PlatformDetector.IsPlatform(PlatformKind.MacOs))
            {
                searchPath = universalWindowsPlatformReferences.Where(d => d.ToLower().Contains("privateassets")).Concat(new[] { applicationName ?? "", applicationName + @"\Assets\" }).Distinct().ToArray();
            }

            LibraryPathResolver result = new DefaultLibraryPathResolver();
            // Unlike the Windows branch, the probing paths are passed as given, without checking
            // that they exist or hold files.
            if (fallbackNugetPaths.Any())
            {
                result = new CustomLibraryPathResolver(fallbackNugetPaths);
            }
            try
            {
                return new NativeLibraryLoader(searchPath, result);
            }
            catch
            {
                // The search names are used as file patterns under the probing paths'
                // subdirectories. With search set to true, at most one directory is returned.
                // "runtimes" is then added as a last relative candidate.
                List<string> fallbackPaths = GetFallbackNativeLibresolvePath(fallbackNugetPaths, new List<string>(), searchPath, true).ToList();
                fallbackPaths.Add("runtimes");
                result = new CustomLibraryPathResolver(fallbackPaths);
                // If this second attempt also fails, its exception reaches the caller with no
                // wrapping.
                return new NativeLibraryLoader(searchPath, result);
            }
        }

        private static List<string> GetNativeLibariesResolvePath(string[] fallbackNugetPaths)
        {
            List<string> result = new List<string>();
            foreach (string pathEnvironmentVariable in fallbackNugetPaths)
            {
                try
                {
                    if (!String.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable(pathEnvironmentVariable)))
                    {
                        {
                            foreach (string directory in Environment.GetEnvironmentVariable(pathEnvironmentVariable).Split(';').Select(d => d.Trim()).Where(d => !String.IsNullOrWhiteSpace(d)).Distinct())
                                try
                                {
                                    if (Directory.Exists(directory))
                                        result.Add(directory);
                                }
                                catch { }
                        }
                    }
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// For each pattern, alwaysWins paths are always scanned, but defaultResult paths are
        /// skipped once any directory has been found. Only subdirectories of each existing probing
        /// path are searched, and each matching file's containing directory is recorded once
        /// through knownDirectories. When search is true, the first new directory ends the whole
        /// search. Errors from any directory are swallowed, and scanning moves on.
        /// </summary>
        private static IEnumerable<string> GetFallbackNativeLibresolvePath(IEnumerable<string> alwaysWins, IEnumerable<string> defaultResult, IEnumerable<string> fallbackSearchPath, bool search)
        {
            HashSet<string> knownDirectories = new HashSet<string>();
            List<string> result = new List<string>();
            foreach (string searchPattern in fallbackSearchPath)
            {
                List<string> probingPaths = new List<string>(alwaysWins);
                probingPaths.AddRange(defaultResult);
                foreach (string normalProbingPath in probingPaths)
                {
                    bool isAlwaysWinning = alwaysWins.Contains(normalProbingPath);
                    if (!isAlwaysWinning && result.Count > 0)
                        continue;
                    try
                    {
                        if (Directory.Exists(normalProbingPath))
                        {
                            foreach (string directory in Directory.EnumerateDirectories(normalProbingPath))
                            {
                                try
                                {
                                    foreach (string dll in SearchSafeDllFilesInPath(directory, searchPattern, search))
                                    {
                                        string directoryName = Path.GetDirectoryName(dll);
                                        if (!knownDirectories.Contains(directoryName))
                                        {
                                            knownDirectories.Add(directoryName);
                                            result.Add(directoryName);
                                            if (search)
                                            {
                                                return result;
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Matches only the top level of path first. If doRecusions is true and something matched,
        /// the search stops there; otherwise every subdirectory is searched the same way, so false
        /// walks the whole tree. Only UnauthorizedAccessException is caught, returning what was
        /// gathered so far; other IO errors reach the caller.
        /// </summary>
        private static List<string> SearchSafeDllFilesInPath(string path, string searchPattern, bool doRecusions)
        {
            List<string> result = new List<string>();
            try
            {
                // filesFound is the same list as result, so files added here are what gets
                // returned.
                List<string> filesFound = result;
                filesFound.AddRange(Directory.GetFiles(path, searchPattern, SearchOption.TopDirectoryOnly));
                if (doRecusions && result.Count > 0)
                {
                    return result;
                }
                foreach (string directory in Directory.GetDirectories(path))
                {
                    result.AddRange(SearchSafeDllFilesInPath(directory, searchPattern, doRecusions));
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            return result;
        }

        private static bool IsUsingUwp()
        {
            // Only a cached success short-circuits; a negative result is never cached.
            if (PreloadedOnce) return true;
            try
            {
                // The loader is disposed right away because the test only checks whether this UWP
                // metadata file can be loaded.
                using (NativeLibraryLoader result = new NativeLibraryLoader(@"NativeLibraryInjection\NativeLibraryInjection.Windows10.UwpTest.winmd"))
                {
                    PreloadedOnce = true;
                }
            }
            catch
            {
            }
            return PreloadedOnce;
        }
    }
}
