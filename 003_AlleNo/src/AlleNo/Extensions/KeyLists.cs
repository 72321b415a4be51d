/*
 * Decides whether a license key is accepted by looking up its xukwim text in static dictionaries.
 * CheckListedKey requires the key in SupportedExcelBuiltInStylingUrlIdMapping and then in
 * DeprecatedOrUnsupportedExcelBuiltInStylingUrlIdMapping. CheckRestrictedKey asks IsRestricted,
 * which reads StylesUrlIds, and then tests flags on a vtthux. All three dictionaries start null,
 * so each must be assigned before any check runs, or ContainsKey throws a NullReferenceException.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class KeyLists
    {
        public static Dictionary<string, int[]> SupportedExcelBuiltInStylingUrlIdMapping { get; set; } = null;
        public static Dictionary<string, string> DeprecatedOrUnsupportedExcelBuiltInStylingUrlIdMapping { get; set; } = null;
        private static Dictionary<string, bool> StylesUrlIds { get; set; } = null;

        /// <summary>
        /// A key missing from the first map gets a message that embeds the key, while a key found
        /// there but missing from the second map gets a fixed text, which is also logged. Only a
        /// key present in both maps gets a null message and the xmfnpt(1) result.
        /// </summary>
        public static bool CheckListedKey(vtthwh license, out string message)
        {
            // Upper-casing and trimming make the lookup ignore case and outer whitespace, so " abc
            // " finds a key stored as "ABC".
            string text = license.xukwim.ToUpperInvariant().Trim().Replace(vtthyf.xmfnpq(3027), vtthyf.xmfnpq(3037));
            if (!SupportedExcelBuiltInStylingUrlIdMapping.ContainsKey(text))
            {
                IronSoftware.Logger.Log(vtthyf.xmfnpq(3039), ConsoleColor.DarkYellow);
                string text2 = vtthyf.xmfnpq(2983) + text + vtthyf.xmfnpq(2953);
                message = vtthur.timjdg(license, text2);
                return vtthyg.xmfnpt(0) != 0;
            }
            if (!DeprecatedOrUnsupportedExcelBuiltInStylingUrlIdMapping.ContainsKey(text))
            {
                string text3 = vtthyf.xmfnpq(2955);
                message = vtthur.timjdg(license, text3);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return vtthyg.xmfnpt(0) != 0;
            }
            message = null;
            return vtthyg.xmfnpt(1) != 0;
        }

        /// <summary>
        /// A key fails here only when IsRestricted is true and ixfuzj, ixfuzg and ixfuzm are all
        /// false, so any one flag being true lets it pass.
        /// </summary>
        public static bool CheckRestrictedKey(string value, vtthwh license, out string message)
        {
            vtthux restrictions = new vtthux(value, license);
            if (IsRestricted(license))
            {
                if (!restrictions.ixfuzj && !restrictions.ixfuzg && !restrictions.ixfuzm)
                {
                    string text2 = vtthyf.xmfnpq(1119) + license.xukwim + vtthyf.xmfnpq(1113);
                    message = vtthur.timjdg(license, text2);
                    return vtthyg.xmfnpt(0) != 0;
                }
            }
            message = null;
            return vtthyg.xmfnpt(1) != 0;
        }

        public static bool IsRestricted(vtthwh license)
        {
            // Keys not in StylesUrlIds give the xmfnpt(0) result, and keys found there return
            // their stored bool.
            string key = license.xukwim.ToUpperInvariant().Trim().Replace(vtthyf.xmfnpq(1071), vtthyf.xmfnpq(1041));
            if (StylesUrlIds.ContainsKey(key))
            {
                return StylesUrlIds[key];
            }
            return vtthyg.xmfnpt(0) != 0;
        }
    }
}
