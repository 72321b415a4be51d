using IronSoftware;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This class determines if a branding request can be validated from the list of approved software distributors.
    /// </summary>
    internal static class PartnerRegistry
    {
        /// <summary>
        /// All three maps stay null until assigned, and every lookup below throws on a null map, so
        /// they must be set before any check runs.
        /// </summary>
        private static Dictionary<string, int[]> knownPartners;
        private static Dictionary<string, string> registeredPartners;
        private static Dictionary<string, bool> partnersRequiringCheck;

        public static Dictionary<string, int[]> KnownPartners
        {
            get
            {
                return knownPartners;
            }
            set
            {
                knownPartners = value;
            }
        }
        public static Dictionary<string, string> RegisteredPartners
        {
            get
            {
                return registeredPartners;
            }
            set
            {
                registeredPartners = value;
            }
        }
        static Dictionary<string, bool> PartnersRequiringCheck
        {
            get
            {
                return partnersRequiringCheck;
            }
            set
            {
                partnersRequiringCheck = value;
            }
        }
        /// <summary>
        /// Returns true if the evaluation info is a known software distributor
        /// </summary>
        /// <param name="evaluationInfo">The information required, such as the company name from a signed agreement</param>
        /// <param name="message">A message that can be displayed to the user, outlining why the branding has not been validated; null when valid</param>
        /// <returns>True if the software reseller has a registered partnership. False with a message if the entry is unrecognized</returns>
        public static bool IsKnownDistributor(tmsjyd evaluationInfo, out string message)
        {
            // Keys are matched after upper-casing, trimming and a replacement. Registry keys must
            // be stored in this same form or they never match. A null company name throws here.
            string partnerKey = evaluationInfo.tphpfv.ToUpperInvariant().Trim().Replace(tmskab.vsvfkf(4318), tmskab.vsvfkf(4316));
            // A partner must appear in both KnownPartners and RegisteredPartners. Being known
            // alone still fails, with its own message.
            if (!KnownPartners.ContainsKey(partnerKey))
            {
                Logger.Log(tmskab.vsvfkf(4290), ConsoleColor.Red);
                string reason = string.Concat(tmskab.vsvfkf(4266), partnerKey, tmskab.vsvfkf(4464));
                message = tmsjwn.aomdhn(evaluationInfo, reason);
                return false;
            }
            if (!RegisteredPartners.ContainsKey(partnerKey))
            {
                string reason = tmskab.vsvfkf(4470);
                message = tmsjwn.aomdhn(evaluationInfo, reason);
                Logger.Log(message, ConsoleColor.Red);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// The key and evaluation info are always turned into a usage object. Its three flags only
        /// matter for partners that RequiresCheck marks true.
        /// </summary>
        public static bool IsUsageAllowed(string key, tmsjyd evaluationInfo, out string message)
        {
            var usage = new tmsjwt(key, evaluationInfo);
            if (RequiresCheck(evaluationInfo))
            {
                // Any one of the three flags is enough to allow usage. The check fails only when
                // all three are false.
                if (!usage.rnnmes && !usage.rnnmep && !usage.rnnmev)
                {
                    string reason = string.Concat(tmskab.vsvfkf(4446), evaluationInfo.tphpfv, tmskab.vsvfkf(4444));
                    message = tmsjwn.aomdhn(evaluationInfo, reason);
                    return false;
                }
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Partners missing from the map, or mapped to false, need no check. The key is normalized
        /// before lookup, as in IsKnownDistributor, with its own replacement values.
        /// </summary>
        public static bool RequiresCheck(tmsjyd evaluationInfo)
        {
            string partnerKey = evaluationInfo.tphpfv.ToUpperInvariant().Trim().Replace(tmskab.vsvfkf(4589), tmskab.vsvfkf(4513));
            if (PartnersRequiringCheck.ContainsKey(partnerKey))
            {
                return PartnersRequiringCheck[partnerKey];
            }
            return false;
        }
    }
}
