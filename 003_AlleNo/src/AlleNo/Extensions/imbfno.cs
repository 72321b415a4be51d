/*
 * Builds text messages from the properties of an imbfpe object by joining them with string
 * fragments fetched from imbfrc.jichon. The builders that take an optional extra string append it,
 * after its own separator fragment, only when it is neither null nor empty. Private helpers tidy
 * the property values before they are joined: EnsureEnding and TrimLastCharacter turn null or
 * empty input into an empty string, so a missing link or title leaves a gap in the message rather
 * than throwing.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal static class imbfno
    {
        public static string cygrgq(imbfpe info)
        {
            // ywkicl and ywkicp both go through EnsureEnding, so each gets the same closing
            // fragments unless it already contains one of them.
            return imbfrc.jichon(25365) + info.ywkick + imbfrc.jichon(25564) + EnsureEnding(info.ywkicl) + imbfrc.jichon(31760) + EnsureEnding(info.ywkicp);
        }

        public static string cygrgr(imbfpe info, string extra = null)
        {
            // ToUpper is called on ywkick directly, so a null ywkick throws here. ywkics is only
            // passed through TrimLastCharacter, which accepts null.
            var message = imbfrc.jichon(31960) + info.ywkick.ToUpper() + imbfrc.jichon(32255) + TrimLastCharacter(info.ywkics) + imbfrc.jichon(32311);
            // A null or empty extra leaves the message unchanged. Otherwise a separator fragment
            // goes in front of extra, and the builders below follow the same pattern.
            if (!string.IsNullOrEmpty(extra))
            {
                message += imbfrc.jichon(32489) + extra;
            }

            return message;
        }

        public static string cygrgs(imbfpe info, string extra = null)
        {
            var message = imbfrc.jichon(32449) + info.ywkick + imbfrc.jichon(32541) + EnsureEnding(info.ywkicl) + imbfrc.jichon(32693);
            if (!string.IsNullOrEmpty(extra))
            {
                message += imbfrc.jichon(30797) + extra;
            }

            return message;
        }

        public static string cygrgt(imbfpe info, string extra = null)
        {
            var message = info.ywkick + imbfrc.jichon(30798) + EnsureEnding(info.ywkicl);
            if (!string.IsNullOrEmpty(extra))
            {
                message += imbfrc.jichon(31139) + extra;
            }

            return message;
        }

        public static string cygrgu(string name, int number, string text, string extra = null)
        {
            // number is laid out by a format string that also comes from jichon, so how it reads
            // depends on that fragment.
            var message = imbfrc.jichon(31115) + name + imbfrc.jichon(31323) + string.Format(imbfrc.jichon(31279), number) + imbfrc.jichon(31487) + text + imbfrc.jichon(31407);
            if (!string.IsNullOrEmpty(extra))
            {
                message += imbfrc.jichon(31727) + extra;
            }

            return message;
        }

        public static string cygrgv(bool? flag = null)
        {
            // Only a null flag picks the first fragment. Both true and false pick the second.
            return (flag == null ? imbfrc.jichon(31712) : imbfrc.jichon(31621));
        }

        public static string cygrgw(string first, string second)
        {
            // second is placed before first in the output, the reverse of the parameter order.
            return imbfrc.jichon(29899) + second + imbfrc.jichon(30126) + first + imbfrc.jichon(30333);
        }

        public static string cygrgx(int first, int second)
        {
            // Both integers go through a single format string, which decides their order and
            // layout.
            return imbfrc.jichon(30269) + string.Format(imbfrc.jichon(30239), first, second) + imbfrc.jichon(30436);
        }

        private static string StripSuffix(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            var result = value;
            if (result.EndsWith(imbfrc.jichon(28818)))
            {
                result = result.Substring(imbfrd.jichoq(0), result.Length - imbfrd.jichoq(4));
            }
            else if (result.EndsWith(imbfrc.jichon(28801)))
            {
                result = result.Substring(imbfrd.jichoq(0), result.Length - imbfrd.jichoq(8));
            }

            if (result.EndsWith(imbfrc.jichon(29049)))
            {
                result = result.Substring(imbfrd.jichoq(0), result.Length - imbfrd.jichoq(1));
            }

            return result;
        }

        private static string TrimLastCharacter(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // Only one trailing occurrence of the fragment is cut. The cut length is a count from
            // imbfrd.jichoq, not the length of the fragment itself.
            if (value.EndsWith(imbfrc.jichon(29026)))
            {
                value = value.Substring(imbfrd.jichoq(0), value.Length - imbfrd.jichoq(1));
            }

            return value;
        }

        private static string EnsureEnding(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // A value that already contains the closing fragment comes back unchanged. Otherwise
            // the other fragment is added unless the value already ends with it, and then the
            // closing fragment is added. This keeps repeated calls from stacking suffixes.
            if (value.Contains(imbfrc.jichon(28986)) == false)
            {
                if (value.EndsWith(imbfrc.jichon(28961)) == false)
                {
                    value += imbfrc.jichon(28961);
                }

                value += imbfrc.jichon(28986);
            }

            return value;
        }
    }
}
