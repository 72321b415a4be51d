/*
 * Seventh link, which hands off to gfvgyy. Unlike most links, it takes the second remainder by
 * table entry 971 instead of an entry in the 3000 range.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyx<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3027);
            if ((decimal)pointless_number < gfviii.cnjjhw(174))
            {
                // The XOR is applied only when the remainder by cnjjhw(175) is below cnjjhw(2524).
                // Otherwise the reduced value goes on unchanged, both to the length test and to
                // gfvgyy.
                if (pointless_number % (ulong)gfviii.cnjjhw(175) < (ulong)gfviii.cnjjhw(2524))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3028);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(971);
                if ((remainder.ToString(gfviil.cnjjig("", 60477)) + gfviil.cnjjig("", 61878)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgyy<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
