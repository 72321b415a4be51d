/*
 * Fifth link, which forwards to gfvgyw. Its result is either the early cnjjhw(1) test or whatever
 * the rest of the chain returns for the number it passes on.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyv<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        /// <summary>
        /// Key is not read in this method. It is carried unchanged, so the next link receives the
        /// same string that gfvgyq.jodawz was given, whatever the number has become by then.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3019);
            if ((decimal)pointless_number < gfviii.cnjjhw(154))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(3020) < (ulong)gfviii.cnjjhw(2023))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3021);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3022);
                if ((remainder.ToString(gfviil.cnjjig("", 57957)) + gfviil.cnjjig("", 62014)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgyw<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
