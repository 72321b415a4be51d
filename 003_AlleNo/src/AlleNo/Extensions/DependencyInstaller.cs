/*
 * Locates a named file by probing a fixed sequence of directories, and hands a zip stream, read
 * either from disk or from an assembly's embedded resources, to ZipExtractor. ExtractFromFile
 * resolves its zip through FindFilePath. FindFilePath first tries the path as given. It then
 * searches recursively under the resource's own folder (or a relative "AlleNo" folder), the
 * working directory, the application base directory, and the executing assembly's CodeBase and
 * Location folders. If those fail, it looks for a project folder above the base directory, copies
 * the file into the base directory and searches once more. The extraction methods turn failures
 * inside their try blocks into a false result.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// A dependency configuring utilities library.
    /// </summary>
    internal sealed class DependencyInstaller
    {
        /// <summary>
        /// Extracts the binaries contained in a zip file.
        /// </summary>
        /// <param name="zipFileName">File name of the zip file.</param>
        /// <param name="extractToPath">Path to extract files to.</param>
        public static bool ExtractFromFile(string zipFileName, string extractToPath)
        {
            // FindFilePath is called outside the try, so a FileNotFoundException from it reaches
            // the caller instead of becoming false.
            var zipFilePath = DependencyInstaller.FindFilePath(zipFileName, true);
            try
            {
                // The stream is opened read-only and disposed by the using block whether
                // extraction succeeds or throws. Any exception, including one from the extractor,
                // yields false.
                var stream = new System.IO.FileStream(zipFilePath, FileMode.Open, FileAccess.Read);
                using (stream)
                    ZipExtractor.Extract(stream, extractToPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Each probe stage has its own empty catch, so an exception in one stage just moves the
        /// search on to the next stage. Every stage except the first returns a full path; the first
        /// returns resourceName exactly as given.
        /// </summary>
        internal static string FindFilePath(string resourceName, bool copyToBin = true)
        {
            // Look in current directory.
            var fileName = Path.GetFileName(resourceName);

            // This check uses resourceName with its folder part, resolved against the working
            // directory. Later stages search for the bare file name only.
            if (File.Exists(resourceName))
            {
                return resourceName;
            }

            // Look in the resource's own directory.
            try
            {
                string executionDirectory = Path.GetDirectoryName(resourceName);
                // A bare file name has no folder part, so the relative folder "AlleNo" is
                // searched instead.
                if (string.IsNullOrWhiteSpace(executionDirectory))
                    executionDirectory = $"AlleNo";
            
                if (executionDirectory != null)
                {
                    if (Directory.Exists(Path.GetFullPath(executionDirectory)))
                    {
                        // With searchAll false, the search stops descending at a folder that has a
                        // top-level match. First then takes the earliest match in depth-first
                        // order.
                        var files = FindFile(Path.GetFullPath(executionDirectory), fileName, false);
                        if(files.Count() > 0)
                        {
                            return files
                            .Select(s => Path.GetFullPath(s))
                            .First();
                        }
                    }
                }
            }
            catch
            {
            }

            // Look in the current working directory.
            try
            {
                string executionDirectory = System.IO.Directory.GetCurrentDirectory();

                if (executionDirectory != null)
                {
                    if (Directory.Exists(Path.GetFullPath(executionDirectory)))
                    {
                        var files = FindFile(Path.GetFullPath(executionDirectory), fileName, false);
                        if(files.Count() > 0)
                        {
                            return files
                            .Select(s => Path.GetFullPath(s))
                            .First();
                        }
                    }
                }
            }
            catch
            {
            }

            // Look in bin.
            try
            {
                var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

                if (baseDirectory != null)
                {
                    if (Directory.Exists(Path.GetFullPath(baseDirectory)))
                    {
                        var files = FindFile(Path.GetFullPath(baseDirectory), fileName, false);
                        if(files.Count() > 0)
                        {
                            return files
                            .Select(s => Path.GetFullPath(s))
                            .First();
                        }
                    }
                }
            }
            catch
            {
            }

            // Look in old NuGet package path.
            try
            {
                // CodeBase is a URI-form string, unlike the Location used in the next stage.
                var directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                if (directory != null)
                {
        
                    if (Directory.Exists(Path.GetFullPath(directory)))
                    {
                        var files = FindFile(Path.GetFullPath(directory), fileName, false);
                        if(files.Count() > 0)
                        {
                            return files
                            .Select(s => Path.GetFullPath(s))
                            .First();
                        }   
                    }
           
                }
            }
            catch
            {
            }

  
            // Look in new NuGet package path.
            try
            {
                var assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                if (assemblyDirectory != null)
                {
                    if (Directory.Exists(Path.GetFullPath(assemblyDirectory)))
                    {
                        var files = FindFile(Path.GetFullPath(assemblyDirectory), fileName, false);
                        if(files.Count() > 0)
                        {
                            return files
                            .Select(s => Path.GetFullPath(s))
                            .First();
                        }
                    }
                }
            }
            catch
            {
            }            

            // This fallback checks up to three levels, the base directory and then its parents,
            // for a .csproj file. For a base of proj/bin/Debug, it checks Debug, then bin, then
            // proj.
            var directoryPath = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);

            try
            {
                if (directoryPath != null)
                {
                    for (var i = 0; i < 3 && directoryPath != null; i++)
                    {
                        if (directoryPath.EnumerateFiles("*.csproj").Count() > 0)
                        {
                            // Once a project folder is found, its whole tree is searched for the
                            // file.
                            var projectFiles = FindFile(directoryPath.FullName, fileName, false);
                            if (projectFiles.Count() > 0)
                            {
                                if (copyToBin)
                                {
                                    try
                                    {
                                        // File.Copy does not overwrite here. If the target already
                                        // exists or the copy fails, the empty catch falls through
                                        // to the throw below.
                                        File.Copy(projectFiles.First(), Path.Combine(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory), fileName));

                                        // The recursion passes copyToBin as false, so a second
                                        // miss cannot copy again. The base-directory stage can now
                                        // find the copied file.
                                        return FindFilePath(resourceName, false);
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Reached when the file exists in the project tree but was not
                                // copied, because copyToBin is false or the copy failed.
                                throw new FileNotFoundException("ERROR: Failed to find " + fileName + ". Try executing 'dotnet clean && dotnet build', nuget restore or install a nuget.org binary release.", fileName);
                            }
                        }
                        directoryPath = directoryPath.Parent;
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                // Only the exception carrying this file name is rethrown. Any other
                // FileNotFoundException is dropped and the method ends with the final throw.
                if (ex.FileName == fileName)
                {
                    throw ex;
                }
            }

            // Final outcome when no stage finds the file and the project walk does not throw.
            throw new FileNotFoundException("ERROR: Failed to find " + fileName + ". Try executing 'nuget restore', load Binaries by a Nuget source otherwise by a GitHub Source.", fileName);

        }

        // This function catches UnauthorizedAccessException and returns what is found.
        private static System.Collections.Generic.IEnumerable<string> FindFile(string dirName, string fileName, bool searchAll)
        {
            // Matches accumulate in this list, so whatever was collected before an
            // UnauthorizedAccessException is still returned.
            System.Collections.Generic.List<System.String> found = new System.Collections.Generic.List<string>();
            try
            {
                found.AddRange(System.IO.Directory.GetFiles(dirName, fileName, System.IO.SearchOption.TopDirectoryOnly));
                // A top-level match ends the search for this folder only when searchAll is false.
                // Otherwise every subfolder is visited, and matches from sibling subtrees are all
                // appended, so several paths can come back.
                if (searchAll == false && found.Count > 0) { return (found); }
                var dirs = System.IO.Directory.GetDirectories(dirName);

                // The traversal is depth-first, in the order GetDirectories returns.
                for (int x = 0; x < dirs.Length; x++)
                {
                    found.AddRange(FindFile(dirs[x], fileName, searchAll));
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            return (found);
        }

        /// <summary>
        /// Extracts the binaries from an assembly embedded resource.
        /// </summary>
        /// <param name="resourceName">End of the resource name.</param>
        /// <param name="asm">The assembly to read the resource from.</param>
        /// <param name="fileName">Path to extract files to.</param>
        public static bool ExtractFromResource(string resourceName, Assembly asm, string fileName)
        {
            try
            {
                // A null stream is skipped without extracting anything, so the method still
                // returns true.
                using (var stream = DependencyInstaller.GetResourceStream(resourceName, asm))
                {
                    if (stream != null)
                        ZipExtractor.Extract(stream, fileName);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the stream of an embedded resource.
        /// </summary>
        /// <param name="resourceName">End of the resource name.</param>
        /// <param name="asm">The assembly to read the resource from.</param>
        public static Stream GetResourceStream(string resourceName, Assembly asm)
        {
            var names = asm.GetManifestResourceNames();
            // Single throws if no resource name, or more than one, ends with resourceName. For
            // example, "lib.zip" matches both "A.lib.zip" and "B.lib.zip". Through
            // ExtractFromResource, that exception becomes false.
            var fullResourceName = names.Single(a => a.EndsWith(resourceName));

            return asm.GetManifestResourceStream(fullResourceName);
        }
    }
}
