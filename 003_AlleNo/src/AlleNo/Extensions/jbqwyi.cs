/*
 * Reduces the seed given by jbqwyh and forwards it to jbqwyj.ofdoiw when it reaches a threshold.
 * Otherwise it may XOR the seed, and then a second flattened loop hashes a remainder, writes
 * message, and either forwards or returns a flag. The out message comes from whichever method
 * finally returns.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyi
    {
        internal static bool sbafuz(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // Every test below sees seed under this divisor.
            seed %= (ulong)jbqxkp.btadoh(88);

            bool? flipSeed = null;
            int outerState = jbqxhf.pwtytw.bqxskk(65);
            // The state is XORed with a mask before each switch. The loop leaves only when
            // flipSeed has a value or a case returns.
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(41);
                switch (outerState)
                {
                    case -61:
                        // Forwarding here passes the seed before any XOR and returns jbqwyj's flag
                        // and message.
                        if (seed >= (ulong)jbqxkp.btadoh(89))
                            return jbqwyj.ofdoiw(seed, licenseKey, product, out message);
                        outerState = -113;
                        break;
                    case -60:
                        if (seed % (ulong)jbqxkp.btadoh(90) >= (ulong)jbqxkp.btadoh(8))
                            flipSeed = false;
                        else
                            outerState = -115;
                        break;
                    case -59:
                        outerState = -114;
                        break;
                    case -58:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxhf.pwtytw.bqxskk(65);
                        break;
                }
            }

            // Only the flipSeed-true case reaches this XOR. It runs before the remainder is taken,
            // so the remainder reflects it.
            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(91);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(92);
            int innerState = jbqxkv.bewhjx.btadpw(48);
            while (true)
            {
                innerState ^= jbqxkp.btadoh(14);
                switch (innerState)
                {
                    case -70:
                        innerState = jbqxkv.bewhjx.btadpw(36);
                        break;
                    case -69:
                        if ((hash.ToString() + jbqxko.btadoe(18209)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyj.ofdoiw(seed, licenseKey, product, out message);
                        innerState = -5;
                        break;
                    case -68:
                        // On .NET Core, string hash codes are randomized per process, so hash can
                        // vary between runs.
                        hash = remainder.ToString(jbqxko.btadoe(17624)).GetHashCode();
                        innerState = -3;
                        break;
                    case -67:
                        message = string.Format(jbqxko.btadoe(17626), seed);
                        innerState = -8;
                        break;
                    case -66:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = -7;
                        break;
                    case -65:
                        // On this path the flag is whether jbqxkp.btadoh(0) is nonzero.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkv.bewhjx.btadpw(48);
                        break;
                }
            }
        }
    }
}
