/*
 * Holds registries keyed by a normalized product name and answers licensing checks against them.
 * The product name is upper-cased with the invariant culture, trimmed and has a substring
 * replaced. The entitlement check then needs the name in both Registry and ModuleRegistry. The
 * feature check applies only when ForceRegistry flags the product. On failure each check returns
 * false and gives back a message built by LicenseMessages; on success the message is null.
 */
#region

using System;
using System.Collections.Generic;
using IronSoftware;

#endregion

namespace AlleNo.Extensions;

   internal static class GlobalConfig
   {
        /// <summary>
        /// Both public registries have setters, so callers can replace the whole dictionary and not
        /// just add entries.
        /// </summary>
        public static Dictionary<string, int[]> Registry { get; set; } = new Dictionary<string, int[]>();

        public static Dictionary<string, string> ModuleRegistry { get; set; } = new Dictionary<string, string>();

        private static Dictionary<string, bool> ForceRegistry { get; set; } = new Dictionary<string, bool>();

        /// <summary>
        /// Registry is checked before ModuleRegistry. A product missing from the first logs a fixed
        /// note and uses a reason that includes the normalized name. A product missing only from
        /// the second logs the full error message.
        /// </summary>
        public static bool CheckEntitlementModuleRequirement(LicenseContext licenseContext, out string licensingException)
        {
            var requiredModuleName = licenseContext.LicensedProduct.ToUpperInvariant().Trim().Replace(StringTable.Get(27043), StringTable.Get(27045));

            if (!Registry.ContainsKey(requiredModuleName))
            {
                Logger.Log(StringTable.Get(27047), ConsoleColor.DarkGray);
                string reason = string.Concat(StringTable.Get(27263), requiredModuleName, StringTable.Get(27209));
                licensingException = LicenseMessages.GetErrorMessage(licenseContext, reason);
                return false;
            }

            if (!ModuleRegistry.ContainsKey(requiredModuleName))
            {
                string text = StringTable.Get(27211);
                licensingException = LicenseMessages.GetErrorMessage(licenseContext, text);
                Logger.Log(licensingException, ConsoleColor.DarkGray);
                return false;
            }

            licensingException = null;
            return true;
        }

        /// <summary>
        /// Products not flagged by IsStudioProductModule always pass. Flagged products pass only
        /// when the requested feature is free, bundled or exempt according to its ForceRecord.
        /// </summary>
        public static bool CheckForceRequirement(string requiredFeature, LicenseContext licenseContext, out string licensingException)
        {
            ForceRecord requiredModuleRecord = new ForceRecord(requiredFeature, licenseContext);

            if (IsStudioProductModule(licenseContext))
            {
                if (!requiredModuleRecord.IsFree && !requiredModuleRecord.IsBundled && !requiredModuleRecord.IsExempt)
                {
                    string reason = string.Concat(StringTable.Get(27380), licenseContext.LicensedProduct, StringTable.Get(27382));
                    licensingException = LicenseMessages.GetErrorMessage(licenseContext, reason);
                    return false;
                }
            }

            licensingException = null;
            return true;
        }

        /// <summary>
        /// Returns false for names absent from ForceRegistry; otherwise it returns the stored flag.
        /// </summary>
        public static bool IsStudioProductModule(LicenseContext licenseContext)
        {
            string requiredModuleName = licenseContext.LicensedProduct.ToUpperInvariant().Trim().Replace(StringTable.Get(27443), StringTable.Get(27445));

            if (!ForceRegistry.ContainsKey(requiredModuleName))
            {
                return false;
            }

            return ForceRegistry[requiredModuleName];
        }
   }
