/*
 * Ends the screening chain by comparing a key built from the millisecond-shifted seed and the
 * license key with a formatted seed. It calls imbfnf.rhccjy only while Matched is unset.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenFinalStage
    {
        internal static bool Matched;

        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            seed += (ulong)(System.DateTime.Now.Millisecond);
            var key = seed + imbfrc.jichon(4629) + licenseKey + imbfrc.jichon(4617);
            // Once Matched is true it stays true for all later calls, which then return here.
            Matched = Matched ? Matched : key == seed.ToString(imbfrc.jichon(4827));
            if (Matched)
                return;
            imbfnf.rhccjy(licenseKey, product);
        }
    }
}
