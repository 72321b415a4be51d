/*
 * Thirteenth link, which hands off to gfvgze. Any exception from a table lookup, formatting or a
 * zero modulus propagates up through the chain to gfvgyq.jodawz.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgzd<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= (ulong)gfviii.cnjjhw(3047);
            // The link can end the chain only if this comparison holds; otherwise the call goes
            // straight to gfvgze with the reduced number.
            if ((decimal)pointless_number < gfviii.cnjjhw(101))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(3048) < (ulong)gfviii.cnjjhw(140))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3049);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3050);
                if ((remainder.ToString(gfviil.cnjjig("", 58885)) + gfviil.cnjjig("", 57795)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgze<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
