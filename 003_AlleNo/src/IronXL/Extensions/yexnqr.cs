using System;
using System.IO;
using System.Text;

namespace IronXL.Extensions
{
    /// <summary>
    /// Safe file path handling.
    ///
    /// Provides basic protection against well-known file spoofing hacks
    /// such as "c:\temp\SOMEFILE.txt          .EXE",
    /// "c:\temp\SOMEFILE.EXE\u202e\u200b\u200etxt.EXE", etc.
    /// </summary>
    internal sealed class yexnqr : yexnss
    {
        private string path;
        private static readonly char[] extendedInvalidChars;
        private static readonly char[] basicInvalidChars;

        /// <summary>ctor</summary>
        public yexnqr()
        {
        }

        /// <summary>
        /// create and initialize an object with the given path string
        /// </summary>
        /// <param name="path">the path to store</param>
        public yexnqr(string path)
        {
            this.fgyihn = path;
        }

        static yexnqr()
        {
            // Both sets start with the platform's invalid path characters, and the extra
            // characters are added at the end.
            var invalid = Path.GetInvalidPathChars();

            var length = invalid.Length + 2;
            basicInvalidChars = new char[length];
            Array.Copy(invalid, 0, basicInvalidChars, 0, invalid.Length);
            basicInvalidChars[length - 1] = (char)yexryu.qobowp(2068);
            basicInvalidChars[length - 2] = (char)yexryu.qobowp(299);

            length = invalid.Length + 4;
            extendedInvalidChars = new char[length];
            Array.Copy(invalid, 0, extendedInvalidChars, 0, invalid.Length);
            extendedInvalidChars[length - 1] = (char)yexryu.qobowp(344);
            extendedInvalidChars[length - 2] = (char)yexryu.qobowp(450);
            extendedInvalidChars[length - yexryu.qobowp(4)] = (char)yexryu.qobowp(2068);
            extendedInvalidChars[length - 4] = (char)yexryu.qobowp(299);
        }

        /// <summary>
        /// clean up the given file name and make sure it ends with the expected extension
        ///
        /// throws exception if nothing is left of the name
        /// </summary>
        public string xxysap(string fileName)
        {
            fileName = this.xxysaq(fileName);
            // A null name becomes empty in xxysaq, so it also ends up here and throws.
            if (fileName.Length <= 0)
                throw new yexnpr(yexryt.qobowp(204401));
            // This is an ordinal, case-sensitive match, so the same extension in different casing
            // gets the expected one appended again.
            if (!fileName.EndsWith(yexryt.qobowp(204407), StringComparison.Ordinal))
                fileName += yexryt.qobowp(204407);
            return fileName;
        }

        /// <summary>
        /// clean up the given path: drop the stored prefix, trim unwanted characters
        /// at both ends and replace characters that are not allowed
        /// </summary>
        public string xxysaq(string path)
        {
            if (path == null)
                return string.Empty;

            // The stored prefix is already lower case, so the lowered copy is compared against it,
            // but the cut is made on the original string, so the rest keeps its casing. The prefix
            // is only removed when it starts at position 0.
            var lowered = path.ToLower();
            if (this.path != null && lowered.IndexOf(this.path, StringComparison.Ordinal) == 0)
                path = path.Substring(this.path.Length);

            path = path.Replace(yexryt.qobowp(204333), yexryt.qobowp(204335));
            path = yexnta.hiqmkb(path);

            // Matching characters are stripped from the front, then from the back. A name made
            // only of them becomes empty.
            while (path.Length > 0 && path[0] == yexryu.qobowp(45))
                path = path.Remove(0, 1);

            while (path.Length > 0 && path[path.Length - 1] == yexryu.qobowp(45))
                path = path.Remove(path.Length - 1, 1);

            // Every occurrence is removed, searching again from the start after each removal, so
            // occurrences that join up after a removal are caught too.
            var index = path.IndexOf(yexryt.qobowp(204329), StringComparison.Ordinal);
            while (index >= 0)
            {
                path = path.Remove(index, 1);
                index = path.IndexOf(yexryt.qobowp(204329), StringComparison.Ordinal);
            }

            // Replacement runs last, after trimming and removal, so the edge checks above still
            // see the original characters.
            return uvljow(path, (char)yexryu.qobowp(30));
        }

        /// <summary>
        /// accessor for constructed yexnqr objects, to set or get just the current path (stored in lower case)
        /// </summary>
        public string fgyihn
        {
            get
            {
                return this.path;
            }

            set
            {
                // The path is stored in lower case so the prefix match in xxysaq ignores case.
                this.path = value;
                if (this.path != null)
                    this.path = this.path.ToLower();
            }
        }

        /// <summary>
        /// replace every invalid character in the path with the substitute character
        /// </summary>
        /// <param name="path">the path to rewrite</param>
        /// <param name="substitute">the character to put in place of invalid ones</param>
        /// <returns>the rewritten path</returns>
        private static string uvljow(string path, char substitute)
        {
            StringBuilder builder = null;
            // The builder is only created when something needs replacing; otherwise the input
            // string is returned as it is.
            var index = path.IndexOfAny(extendedInvalidChars);
            if (index >= 0)
            {
                builder = new StringBuilder(path);
                while (index >= 0)
                {
                    // Each invalid character is overwritten in place, so the length never changes
                    // and indexes found in the original string stay valid in the builder.
                    builder[index] = substitute;
                    if (index >= path.Length)
                        index = -1;
                    else
                        index = path.IndexOfAny(extendedInvalidChars, index + 1);
                }

                path = builder.ToString();
            }

            // The length limit is checked after replacement, and an over-long path throws instead
            // of being cut short.
            if (path.Length > yexryu.qobowp(1155))
                throw new PathTooLongException();
            return path;
        }

        /// <summary>
        /// check for some evil bad paths
        ///
        /// will return true if path is ok, false otherwise
        /// </summary>
        /// <param name="path">path to check</param>
        /// <param name="relaxed">true checks only against the basic set of invalid characters</param>
        /// <returns>true if path is ok, false otherwise</returns>
        public static bool uvljow(string path, bool relaxed)
        {
            if (path == null)
                return false;
            // Relaxed mode checks only the basic set and skips the leading-character test.
            if (relaxed)
                return path.IndexOfAny(basicInvalidChars) < 0;
            if (path.IndexOfAny(extendedInvalidChars) >= 0)
                return false;
            // The path is rejected only when this character is at index 0.
            return path.IndexOf((char)yexryu.qobowp(45)) != 0;
        }

        /// <summary>
        /// check for some evil bad paths
        ///
        /// will return true if path is ok, false otherwise
        /// </summary>
        /// <param name="path">path to check</param>
        /// <returns>true if path is ok, false otherwise</returns>
        public static bool uvljow(string path)
        {
            if (path == null)
                return false;
            if (path.IndexOfAny(extendedInvalidChars) >= 0)
                return false;
            return path.IndexOf((char)yexryu.qobowp(45)) != 0;
        }
    }
}
