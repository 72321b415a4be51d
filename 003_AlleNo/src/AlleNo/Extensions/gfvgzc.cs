/*
 * Twelfth link, which forwards to gfvgzd. It reuses the same length limit, cnjjhw(5), as the other
 * links, while its modulus, threshold and mask are its own.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgzc<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3044);
            if ((decimal)pointless_number < gfviii.cnjjhw(163))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(174) < (ulong)gfviii.cnjjhw(247))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3045);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3046);
                // If the format string yields fewer characters, the test passes more often and the
                // chain ends here. Longer output sends the number on to gfvgzd.
                if ((remainder.ToString(gfviil.cnjjig("", 58605)) + gfviil.cnjjig("", 58017)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgzd<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
