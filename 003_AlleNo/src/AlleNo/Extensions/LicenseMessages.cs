/*
 * Builds the user-facing license messages by joining fixed text fragments with product.tgdgmm and
 * version strings. Every builder with a detail parameter appends a separator and the detail only
 * when the detail is non-empty. Version strings pass through FormatVersion, so a bare version gets
 * the same suffixes wherever it appears.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseMessages
    {
        public static string FormatProductInfo(paisdp product)
        {
            // Uses both product.tgdgmn and product.tgdgmr, whereas FormatKeyError shows only
            // tgdgmr and FormatRevokedKey shows only tgdgmn.
            return paisfl.wxhjsy(13287) + product.tgdgmm + paisfl.wxhjsy(13099) + FormatVersion(product.tgdgmn) + paisfl.wxhjsy(12692) + FormatVersion(product.tgdgmr);
        }

        public static string FormatKeyError(paisdp product, string detail = null)
        {
            string text = paisfl.wxhjsy(12746) + product.tgdgmm + paisfl.wxhjsy(12574) + FormatVersion(product.tgdgmr);
            if ( ! string.IsNullOrEmpty(detail) )
            {
                text += paisfl.wxhjsy(13979) + detail;
            }

            return text;
        }

        public static string FormatRevokedKey(paisdp product, string detail = null)
        {
            string text = paisfl.wxhjsy(13982) + product.tgdgmm + paisfl.wxhjsy(13872) + FormatVersion(product.tgdgmn) + paisfl.wxhjsy(14209);
            if ( ! string.IsNullOrEmpty(detail) )
            {
                text += paisfl.wxhjsy(14311) + detail;
            }

            return text;
        }

        public static string FormatProductVersionError(paisdp product, string detail = null)
        {
            string text = product.tgdgmm + paisfl.wxhjsy(14318) + FormatVersion(product.tgdgmn) + paisfl.wxhjsy(13434);
            if ( ! string.IsNullOrEmpty(detail) )
            {
                text += paisfl.wxhjsy(13792) + detail;
            }

            return text;
        }

        public static string FormatMismatch(string expected, string actual, string detail = null)
        {
            string text = paisfl.wxhjsy(13594) + expected + paisfl.wxhjsy(13625) + actual + paisfl.wxhjsy(10999);
            if ( ! string.IsNullOrEmpty(detail) )
            {
                text += paisfl.wxhjsy(10845) + detail;
            }

            return text;
        }

        /// <summary>
        /// Only flag.HasValue matters here: a null flag gets one text, and true and false both get
        /// the other.
        /// </summary>
        public static string FormatNotice(System.Nullable<bool> flag = default)
        {
            if ( ! flag.HasValue )
            {
                return paisfl.wxhjsy(10859);
            }

            return paisfl.wxhjsy(11201);
        }

        public static string FormatPair(string first, string second)
        {
            return paisfl.wxhjsy(11117) + first + paisfl.wxhjsy(10267) + second + paisfl.wxhjsy(10711);
        }

        /// <summary>
        /// Null or empty versions become an empty string, so a message built from them still has no
        /// null piece in it.
        /// </summary>
        private static string FormatVersion(string version)
        {
            if ( string.IsNullOrEmpty(version) )
            {
                return string.Empty;
            }

            // A version that already holds the marker is returned unchanged. Otherwise the suffix
            // is added (unless the version already ends with it) and the marker is added after it,
            // so calling this again on its own output changes nothing.
            if ( ! version.Contains(paisfl.wxhjsy(10749)) )
            {
                if ( ! version.EndsWith(paisfl.wxhjsy(10514)) )
                {
                    version += paisfl.wxhjsy(10514);
                }

                version += paisfl.wxhjsy(10749);
            }

            return version;
        }
    }
}
