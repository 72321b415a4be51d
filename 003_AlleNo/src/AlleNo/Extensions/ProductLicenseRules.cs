/*
 * Decides whether a product and a key are acceptable, using three static lookup tables keyed by a
 * normalized product.tgdgmm. ValidateProduct checks the name against KnownProducts first and then
 * against SupportedProducts. ValidateKeyForProduct builds a paisci from the key and the product,
 * and it fails only when RequiresKeyFlags says the product needs flags and the key has none. The
 * public tables must be assigned before validation, because the lookups read them directly.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class ProductLicenseRules
    {
        private static System.Collections.Generic.Dictionary<String, int[]> knownProducts;

        private static System.Collections.Generic.Dictionary<String, string> supportedProducts;

        private static System.Collections.Generic.Dictionary<String, bool> productRequiresKeyFlags;

        public static System.Collections.Generic.Dictionary<String, int[]> KnownProducts
        {
            get => knownProducts;
            set => knownProducts = value;
        }

        public static System.Collections.Generic.Dictionary<String, string> SupportedProducts
        {
            get => supportedProducts;
            set => supportedProducts = value;
        }

        private static System.Collections.Generic.Dictionary<String, bool> ProductRequiresKeyFlags
        {
            get => productRequiresKeyFlags;
            set => productRequiresKeyFlags = value;
        }

        public static bool ValidateProduct(paisdp product, out string error)
        {
            // The name is uppercased, trimmed and has one substring replaced, so the dictionary
            // keys must be stored in this normalized form.
            string value = product.tgdgmm
                .ToUpperInvariant()
                .Trim()
                .Replace(paisfl.wxhjsy(15016), paisfl.wxhjsy(15061));

            // The first check logs a fixed text and the product name goes only into the error
            // detail. The second check logs the full formatted error.
            if ( !KnownProducts.ContainsKey(value) )
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(14861), ( ConsoleColor ) paisfm.wxhjtb(4));
                string message2 = paisfl.wxhjsy(14901) + value + paisfl.wxhjsy(15260);
                error = LicenseMessages.FormatKeyError(product, message2);
                return paisfm.wxhjtb(0) != 0;
            }

            if ( !SupportedProducts.ContainsKey(value) )
            {
                string message = paisfl.wxhjsy(15262);
                error = LicenseMessages.FormatKeyError(product, message);
                IronSoftware.Logger.Log(error, ( ConsoleColor ) paisfm.wxhjtb(4));
                return paisfm.wxhjtb(0) != 0;
            }

            error = null;
            return paisfm.wxhjtb(1) != 0;
        }

        public static bool ValidateKeyForProduct(string key, paisdp product, out string productError)
        {
            paisci licenseKey = new paisci(key, product);

            // The key passes if any one of banxop, banxom or banxor is set. For products that do
            // not require flags, the key's flags are not looked at.
            if ( RequiresKeyFlags(product) && !licenseKey.banxop && !licenseKey.banxom && !licenseKey.banxor )
            {
                var message = paisfl.wxhjsy(15302) + product.tgdgmm + paisfl.wxhjsy(15304);
                productError = LicenseMessages.FormatKeyError(product, message);
                return paisfm.wxhjtb(0) != 0;
            }

            productError = null;
            return paisfm.wxhjtb(1) != 0;
        }

        public static bool RequiresKeyFlags(paisdp product)
        {
            // The key is normalized with its own pair of replacement strings before the lookup.
            string key = product.tgdgmm.ToUpperInvariant().Trim().Replace(paisfl.wxhjsy(15119), paisfl.wxhjsy(15163));

            // A product missing from the table is treated like one whose flag is off.
            if ( ProductRequiresKeyFlags.ContainsKey(key) )
            {
                return ProductRequiresKeyFlags[key];
            }

            return paisfm.wxhjtb(0) != 0;
        }
    }
}
