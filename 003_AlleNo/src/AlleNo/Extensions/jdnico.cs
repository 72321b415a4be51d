/*
 * Starts the bool chain with a seed taken from jdnilx.uuqnfg and returns jdnicp.ulrjud's result,
 * turning any exception raised along the way into a LicensingException for the same license.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class jdnico
    {
        public static bool itfyku(string licenseKey, jdnijy license)
        {
            try
            {
                // The caller supplies no seed; the chain always starts from this helper value.
                ulong seed = (ulong)jdnilx.uuqnfg(473);
                return jdnicp.ulrjud(seed, licenseKey, license);
            }
            catch (Exception e)
            {
                // Catches every exception type, including a LicensingException thrown deeper in
                // the chain, and rewraps it. A null message becomes an empty string, and
                // surrounding whitespace is trimmed.
                throw new IronSoftware.Exceptions.LicensingException(license, (e.Message ?? "").Trim());
            }
        }
    }
}
