/*
 * Ninth link, which hands off to gfvgza. The threshold, divisor, XOR mask and format strings come
 * from its own table entries, while the control flow matches the other links.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyz<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3033);
            if ((decimal)pointless_number < gfviii.cnjjhw(194))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(2487) < (ulong)gfviii.cnjjhw(3034))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3035);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3036);
                // The appended gfviil string adds a fixed number of characters, so the test passes
                // or fails according to how many characters the format produces for this
                // remainder.
                if ((remainder.ToString(gfviil.cnjjig("", 59190)) + gfviil.cnjjig("", 57705)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgza<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
