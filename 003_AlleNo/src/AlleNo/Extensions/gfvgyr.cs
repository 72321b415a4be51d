/*
 * Entry link of the key check chain, called by gfvgyq.jodawz. It reduces the incoming number, may
 * end the chain early with the cnjjhw(1) result, and otherwise passes the adjusted number and Key
 * to gfvgys.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step of the chained license key checks.
    /// </summary>
    /// <typeparam name="TLicenseContext">Refers to the license class of a product</typeparam>
    internal static class gfvgyr<TLicenseContext>
        where TLicenseContext : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // After this reduction the value is below the table modulus. A zero modulus would
            // throw here, and gfvgyq.jodawz turns any such exception into a LicensingException
            // carrying its trimmed message.
            pointless_number %= (ulong)gfviii.cnjjhw(3006);
            if ((decimal)pointless_number < gfviii.cnjjhw(295))
            {
                if (pointless_number % (ulong)gfviii.cnjjhw(246) < (ulong)gfviii.cnjjhw(127))
                {
                    pointless_number ^= (ulong)gfviii.cnjjhw(3007);
                }
                ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3008);
                if ((remainder.ToString(gfviil.cnjjig("", 58817)) + gfviil.cnjjig("", 60425)).Length < gfviii.cnjjhw(5))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfvgys<TLicenseContext>.Loop(pointless_number, Key);
        }
    }
}
