/*
 * Turns a .NET culture's date and time patterns into output format strings. ConvertFormat starts
 * with a prefix that GetLocalePrefix picks for the culture. It splits the input pattern with
 * FormatTokenizer into delimited blocks and runs of one repeated character. Each token is
 * rewritten through the tokenReplacements table or copied unchanged, then a fixed suffix is
 * appended and the whole string is trimmed. Both lookup tables and the logger are static and built
 * once by the static constructor, so callers need no setup call. GetDateFormat, GetTimeFormat and
 * GetDateTimeFormat fetch the input patterns from DateTimePatterns by style number.
 */
using System.Text;
using IronXL;
using IronXL.Extensions;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
namespace IronXL.Extensions
{
    internal sealed class DateFormatConverter
    {
        /// <summary>
        /// Splits a format string into tokens from left to right. A token is either a block that
        /// starts with the delimiter character and runs through the next one, or a run of one
        /// repeated character, so every input character lands in exactly one token.
        /// </summary>
        public class FormatTokenizer
        {
            private string format;
            /// <summary>
            /// Index of the next unread character. It only moves forward, so an instance can be
            /// read through once and a fresh tokenizer is needed to start over.
            /// </summary>
            private int position;
            public FormatTokenizer(string format)
            {
                this.format = format;
            }
            /// <summary>
            /// Returns the next token, or null once the whole string is consumed. A returned token
            /// is never empty, because the first character is always taken. A null format throws
            /// NullReferenceException here on the first call.
            /// </summary>
            public string NextToken()
            {
                if (position >= format.Length)
                {
                    return null;
                }
                int start = position;
                char current = format[position];
                ++position;
                // A delimiter opens a block that is returned as one token whatever characters it
                // holds, so runs inside it are not split further.
                if (current == yexryu.qobowp(42))
                {
                    // read a delimited block, including its closing delimiter
                    while (position < format.Length && format[position] != yexryu.qobowp(42))
                    {
                        ++position;
                    }
                    // The closing delimiter is consumed only if one exists. An unterminated block
                    // takes the rest of the string: a delimiter followed by three characters and
                    // no closer yields one four-character token.
                    if (position < format.Length)
                    {
                        ++position;
                    }
                    return format.Substring(start, position - start);
                }
                // read a run of the same character
                while (position < format.Length && format[position] == current)
                {
                    ++position;
                }
                // For input with no delimiter characters, "yyMMdd" comes back as "yy", "MM" and
                // "dd" over three calls, and "yyy" is one token, not three.
                return format.Substring(start, position - start);
            }
            /// <summary>
            /// Collects every token in order. An empty string gives an empty array.
            /// </summary>
            public static string[] Tokenize(string format)
            {
                var tokens = new List<string>();
                var tokenizer = new FormatTokenizer(format);
                string token;
                while ((token = tokenizer.NextToken()) != null)
                {
                    tokens.Add(token);
                }
                return tokens.ToArray();
            }
            /// <summary>
            /// Rebuilds the token list from the stored format rather than from position, so it
            /// reports every token even after NextToken calls have consumed some. Each token is
            /// wrapped between two fixed strings, and tokens are separated by a third.
            /// </summary>
            public override string ToString()
            {
                var builder = new StringBuilder();
                var tokenizer = new FormatTokenizer(format);
                string token;
                while ((token = tokenizer.NextToken()) != null)
                {
                    if (builder.Length > 0)
                    {
                        builder.Append(yexryt.qobowp(264581));
                    }
                    builder.Append(yexryt.qobowp(264582)).Append(token).Append(yexryt.qobowp(264576));
                }
                return builder.ToString();
            }
        }
        /// <summary>
        /// Maps a whole token to its replacement. ConvertFormat looks up the complete token, so a
        /// key only matches a run of exactly that length. Some values are empty, which drops those
        /// tokens from the output.
        /// </summary>
        private static Dictionary<string, string> tokenReplacements;
        /// <summary>
        /// Maps a culture name, or its first two characters, to the text ConvertFormat puts before
        /// the converted pattern. Lookups use the lowercased name, so only lower-case keys can
        /// match.
        /// </summary>
        private static Dictionary<string, string> localePrefixes;
        /// <summary>
        /// Receives a message from GetLocalePrefix when no prefix is found for a culture.
        /// </summary>
        private static yexpqt logger;
        /// <summary>
        /// All keys must differ. The collection initializer calls Add for each pair, and a repeated
        /// key throws ArgumentException inside the static constructor, which leaves the whole class
        /// failing with TypeInitializationException.
        /// </summary>
        private static Dictionary<string, string> CreateTokenReplacements()
        {
            return new Dictionary<string, string>
            {
                { yexryt.qobowp(266910), yexryt.qobowp(266901) },
                { yexryt.qobowp(266896), yexryt.qobowp(266924) },
                { yexryt.qobowp(266920), yexryt.qobowp(266924) },
                { yexryt.qobowp(266917), yexryt.qobowp(266919) },
                { yexryt.qobowp(266913), "" },
                { yexryt.qobowp(266915), "" },
                { yexryt.qobowp(266941), yexryt.qobowp(266943) },
                { yexryt.qobowp(266933), yexryt.qobowp(266935) },
                { yexryt.qobowp(266829), yexryt.qobowp(266831) },
                { yexryt.qobowp(266825), yexryt.qobowp(266826) },
                { yexryt.qobowp(266823), yexryt.qobowp(266817) },
                { yexryt.qobowp(266819), yexryt.qobowp(266844) },
                { yexryt.qobowp(266841), yexryt.qobowp(266843) },
                { yexryt.qobowp(266837), yexryt.qobowp(266838) },
                { yexryt.qobowp(266835), yexryt.qobowp(266863) }
            };
        }
        /// <summary>
        /// The same distinct-key rule applies here. Several entries pass the same argument for
        /// their value, so different cultures can share one prefix.
        /// </summary>
        private static Dictionary<string, string> CreateLocalePrefixes()
        {
            return new Dictionary<string, string>
            {
                { yexryt.qobowp(266859), yexryt.qobowp(266852) },
                { yexryt.qobowp(266879), yexryt.qobowp(266872) },
                { yexryt.qobowp(266864), yexryt.qobowp(266766) },
                { yexryt.qobowp(266753), yexryt.qobowp(266783) },
                { yexryt.qobowp(266774), yexryt.qobowp(266796) },
                { yexryt.qobowp(266791), yexryt.qobowp(266813) },
                { yexryt.qobowp(266805), yexryt.qobowp(266803) },
                { yexryt.qobowp(266698), yexryt.qobowp(266688) },
                { yexryt.qobowp(266715), yexryt.qobowp(266705) },
                { yexryt.qobowp(266728), yexryt.qobowp(266726) },
                { yexryt.qobowp(266745), yexryt.qobowp(266743) },
                { yexryt.qobowp(266638), yexryt.qobowp(266628) },
                { yexryt.qobowp(266655), yexryt.qobowp(266645) },
                { yexryt.qobowp(266668), yexryt.qobowp(266666) },
                { yexryt.qobowp(266685), yexryt.qobowp(266683) },
                { yexryt.qobowp(266674), yexryt.qobowp(266568) },
                { yexryt.qobowp(266563), yexryt.qobowp(266585) },
                { yexryt.qobowp(266576), yexryt.qobowp(266606) },
                { yexryt.qobowp(266593), yexryt.qobowp(266594) },
                { yexryt.qobowp(266618), yexryt.qobowp(266608) },
                { yexryt.qobowp(266504), yexryt.qobowp(266501) },
                { yexryt.qobowp(266524), yexryt.qobowp(266521) },
                { yexryt.qobowp(266512), yexryt.qobowp(266541) },
                { yexryt.qobowp(266532), yexryt.qobowp(266529) },
                { yexryt.qobowp(266552), yexryt.qobowp(266549) },
                { yexryt.qobowp(266444), yexryt.qobowp(266441) },
                { yexryt.qobowp(266432), yexryt.qobowp(266461) },
                { yexryt.qobowp(266452), yexryt.qobowp(266449) },
                { yexryt.qobowp(266472), yexryt.qobowp(266469) },
                { yexryt.qobowp(266492), yexryt.qobowp(266490) },
                { yexryt.qobowp(266482), yexryt.qobowp(266376) },
                { yexryt.qobowp(266371), yexryt.qobowp(266393) },
                { yexryt.qobowp(266384), yexryt.qobowp(266414) },
                { yexryt.qobowp(266401), yexryt.qobowp(266431) },
                { yexryt.qobowp(266422), yexryt.qobowp(266419) },
                { yexryt.qobowp(266314), yexryt.qobowp(266311) },
                { yexryt.qobowp(266334), yexryt.qobowp(266324) },
                { yexryt.qobowp(266348), yexryt.qobowp(266346) },
                { yexryt.qobowp(266365), yexryt.qobowp(266363) },
                { yexryt.qobowp(266354), yexryt.qobowp(266248) },
                { yexryt.qobowp(266243), yexryt.qobowp(266265) },
                { yexryt.qobowp(266256), yexryt.qobowp(266286) },
                { yexryt.qobowp(266273), yexryt.qobowp(266303) },
                { yexryt.qobowp(266294), yexryt.qobowp(268236) },
                { yexryt.qobowp(268231), yexryt.qobowp(268253) },
                { yexryt.qobowp(268244), yexryt.qobowp(268242) },
                { yexryt.qobowp(268261), yexryt.qobowp(268259) },
                { yexryt.qobowp(268282), yexryt.qobowp(268272) },
                { yexryt.qobowp(268171), yexryt.qobowp(268161) },
                { yexryt.qobowp(268184), yexryt.qobowp(268182) },
                { yexryt.qobowp(268201), yexryt.qobowp(268199) },
                { yexryt.qobowp(268222), yexryt.qobowp(268212) },
                { yexryt.qobowp(268111), yexryt.qobowp(268101) },
                { yexryt.qobowp(268124), yexryt.qobowp(268122) },
                { yexryt.qobowp(268141), yexryt.qobowp(268139) },
                { yexryt.qobowp(268130), yexryt.qobowp(268152) },
                { yexryt.qobowp(268147), yexryt.qobowp(268041) },
                { yexryt.qobowp(268033), yexryt.qobowp(268063) },
                { yexryt.qobowp(268054), yexryt.qobowp(268076) },
                { yexryt.qobowp(268071), yexryt.qobowp(268093) },
                { yexryt.qobowp(268085), yexryt.qobowp(268083) },
                { yexryt.qobowp(267978), yexryt.qobowp(267968) },
                { yexryt.qobowp(267995), yexryt.qobowp(267985) },
                { yexryt.qobowp(268008), yexryt.qobowp(268006) },
                { yexryt.qobowp(268025), yexryt.qobowp(268023) },
                { yexryt.qobowp(267918), yexryt.qobowp(267908) },
                { yexryt.qobowp(267935), yexryt.qobowp(267925) },
                { yexryt.qobowp(267948), yexryt.qobowp(267946) },
                { yexryt.qobowp(267965), yexryt.qobowp(267966) },
                { yexryt.qobowp(267953), yexryt.qobowp(267954) },
                { yexryt.qobowp(267850), yexryt.qobowp(267847) },
                { yexryt.qobowp(267870), yexryt.qobowp(267867) },
                { yexryt.qobowp(267859), yexryt.qobowp(267884) },
                { yexryt.qobowp(267879), yexryt.qobowp(267901) },
                { yexryt.qobowp(267893), yexryt.qobowp(267891) },
                { yexryt.qobowp(267787), yexryt.qobowp(267777) },
                { yexryt.qobowp(267800), yexryt.qobowp(267798) },
                { yexryt.qobowp(267822), yexryt.qobowp(267812) },
                { yexryt.qobowp(267839), yexryt.qobowp(267832) },
                { yexryt.qobowp(267824), yexryt.qobowp(267726) },
                { yexryt.qobowp(267718), yexryt.qobowp(267715) },
                { yexryt.qobowp(267738), yexryt.qobowp(267735) },
                { yexryt.qobowp(267758), yexryt.qobowp(267755) },
                { yexryt.qobowp(267747), yexryt.qobowp(267772) },
                { yexryt.qobowp(267767), yexryt.qobowp(267760) },
                { yexryt.qobowp(267656), yexryt.qobowp(267653) },
                { yexryt.qobowp(267677), yexryt.qobowp(267678) },
                { yexryt.qobowp(267670), yexryt.qobowp(267667) },
                { yexryt.qobowp(267690), yexryt.qobowp(267687) },
                { yexryt.qobowp(267711), yexryt.qobowp(267701) },
                { yexryt.qobowp(267596), yexryt.qobowp(267594) },
                { yexryt.qobowp(267613), yexryt.qobowp(267614) },
                { yexryt.qobowp(267601), yexryt.qobowp(267602) },
                { yexryt.qobowp(267626), yexryt.qobowp(267623) },
                { yexryt.qobowp(267646), yexryt.qobowp(267643) },
                { yexryt.qobowp(267635), yexryt.qobowp(267532) },
                { yexryt.qobowp(267527), yexryt.qobowp(267520) },
                { yexryt.qobowp(267547), yexryt.qobowp(267540) },
                { yexryt.qobowp(267567), yexryt.qobowp(267560) },
                { yexryt.qobowp(267555), yexryt.qobowp(267580) },
                { yexryt.qobowp(267575), yexryt.qobowp(267568) },
                { yexryt.qobowp(267467), yexryt.qobowp(267460) },
                { yexryt.qobowp(267487), yexryt.qobowp(267480) },
                { yexryt.qobowp(267472), yexryt.qobowp(267501) },
                { yexryt.qobowp(267493), yexryt.qobowp(267494) },
                { yexryt.qobowp(267513), yexryt.qobowp(267514) },
                { yexryt.qobowp(267506), yexryt.qobowp(267400) },
                { yexryt.qobowp(267392), yexryt.qobowp(267422) },
                { yexryt.qobowp(267414), yexryt.qobowp(267411) },
                { yexryt.qobowp(267435), yexryt.qobowp(267428) },
                { yexryt.qobowp(267455), yexryt.qobowp(267448) },
                { yexryt.qobowp(267443), yexryt.qobowp(267337) },
                { yexryt.qobowp(267328), yexryt.qobowp(267358) },
                { yexryt.qobowp(267345), yexryt.qobowp(267375) },
                { yexryt.qobowp(267366), yexryt.qobowp(267363) },
                { yexryt.qobowp(267386), yexryt.qobowp(267383) },
                { yexryt.qobowp(267278), yexryt.qobowp(267275) },
                { yexryt.qobowp(267266), yexryt.qobowp(267288) },
                { yexryt.qobowp(267283), yexryt.qobowp(267305) },
                { yexryt.qobowp(267296), yexryt.qobowp(267325) },
                { yexryt.qobowp(267316), yexryt.qobowp(267313) },
                { yexryt.qobowp(265160), yexryt.qobowp(265158) },
                { yexryt.qobowp(265177), yexryt.qobowp(265178) },
                { yexryt.qobowp(265197), yexryt.qobowp(265195) },
                { yexryt.qobowp(265186), yexryt.qobowp(265215) },
                { yexryt.qobowp(265207), yexryt.qobowp(265200) },
                { yexryt.qobowp(265096), yexryt.qobowp(265093) },
                { yexryt.qobowp(265116), yexryt.qobowp(265113) },
                { yexryt.qobowp(265105), yexryt.qobowp(265106) },
                { yexryt.qobowp(265130), yexryt.qobowp(265127) },
                { yexryt.qobowp(265150), yexryt.qobowp(265147) },
                { yexryt.qobowp(265138), yexryt.qobowp(265039) },
                { yexryt.qobowp(265031), yexryt.qobowp(265053) },
                { yexryt.qobowp(265045), yexryt.qobowp(265043) },
                { yexryt.qobowp(265067), yexryt.qobowp(265057) },
                { yexryt.qobowp(265081), yexryt.qobowp(265082) },
                { yexryt.qobowp(264973), yexryt.qobowp(264974) },
                { yexryt.qobowp(264961), yexryt.qobowp(264962) },
                { yexryt.qobowp(264986), yexryt.qobowp(264983) },
                { yexryt.qobowp(265006), yexryt.qobowp(265003) },
                { yexryt.qobowp(264995), yexryt.qobowp(265020) },
                { yexryt.qobowp(265015), yexryt.qobowp(265008) },
                { yexryt.qobowp(264907), yexryt.qobowp(264900) },
                { yexryt.qobowp(264924), yexryt.qobowp(264921) },
                { yexryt.qobowp(264912), yexryt.qobowp(264941) },
                { yexryt.qobowp(264932), yexryt.qobowp(264929) },
                { yexryt.qobowp(264952), yexryt.qobowp(264949) },
                { yexryt.qobowp(264844), yexryt.qobowp(264842) },
                { yexryt.qobowp(264861), yexryt.qobowp(264859) },
                { yexryt.qobowp(264850), yexryt.qobowp(264879) },
                { yexryt.qobowp(264871), yexryt.qobowp(264864) },
                { yexryt.qobowp(264891), yexryt.qobowp(264884) },
                { yexryt.qobowp(264780), yexryt.qobowp(264778) },
                { yexryt.qobowp(264797), yexryt.qobowp(264795) },
                { yexryt.qobowp(264787), yexryt.qobowp(264809) },
                { yexryt.qobowp(264800), yexryt.qobowp(264830) },
                { yexryt.qobowp(264817), yexryt.qobowp(264719) },
                { yexryt.qobowp(264710), yexryt.qobowp(264707) },
                { yexryt.qobowp(264730), yexryt.qobowp(266683) },
                { yexryt.qobowp(264727), yexryt.qobowp(266393) },
                { yexryt.qobowp(264720), yexryt.qobowp(268272) },
                { yexryt.qobowp(264749), yexryt.qobowp(268041) },
                { yexryt.qobowp(264750), yexryt.qobowp(267798) },
                { yexryt.qobowp(264747), yexryt.qobowp(267594) },
                { yexryt.qobowp(264740), yexryt.qobowp(267422) },
                { yexryt.qobowp(264737), yexryt.qobowp(267358) },
                { yexryt.qobowp(264738), yexryt.qobowp(267375) },
                { yexryt.qobowp(264767), yexryt.qobowp(264760) },
                { yexryt.qobowp(264755), yexryt.qobowp(267305) },
                { yexryt.qobowp(264652), yexryt.qobowp(265053) },
                { yexryt.qobowp(264649), yexryt.qobowp(265057) },
                { yexryt.qobowp(264650), yexryt.qobowp(264859) },
                { yexryt.qobowp(264647), yexryt.qobowp(264778) },
                { yexryt.qobowp(264640), yexryt.qobowp(267832) },
                { yexryt.qobowp(264669), yexryt.qobowp(267726) },
                { yexryt.qobowp(264667), yexryt.qobowp(267667) },
                { yexryt.qobowp(264660), yexryt.qobowp(267755) }
            };
        }

