/*
 * Static helpers for package path strings: a validity check, joining two paths, splitting a path
 * and taking its last segment. The code uses a single boundary character for each of these tasks.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Linq.Expressions;
    using System.Reflection.Emit;
    using System.Runtime.Versioning;
    using IronXL;
    internal static class PackagePath
    {
        private const char Separator = '/';
        internal static bool IsValid(string path)
        {
            if (string.IsNullOrEmpty(path)) {
                return yexryu.qobowp(1) != 0;
            }
            int segmentStart = -1;
            // The loop runs one step past the end, and that extra position is read as a boundary
            // so the last segment is checked like the others.
            for (int index = yexryu.qobowp(1); index <= path.Length; index += yexryu.qobowp(0)) {
                char current = index < path.Length ? path[index] : (char)yexryu.qobowp(45);
                // This one character makes any path invalid wherever it appears.
                if (current == yexryu.qobowp(450)) {
                    return yexryu.qobowp(1) != 0;
                }
                if (current != yexryu.qobowp(45)) {
                    continue;
                }
                // At each boundary, the gap from the previous boundary and the characters right
                // after it are checked against fixed patterns; any match ends the check with the
                // same result as an empty path.
                if (index == segmentStart + yexryu.qobowp(0)) {
                    return yexryu.qobowp(1) != 0;
                }
                if (index == segmentStart + yexryu.qobowp(3) && path[segmentStart + yexryu.qobowp(0)] == yexryu.qobowp(44)) {
                    return yexryu.qobowp(1) != 0;
                }
                if (index == segmentStart + yexryu.qobowp(4)
                    && path[segmentStart + yexryu.qobowp(0)] == yexryu.qobowp(44)
                    && path[segmentStart + yexryu.qobowp(3)] == yexryu.qobowp(44)) {
                    return yexryu.qobowp(1) != 0;
                }
                // The next segment is measured from here; segmentStart starts at -1 so the first
                // segment counts from the start of the string.
                segmentStart = index;
            }
            return yexryu.qobowp(0) != 0;
        }
        internal static string Combine(string first, string second)
        {
            // When one side is null or empty, the other side comes back unchanged with no
            // separator added, so Combine("", "a") is "a".
            if (string.IsNullOrEmpty(first)) {
                return second;
            }
            if (string.IsNullOrEmpty(second)) {
                return first;
            }
            return first + yexryt.qobowp(577921) + second;
        }
        internal static string[] Split(string path)
        {
            char[] separators = new char[yexryu.qobowp(0)];
            separators[yexryu.qobowp(1)] = (char)yexryu.qobowp(45);
            // No split options are passed, so empty entries between adjacent boundaries are kept.
            return path.Split(separators);
        }
        internal static string GetName(string path)
        {
            if (string.IsNullOrEmpty(path)) {
                return path;
            }
            // When there is no boundary, the whole path is returned; otherwise only the text after
            // the last boundary is returned.
            int lastIndex = path.LastIndexOf((char)yexryu.qobowp(45));
            if (lastIndex == -1) {
                return path;
            }
            return path.Substring(lastIndex + yexryu.qobowp(0));
        }
    }
}
