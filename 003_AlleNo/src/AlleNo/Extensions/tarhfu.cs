/*
 * Serves as the public entry for the boolean check chain: it starts the chain with a table seed
 * and wraps any exception in a LicensingException carrying the product and the trimmed message, or
 * an empty message when null.
 */
#nullable enable
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class tarhfu
    {
        public static bool oxicpp(string? licenseKey, tarhlw product)
        {
            try
            {
                ulong seed = (ulong)tarhnv.ewqdju(473);

                return tarhfv.ltflgj(seed, licenseKey, product);
            }
            catch(Exception ex)
            {
                throw new LicensingException(
                    product,
                    ex.Message?.Trim() ?? string.Empty
                    );
            }
        }
    }
}
