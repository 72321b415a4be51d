using System;
using System.IO;

namespace IronXL.Extensions
{
    /// <summary>
    /// File extension methods. E.g. to compare filepaths
    /// </summary>
    internal static class FileExtensions
    {
        #region prefixes

        /// <summary>
        /// Regular prefix added onto a uri. E.g "file:///C:/filexyz.exe" or "file:///C:/"
        /// </summary>
        private const string FilePrefix = "file:///";

        /// <summary>
        /// The prefix put before network paths on file urls. E.g. file://server/share
        /// </summary>
        private const string FileMachinePrefix = "file:";

        #endregion

        /// <summary>
        /// Method that retrieves filepath with or without filename. E.g C:/Users/filexyz.exe or C:/Users/
        /// </summary>
        /// <param name="path">The path that needs to have the filename removed (optional)</param>
        /// <returns>A path without a file, or else a (back)slash alone</returns>
        internal static string GetSlashesFilepath(string path)
        {
            // Attempts to retrieves file path, and removes unneccesary fileName
            string filePath = Path.GetDirectoryName(path);
            // GetDirectoryName returns null for a root such as C:\, so the root itself is returned
            // instead; an empty or invalid path still throws or yields null here.
            if (filePath == null) filePath = Path.GetPathRoot(path);
            return filePath;
        }

        /// <summary>
        /// Returns whether the file parameter (a) is parent to (or the same as) the file parameter (b). E.g. C:\Folder is a parent to C:\Folder\subfolder.
        /// </summary>
        /// <param name="a">Possible parent file</param>
        /// <param name="b">Possible child file</param>
        /// <returns>Whether a is the parent of b</returns>
        internal static bool IsParent(string a, string b)
        {
            // Null checks
            if (string.IsNullOrEmpty(a)) return true;
            // An empty parent counts as holding everything, so the a check must stay first: two
            // empty paths give true, not false.
            if (string.IsNullOrEmpty(b)) return false;

            // Finds the shorter file length (that fits inside the long)
            int shortest = a.Length;

            // Removes the back-slash at the end (if it exists)
            if (a[shortest - 1] == '\\') shortest--;

            // Removes the back-slash at the end (if it exists)
            int longLength = b.Length;
            // Only a trailing back-slash is dropped; a trailing '/' stays and counts toward the
            // length, so "C:/x/" and "C:/x" differ here.
            if (b[longLength - 1] == '\\') longLength--;

            // Returns false if the childFile file is shorter than the Parent file
            if (longLength < shortest) return false;

            // Compares the two files up until the point of common denomination (shortest)
            if (string.Compare(a, 0, b, 0, shortest, StringComparison.OrdinalIgnoreCase) != 0) return false;

            // If both paths have the same length, they are the same path
            if (longLength <= shortest) return true;
            // The character after the shared prefix must be a separator, so C:\panc is not a
            // parent of C:\pancake even though the prefix matches.
            return b[shortest] == '\\'; // returns whether the string has a back-slash after the of common denomination
        }

        /// <summary>
        /// Compares two file names as strings (the second is the same as, or beyond the first). E.g. C:\example is a subdirectory to C:\example\file. 
        /// </summary>
        /// <param name="file1">The first file name, which is a substring inside of file2. E.g. C:\example. NB. Final slash won't be noted</param>
        /// <param name="file2">The second file name within. E.g C:/example/example" would align with "C:/example"</param>
        /// <returns>Whether the two strings align</returns>
        internal static bool IsParentFolderPath(string file1, string file2) => CompareFile(file1, file2, false);

        /// <summary>
        /// Compares two file names as strings (the second is strictly beyond the first). E.g. C:\pancake is not a subdirectory to C:\panc
        /// </summary>
        /// <param name="file1">The first file name, which is a substring inside of file2. E.g. C:\example. NB. Final slash won't be noted</param>
        /// <param name="file2">The second file name within. E.g C:/example/example" would align with "C:/example"</param>
        /// <returns>Whether the two strings align</returns>
        internal static bool IsStrictParentFolderPath(string file1, string file2) => CompareFile(file1, file2, true);

