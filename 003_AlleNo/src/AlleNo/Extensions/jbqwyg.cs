/*
 * Takes the seed from jbqwyf, reduces it, and passes it to jbqwyh.yqvico once it reaches a
 * threshold. Below that, an optional XOR is applied and a second state loop computes a hash from a
 * remainder and sets message, then either delegates or returns. Whenever a pass lands outside the
 * known cases, the state variable resets to its start value.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyg
    {
        internal static bool uqpfcs(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // Reducing before anything else keeps seed under this divisor for all later tests.
            seed %= (ulong)jbqxkp.btadoh(78);

            bool? flipSeed = null;
            int outerState = jbqxkp.btadoh(33);
            // The loop exits only once flipSeed is assigned or the threshold case returns.
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(1075);
                switch (outerState)
                {
                    case 71:
                        outerState = 3;
                        break;
                    case 72:
                        if (seed % (ulong)jbqxkp.btadoh(80) >= (ulong)jbqxkp.btadoh(40))
                            flipSeed = false;
                        else
                            outerState = 14;
                        break;
                    case 73:
                        // Passing on here skips the XOR, so jbqwyh receives only the reduced seed.
                        if (seed >= (ulong)jbqxkp.btadoh(79))
                            return jbqwyh.yqvico(seed, licenseKey, product, out message);
                        outerState = jbqxkp.btadoh(49);
                        break;
                    case 74:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxkp.btadoh(33);
                        break;
                }
            }

            // With flipSeed true, the seed is XORed before the remainder is taken. Both message
            // and any later delegation use this value.
            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(81);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(82);
            int innerState = jbqxkp.btadoh(555);
            while (true)
            {
                innerState ^= jbqxkp.btadoh(1051);
                switch (innerState)
                {
                    case 73:
                        innerState = 116;
                        break;
                    case 74:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = 115;
                        break;
                    case 75:
                        // ToArray().Count() is the string length: a hash of 905 gives "905", three
                        // characters, plus the suffix.
                        if ((hash.ToString() + jbqxko.btadoe(18250)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyh.yqvico(seed, licenseKey, product, out message);
                        innerState = 112;
                        break;
                    case 76:
                        hash = remainder.ToString(jbqxko.btadoe(18241)).GetHashCode();
                        innerState = 118;
                        break;
                    case 77:
                        message = string.Format(jbqxko.btadoe(18243), seed);
                        innerState = 119;
                        break;
                    case 78:
                        // On this path the flag is simply whether jbqxkp.btadoh(0) is nonzero.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkp.btadoh(555);
                        break;
                }
            }
        }
    }
}
