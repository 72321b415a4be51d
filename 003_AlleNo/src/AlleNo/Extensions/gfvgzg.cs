/*
 * Last link in this group, which forwards to gfvgzh. It reduces the number by cnjjhw(3057) and
 * compares it with cnjjhw(62) before the optional mask and the length test.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgzg<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3057);
            if ((decimal)pointless_number < gfviii.cnjjhw(62))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(2665) < (ulong)gfviii.cnjjhw(208))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3058);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3059);
                // When this length test fails, the number, possibly masked, goes on to gfvgzh, and
                // the chain's final result is whatever that call returns.
                if ((remainder.ToString(gfviil.cnjjig("", 57853)) + gfviil.cnjjig("", 57680)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgzh<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