        /// <summary>
        /// Comparison of two paths. Explains whether the file-paths are equal, or whether
        /// the second file path lies inside the first
        /// </summary>
        /// <param name="a">filepath 1</param>
        /// <param name="b">filepath 2</param>
        /// <param name="strict">Whether equal file-paths are not counted as a match</param>
        /// <returns>If the first file-path is equal to, or a parent of the second</returns>
        private static bool CompareFile(string a, string b, bool strict)
        {
            // Null-safety checks
            if (string.IsNullOrEmpty(a)) return true;
            // As in IsParent, an empty a matches any b, even under strict, since this runs before
            // the strict check.
            if (string.IsNullOrEmpty(b)) return false;

            // Set the shortest and longest filePath
            int shortest = a.Length;
            // Unlike IsParent, this compares with '/' only; back-slash paths are matched as plain
            // text with no separator boundary.
            int longest = b.Length;

            // Removes the slash at the end
            if (a[shortest - 1] == '/') shortest--;

            // Removes the slash at the end
            if (b[longest - 1] == '/') longest--;

            // If the first path is longer than the second, return false
            if (shortest > longest) return false;

            // A strict comparison doesn't match paths of the same length
            if (strict && longest == shortest) return false;

            // Jumps out of the method if both filepaths aren't matching
            if (string.Compare(a, 0, b, 0, shortest, StringComparison.OrdinalIgnoreCase) != 0) return false;
            // With strict set, equal lengths have already returned false, so this true is reached
            // only when strict is false.
            if (longest <= shortest) return true;
            // Requires a '/' boundary: "C:/ex" against "C:/example" fails because b[5] is 'a'.
            return b[shortest] == '/';
        }

        /// <summary>
        /// Returns whether a chart is a path seperator (e.g. '/' or '\')
        /// </summary>
        /// <param name="spl">Char to compare with</param>
        private static bool isPathSplash(char spl) => spl == '\\' || spl == '/';

        #region File Search

        /// <summary>
        /// Returns whether a file path starts with a drive. E.g. C:\Example
        /// </summary>
        /// <param name="path">File path to check</param>
        private static bool IsDrivePath(string path)
        {
            // Needs at least "X:" plus a separator, e.g. "C:\" has length 3; the drive letter
            // itself is not checked.
            if (path == null || path.Length < 3) return false;
            if (path[1] != ':') return false;
            return isPathSplash(path[2]);
        }

        /// <summary>
        /// Returns whether a file path is a network path. E.g. \\server\share
        /// </summary>
        /// <param name="path">File path to check</param>
        private static bool IsNetworkPath(string path)
        {
            // The length of 3 rejects a bare "\\" with no server name.
            if (path == null || path.Length < 3) return false;
            if (!isPathSplash(path[0])) return false;
            return isPathSplash(path[1]);
        }

        /// <summary>
        /// Converts a file path to a file url with '/' notation. E.g. C:\Example\File.exe -> file:///C:/Example/File.exe
        /// </summary>
        /// <param name="path">The file path</param>
        internal static string GetFilePath(string path)
        {
            // Drive paths are tested first, so a path matching both forms takes the drive prefix.
            string prefix;
            if (IsDrivePath(path))
            {
                prefix = FilePrefix;
            }
            else if (IsNetworkPath(path))
            {
                prefix = FileMachinePrefix;
            }
            else
            {
                // Relative paths, and null, end up here.
                throw ExceptionHelper.Create("The path is neither a drive path nor a network path.");
            }

            // Only back-slashes are swapped; characters such as spaces or '#' are left unescaped.
            return prefix + path.Replace('\\', '/');
        }

        #endregion

    }

}
