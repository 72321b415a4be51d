/*
 * Fifteenth link, which hands off to gfvgzg. Because the links call one another directly, each
 * level adds a stack frame until some link returns.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgzf<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3054);
            if ((decimal)pointless_number < gfviii.cnjjhw(117))
            {
                // The XOR depends on the remainder by cnjjhw(283) being below cnjjhw(12). When it
                // is not, the reduced value is used as it stands for the rest of this method.
                if (pointless_number % (ulong)gfviii.cnjjhw(283) < (ulong)gfviii.cnjjhw(12))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3055);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3056);
                if ((remainder.ToString(gfviil.cnjjig("", 59745)) + gfviil.cnjjig("", 62268)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgzg<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
