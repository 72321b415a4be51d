/*
 * Sixth link, with the same shape as its neighbours but driven by table entries such as 3023 to
 * 3026. It passes its number on to gfvgyx when no early return happens.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyw<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3023);
            if ((decimal)pointless_number < gfviii.cnjjhw(160))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(282) < (ulong)gfviii.cnjjhw(3024))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3025);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3026);
                if ((remainder.ToString(gfviil.cnjjig("", 58743)) + gfviil.cnjjig("", 63551)).Length < gfviii.cnjjhw(5))
                {
                    // Returning here skips every later link, so for this number the outcome is
                    // fixed by cnjjhw(1) and not by anything further down the chain.
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgyx<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
