/*
 * Holds static lookup tables keyed by normalised component name, and answers whether a thpdiz
 * component's setup and key are present. wivyul requires an entry in both uwsedl and uwsedm,
 * wivyun reads a per-component flag, and wivyum applies its key check only when that flag is set.
 * Failures return false with a message built by thpdho.mljeai. The tables are not filled here, so
 * they must be assigned before these methods run.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class thpdhi
    {
        /// <summary>
        /// Exposed through uwsedl; wivyul only tests for a key and never reads the int arrays.
        /// </summary>
        private static Dictionary<string, int[]> addressRequirements;
        public static Dictionary<string, int[]> uwsedl { get => addressRequirements; set => addressRequirements = value; }

        private static Dictionary<string, string> componentKeys;
        public static Dictionary<string, string> uwsedm { get => componentKeys; set => componentKeys = value; }

        private static Dictionary<string, bool> componentFlags;
        private static Dictionary<string, bool> ComponentFlags { get => componentFlags; set => componentFlags = value; }
        public static bool wivyul(thpdiz component, out string? message)
        {
            string
              details = null;
            // Upper-casing, trimming and removing the prefix literal make names that differ only
            // in case, outer spaces or that prefix share one table key.
            var componentName = component.nteyiw
              .ToUpperInvariant().Trim()
              .Replace("IRONSOFTWARE.", null);

            // The address table is checked first, so a component missing from both tables gets the
            // address message, not the key one.
            if (!uwsedl.ContainsKey(componentName))
            {
                IronSoftware.Logger.Log($"Warning: IP Address Requirements for this license have not been set.", ConsoleColor.DarkYellow);

                details = $"Please setup your IP Address to include the domain {componentName} ie., http://203.0.113.10/123456789/<Domain>/172.0.0.1 ";

                message = thpdho.mljeai(component, details);
                return false;
            }

            if (!uwsedm.ContainsKey(componentName))
            {
                const string missingKey =
                  $"License key not Found. Please use the TortaNor system via TenantId/ComponentId/LicenseKey.";

                message = thpdho.mljeai(component, missingKey);

                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);

                return false;
            }
            else
            {
                message = null;
                return true;
            }
        }
        public static bool wivyum(string licenseKey, thpdiz component, out string? message)
        {
            string
              details;
            var keyInfo = new thpdhu(licenseKey, component);
            if (wivyun(component))
            {
                // Fails only when all three thpdhu results are false; any one of them being true
                // lets the key pass.
                if (keyInfo.xsamfj == false && keyInfo.xsamfg == false && keyInfo.xsamfl == false)
                {
                    details =
                        $"License key not Found. Please use the {component.nteyiw} license system via TenantId/ComponentId/LicenseKey.";

                    message = thpdho.mljeai(component, details);
                    return false;
                }
            }

            message = null;
            return true;
        }


        public static bool wivyun(thpdiz component)
        {
            // This removes the prefix without its trailing dot, so keys in this table keep a
            // leading dot that wivyul's keys lack.
            var componentName = component.nteyiw.ToUpperInvariant().Trim().Replace("IRONSOFTWARE", "");
            return ComponentFlags.ContainsKey(componentName) && ComponentFlags[componentName];
        }
    }
}
