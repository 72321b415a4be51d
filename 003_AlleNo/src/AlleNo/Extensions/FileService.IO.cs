/*
 * Validates, joins, splits and trims paths whose segments are split on SeparatorChar. IsValidPath
 * rejects backslashes and empty, "." or ".." segments. The other helpers do not check validity, so
 * callers that need it must call IsValidPath first.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Versioning;

namespace AlleNo.Extensions
{
    partial class ConfigPathHelper
    {
        internal static bool IsValidPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            var start = -1;

            // The loop runs one step past the end and treats that step as a separator, so the last
            // segment gets the same checks as the others.
            for (var index = 0; index <= path.Length; index++)
            {
                var ch = index < path.Length ? path[index] : SeparatorChar;
                if (ch == '\\')
                    return false;
                if (ch != SeparatorChar)
                    continue;
                // A separator right after the previous one means an empty segment; this catches
                // "a//b" and a leading or trailing separator.
                if (index == start + 1)
                    return false;
                // Rejects a "." segment. For "a/./b", the check at index 3 has start 1 and path[2]
                // == '.'.
                if (index == start + 2 && path[start + 1] == '.')
                    return false;
                // Rejects a ".." segment. For "a/../b", the check at index 4 has start 1 and both
                // path[2] and path[3] are '.'.
                if (index == start + 3 && path[start + 1] == '.' && path[start + 2] == '.')
                    return false;
                start = index;
            }
            return true;
        }

        internal static string CombinePaths(string first, string second)
        {
            // When either side is null or empty, the other is returned unchanged, so no joining
            // string is added.
            if (string.IsNullOrEmpty(first))
                return second;
            if (string.IsNullOrEmpty(second))
                return first;
            return string.Concat(first, casiu.wamgzf, second);
        }

        internal static string[] SplitPath(string path) => path.Split(SeparatorChar);

        internal static string GetLastSegment(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;
            // For "a/b/c" this returns "c"; a path with no separator is returned whole.
            var num = path.LastIndexOf(SeparatorChar);
            if (num == -1)
                return path;
            return path.Substring(num + 1);
        }
    }
}