        /// <summary>
        /// Looks up the culture's lowercased name first, then its first two characters: a name such
        /// as "de-ch" missing from the table falls back to "de". If neither key exists, it logs and
        /// returns an empty string, so ConvertFormat simply gets no prefix. A null culture throws
        /// at the first line.
        /// </summary>
        public static string GetLocalePrefix(System.Globalization.CultureInfo culture)
        {
            string name = culture.ToString().ToLower();
            if (localePrefixes.ContainsKey(name))
            {
                return localePrefixes[name];
            }
            // Names shorter than two characters, such as the invariant culture's empty name, are
            // used whole.
            string language = name.Length >= 2 ? name.Substring(0, 2) : name;
            if (localePrefixes.ContainsKey(language))
            {
                return localePrefixes[language];
            }
            // This culture is fetched only for its display name in the log message. GetCultureInfo
            // throws CultureNotFoundException when the two-character prefix is not a known culture
            // name, so this path can throw instead of returning an empty string.
            var languageCulture = System.Globalization.CultureInfo.GetCultureInfo(language);
            // The message names both the full culture and the two-character language that was
            // tried, each with its display name.
            logger.xlkcbd(7, (object)(yexryt.qobowp(264657) + culture?.ToString() + yexryt.qobowp(264698) + culture.DisplayName + yexryt.qobowp(264692) + language + yexryt.qobowp(264698) + languageCulture.DisplayName + yexryt.qobowp(264690)));
            return "";
        }

