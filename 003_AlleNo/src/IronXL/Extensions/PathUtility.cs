/*
 * Builds and splits paths delimited by Separator. The Join overloads put Separator between the
 * parts, while GetLastSegment and GetParent cut a path at its last Separator, found by ordinal
 * search.
 */
using System;

namespace IronXL.Extensions
{
    static class PathUtility
    {
        public static readonly string Separator = yexryt.qobowp(260390);

        public static string Join(params string[] parts)
        {
            if (parts == null)
                throw new ArgumentNullException(yexryt.qobowp(260380));

            // string.Join treats null elements as empty strings.
            return string.Join(Separator, parts);
        }

        public static string Join(System.Collections.Generic.IEnumerable<string> parts)
        {
            if (parts == null)
                throw new ArgumentNullException(yexryt.qobowp(260371));

            return string.Join(Separator, parts);
        }

        public static string GetLastSegment(string path)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(path))
                return path;

            var index = path.LastIndexOf(Separator, StringComparison.Ordinal);
            return index == -1 ? path : path.Substring(index + 1);
        }

        public static string GetParent(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            var index = path.LastIndexOf(Separator, StringComparison.Ordinal);
            // A path with no separator has no parent, so this returns null, as it does for null or
            // empty input.
            return index == -1 ? null : path.Substring(0, index);
        }
    }
}
