/*
 * Tenth link, which forwards to gfvgzb. A number at or above the cnjjhw(123) threshold skips
 * straight to the next link without any XOR or length test.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgza<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3037);
            // This threshold check guards both the XOR and the early return. Values that fail it
            // reach gfvgzb exactly as reduced on the line above.
            if ((decimal)pointless_number < gfviii.cnjjhw(123))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(3038) < (ulong)gfviii.cnjjhw(201))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3039);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3040);
                if ((remainder.ToString(gfviil.cnjjig("", 60996)) + gfviil.cnjjig("", 61360)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgzb<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
