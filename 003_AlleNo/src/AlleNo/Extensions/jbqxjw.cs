/*
 * Locates a library file on disk by probing a series of directories, and extracts embedded
 * assembly resources to files. sciwvr first accepts the path as given. It then searches
 * recursively under the path's own directory, the current directory, the application base
 * directory, the executing assembly's code base directory and its location directory, returning
 * the first hit. Failing those, it climbs from the base directory through its parents; on a hit it
 * copies the file into the base directory and resolves again without copying. sciwvq copies the
 * resolved file through jbqxki.beoblw, while sciwvu and sciwvt find a manifest resource by name
 * suffix and write it out the same way.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class jbqxjw
    {
        /// <summary>
        /// Only failures while opening or copying the file return false. A FileNotFoundException
        /// from sciwvr on the first line is raised before the try block and reaches the caller.
        /// </summary>
        public static bool sciwvq(string libraryPath, string destinationPath)
        {
            string resolvedPath = sciwvr(libraryPath);
            try
            {
                // The library file is opened read-only, as it is only the copy source.
                using (var stream = new FileStream(resolvedPath, FileMode.Open,
                                                   FileAccess.Read))
                {
                    jbqxki.beoblw(stream, destinationPath);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     Finds a libary path for the running application
        /// </summary>
        /// <returns>Absolute file path to the library.</returns>
        internal static string sciwvr(string libraryPath, bool copyIfFound = true)
        {
            // Only the file name part is used by the directory searches below, so the given
            // directory matters just for the first two probes.
            string fileName = Path.GetFileName(libraryPath);
            // An existing path, relative or absolute, is returned as given without being made
            // absolute.
            if (File.Exists(libraryPath))
            {
                return libraryPath;
            }

            DirectoryInfo directory;

            // Each probe has its own empty catch, so a directory that cannot be read or a path
            // that cannot be resolved just falls through to the next probe.
            try
            {
                string libraryDirectory = Path.GetDirectoryName(libraryPath);
                // A bare name such as "lib.dll" has an empty directory part, so it is searched
                // from ".", the current directory.
                libraryDirectory = string.IsNullOrWhiteSpace(libraryDirectory) ? "." : libraryDirectory;
                if (libraryDirectory != null && Directory.Exists(Path.GetFullPath(libraryDirectory)))
                {
                    var matches = sciwvs(Path.GetFullPath(libraryDirectory), fileName, true);
                    if (matches.Count() > 0)
                    {
                        // The first match wins. Because sciwvs returns early when a directory
                        // itself holds the file, a copy in the probed directory is preferred over
                        // copies deeper down.
                        return matches.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
            }

            try
            {
                string currentDirectory = Directory.GetCurrentDirectory();
                if (currentDirectory != null && Directory.Exists(Path.GetFullPath(currentDirectory)))
                {
                    var matches = sciwvs(Path.GetFullPath(currentDirectory), fileName, true);
                    if (matches.Count() > 0)
                    {
                        return matches.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
            }

            try
            {
                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                if (baseDirectory != null && Directory.Exists(Path.GetFullPath(baseDirectory)))
                {
                    var matches = sciwvs(Path.GetFullPath(baseDirectory), fileName, true);
                    if (matches.Count() > 0)
                    {
                        return matches.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
            }

            try
            {
                // CodeBase is a URI string rather than a plain path; if its directory part cannot
                // be turned into an existing full path, this probe is skipped.
                string codeBaseDirectory =
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly()
                                                  .GetName()
                                                  .CodeBase);
                if (codeBaseDirectory != null && Directory.Exists(Path.GetFullPath(codeBaseDirectory)))
                {
                    var matches = sciwvs(Path.GetFullPath(codeBaseDirectory), fileName, true);
                    if (matches.Count() > 0)
                    {
                        return matches.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
            }

            try
            {
                string assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (assemblyDirectory != null && Directory.Exists(Path.GetFullPath(assemblyDirectory)))
                {
                    var matches = sciwvs(Path.GetFullPath(assemblyDirectory), fileName, true);
                    if (matches.Count() > 0)
                    {
                        return matches.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
            }

            // As a last resort, the search walks upward from the base directory through each
            // parent until Parent becomes null at the file system root.
            directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);


            try
            {
                while (directory != null)
                {
                    for (int k = 0; k < 8; k++)
                    {
                        // A directory with no files at its own top level is skipped without
                        // searching its subdirectories.
                        if (directory.EnumerateFiles("*.*").Count() > 0)
                        {
                            var matches = sciwvs(directory.FullName, fileName, true);
                            if (matches.Count() > 0)
                            {
                                if (copyIfFound)
                                {
                                    try
                                    {
                                        // File.Copy without overwrite throws if a file of that
                                        // name already exists in the base directory; the empty
                                        // catch then falls through to the throw below.
                                        File.Copy(matches.First(), Path.Combine(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory), fileName));
                                        // The recursive call with copyIfFound false finds the new
                                        // copy in the base directory probe, and the false flag
                                        // prevents a second copy attempt.
                                        return sciwvr(libraryPath, false);
                                    }
                                    catch
                                    {
                                    }
                                }

                                // Reached when a match exists but copying was turned off or
                                // failed. The exception carries fileName, so the catch below lets
                                // it through.
                                throw new FileNotFoundException("Could not find library file (" + fileName + ") in any subdirectory of:" + Environment.NewLine + Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory), fileName);
                            }
                        }
                    }

                    directory = directory.Parent;
                }
            }
            catch (FileNotFoundException ex)
            {
                // Only a not-found error naming this library is passed on; other
                // FileNotFoundExceptions fall to the final throw. Exceptions of other types from
                // the walk are not caught here.
                if (ex.FileName == fileName)
                {
                    throw ex;
                }
            }

            // Reached when the upward walk ends without any match.
            throw new FileNotFoundException("Could not find library file (" + fileName + ") in any subdirectory of:" + Environment.NewLine + Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory) + Environment.NewLine + "Neither in any of the common runtime software directories:" + AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        /// <summary>
        ///     Finds the specified file in the specified directory.
        /// </summary>
        /// <param name="rootDirectory">Root directory to begin search.</param>
        /// <param name="fileName">File by name to search for.</param>
        /// <param name="stopAtFirstMatch">Return as soon as a directory holds a match.</param>
        /// <returns>IEnumerable of all results or empty if nothing is found.</returns>
        private static System.Collections.Generic.IEnumerable<string> sciwvs(string rootDirectory, string fileName,
                                                                   bool stopAtFirstMatch)
        {
            System.Collections.Generic.List<string> results = new System.Collections.Generic.List<string>();

            try
            {
                // GetFiles matches the name as a search pattern in this directory only; the
                // recursion below covers the subdirectories.
                results.AddRange(Directory.GetFiles(rootDirectory, fileName,
                                                   SearchOption.TopDirectoryOnly));
                // A match here returns before any subdirectory is visited. A subdirectory without
                // a match still searches all its children, so sibling branches can each add
                // results.
                if (stopAtFirstMatch && results.Count > 0)
                {
                    return results;
                }

                var subDirectories = Directory.GetDirectories(rootDirectory);
                for (int k = 0; k < subDirectories.Length; k++)
                {
                    var subDirectory = subDirectories[k];
                    results.AddRange(sciwvs(subDirectory, fileName, stopAtFirstMatch));
                }
            }
            catch (UnauthorizedAccessException)
            {
            }

            // If access is denied partway, the results gathered so far are still returned rather
            // than an error.
            return results;
        }

        /// <summary>
        ///     Copies the specified embedded resource out to file.
        /// </summary>
        /// <param name="resourceName">Name of the resource.</param>
        /// <param name="assembly">The assembly holding the resource.</param>
        /// <param name="filePath">The file.</param>
        public static bool sciwvt(string resourceName, Assembly assembly, string filePath)
        {
            // sciwvu throws jbqxje when no resource name matches, and that error reaches the
            // caller unwrapped; only failures while writing are wrapped in jbqxjd.
            using (Stream resourceStream = sciwvu(resourceName, assembly))
            {
                if (resourceStream != null)
                {
                    try
                    {
                        jbqxki.beoblw(resourceStream, filePath);
                    }
                    catch (Exception ex)
                    {
                        throw new jbqxjd("Failed to save file \"" + resourceName + "\" to path:" + filePath, ex);
                    }
                }
                // True is returned even when the stream is null and nothing was written.
                return true;
            }
        }

        /// <summary>
        ///     Opens the embedded resource whose name ends with the specified name.
        /// </summary>
        /// <param name="resourceName">Name of the resource.</param>
        /// <param name="assembly">The assembly holding the resource.</param>
        public static Stream sciwvu(string resourceName, Assembly assembly)
        {
            var resourceNames = assembly.GetManifestResourceNames();
            // The first manifest resource whose full name ends with the given name is used, so
            // "x.dll" matches "Root.Folder.x.dll". If several names end the same way, the
            // assembly's listing order decides.
            string fullResourceName = resourceNames.FirstOrDefault(candidate => candidate.EndsWith(resourceName));
            if (string.IsNullOrWhiteSpace(fullResourceName))
            {
                throw new jbqxje("Failed to find embedded library resource " + resourceName + " in assembly " + assembly.FullName);
            }

            IronSoftware.Logger.Log("Found embedded library resource " + resourceName + " on assembly " + assembly.FullName, System.ConsoleColor.Yellow);
            // The caller owns and must dispose the returned stream; sciwvt does so with a using
            // block.
            return assembly.GetManifestResourceStream(fullResourceName);
        }
    }
}
