/*
 * Two license routines take a key and a product value: one builds a seed-based string and, unless
 * a shared static flag is set, passes the key and product to jpjcgm.rdybjp. The other reads a seed
 * from jpjcjf.wfdlyg, returns jpjcbd.dolpxi's result, and turns any exception into a
 * LicensingException.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class jpjcbb
    {
        internal static bool mfwlxu;

        internal static void jfdiif(ulong seed, string licenseKey, jpjchf product)
        {
            // DateTime.Now.Millisecond adds between 0 and 999 to the seed.
            seed += (ulong)DateTime.Now.Millisecond;
            string text = seed.ToString() + jpjcje.wfdlyd(14380) + licenseKey + jpjcje.wfdlyd(14386);
            if ((!mfwlxu ? 0 : 1) == 0)
            {
                mfwlxu = text == seed.ToString(jpjcje.wfdlyd(14395));
            }
            int state;
            if (mfwlxu)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
            // State 0 means the flag was set, so jpjcgm.rdybjp is skipped.
            if (state == 0)
            {
                return;
            }
            jpjcgm.rdybjp(licenseKey, product);
        }
    }

    internal static class jpjcbc
    {
        public static bool xlwnch(string licenseKey, jpjchf product)
        {
            try
            {
                ulong seed = (ulong)jpjcjf.wfdlyg(481);
                return jpjcbd.dolpxi(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                jpjchf failedProduct = product;
                string message = ex.Message;
                // A null message becomes empty so that Trim cannot throw.
                if ((message == null ? 0 : 1) == 0)
                {
                    message = "";
                }
                throw new IronSoftware.Exceptions.LicensingException(failedProduct, message.Trim());
            }
        }
    }
}
