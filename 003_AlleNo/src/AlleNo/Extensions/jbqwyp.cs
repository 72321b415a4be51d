/*
 * Reduces the seed from jbqwyo and delegates to jbqwyq.lqrvdp once it reaches a threshold.
 * Otherwise a remainder test picks whether to XOR the seed, and a second flattened loop hashes a
 * remainder, formats message, and then delegates or returns a flag. licenseKey and product are
 * passed on unchanged.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyp
    {
        internal static bool tlvfjn(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // A zero divisor here would throw DivideByZeroException. Otherwise seed stays below
            // it.
            seed %= (ulong)jbqxkp.btadoh(122);

            bool? flipSeed = null;
            int outerState = jbqxkv.bewhjx.btadpw(42);
            // outerState is XORed with a mask on each pass. The loop ends only once flipSeed is
            // set or a case returns.
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(1078);
                switch (outerState)
                {
                    case -69:
                        // A remainder at or above the bound selects no XOR.
                        if (seed % (ulong)jbqxkp.btadoh(124) >= (ulong)jbqxkp.btadoh(39))
                            flipSeed = false;
                        else
                            outerState = -7;
                        break;
                    case -68:
                        if (seed >= (ulong)jbqxkp.btadoh(123))
                            return jbqwyq.lqrvdp(seed, licenseKey, product, out message);
                        outerState = -4;
                        break;
                    case -67:
                        outerState = -6;
                        break;
                    case -66:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxkv.bewhjx.btadpw(42);
                        break;
                }
            }

            // With flipSeed true, the XORed seed is what the remainder, message and any delegation
            // below use.
            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(125);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(126);
            int innerState = jbqxkv.bewhjx.btadpw(31);
            while (true)
            {
                innerState ^= jbqxkp.btadoh(13);
                switch (innerState)
                {
                    case -70:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = -1;
                        break;
                    case -69:
                        message = string.Format(jbqxko.btadoe(19574), seed);
                        innerState = -6;
                        break;
                    case -68:
                        // For hash 1 the text "1" counts one character plus the suffix, the same
                        // as a hash left at 0.
                        if ((hash.ToString() + jbqxko.btadoe(19559)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyq.lqrvdp(seed, licenseKey, product, out message);
                        innerState = jbqxkv.bewhjx.btadpw(42);
                        break;
                    case -67:
                        innerState = -3;
                        break;
                    case -66:
                        hash = remainder.ToString(jbqxko.btadoe(19510)).GetHashCode();
                        innerState = -4;
                        break;
                    case -65:
                        // This return reports whether jbqxkp.btadoh(0) is nonzero, independent of
                        // the key.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkv.bewhjx.btadpw(31);
                        break;
                }
            }
        }
    }
}
