using System.Collections.Generic;
using System.IO;

namespace IronXL.Extensions
{
    /// <summary>
    /// Gets the local file system paths.
    /// </summary>
    internal sealed class LocalLibraryPathProvider : LibraryPathProvider
    {
        /// <summary>
        /// Gets the possible paths for the specified file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>An enumeration of possible paths.</returns>
        public override IEnumerable<string> GetPossiblePaths(string fileName)
        {
            if (!string.IsNullOrEmpty(hknzys.dnmaek))
            {
                yield return Path.Combine(hknzys.dnmaek, fileName);
            }

            yield return fileName;

            if (TryGetAdditionalPaths(fileName, out var potentialPath, out var useHttpPath))
            {
                if (potentialPath != null)
                {
                    yield return potentialPath;
                }

                if (useHttpPath != null)
                {
                    yield return useHttpPath;
                }
            }
        }

        private bool TryGetAdditionalPaths(string fileName, out string primaryPath, out string secondaryPath)
        {
            primaryPath = null;
            secondaryPath = null;
            return false;
        }
    }
}
