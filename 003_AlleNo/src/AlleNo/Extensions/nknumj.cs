using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class nknumj
    {
        /// <summary>
        /// Any exception becomes a LicensingException for product. A null message gives an empty
        /// text.
        /// </summary>
        public static bool iksqps(string key, nknutt product)
        {
            try
            {
                var seed = (ulong)nknuvs.gpkltw(473);
                return nknumk.swrkur(seed, key, product);
            }
            catch (Exception ex)
            {
                throw new LicensingException(product, ex.Message?.Trim() ?? "");
            }
        }
    }
}
