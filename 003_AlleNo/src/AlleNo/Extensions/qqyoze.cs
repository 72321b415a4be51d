/*
 * Locates files on disk and embedded resources and passes their streams to qqyozq.dvjjts with a
 * destination. slyefs resolves a path through FindFileInProject, which tries the path itself and
 * then several directories in turn, each searched recursively by slyeft. As a last step it copies
 * a match from a parent directory into the base directory and retries once. slyefu does the same
 * for an assembly's manifest resource, which slyefv finds by name suffix.
 */
#nullable enable
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class qqyoze
    {
        /// <summary>
        /// Only failures while opening or copying become false; an exception from FindFileInProject
        /// is thrown before the try and reaches the caller.
        /// </summary>
        public static bool slyefs(string path, string destination)
        {
            var
            foundPath = FindFileInProject(path, true);

            try
            {
                using (var
                fileStream = new FileStream(foundPath, FileMode.Open, FileAccess.Read))
                {
                    qqyozq.dvjjts(fileStream, destination);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Returns the first full path found, trying in order: the path as given, its directory (or
        /// FilePath.qqytfn when it has none), the current directory, the application base
        /// directory, the assembly CodeBase and Location directories, and finally a walk upward
        /// from the base directory. Errors in the directory steps before that walk are swallowed so
        /// the next step runs; trycopy allows one copy-and-retry.
        /// </summary>
        internal static string FindFileInProject(string path, bool trycopy = true)
        {
            var
            fileName = Path.GetFileName(path);

            if (File.Exists(path))
            {
                return path;
            }

            try
            {
                string?
                directory = Path.GetDirectoryName(path);

                while (true)
                {
                    // An empty directory part, as for a bare file name, falls back to
                    // FilePath.qqytfn.
                    directory = string.IsNullOrWhiteSpace(directory) ? FilePath.qqytfn : directory;
                    if (directory != null && Directory.Exists(Path.GetFullPath(directory)))
                    {
                        var
                        matches = slyeft(Path.GetFullPath(directory), fileName, true);

                        if (matches.Count() > 0)
                        {
                            // slyeft runs with stopAtFirstMatch, and First takes the earliest
                            // match in its depth-first order.
                            return matches.Select(f => Path.GetFullPath(f)).First();
                        }
                    }
                    break;
                }
            }
            catch
            {
            }

            try
            {
                var
                currentDirectory = Directory.GetCurrentDirectory();
                if (currentDirectory != null && Directory.Exists(Path.GetFullPath(currentDirectory)))
                {
                    var
                    currentDirectoryMatches = slyeft(Path.GetFullPath(currentDirectory), fileName, true);
                    if (currentDirectoryMatches.Count() > 0)
                    {
                        return currentDirectoryMatches.Select(f => Path.GetFullPath(f)).First();
                    }
                }
            }
            catch
            {
            }
            try
            {
                var
                baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                if (baseDirectory != null && Directory.Exists(Path.GetFullPath(baseDirectory)))
                {
                    var
                    baseDirectoryMatches = slyeft(Path.GetFullPath(baseDirectory), fileName, true);
                    if (baseDirectoryMatches.Count() > 0)
                    {
                        return baseDirectoryMatches.Select(f => Path.GetFullPath(f)).First();
                    }
                }
            }
            catch
            {
            }
            try
            {
                var
                assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                if (assemblyDirectory != null && Directory.Exists(Path.GetFullPath(assemblyDirectory)))
                {
                    var
                    codeBaseMatches = slyeft(Path.GetFullPath(assemblyDirectory), fileName, true);
                    if (codeBaseMatches.Count() > 0)
                    {
                        return codeBaseMatches.Select(f => Path.GetFullPath(f)).First();
                    }
                }
            }
            catch
            {
            }
            try
            {
                var
                assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (assemblyDirectory != null && Directory.Exists(Path.GetFullPath(assemblyDirectory)))
                {
                    var
                    locationMatches = slyeft(Path.GetFullPath(assemblyDirectory), fileName, true);
                    if (locationMatches.Count() > 0)
                    {
                        return locationMatches.Select(f => Path.GetFullPath(f)).First();
                    }
                }
            }
            catch
            {
            }

            // Last resort: walks from the base directory to its parent and so on, at most four
            // directories (upTo 0 to 3). It searches only a level that holds a file matching
            // FilePath.qqytfo.
            var
            dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);

            try
            {
                if (dir != null)
                {
                    // dir moves up to its parent after each pass, so every pass tests the next
                    // level up.
                    for (var
                    upTo = 0;
                    dir != null && upTo < 4; ++upTo, dir = dir.Parent)
                    {
                        if (dir.EnumerateFiles(FilePath.qqytfo).Count() > 0)
                        {
                            var
                            foundFiles = slyeft(dir.FullName, fileName, true);

                            if (foundFiles.Count() <= 0)
                            {
                                // With no match here, the next pass repeats the check one level
                                // up.
                                continue;
                            }

                            // Copying the match into the base directory lets the recursive call
                            // find it in the base-directory step. Passing false there prevents a
                            // second copy, so the recursion goes at most one level deep.
                            if (trycopy)
                            {
                                try
                                {
                                    File.Copy(foundFiles.First(), Path.Combine(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory), fileName));
                                    return FindFileInProject(path, false);
                                }
                                catch
                                {
                                }
                            }

                            // Reached when a marked level has a match but trycopy is false or the
                            // copy threw; the upward search stops here.
                            throw new FileNotFoundException(FilePath.qqytfw + fileName + FilePath.qqytfx, fileName);
                        }
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                // Rethrows the exception raised above for this file. Any other
                // FileNotFoundException from the walk is dropped, and the general one below is
                // thrown instead.
                if (ex.FileName == fileName)
                    throw;
            }

            throw new FileNotFoundException(FilePath.qqytfw + fileName + FilePath.qqytfy, fileName);
        }
        /// <summary>
        /// Depth-first recursive search of directory for searchPattern. With stopAtFirstMatch, a
        /// directory whose own files match returns them without descending, but its parent still
        /// searches the sibling subdirectories.
        /// </summary>
        private static IEnumerable<string> slyeft(string directory, string searchPattern, bool stopAtFirstMatch)
        {
            var
            fileList = new List<string>();

            try
            {
                fileList.AddRange(Directory.GetFiles(directory, searchPattern, SearchOption.TopDirectoryOnly));
                if (stopAtFirstMatch && fileList.Count > 0)
                {
                    return fileList;
                }

                string[]
                subDirectories = Directory.GetDirectories(directory);
                for (
                int i = 0;
                i < subDirectories.Length; ++i)
                {
                    var
                    subDirectory = subDirectories[i];
                    fileList.AddRange(slyeft(subDirectory, searchPattern, stopAtFirstMatch));
                }
            }
            catch (UnauthorizedAccessException)
            {
            }

            // An UnauthorizedAccessException keeps whatever was gathered before it, such as this
            // directory's own files when only listing its subdirectories was denied. Other
            // exceptions pass to the caller.
            return fileList;
        }


        /// <summary>
        /// The stream from slyefv is disposed when the method returns. A failure in qqyozq.dvjjts
        /// is rethrown as qqyoyi, with the original as the inner exception and the file name and
        /// destination in the message.
        /// </summary>
        public static bool slyefu(string fileName, Assembly assembly, string destination)
        {
            using var
            stream = slyefv(fileName, assembly);
            if (stream != null)
            {
                try
                {
                    qqyozq.dvjjts(stream, destination);
                }
                catch (Exception ex)
                {
                    throw new qqyoyi(FilePath.qqytfz + fileName + FilePath.qqyoza + destination, ex);
                }
            }

            return true;
        }



        public static Stream slyefv(string fileName, Assembly assembly)
        {
            var
            manifestResourceNames = assembly.GetManifestResourceNames();

            // Resources are matched by suffix, so a file name also matches longer names that end
            // in it, and the first in manifest order wins.
            string?
            resourceName = manifestResourceNames.FirstOrDefault(x => x.EndsWith(fileName));

            // With no match, the error type depends on whether any resource ends with
            // FilePath.qqyoab: qqyoyj naming that resource if so, otherwise qqyoyf naming the
            // assembly.
            if (string.IsNullOrWhiteSpace(resourceName))
            {
                resourceName = manifestResourceNames.FirstOrDefault(x => x.EndsWith(FilePath.qqyoab));

                if (!string.IsNullOrWhiteSpace(resourceName))
                {
                    throw new qqyoyj(qqytdy.bvtfwe(507446) + resourceName + qqytdy.bvtfwe(507501) + fileName);
                }

                throw new qqyoyf(FilePath.qqyoac + fileName + FilePath.qqyoad + assembly.FullName);
            }

            IronSoftware.Logger.Log(FilePath.qqyoae + fileName + FilePath.qqyoad + assembly.FullName, ConsoleColor.DarkGray);

            return assembly.GetManifestResourceStream(resourceName);
        }
    }
}
