/*
 * Fourth link. When the reduced number falls under the threshold and the formatted length test
 * passes, it ends the chain early; in every other case it defers to gfvgyv.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyu<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3016);
            // The number is widened to decimal, so the unsigned value and the table threshold are
            // compared as exact decimals rather than in an integer type of either sign.
            if ((decimal)pointless_number < gfviii.cnjjhw(160))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(266) < (ulong)gfviii.cnjjhw(2693))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3017);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3018);
                if ((remainder.ToString(gfviil.cnjjig("", 58612)) + gfviil.cnjjig("", 58843)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgyv<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
