/*
 * Regex built from a shell-style wildcard, anchored at both ends, where * matches any run of
 * characters and ? matches exactly one.
 */
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    sealed class WildcardRegex : Regex
    {
        public static string WildcardToPattern(string wildcard)
        {
            // Escaping first keeps every other character literal. For example, "a*.txt" escapes to
            // "a\*\.txt" and becomes "^a.*\.txt$".
            return '^' + Escape(wildcard)
                                       .Replace(@"\*", ".*")
                                       .Replace(@"\?", ".") + '$';
        }

        public static bool IsWildcardPattern(string pattern)
        {
            // Returns true only when none of these regex metacharacters appears.
            return pattern.IndexOfAny(@"^$()+{}[]|\".ToCharArray()) == -1;
        }

        public WildcardRegex(string wildcard) : base(WildcardToPattern(wildcard)) { }

        public WildcardRegex(string wildcard, RegexOptions options) : base(WildcardToPattern(wildcard), options) { }
    }
}
