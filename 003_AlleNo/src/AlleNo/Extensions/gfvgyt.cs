/*
 * Third link. It either returns the cnjjhw(1) result or passes the number on to gfvgyu, and the
 * table values from gfviii.cnjjhw decide which path is taken.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyt<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3012);
            if ((decimal)pointless_number < gfviii.cnjjhw(190))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(3013) < (ulong)gfviii.cnjjhw(245))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3014);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3015);
                // Only the character count of the formatted remainder plus its suffix is tested,
                // and the text itself is discarded. Changing either gfviil string can therefore
                // change which branch runs.
                if ((remainder.ToString(gfviil.cnjjig("", 63450)) + gfviil.cnjjig("", 61553)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgyu<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
