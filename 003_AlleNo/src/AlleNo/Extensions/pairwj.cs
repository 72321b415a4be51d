/*
 * Public entry of the pairwk chain. It starts the chain with a fixed seed and turns any exception
 * from it into a LicensingException.
 */
using System;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwj
    {
        public static bool ovdcsv(string key, paisdp context)
        {
            try
            {
                ulong seed = (ulong)paisfm.wxhjtb(474);
                return pairwk.qncqcx(seed, key, context);
            }
            catch (Exception ex)
            {
                // A null message becomes an empty string. Only the trimmed message is passed on,
                // not the caught exception itself.
                throw new LicensingException(context, ex.Message?.Trim() ?? "");
            }
        }
    }
}