        /// <summary>
        /// The result is the prefix, the converted tokens and the suffix, trimmed of leading and
        /// trailing white space. Each token takes the first matching branch. Tokens beginning with
        /// a fixed marker string have every occurrence of that marker replaced. Tokens starting
        /// with a non-letter are copied. Letter runs are replaced when the exact run is a key and
        /// copied otherwise, so a five-letter run with no key of its own passes through even when a
        /// shorter run of the same letter is mapped.
        /// </summary>
        public static string ConvertFormat(System.Globalization.CultureInfo culture, string format)
        {
            var sb = new StringBuilder();
            sb.Append(GetLocalePrefix(culture));
            var tokenizer = new FormatTokenizer(format);
            string token;
            while ((token = tokenizer.NextToken()) != null)
            {
                // This check comes first, so tokens carrying the marker are never looked up in the
                // table, even when they start with a letter.
                if (token.StartsWith(yexryt.qobowp(264588)))
                {
                    sb.Append(token.Replace(yexryt.qobowp(264588), yexryt.qobowp(264590)));
                }
                else if (!char.IsLetter(token[0]))
                {
                    // Reading token[0] cannot fail, because NextToken never returns an empty
                    // token.
                    sb.Append(token);
                }
                else if (!tokenReplacements.ContainsKey(token))
                {
                    // Letter runs the table does not cover are kept as they are in the output.
                    sb.Append(token);
                }
                else
                {
                    // An empty replacement removes the token. Any white space next to it stays,
                    // and the final Trim only removes it at the two ends of the result.
                    sb.Append(tokenReplacements[token]);
                }
            }
            // An empty format gives just the prefix and this suffix, and the Trim below also
            // strips white space at the outer edges of both.
            sb.Append(yexryt.qobowp(264584));
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Style numbers are the DateTimePatterns constants. Unknown values fall back to the
        /// culture's short date pattern.
        /// </summary>
        public static string GetDateFormat(int style, System.Globalization.CultureInfo culture)
        {
            return DateTimePatterns.GetDatePattern(style, culture);
        }

        /// <summary>
        /// Only style 3 gives the short time pattern; every other value, including 2, gives the
        /// long one.
        /// </summary>
        public static string GetTimeFormat(int style, System.Globalization.CultureInfo culture)
        {
            return DateTimePatterns.GetTimePattern(style, culture);
        }

        /// <summary>
        /// Passes one style for both parts. Style 3 yields the alternate short date plus the short
        /// time, while style 0 yields the long date plus the long time, ordered by the culture's
        /// reading direction.
        /// </summary>
        public static string GetDateTimeFormat(int style, System.Globalization.CultureInfo culture)
        {
            return DateTimePatterns.GetDateTimePattern(style, style, culture);
        }


        /// <summary>
        /// Runs once, before the first use of any static member. The logger and both tables must be
        /// set here before GetLocalePrefix or ConvertFormat read them. An exception from either
        /// table builder makes every later use of the class throw.
        /// </summary>
        static DateFormatConverter()
        {
            logger = yexpqs.vdiywf(typeof(DateFormatConverter));
            tokenReplacements = CreateTokenReplacements();
            localePrefixes = CreateLocalePrefixes();
        }


    }
}
