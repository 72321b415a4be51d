/*
 * Starts the bool chain at kxedsx.idjnfo with a table seed. Any exception is rethrown as a
 * LicensingException for the product, carrying the trimmed message.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class kxedsw
    {
        public static bool rwqblh(string licenseKey, kxedzo product)
        {
            try
            {
                var seed = (ulong)kxeebk.xlhhvs(473);
                return kxedsx.idjnfo(seed, licenseKey, product);
            }
            catch (Exception exception)
            {
                throw new LicensingException(product, exception.Message?.Trim() ?? string.Empty);
            }
        }
    }
}
