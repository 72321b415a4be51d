/*
 * Final link of the void chain. It adds the clock's millisecond, 0 to 999, to the seed, and calls
 * ffeuls.qjbqpr unless the static flag mblhau is set. Once mblhau is true it stays true for the
 * rest of the process.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class ffeugh
    {
        internal static bool mblhau;

        internal static void onsbhn(ulong seed, string licenseKey, ffeunr product)
        {
            seed += (ulong) DateTime.Now.Millisecond;
            string str = (seed.ToString() + ffeupp.oktnyk(26206)) + licenseKey + ffeupp.oktnyk(26225);
            if (!mblhau)
            {
                mblhau = str == seed.ToString(ffeupp.oktnyk(26238));
            }
            if (!mblhau)
            {
                ffeuls.qjbqpr(licenseKey, product);
            }
        }
    }
}
