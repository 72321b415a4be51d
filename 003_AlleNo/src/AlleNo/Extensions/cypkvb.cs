/*
 * Starts a product's license-key check: casts a cyplgz.clyycn value to a seed, runs the chain that
 * begins at cypkvc, and rethrows any exception as a LicensingException carrying decoded text and
 * the message.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class cypkvb
    {
        public static bool xpuhvb(string licenseKey, cyplfd product, out string decoded)
        {
            decoded = "";
            try
            {
                ulong seed = (ulong)cyplgz.clyycn(56);
                return cypkvc.rrgeop(seed, licenseKey, product, out decoded);
            }
            catch (Exception ex)
            {
                throw new LicensingException(product, (decoded + cyplgy.clyyck(14443) + ex.Message).Trim());
            }
        }
    }
}
