/*
 * Eleventh link, which hands off to gfvgzc. Its early return depends on the reduced number being
 * under cnjjhw(104) and on the formatted length being under cnjjhw(5).
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgzb<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3041);
            if ((decimal)pointless_number < gfviii.cnjjhw(104))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(2780) < (ulong)gfviii.cnjjhw(168))
                {
                    // After this XOR the forwarded number is no longer the reduced one, so gfvgzc
                    // and every link after it sees a value shaped by this mask.
                    pointless_number ^= (ulong)gfviii.cnjjhw(3042);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3043);
                if ((remainder.ToString(gfviil.cnjjig("", 62912)) + gfviil.cnjjig("", 62686)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgzc<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
