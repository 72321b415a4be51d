using System;
using System.Collections.Generic;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal static class LegacySkuValidator
    {
        public static Dictionary<string, int[]> ProductSkus { get; set; }
        public static Dictionary<string, string> SkuNamespaces { get; set; }

        public static bool TryValidateSku(string sku, out string message)
        {
            sku = sku.ToUpperInvariant().Trim().Replace("PRODUCT.", "");
            if (!ProductSkus.ContainsKey(sku))
            {
                Logger.Log("License unlocking failed. You are unlocking using an older Fabrikam product.", ConsoleColor.DarkYellow);
                message = sku + " IS A LEGACY SKU." + 
                    " Please upgrade your license unlocking code.";
                return false;
            }

            if (!SkuNamespaces.ContainsKey(sku))
            {
                message = cyplgy.clyyck(23708);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }


    }
}
