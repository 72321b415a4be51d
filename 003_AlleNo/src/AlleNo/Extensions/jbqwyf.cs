/*
 * Continues the chain from jbqwye. The reduced seed goes to jbqwyg.uqpfcs if it reaches a
 * threshold. Otherwise a remainder test decides whether to XOR it, and a second loop then hashes a
 * remainder, formats message and either returns or delegates. licenseKey and product are only
 * forwarded.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyf
    {
        internal static bool kpwabp(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // A zero divisor here would throw DivideByZeroException. Otherwise seed stays below it
            // for every later test.
            seed %= (ulong)jbqxkp.btadoh(75);

            bool? flipSeed = null;
            int outerState = jbqxkv.bewhjx.btadpw(50);
            // outerState is XORed with a mask at the top of each pass, so which case runs depends
            // on both the start value and the mask.
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(14);
                switch (outerState)
                {
                    case -66:
                        outerState = -8;
                        break;
                    case -65:
                        if (seed >= (ulong)jbqxkp.btadoh(76))
                            return jbqwyg.uqpfcs(seed, licenseKey, product, out message);
                        outerState = -122;
                        break;
                    case -64:
                        // A remainder at or above this bound means no XOR. Below it, the state
                        // moves on.
                        if (seed % (ulong)jbqxkp.btadoh(59) >= (ulong)jbqxkp.btadoh(8))
                            flipSeed = false;
                        else
                            outerState = -121;
                        break;
                    case -63:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxkv.bewhjx.btadpw(50);
                        break;
                }
            }

            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(77);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(11);
            int innerState = jbqxkp.btadoh(4);
            // This loop has no exit except the returns in its cases.
            while (true)
            {
                innerState ^= jbqxkp.btadoh(1024);
                switch (innerState)
                {
                    case 73:
                        innerState = 5;
                        break;
                    case 74:
                        hash = remainder.ToString(jbqxko.btadoe(18310)).GetHashCode();
                        innerState = 1;
                        break;
                    case 75:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = jbqxkp.btadoh(5);
                        break;
                    case 76:
                        message = string.Format(jbqxko.btadoe(18360), seed);
                        innerState = 7;
                        break;
                    case 77:
                        // With hash still 0 the text is "0" plus the suffix, so the length is one
                        // more than the suffix's.
                        if ((hash.ToString() + jbqxko.btadoe(18345)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyg.uqpfcs(seed, licenseKey, product, out message);
                        innerState = 0;
                        break;
                    case 78:
                        // This return ignores the key and reports whether jbqxkp.btadoh(0) is
                        // nonzero.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkp.btadoh(4);
                        break;
                }
            }
        }
    }
}
