/*
 * Builds display strings by joining fixed text fragments, fetched by number from esasdp.repwcw,
 * with values from an esasbr or with plain arguments. Several methods fill a string array at slots
 * chosen by esasdq.repwcz and join it with string.Concat, which treats a slot left unfilled (null)
 * as empty text. Three private helpers clean up the inserted values, and each turns null or empty
 * input into string.Empty. Methods with an optional suffix append a separator fragment and the
 * suffix only when the suffix is non-empty.
 */
#nullable enable
using IronXL;
namespace AlleNo.Extensions
{
    internal static class esasaa
    {
        /// <summary>
        /// Joins info.rcaabp unchanged with info.rcaabq and info.rcaabu, both passed through
        /// AppendMissingMarker, among three fixed fragments; there is no suffix parameter.
        /// </summary>
        public static string fbhsnx(esasbr info)
        {
            // The array length and every slot index come from esasdq.repwcz, so the order of the
            // joined text follows those values, not the order of the assignments below.
            string[] parts = new string[esasdq.repwcz(4)];
            parts[esasdq.repwcz(0)] = esasdp.repwcw(2793);
            parts[esasdq.repwcz(1)] = info.rcaabp;
            parts[esasdq.repwcz(5)] = esasdp.repwcw(2754);
            parts[esasdq.repwcz(6)] = AppendMissingMarker(info.rcaabq);
            parts[esasdq.repwcz(7)] = esasdp.repwcw(3503);
            parts[esasdq.repwcz(8)] = AppendMissingMarker(info.rcaabu);
            return string.Concat(parts);
        }
        /// <summary>
        /// Puts info.rcaabp in upper case using the current culture, so a null rcaabp throws
        /// NullReferenceException here; info.rcaabx goes through TrimTrailingCharacter first.
        /// </summary>
        public static string fbhsny(esasbr info, string? suffix = null)
        {
            string[] parts = new string[esasdq.repwcz(8)];
            parts[esasdq.repwcz(0)] = esasdp.repwcw(3557);
            parts[esasdq.repwcz(1)] = info.rcaabp.ToUpper();
            parts[esasdq.repwcz(5)] = esasdp.repwcw(3208);
            parts[esasdq.repwcz(6)] = TrimTrailingCharacter(info.rcaabx);
            parts[esasdq.repwcz(7)] = esasdp.repwcw(3920);
            string text = string.Concat(parts);
            // Null and empty suffix are treated alike: the text is returned without the separator
            // fragment.
            if (!string.IsNullOrEmpty(suffix))
            {
                text = text + esasdp.repwcw(3986) + suffix;
            }
            return text;
        }
        /// <summary>
        /// Same shape as fbhsny, but with different fragments, rcaabp kept as is, and rcaabq passed
        /// through AppendMissingMarker.
        /// </summary>
        public static string fbhsnz(esasbr info, string? suffix = null)
        {
            string[] parts = new string[esasdq.repwcz(8)];
            parts[esasdq.repwcz(0)] = esasdp.repwcw(3991);
            parts[esasdq.repwcz(1)] = info.rcaabp;
            parts[esasdq.repwcz(5)] = esasdp.repwcw(3685);
            parts[esasdq.repwcz(6)] = AppendMissingMarker(info.rcaabq);
            parts[esasdq.repwcz(7)] = esasdp.repwcw(3762);
            string text = string.Concat(parts);
            if (!string.IsNullOrEmpty(suffix))
            {
                text = text + esasdp.repwcw(3800) + suffix;
            }
            return text;
        }
        public static string fbhsoa(esasbr info, string? suffix = null)
        {
            // Shortest form: rcaabp, one fragment and the marked rcaabq, joined directly without
            // an array.
            string text = info.rcaabp + esasdp.repwcw(3805) + AppendMissingMarker(info.rcaabq);
            if (!string.IsNullOrEmpty(suffix))
            {
                text = text + esasdp.repwcw(4181) + suffix;
            }
            return text;
        }
        /// <summary>
        /// Works from caller-supplied name, count and details rather than an esasbr.
        /// </summary>
        public static string fbhsob(string name, int count, string details, string? suffix = null)
        {
            string[] parts = new string[esasdq.repwcz(12)];
            parts[esasdq.repwcz(0)] = esasdp.repwcw(4182);
            parts[esasdq.repwcz(1)] = name;
            parts[esasdq.repwcz(5)] = esasdp.repwcw(4279);
            // Uses a fragment as a composite format string for count, so that fragment must hold a
            // valid placeholder for one argument, or string.Format throws FormatException.
            parts[esasdq.repwcz(6)] = string.Format(esasdp.repwcw(4237), count);
            parts[esasdq.repwcz(7)] = esasdp.repwcw(4322);
            parts[esasdq.repwcz(8)] = details;
            parts[esasdq.repwcz(4)] = esasdp.repwcw(4912);
            string text = string.Concat(parts);
            if (!string.IsNullOrEmpty(suffix))
            {
                text = text + esasdp.repwcw(5104) + suffix;
            }
            return text;
        }
        /// <summary>
        /// Returns one fragment when flag is null and another for both true and false; beyond
        /// HasValue, the value of flag is never read.
        /// </summary>
        public static string fbhsoc(bool? flag = null)
        {
            if (!flag.HasValue)
            {
                return esasdp.repwcw(5109);
            }
            return esasdp.repwcw(4669);
        }
        public static string fbhsod(string first, string second)
        {
            string[] parts = new string[esasdq.repwcz(8)];
            parts[esasdq.repwcz(0)] = esasdp.repwcw(4836);
            // The arguments are placed crosswise: second goes into slot repwcz(1) and first into
            // slot repwcz(6).
            parts[esasdq.repwcz(1)] = second;
            parts[esasdq.repwcz(5)] = esasdp.repwcw(5624);
            parts[esasdq.repwcz(6)] = first;
            parts[esasdq.repwcz(7)] = esasdp.repwcw(5577);
            return string.Concat(parts);
        }
        public static string fbhsoe(int first, int second)
        {
            // Both integers are formatted through one fragment used as a format string, and the
            // result is wrapped between two more fragments.
            return esasdp.repwcw(5164) + string.Format(esasdp.repwcw(5134), first, second) + esasdp.repwcw(5191);
        }
        /// <summary>
        /// Removes at most one of two fragments from the end, checking repwcw(5781) first, then
        /// removes a further fragment if the string now ends with it; null or empty input gives
        /// string.Empty.
        /// </summary>
        private static string TrimKnownSuffix(string? value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                string text = value;
                if (text.EndsWith(esasdp.repwcw(5781)))
                {
                    // How many characters are cut for each match comes from esasdq.repwcz, not
                    // from the length of the matched fragment.
                    text = text.Substring(esasdq.repwcz(0), text.Length - esasdq.repwcz(4));
                }
                else if (text.EndsWith(esasdp.repwcw(5786)))
                {
                    text = text.Substring(esasdq.repwcz(0), text.Length - esasdq.repwcz(8));
                }
                // This check runs whether or not one of the branches above trimmed, so one call
                // can trim twice.
                if (text.EndsWith(esasdp.repwcw(5856)))
                {
                    text = text.Substring(esasdq.repwcz(0), text.Length - esasdq.repwcz(1));
                }
                return text;
            }
            return string.Empty;
        }
        /// <summary>
        /// Cuts repwcz(1) characters once when the value ends with fragment repwcw(5858); null or
        /// empty input gives string.Empty.
        /// </summary>
        private static string TrimTrailingCharacter(string? value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (value.EndsWith(esasdp.repwcw(5858)))
                {
                    value = value.Substring(esasdq.repwcz(0), value.Length - esasdq.repwcz(1));
                }
                return value;
            }
            return string.Empty;
        }
        /// <summary>
        /// A value that already contains repwcw(5860) is returned unchanged. Otherwise repwcw(5883)
        /// is added only if the value doesn't already end with it, and then repwcw(5860) is
        /// appended. A second call on the output therefore changes nothing.
        /// </summary>
        private static string AppendMissingMarker(string? value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!value.Contains(esasdp.repwcw(5860)))
                {
                    if (!value.EndsWith(esasdp.repwcw(5883)))
                    {
                        value += esasdp.repwcw(5883);
                    }
                    value += esasdp.repwcw(5860);
                }
                return value;
            }
            return string.Empty;
        }
    }
}
