/*
 * Builds text messages by joining fixed text pieces from epdfnd.vyicfx with property values of an
 * epdflf object or with plain arguments. Most builders fill a string array with fixed pieces and
 * values in turn, then join it with string.Concat. They add a separator piece and the caller's
 * suffix only when the suffix is non-empty. Three private helpers prepare values before they go
 * in: one cuts a trailing marker, one cuts longer endings, and one makes sure a value ends with a
 * terminator piece. No state is kept, so the methods can be called in any order.
 */
using AlleNo.Extensions;
using IronXL.FontMaps;
using IronXL.XmlGenerator;
using System;
using System.IO.Compression;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfjg
    {
        /// <summary>
        /// Joins the unilve text, the unilvf value and the unilvj value, each after its own fixed
        /// piece, with both of the last two passed through EnsureTerminated. The slots are indexed
        /// through epdfne.vyicga, so the array length must cover every index written below.
        /// string.Concat treats any slot left null as empty.
        /// </summary>
        public static string skvniu(epdflf license)
        {
            string[] array = new string[epdfne.vyicga(4)];
            array[epdfne.vyicga(0)] = epdfnd.vyicfx(51280);
            array[epdfne.vyicga(1)] = license.unilve;
            array[epdfne.vyicga(5)] = epdfnd.vyicfx(51323);
            array[epdfne.vyicga(6)] = EnsureTerminated(license.unilvf);
            array[epdfne.vyicga(7)] = epdfnd.vyicfx(55190);
            array[epdfne.vyicga(8)] = EnsureTerminated(license.unilvj);
            return string.Concat(array);
        }

        /// <summary>
        /// Shortcut for skvniw with the kind that epdfne.vyicga(0) produces and no prefix.
        /// </summary>
        public static string skvniv(epdflf license, string suffix = null)
        {
            return skvniw(license, (epdfjz)epdfne.vyicga(0), suffix);
        }

        /// <summary>
        /// Builds the general message in this order: a prefix, a fixed piece, an optional
        /// upper-cased unilve part, another fixed piece, the unilvm value with its trailing marker
        /// cut, and a closing piece, followed by the optional suffix.
        /// </summary>
        public static string skvniw(epdflf license, epdfjz kind, string suffix = null, string prefix = null)
        {
            int num;

            // The unilve part is included only when kind equals the enum's zero value; any other
            // kind leaves text empty.
            if (kind != 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            // ToUpper uses the current culture, and unilve is dereferenced only on the zero-kind
            // path, so a null unilve matters only there.
            string text = num != 0 ? epdfnd.vyicfx(55132) + license.unilve.ToUpper() + epdfnd.vyicfx(55160) : "";
            string[] array = new string[epdfne.vyicga(4)];
            string[] obj = array;
            int num2 = epdfne.vyicga(0);
            string text2 = prefix;

            // Only null is tested, so a null prefix gets a default fixed piece while an
            // empty-string prefix is kept as it is.
            if ((text2 == null ? 0 : 1) == 0)
            {
                text2 = epdfnd.vyicfx(55064);
            }

            obj[num2] = text2;
            array[epdfne.vyicga(1)] = epdfnd.vyicfx(55043);
            array[epdfne.vyicga(5)] = text;
            array[epdfne.vyicga(6)] = epdfnd.vyicfx(54867);
            array[epdfne.vyicga(7)] = StripTrailingCharacter(license.unilvm);
            array[epdfne.vyicga(8)] = epdfnd.vyicfx(54764);
            string text3 = string.Concat(array);

            // The separator and suffix are added only when the suffix is neither null nor empty,
            // so callers can pass either to mean no suffix.
            if ((!string.IsNullOrEmpty(suffix) ? 0 : 1) == 0)
            {
                text3 = text3 + epdfnd.vyicfx(54702) + suffix;
            }

            return text3;
        }

        /// <summary>
        /// Puts the unilve text in twice, each after a fixed piece, followed by the unilvm value
        /// without its trailing marker. The suffix rule is the same as in skvniw.
        /// </summary>
        public static string skvnix(epdflf license, string suffix = null)
        {
            string[] array = new string[epdfne.vyicga(16)];
            array[epdfne.vyicga(0)] = epdfnd.vyicfx(54689);
            array[epdfne.vyicga(1)] = license.unilve;
            array[epdfne.vyicga(5)] = epdfnd.vyicfx(54638);
            array[epdfne.vyicga(6)] = license.unilve;
            array[epdfne.vyicga(7)] = epdfnd.vyicfx(54479);
            array[epdfne.vyicga(8)] = StripTrailingCharacter(license.unilvm);
            array[epdfne.vyicga(4)] = epdfnd.vyicfx(54340);
            string text = string.Concat(array);

            if ((!string.IsNullOrEmpty(suffix) ? 0 : 1) == 0)
            {
                text = text + epdfnd.vyicfx(54278) + suffix;
            }

            return text;
        }

        /// <summary>
        /// Same layout as skvnix, with the terminated unilvf value added between the second unilve
        /// text and the unilvm value.
        /// </summary>
        public static string skvniy(epdflf license, string suffix = null)
        {
            string[] array = new string[epdfne.vyicga(19)];
            array[epdfne.vyicga(0)] = epdfnd.vyicfx(54329);
            array[epdfne.vyicga(1)] = license.unilve;
            array[epdfne.vyicga(5)] = epdfnd.vyicfx(54258);
            array[epdfne.vyicga(6)] = license.unilve;
            array[epdfne.vyicga(7)] = epdfnd.vyicfx(54142);
            array[epdfne.vyicga(8)] = EnsureTerminated(license.unilvf);
            array[epdfne.vyicga(4)] = epdfnd.vyicfx(54040);
            array[epdfne.vyicga(16)] = StripTrailingCharacter(license.unilvm);
            array[epdfne.vyicga(18)] = epdfnd.vyicfx(54057);
            string text = string.Concat(array);

            if ((!string.IsNullOrEmpty(suffix) ? 0 : 1) == 0)
            {
                text = text + epdfnd.vyicfx(53995) + suffix;
            }

            return text;
        }

        /// <summary>
        /// Shorter variant: the unilve text and the terminated unilvf value between fixed pieces,
        /// then the optional suffix.
        /// </summary>
        public static string skvniz(epdflf license, string suffix = null)
        {
            string[] array = new string[epdfne.vyicga(8)];
            array[epdfne.vyicga(0)] = epdfnd.vyicfx(53998);
            array[epdfne.vyicga(1)] = license.unilve;
            array[epdfne.vyicga(5)] = epdfnd.vyicfx(53788);
            array[epdfne.vyicga(6)] = EnsureTerminated(license.unilvf);
            array[epdfne.vyicga(7)] = epdfnd.vyicfx(53707);
            string text = string.Concat(array);

            if ((!string.IsNullOrEmpty(suffix) ? 0 : 1) == 0)
            {
                text = text + epdfnd.vyicfx(53665) + suffix;
            }

            return text;
        }

        /// <summary>
        /// Joins unilve straight to the terminated unilvf value with one fixed piece between them
        /// and no leading piece. Here string concatenation treats a null unilve as empty.
        /// </summary>
        public static string skvnja(epdflf license, string suffix = null)
        {
            string text = license.unilve + epdfnd.vyicfx(53668) + EnsureTerminated(license.unilvf);

            if ((!string.IsNullOrEmpty(suffix) ? 0 : 1) == 0)
            {
                text = text + epdfnd.vyicfx(53292) + suffix;
            }

            return text;
        }

        /// <summary>
        /// Builds a message from the caller's name, count and detail rather than from a license.
        /// The count goes in through a format string fetched from epdfnd, so its shape depends on
        /// that string.
        /// </summary>
        public static string skvnjb(string name, int count, string detail, string suffix = null)
        {
            string[] array = new string[epdfne.vyicga(16)];
            array[epdfne.vyicga(0)] = epdfnd.vyicfx(53295);
            array[epdfne.vyicga(1)] = name;
            array[epdfne.vyicga(5)] = epdfnd.vyicfx(57294);
            array[epdfne.vyicga(6)] = string.Format(epdfnd.vyicfx(57332), count);
            array[epdfne.vyicga(7)] = epdfnd.vyicfx(57243);
            array[epdfne.vyicga(8)] = detail;
            array[epdfne.vyicga(4)] = epdfnd.vyicfx(57161);
            string text = string.Concat(array);

            if ((!string.IsNullOrEmpty(suffix) ? 0 : 1) == 0)
            {
                text = text + epdfnd.vyicfx(56969) + suffix;
            }

            return text;
        }

        /// <summary>
        /// Checks only whether flag has a value, so true and false give the same piece and the
        /// default null gives the other one.
        /// </summary>
        public static string skvnjc(bool? flag = null)
        {
            if ((!flag.HasValue ? 0 : 1) == 0)
            {
                return epdfnd.vyicfx(56972);
            }

            return epdfnd.vyicfx(56900);
        }

        /// <summary>
        /// The parameters go in reverse order: first is placed before second, each after its own
        /// fixed piece.
        /// </summary>
        public static string skvnjd(string second, string first)
        {
            string[] array = new string[epdfne.vyicga(8)];
            array[epdfne.vyicga(0)] = epdfnd.vyicfx(56733);
            array[epdfne.vyicga(1)] = first;
            array[epdfne.vyicga(5)] = epdfnd.vyicfx(56449);
            array[epdfne.vyicga(6)] = second;
            array[epdfne.vyicga(7)] = epdfnd.vyicfx(56496);
            return string.Concat(array);
        }

        /// <summary>
        /// Both integers go, in the order given, into one fetched format string, and the result is
        /// wrapped in fixed opening and closing pieces.
        /// </summary>
        public static string skvnje(int first, int second)
        {
            return epdfnd.vyicfx(56405) + string.Format(epdfnd.vyicfx(56439), (first), (second)) + epdfnd.vyicfx(56382);
        }

        /// <summary>
        /// Returns empty for null or empty input. If the value ends with the first ending piece, it
        /// cuts vyicga(4) characters; if it instead ends with the second, it cuts vyicga(8). Then,
        /// as a separate check, it cuts vyicga(1) more characters when the result ends with a third
        /// piece.
        /// </summary>
        private static string StripSuffix(string value)
        {
            int num;

            if (string.IsNullOrEmpty(value))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            if (num == 0)
            {
                return string.Empty;
            }

            string text = value;
            int num2;

            if (text.EndsWith(epdfnd.vyicfx(55788)))
            {
                num2 = 0;
            }
            else
            {
                num2 = 1;
            }

            if (num2 == 0)
            {
                // The cut length comes from epdfne.vyicga and not from the matched piece's length,
                // so the two must agree for the cut to end exactly at the matched ending.
                text = text.Substring(epdfne.vyicga(0), text.Length - epdfne.vyicga(4));
            }
            else
            {
                int num3;

                if (text.EndsWith(epdfnd.vyicfx(55779)))
                {
                    num3 = 0;
                }
                else
                {
                    num3 = 1;
                }

                if (num3 == 0)
                {
                    text = text.Substring(epdfne.vyicga(0), text.Length - epdfne.vyicga(8));
                }
            }

            int num4;

            if (text.EndsWith(epdfnd.vyicfx(55705)))
            {
                num4 = 0;
            }
            else
            {
                num4 = 1;
            }

            if (num4 == 0)
            {
                text = text.Substring(epdfne.vyicga(0), text.Length - epdfne.vyicga(1));
            }

            return text;
        }

        /// <summary>
        /// Returns empty for null or empty input, which turns a null property into an empty slot in
        /// the messages. Otherwise it checks the ending only once, so a value ending in two markers
        /// keeps one.
        /// </summary>
        private static string StripTrailingCharacter(string value)
        {
            int num;

            if (string.IsNullOrEmpty(value))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            if (num == 0)
            {
                return string.Empty;
            }

            int num2;

            if (value.EndsWith(epdfnd.vyicfx(55707)))
            {
                num2 = 0;
            }
            else
            {
                num2 = 1;
            }

            if (num2 == 0)
            {
                value = value.Substring(epdfne.vyicga(0), value.Length - epdfne.vyicga(1));
            }

            return value;
        }

        /// <summary>
        /// Returns empty for null or empty input. A value that already contains the terminator
        /// piece anywhere is returned unchanged. Otherwise the separator piece is added if it is
        /// missing, then the terminator, so a second call returns the first call's result
        /// unchanged.
        /// </summary>
        private static string EnsureTerminated(string value)
        {
            int num;

            if (string.IsNullOrEmpty(value))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            if (num == 0)
            {
                return string.Empty;
            }

            if ((!value.Contains(epdfnd.vyicfx(55709)) ? 0 : 1) == 0)
            {
                if ((!value.EndsWith(epdfnd.vyicfx(55682)) ? 0 : 1) == 0)
                {
                    value += epdfnd.vyicfx(55682);
                }

                value += epdfnd.vyicfx(55709);
            }

            return value;
        }
    }
}
