/*
 * Runs the key check for a product by seeding aetycq.etcqhz and turning any exception raised along
 * the chain into a LicensingException.
 */
using IronSoftware.Exceptions;
using System;

namespace AlleNo.Extensions
{
    internal static class aetycp
    {
        public static bool mwclud(string key, aetynu product, out string message)
        {
            message = "";
            try
            {
                var seedValue = aetypt.alufbp(71);
                ulong seed = (ulong)seedValue;
                return aetycq.etcqhz(seed, key, product, out message);
            }
            catch (Exception ex)
            {
                // Text a later stage already wrote to message comes before the caught exception's
                // text, because message is shared by reference.
                throw new LicensingException(product, (message + aetyps.alufbm(25110) + ex.Message).Trim());
            }
        }
    }
}
