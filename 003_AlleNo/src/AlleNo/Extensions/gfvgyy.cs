/*
 * Eighth link, which forwards to gfvgyz. It follows the same reduce, optional XOR and length test
 * order, using its own entries from gfviii.cnjjhw.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyy<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // The value arriving here is whatever gfvgyx left, possibly enlarged by its XOR. This
            // reduction brings it back within this link's modulus before any comparison.
            pointless_number %= (ulong)gfviii.cnjjhw(3029);
            if ((decimal)pointless_number < gfviii.cnjjhw(196))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(106) < (ulong)gfviii.cnjjhw(3030))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3031);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3032);
                if ((remainder.ToString(gfviil.cnjjig("", 58654)) + gfviil.cnjjig("", 57909)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgyz<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
