/*
 * Fourteenth link, which forwards to gfvgzf. It has the same structure as the other links, with a
 * threshold of cnjjhw(302) and a mask from cnjjhw(3052).
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgze<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3051);
            if ((decimal)pointless_number < gfviii.cnjjhw(302))
            {
                // A remainder taken by cnjjhw(139) and compared with cnjjhw(295) decides whether
                // the mask is applied before the second remainder is taken.
                if (pointless_number % (ulong)gfviii.cnjjhw(139) < (ulong)gfviii.cnjjhw(295))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3052);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3053);
                if ((remainder.ToString(gfviil.cnjjig("", 61357)) + gfviil.cnjjig("", 63262)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgzf<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
