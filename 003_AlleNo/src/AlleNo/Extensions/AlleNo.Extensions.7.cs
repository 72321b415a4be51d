/*
 * Checks a license key for a product through a seeded routine, and turns any exception from it
 * into a LicensingException carrying the partial message.
 */
using System;
using global::IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheck
    {
        public static bool Validate(string licenseKey, kqbkdw product, out string message)
        {
            // Assigned before the try so the catch can still read it if the check throws early.
            message = "";
            try
            {
                ulong seed = (ulong)kqbkfv.deqiby(68);
                return kqbjtc.ocnapm(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                throw new LicensingException(product, (message + kqbkfu.deqibv(5546) + ex.Message).Trim());
            }
        }
    }
}
