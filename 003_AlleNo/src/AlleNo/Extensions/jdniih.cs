/*
 * Builds display and key strings from a license object (jdnijy) by joining its text fields with
 * fixed fragments from jdnilw.uuqnfd. Each public method returns a new string and keeps no state,
 * so they can be called in any order. Several builders take an optional extra value that is added
 * after a separator fragment only when it is non-empty. Three private helpers normalise field
 * values first, and each turns null or empty input into an empty string, so an unset field adds
 * nothing rather than throwing.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class jdniih
    {
        #region KeyPlatform
        /// <summary>
        /// Joins wdfime with wdfimf and wdfimj, both passed through EnsureSuffix, so each of those
        /// two parts ends up carrying the marker that EnsureSuffix adds.
        /// </summary>
        public static string wfnpwz(jdnijy license)
        {
            return jdnilw.uuqnfd(23131)
               + license.wdfime
               + jdnilw.uuqnfd(23092)
               + EnsureSuffix(license.wdfimf)
               + jdnilw.uuqnfd(22851)
               + EnsureSuffix(license.wdfimj);
        }

        /// <summary>
        /// Unlike the other builders, this upper-cases wdfime and uses wdfimm with its trailing
        /// mark removed by StripTrailingMark.
        /// </summary>
        public static string wfnpxa(jdnijy license, string extra = null)
        {
            var result = jdnilw.uuqnfd(22805) + license.wdfime.ToUpper() + jdnilw.uuqnfd(22743) + StripTrailingMark(license.wdfimm) + jdnilw.uuqnfd(22512);
            // With extra null or "", no separator is written, so the result never ends with a
            // dangling separator.
            if (!string.IsNullOrEmpty(extra))
            {
                result += jdnilw.uuqnfd(22432) + extra;
            }
            return result;
        }

        public static string wfnpxb(jdnijy license, string extra = null)
        {
            var result = jdnilw.uuqnfd(22439) + license.wdfime + jdnilw.uuqnfd(22225) + EnsureSuffix(license.wdfimf) + jdnilw.uuqnfd(22144);
            if (!string.IsNullOrEmpty(extra))
            {
                result += jdnilw.uuqnfd(21970) + extra;
            }
            return result;
        }

        public static string wfnpxc(jdnijy license, string extra = null)
        {
            var result = license.wdfime + jdnilw.uuqnfd(21912) + EnsureSuffix(license.wdfimf);
            if (!string.IsNullOrEmpty(extra))
            {
                result += jdnilw.uuqnfd(21344) + extra;
            }
            return result;
        }

        /// <summary>
        /// The count is written through a format string from jdnilw rather than by plain
        /// concatenation, so its width and style come from that fragment.
        /// </summary>
        public static string wfnpxd(string name, int count, string value, string extra = null)
        {
            var result = jdnilw.uuqnfd(21351) + name + jdnilw.uuqnfd(21254) + String.Format(jdnilw.uuqnfd(21288), count) + jdnilw.uuqnfd(21459) + value + jdnilw.uuqnfd(21389);

            if (!string.IsNullOrEmpty(extra))
            {
                result += jdnilw.uuqnfd(21197) + extra;
            }

            return result;
        }

        /// <summary>
        /// Only null is tested, so true and false both return the second fragment.
        /// </summary>
        public static string wfnpxe(bool? flag = null)
        {
            if (flag == null)
            {
                return jdnilw.uuqnfd(21184);
            }
            else
            {
                return jdnilw.uuqnfd(21176);
            }
        }

        /// <summary>
        /// The arguments are written in reverse order: second comes first in the result and first
        /// comes after it.
        /// </summary>
        public static string wfnpxf(string first, string second)
        {
            return jdnilw.uuqnfd(20945) + second + jdnilw.uuqnfd(20677) + first + jdnilw.uuqnfd(20724);
        }

        public static string wfnpxg(int first, int second)
        {
            return jdnilw.uuqnfd(20617) +
                    String.Format(jdnilw.uuqnfd(20655), first, second) +
                    jdnilw.uuqnfd(20342);
        }

        /// <summary>
        /// The first two suffix checks exclude each other, so at most one of them is removed. The
        /// third check runs afterwards on the already shortened value.
        /// </summary>
        private static string StripKnownSuffixes(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            if (value.EndsWith(jdnilw.uuqnfd(19744)))
            {
                value = value.Substring(jdnilx.uuqnfg(0), value.Length - jdnilx.uuqnfg(4));
            }
            else if (value.EndsWith(jdnilw.uuqnfd(19931)))
            {
                value = value.Substring(jdnilx.uuqnfg(0), value.Length - jdnilx.uuqnfg(8));
            }
            if (value.EndsWith(jdnilw.uuqnfd(19933)))
            {
                value = value.Substring(jdnilx.uuqnfg(0), value.Length - jdnilx.uuqnfg(1));
            }
            return value;
        }

        /// <summary>
        /// Removes a fixed count of characters from the end, but only when the value ends with the
        /// given fragment; any other value is returned unchanged.
        /// </summary>
        private static string StripTrailingMark(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            if (value.EndsWith(jdnilw.uuqnfd(19539)))
            {
                value = value.Substring(jdnilx.uuqnfg(0), value.Length - jdnilx.uuqnfg(1));
            }
            return value;
        }

        /// <summary>
        /// The value is left alone if it already contains the outer marker. Otherwise the inner
        /// fragment is appended unless the value already ends with it, and then the marker is
        /// appended. So "abc" becomes "abc" + inner + marker, and "abc" + inner only gains the
        /// marker.
        /// </summary>
        private static string EnsureSuffix(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            if (!value.Contains(jdnilw.uuqnfd(19537)))
            {
                if (!value.EndsWith(jdnilw.uuqnfd(19578)))
                {
                    value = value + jdnilw.uuqnfd(19578);
                }
                value = value + jdnilw.uuqnfd(19537);
            }
            return value;
        }

        #endregion
    }
}
