/*
 * Extracts a zip archive, from a file or from a stream, into a destination folder, writing each
 * entry under its relative path. Both methods run the same loop. They resolve the entry's full
 * path and reject it through IsInsideFolder if it lands outside the folder. They create its
 * directory, then skip zero-length entries, entries with no file name, and files already on disk
 * with the same size. Any exception is rethrown as paisdx wrapping the original, and files written
 * before a failure stay in place.
 */
using System.Collections.ObjectModel;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions;

/// <summary>
/// Utility class that helps with deployment.
/// </summary>
internal class paisff {
    /// <summary>
    /// Unpacks a zip file to a folder location.
    /// </summary>
    /// <param name="zipFileName">The zip file to unpack.</param>
    /// <param name="destinationFolder"> The destination folder to extract zip contents to.</param>
    public static void kcdowq(string zipFileName, string destinationFolder) {
        // The lock is taken on the string instance passed in, so two calls exclude each other only
        // when they pass the same string object. A null folder throws ArgumentNullException here,
        // outside the try, so it is not wrapped.
        lock (destinationFolder) {
            try {
                using (FileStream zipFile = new FileStream(zipFileName, FileMode.Open, FileAccess.Read)) {
                    using (ZipArchive archive = new ZipArchive(zipFile, ZipArchiveMode.Read, false)) {
                        ReadOnlyCollection<ZipArchiveEntry> allFilesZippedList = archive.Entries;

                        foreach (ZipArchiveEntry one in allFilesZippedList) {
                            // GetFullPath collapses dot segments, so an entry named ../x.dll under
                            // /out resolves to /x.dll and is rejected by the next check.
                            string destinationFilePath = Path.GetFullPath(Path.Combine(destinationFolder, one.FullName));
                            if (!IsInsideFolder(destinationFilePath, destinationFolder)) {
                                throw new InvalidDataException("Zip entry '" + one.FullName + "' resolves outside the destination folder.");
                            }

                            // This runs before the skip checks, so directory entries and empty
                            // files still get their folder created.
                            Directory.CreateDirectory(Path.GetDirectoryName(destinationFilePath));
                            if (one.Length == 0) {
                                continue;
                            }

                            if (string.IsNullOrEmpty(one.Name)) {
                                continue;
                            }

                            // Only sizes are compared, so an existing file with different content
                            // but the same length is kept as it is.
                            if (File.Exists(destinationFilePath)) {
                                long fileSize = new FileInfo(destinationFilePath).Length;
                                if (fileSize == one.Length) {
                                    continue;
                                }
                            }

                            one.ExtractToFile(destinationFilePath, true);
                        }
                    }
                }
            } catch (Exception ex) {
                throw new paisdx(paisfl.wxhjsy(847), ex);
            }
        }
    }

    /// <summary>
    /// Unpacks a stream to a folder location.
    /// </summary>
    /// <param name="stream">The stream to unpack. (Must be a zip)</param>
    /// <param name="destinationFolder">The destination folder to extract zip contents to.</param>
    public static void kcdowr(Stream stream, string destinationFolder) {
        lock (destinationFolder) {
            try {
                // leaveOpen is false, so the caller's stream is disposed when extraction ends.
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Read, false)) {
                    ReadOnlyCollection<ZipArchiveEntry> allFilesZippedList = zip.Entries;

                    foreach (ZipArchiveEntry one in allFilesZippedList) {
                        string destinationFilePath = Path.GetFullPath(Path.Combine(destinationFolder, one.FullName));

                        // The replacement happens before the containment check, so the check sees
                        // the final path.
                        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) == false) {
                            destinationFilePath = destinationFilePath.Replace(paisfl.wxhjsy(882), paisfl.wxhjsy(884));
                        }

                        if (!IsInsideFolder(destinationFilePath, destinationFolder)) {
                            throw new InvalidDataException("Zip entry '" + one.FullName + "' resolves outside the destination folder.");
                        }


                        Directory.CreateDirectory(Path.GetDirectoryName(destinationFilePath));
                        if (one.Length == 0) {
                            continue;
                        }

                        if (string.IsNullOrEmpty(one.Name)) {
                            continue;
                        }

                        if (File.Exists(destinationFilePath)) {
                            long fileSize = new FileInfo(destinationFilePath).Length;
                            if (fileSize == one.Length) {
                                continue;
                            }
                        }

                        one.ExtractToFile(destinationFilePath, true);
                    }
                }
            } catch (Exception ex) {
                throw new paisdx(paisfl.wxhjsy(886), ex);
            }
        }
    }

    /// <summary>
    /// A null or empty folder is taken as the current directory.
    /// </summary>
    private static bool IsInsideFolder(string filePath, string folder) {
        string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? Directory.GetCurrentDirectory() : folder);
        // The trailing separator keeps a sibling such as /out2/a from passing as inside /out,
        // since /out2/a starts with /out but not with /out/.
        if (!Path.EndsInDirectorySeparator(root)) {
            root += Path.DirectorySeparatorChar;
        }

        StringComparison comparison = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        return Path.GetFullPath(filePath).StartsWith(root, comparison);
    }
}
