/*
 * Reduces the seed and hands it to jbqwyi.sbafuz once it passes a threshold. Otherwise it decides
 * on an XOR, then a second loop hashes a remainder, fills message, and either returns or
 * delegates. Each loop has its own divisors and masks.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyh
    {
        internal static bool yqvico(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // A zero jbqxkp.btadoh value here would throw DivideByZeroException before any state
            // runs.
            seed %= (ulong)jbqxkp.btadoh(83);

            bool? flipSeed = null;
            int outerState = jbqxku.btadpj(37);
            // Each pass XORs outerState with a mask. Unmatched results fall to default and
            // restart.
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(553);
                switch (outerState)
                {
                    case -73:
                        outerState = -1;
                        break;
                    case -72:
                        // At or above this threshold, jbqwyi's result and message come back
                        // unchanged.
                        if (seed >= (ulong)jbqxkp.btadoh(84))
                            return jbqwyi.sbafuz(seed, licenseKey, product, out message);
                        outerState = -15;
                        break;
                    case -71:
                        // Remainders at or above the bound leave flipSeed false, so no XOR is
                        // applied.
                        if (seed % (ulong)jbqxkp.btadoh(85) >= (ulong)jbqxkp.btadoh(19))
                            flipSeed = false;
                        else
                            outerState = -14;
                        break;
                    case -70:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxku.btadpj(37);
                        break;
                }
            }

            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(86);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(87);
            int innerState = jbqxkp.btadoh(19);
            // This while(true) has no break and ends only by returning.
            while (true)
            {
                innerState ^= jbqxkp.btadoh(13);
                switch (innerState)
                {
                    case 70:
                        // For a hash of 77 the text "77" counts two characters plus the suffix. A
                        // hash still at 0 counts one.
                        if ((hash.ToString() + jbqxko.btadoe(18206)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyi.sbafuz(seed, licenseKey, product, out message);
                        innerState = 9;
                        break;
                    case 71:
                        innerState = jbqxkp.btadoh(30);
                        break;
                    case 72:
                        hash = remainder.ToString(jbqxko.btadoe(18197)).GetHashCode();
                        innerState = 6;
                        break;
                    case 73:
                        message = string.Format(jbqxko.btadoe(18199), seed);
                        innerState = 10;
                        break;
                    case 74:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = 11;
                        break;
                    case 75:
                        // This return reports whether jbqxkp.btadoh(0) is nonzero, regardless of
                        // the seed.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkp.btadoh(19);
                        break;
                }
            }
        }
    }
}
