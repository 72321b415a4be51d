/*
 * Public entry point: starts the pmjcsk chain with a fixed seed and turns any exception into a
 * LicensingException for the product.
 */
using AlleNo.Extensions;
using IronSoftware.Exceptions;
using System;

namespace AlleNo.Extensions
{
    internal static class pmjcsj
    {
        public static bool owmbvx(string njwhsp, pmjcve njwhsq)
        {
            try
            {
                ulong seed = (ulong)pmjcxb.qwfbnn(954);
                return pmjcsk.whbogc(seed, njwhsp, njwhsq);
            }
            catch (Exception ex)
            {
                string message = ex.Message ?? "";
                throw new LicensingException(njwhsq, message.Trim());
            }
        }
    }
}
