/*
 * Lazily yields candidate file paths for a native library. For each non-null custom folder it
 * yields name directly under the folder, then under a win-x64 or win-x86 subfolder. After all
 * custom folders it yields every candidate from PathResolver.Default. Nothing is computed until
 * the sequence is enumerated.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NativeLibraryLoader
{
    internal class SpecificPathResolver : PathResolver
    {
        private List<string> CustomPaths = new List<string>();

        public SpecificPathResolver(string Path)
        {
            CustomPaths.Add(Path);
        }

        /// <summary>
        /// AddRange takes the items at construction, so later changes to Paths are not seen.
        /// </summary>
        public SpecificPathResolver(IEnumerable<string> Paths)
        {
            CustomPaths.AddRange(Paths);
        }

        public override IEnumerable<string> EnumeratePossibleLibraryLoadTargets(string name)
        {
            string x = default;
            string namec = default;
            // The subfolder depends only on process bitness, so a 32-bit process on 64-bit Windows
            // still uses win-x86.
            if (Environment.Is64BitProcess)
            {
                namec = "win-x64";
            }
            else
            {
                namec = "win-x86";
            }

            foreach (var item in CustomPaths)
            {
                if (item is not null)
                {
                    // Example on Windows: folder libs with name foo.dll yields libs\foo.dll, then
                    // libs\win-x64\foo.dll.
                    yield return Path.Combine(item, name);
                    yield return Path.Combine(item, namec, name);
                }
            }

            // Default's targets come after all custom ones, in Default's own order.
            foreach (string item3 in PathResolver.Default.EnumeratePossibleLibraryLoadTargets(name))
            {
                x = item3;
                yield return x;
            }
        }
    }
}
