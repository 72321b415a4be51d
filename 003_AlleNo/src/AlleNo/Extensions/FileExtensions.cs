/*
 * Copies a file found by a multi-location search, or an embedded manifest resource, to a
 * destination via StreamExtensions.SaveToFile. GetFilePath resolves the source: it tries the
 * literal path, then searches below the path's own directory, the working directory, the app
 * domain base directory and the assembly folder two ways. As a last step it walks up from the base
 * directory. GetAllFiles does each recursive search. Both copy methods turn exceptions into a
 * false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class FileExtensions
    {

        /// <summary>
        /// Returns true only if resolving and copying both finish without an exception, so a
        /// FileNotFoundException from GetFilePath also ends as false.
        /// </summary>
        public static bool SaveToFile(string FilePath, string DestinationFilePath)
        {
            bool WasSaveSuccessful = false;
            try
            {
                // DoCopy true lets GetFilePath copy a file found near the base directory into it
                // before returning.
                var sourcePath = GetFilePath(FilePath, true);
                const FileMode fileMode = FileMode.Open;
                var fileAccess = FileAccess.Read;
                using (var stream = new FileStream(sourcePath, fileMode, fileAccess))
                {
                    StreamExtensions.SaveToFile(stream, DestinationFilePath);
                }

                WasSaveSuccessful = true;
            }
            catch (Exception)
            {
                WasSaveSuccessful = false;
            }
            return WasSaveSuccessful;
        }

        /// <summary>
        /// Gets the filepath of a file, even if cwd is not containing the file.
        /// </summary>
        /// <param name="filePath">Path of the file</param>
        /// <param name="DoCopy">should we try to copy a file we found in parents</param>
        internal static string GetFilePath(string filePath, bool DoCopy = true)
        {
            // Later searches use only the file name, so "data/a.txt" is looked for as "a.txt"
            // anywhere below each candidate root.
            var name = Path.GetFileName(filePath);
            // Runs at most once: it either returns the existing path or breaks.
            while (true)
            {
                if (File.Exists(filePath))
                    return filePath;
                break;
            }

            // Each location has its own try block, so a bad path or I/O error only skips that
            // location.
            try
            {
                var dir = Path.GetDirectoryName(filePath);
                // A bare file name has no directory part, so this search is skipped and the
                // working directory is searched next.
                if (!string.IsNullOrWhiteSpace(dir))
                {
                    dir = Path.GetFullPath(dir);
                    if (Directory.Exists(dir))
                    {
                        var fileList = GetAllFiles(Path.GetFullPath(dir), name, true);
                        // The first entry is a top-level match when one exists, otherwise the
                        // first match in subdirectory enumeration order.
                        if (fileList.Count() > 0) return fileList.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }

            // 2nd priority, try to find by the current directory of process
            try
            {
                var dir = Directory.GetCurrentDirectory();
                if (dir != null)
                {
                    if (Directory.Exists(Path.GetFullPath(dir)))
                    {
                        var fileList = GetAllFiles(Path.GetFullPath(dir), name, true);
                        if (fileList.Count() > 0) return fileList.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }

            // 3rd priority try to find by the appdomain folder
            try
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                if (dir != null)
                {
                    if (Directory.Exists(Path.GetFullPath(dir)))
                    {
                        var fileList = GetAllFiles(Path.GetFullPath(dir), name, true);
                        if (fileList.Count() > 0) return fileList.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }

            // 4th priority, try to find by the directory where current assembly is located
            try
            {
                var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                if (dir != null)
                {
                    if (Directory.Exists(Path.GetFullPath(dir)))
                    {
                        var fileList = GetAllFiles(Path.GetFullPath(dir), name, true);
                        if (fileList.Count() > 0) return fileList.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }

            // 5th priority, try to find by the directory where current assembly is located, but different method
            try
            {
                var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (dir != null)
                {
                    if (Directory.Exists(Path.GetFullPath(dir)))
                    {
                        var fileList = GetAllFiles(Path.GetFullPath(dir), name, true);
                        if (fileList.Count() > 0) return fileList.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }
            // Checks the base directory and at most two ancestors for a folder with a top-level
            // *.Core.dll and the file somewhere beneath it.
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                if (directory != null)
                {
                    for (var i = 0; i < 3; i++)
                    {
                        if (directory == null)
                            break;
                        if (directory.EnumerateFiles("*.Core.dll").Count() > 0
                            && GetAllFiles(directory.FullName, name, true).Count() > 0)
                        {
                            if (DoCopy)
                            {
                                // copy the binary to root domain directory
                                try
                                {
                                    // File.Copy here does not overwrite, so an existing file of
                                    // that name in the base directory makes it throw and control
                                    // reaches the throw below.
                                    File.Copy(
                                        GetAllFiles(directory.FullName, name, true).First(),
                                        Path.Combine(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory), name));
                                    // DoCopy false keeps the recursive lookup from copying again;
                                    // the copy now sits at the base directory's top level, where
                                    // the earlier searches can find it.
                                    return GetFilePath(filePath, false);
                                }
                                catch
                                {
                                }
                            }
                            // FileName is set to name so the catch below recognises this exception
                            // and rethrows it instead of swallowing it.
                            throw new FileNotFoundException(
                                "Could not find the driver file. Make sure " + name + " file is copied to the working directory",
                                name);
                        }
                        directory = directory.Parent;
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                // Other exceptions, and FileNotFoundExceptions naming a different file, are
                // dropped and end in the same exception below.
                if (ex.FileName == name) throw ex;
            }
            throw new FileNotFoundException(
                "Could not find the driver file. Make sure " + name + " file is copied to the working directory",
                name);
        }

        /// <summary>
        /// With useAdaptiveApproach true, a directory with a top-level match returns at once and
        /// its subdirectories are not searched; otherwise all matches are gathered depth-first.
        /// </summary>
        private static List<string> GetAllFiles(string directoryToSearch, string fileName, bool useAdaptiveApproach)
        {
            var fileList = new List<string>();
            try
            {
                // fileName is a search pattern, so wildcards in it can match several names.
                fileList.AddRange(Directory.GetFiles(directoryToSearch, fileName, SearchOption.TopDirectoryOnly));

                if (useAdaptiveApproach && fileList.Count > 0)
                {
                    return fileList;
                }

                // A directory that denies access is skipped inside its own call, so the caller
                // keeps the other results.
                var directories = Directory.GetDirectories(directoryToSearch);
                for (var i = 0; i < directories.Length; i++)
                    fileList.AddRange(GetAllFiles(directories[i], fileName, useAdaptiveApproach));
            }
            catch (UnauthorizedAccessException)
            {
            }

            return fileList;
        }

        /// <summary>
        /// A missing or ambiguous resource name throws in GetResourceStream and gives false; a null
        /// stream writes nothing yet still returns true.
        /// </summary>
        public static bool AssemblyToFile(string filePath, Assembly executingAssembly, string DestinationFilePath)
        {
            try
            {
                using (var executableStream = GetResourceStream(filePath, executingAssembly))
                {
                    if (executableStream != null)
                        StreamExtensions.SaveToFile(executableStream, DestinationFilePath);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static Stream GetResourceStream(string filePath, Assembly executingAssembly)
        {
            // Needs exactly one resource name ending with filePath: resources "A.x.dll" and
            // "B.x.dll" with filePath "x.dll" both match, so Single throws.
            var manifestResourceName = executingAssembly.GetManifestResourceNames().Single(str => str.EndsWith(filePath));
            return executingAssembly.GetManifestResourceStream(manifestResourceName);
        }
    }
}
