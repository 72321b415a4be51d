/*
 * Matches wildcard patterns, where * stands for any run and ? for one character, by turning them
 * into anchored regexes; zit reports text holding neither wildcard.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Text.RegularExpressions;

    internal sealed class yexnbk : Regex
    {
        public static string wxydyw(string pattern)
        {
            // Example: a*b? becomes ^a.*b.$.
            return "^" + Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        }
        public static bool zit(string text) => text.IndexOfAny("?*".ToCharArray()) == -1;

        public yexnbk(string pattern) : base(wxydyw(pattern))
        {
        }

        public yexnbk(string pattern, RegexOptions options) : base(wxydyw(pattern), options)
        {
        }
    }
}
