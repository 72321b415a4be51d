using System.Collections.Generic;
using System.IO;

namespace IronXL.Extensions
{
    /// <summary>
    /// Gets the paths below the specified search folders.
    /// </summary>
    internal sealed class SearchPathLibraryPathProvider : LibraryPathProvider
    {
        private readonly List<string> searchPaths = new List<string>();

        public SearchPathLibraryPathProvider(string searchPath)
        {
            searchPaths.Add(searchPath);
        }

        public SearchPathLibraryPathProvider(IEnumerable<string> paths)
        {
            searchPaths.AddRange(paths);
        }

        /// <summary>
        /// Gets the possible paths for the specified file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>An enumeration of possible paths.</returns>
        public override IEnumerable<string> GetPossiblePaths(string fileName)
        {
            var processArchitecture = System.Environment.Is64BitProcess ? hkocxb.eudxrw("", 57483) : hkocxb.eudxrw("", 60598);
            foreach (var path in searchPaths)
            {
                if (path == null)
                    continue;

                yield return Path.Combine(path, fileName);

                // Then the architecture specific folder
                yield return Path.Combine(path, processArchitecture, fileName);
            }

            foreach (var item in LibraryPathProvider.Default.GetPossiblePaths(fileName))
                yield return item;
        }
    }
}
