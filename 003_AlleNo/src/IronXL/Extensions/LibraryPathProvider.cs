using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal abstract class LibraryPathProvider
    {
        /// <summary>
        /// The default path provider.
        /// </summary>
        public static LibraryPathProvider Default { get; } = new LocalLibraryPathProvider();

        protected LibraryPathProvider()
        {
        }

        /// <summary>
        /// Gets the possible paths for the specified file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>An enumeration of possible paths.</returns>
        public abstract IEnumerable<string> GetPossiblePaths(string fileName);
    }
}
