/*
 * Second link of the chain. It repeats gfvgyr's pattern of reduce, optional XOR and length test
 * with its own table entries, then hands its adjusted number and the untouched Key to gfvgyt.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgys<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3009);
            if ((decimal)pointless_number < gfviii.cnjjhw(219))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(192) < (ulong)gfviii.cnjjhw(163))
                {
                    // The XOR can push the value above this link's modulus. gfvgyt reduces the
                    // value again before comparing it, so the next link starts from the same kind
                    // of bounded input.
                    pointless_number ^= (ulong)gfviii.cnjjhw(3010);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3011);
                if ((remainder.ToString(gfviil.cnjjig("", 61036)) + gfviil.cnjjig("", 62613)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgyt<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
