/*
 * Takes the seed from jbqwyk, reduces it, and forwards it to jbqwym.cxgnxr when it reaches a
 * threshold. Below that it may XOR the seed, then runs a second state loop that hashes a
 * remainder, formats message, and forwards or returns. Unknown states in either loop send the
 * state back to its start value.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyl
    {
        internal static bool dcoabh(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // A zero jbqxkp.btadoh value here would throw DivideByZeroException before the loops
            // start.
            seed %= (ulong)jbqxkp.btadoh(102);

            bool? flipSeed = null;
            int outerState = jbqxhf.pwtytw.bqxskk(71);
            // The loop continues until flipSeed is assigned, unless the threshold case returns
            // first.
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(1051);
                switch (outerState)
                {
                    case -73:
                        // Forwarding here returns jbqwym's flag and message and skips the XOR
                        // entirely.
                        if (seed >= (ulong)jbqxkp.btadoh(103))
                            return jbqwym.cxgnxr(seed, licenseKey, product, out message);
                        outerState = -123;
                        break;
                    case -72:
                        if (seed % (ulong)jbqxkp.btadoh(104) >= (ulong)jbqxkp.btadoh(49))
                            flipSeed = false;
                        else
                            outerState = -121;
                        break;
                    case -71:
                        outerState = jbqxhf.pwtytw.bqxskk(72);
                        break;
                    case -70:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxhf.pwtytw.bqxskk(71);
                        break;
                }
            }

            // Only the flipSeed-true case leads here. The XORed seed feeds the remainder, message
            // and any later forwarding.
            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(105);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(106);
            int innerState = jbqxkv.bewhjx.btadpw(36);
            while (true)
            {
                innerState ^= jbqxkp.btadoh(1078);
                switch (innerState)
                {
                    case -73:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = -5;
                        break;
                    case -72:
                        message = string.Format(jbqxko.btadoe(17485), seed);
                        innerState = -16;
                        break;
                    case -71:
                        // Count() gives the string length: hash 9 yields "9", one character, plus
                        // the suffix's length.
                        if ((hash.ToString() + jbqxko.btadoe(17534)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwym.cxgnxr(seed, licenseKey, product, out message);
                        innerState = -1;
                        break;
                    case -70:
                        innerState = -3;
                        break;
                    case -69:
                        hash = remainder.ToString(jbqxko.btadoe(17525)).GetHashCode();
                        innerState = jbqxkv.bewhjx.btadpw(31);
                        break;
                    case -68:
                        // This return depends only on whether jbqxkp.btadoh(0) is nonzero.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkv.bewhjx.btadpw(36);
                        break;
                }
            }
        }
    }
}
