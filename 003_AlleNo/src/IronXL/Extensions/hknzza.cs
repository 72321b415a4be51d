/*
 * Extracts each archive entry from the stream into a directory, skipping entries that resolve
 * outside it and rewriting a file only when it is missing or its length differs from the entry's
 * size.
 */
using System;
using System.IO;

namespace IronXL.Extensions
{
    internal sealed class hknzza
    {
        internal static void dglvwo(Stream stream, string directory)
        {
            lock (directory)
            {
                string baseDirectory = Path.GetFullPath(Path.Combine(directory, "."));
                // The trailing separator stops a sibling such as "data2" from passing the prefix
                // test for the base "data".
                if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                    baseDirectory += Path.DirectorySeparatorChar;
                using (var zippyZip = new hknzzc(stream, hknzzb.ReadOption, false))
                    foreach (var crtCmp in zippyZip.eyayjw)
                    {
                        string fullPath = Path.GetFullPath(Path.Combine(directory, crtCmp.bkyftg));
                        if (!fullPath.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase))
                            continue;
                        Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                        // Entries of size zero or with no file name are not written.
                        if (crtCmp.bkyftf != 0 && !string.IsNullOrEmpty(crtCmp.Name))
                            if (!File.Exists(fullPath) || new FileInfo(fullPath).Length != crtCmp.bkyftf)
                                crtCmp.rqcyld(Path.GetFullPath(directory), true);
                    }
            }
        }
    }
}
