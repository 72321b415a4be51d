/*
 * Ends the seed chain. It adds the current millisecond (0 to 999) to the seed and builds a text
 * from the seed, table strings and the licence key. It then compares that text with the seed
 * formatted by a table string. A static flag records a match. While the flag is unset,
 * fhawne.xuuivk is called with the key and product.
 */
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawme
    {
        /// <summary>
        /// Static flag shared by every call. Once it becomes true it is never reset, so later calls
        /// skip both the comparison and the call to fhawne.
        /// </summary>
        internal static bool vnirde;
        internal static void keviij(ulong seed, string licenseKey, fhawpe product)
        {
            seed = seed + (ulong)System.DateTime.Now.Millisecond;
            string text = seed.ToString() + fhawrc.mftaas(1836) + licenseKey + fhawrc.mftaas(1832);
            if (!vnirde)
                vnirde = text == seed.ToString(fhawrc.mftaas(1914));
            if (!vnirde)
                fhawne.xuuivk(licenseKey, product);
        }
    }
}
