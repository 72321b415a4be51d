/*
 * Reduces the incoming seed and either hands it to jbqwye.urjoqm or runs it through a second state
 * loop that can hand it on from there. The first switch loop chooses between delegating and XORing
 * the seed. The second hashes a remainder, fills message and returns. licenseKey and product pass
 * through unchanged.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyd
    {
        internal static bool fknbfx(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // Later comparisons see seed below this divisor. A zero divisor would throw
            // DivideByZeroException, which jbqwyc wraps in a LicensingException when it started
            // the chain.
            seed %= (ulong)jbqxkp.btadoh(66);

            bool? flipSeed = null;
            int outerState = jbqxkp.btadoh(39);
            // Each pass XORs the state with a mask before switching. The loop ends only once
            // flipSeed is set or a case returns.
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(13);
                switch (outerState)
                {
                    case 75:
                        // At this threshold the merely reduced seed goes to jbqwye, and its result
                        // and message are returned as they are.
                        if (seed >= (ulong)jbqxkp.btadoh(67))
                            return jbqwye.urjoqm(seed, licenseKey, product, out message);
                        outerState = 12;
                        break;
                    case 76:
                        if (seed % (ulong)jbqxkp.btadoh(68) >= (ulong)jbqxkp.btadoh(7))
                            flipSeed = false;
                        else
                            outerState = 14;
                        break;
                    case 77:
                        outerState = 13;
                        break;
                    case 78:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxkp.btadoh(39);
                        break;
                }
            }

            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(69);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(60);
            int innerState = jbqxku.btadpj(38);
            while (true)
            {
                innerState ^= jbqxkp.btadoh(41);
                switch (innerState)
                {
                    case -73:
                        innerState = -4;
                        break;
                    case -72:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = -9;
                        break;
                    case -71:
                        hash = remainder.ToString(jbqxko.btadoe(17974)).GetHashCode();
                        innerState = -15;
                        break;
                    case -70:
                        // Count() here is the string length: a hash of 4821 gives "4821", four
                        // characters, plus the suffix. A hash still at 0 gives one.
                        if ((hash.ToString() + jbqxko.btadoe(17967)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwye.urjoqm(seed, licenseKey, product, out message);
                        innerState = -16;
                        break;
                    case -69:
                        message = string.Format(jbqxko.btadoe(17958), seed);
                        innerState = jbqxkv.bewhjx.btadpw(35);
                        break;
                    case -68:
                        // The outcome on this path depends only on jbqxkp.btadoh(0) being nonzero.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxku.btadpj(38);
                        break;
                }
            }
        }
    }
}
