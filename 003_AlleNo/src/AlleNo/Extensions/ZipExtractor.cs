using System;
using System.IO;
using System.IO.Compression;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Tools for extracting or configuring resources.
    /// </summary>
    internal sealed class ZipExtractor
    {
        internal static void Extract(Stream stream, string destinationPath)
        {
            // Locking on the path string only stops two extractions at once when they share the
            // same string instance, such as an interned literal.
            var lock_obj = destinationPath;

            lock (lock_obj)
            {
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Read, false))
                    foreach (var entry in archive.Entries)
                    {
                        var destinationFileName = Path.GetFullPath(Path.Combine(destinationPath, entry.FullName));

                        Directory.CreateDirectory(Path.GetDirectoryName(destinationFileName));

                        // Empty files are skipped as well as folders, so a zero-byte file in the
                        // archive is never written.
                        if (entry.Length == 0)
                            continue; // Important for handling directories

                        if (String.IsNullOrEmpty(entry.Name)) {
                            continue;
                        }

                        // Only files that are missing or differ in size are rewritten, so repeated
                        // runs skip files already unpacked.
                        if(System.IO.File.Exists(destinationFileName) == false || new System.IO.FileInfo(destinationFileName).Length != entry.Length)
                            entry.ExtractToFile(destinationFileName, true);
                    }
            }
        }
    }
}
