/*
 * Starts the LicenseVerifyStep chain with a seed from kqbkfv.deqiby(473) and returns its result.
 * Any exception, including one raised inside the chain, is rethrown as a LicensingException with
 * the product and the trimmed message, or an empty message if it is null.
 */
using System;
using static AlleNo.Extensions.kqbkfu;

namespace AlleNo.Extensions
{
    internal static class LicenseValidator
    {
        public static bool Validate(string licenseKey, kqbkdw product)
        {
            try
            {
                ulong seed = (ulong)kqbkfv.deqiby(473);
                return LicenseVerifyStep1.Run(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                throw new IronSoftware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
}
