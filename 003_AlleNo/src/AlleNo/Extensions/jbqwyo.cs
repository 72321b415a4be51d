/*
 * Reduces the seed passed from jbqwyn and forwards it to jbqwyp.tlvfjn when it reaches a
 * threshold. Below that it decides on an XOR, then a second state loop hashes a remainder, writes
 * message, and either forwards or returns. Unmatched states in each loop reset to the start value,
 * so the sequence repeats.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyo
    {
        internal static bool anibkn(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // Reducing first bounds seed for the threshold test and for the remainder taken later.
            seed %= (ulong)jbqxkp.btadoh(117);

            bool? flipSeed = null;
            int outerState = jbqxjx.dxpmph(74);
            // Each pass XORs outerState with a mask. The loop ends when flipSeed is set or a case
            // returns.
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(549);
                switch (outerState)
                {
                    case -71:
                        if (seed % (ulong)jbqxkp.btadoh(119) >= (ulong)jbqxkp.btadoh(34))
                            flipSeed = false;
                        else
                            outerState = -126;
                        break;
                    case -70:
                        outerState = jbqxhf.pwtytw.bqxskk(72);
                        break;
                    case -69:
                        // At or above this threshold, jbqwyp's result and message come back as
                        // this method's own.
                        if (seed >= (ulong)jbqxkp.btadoh(118))
                            return jbqwyp.tlvfjn(seed, licenseKey, product, out message);
                        outerState = -121;
                        break;
                    case -68:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxjx.dxpmph(74);
                        break;
                }
            }

            // Only the case that sets flipSeed to true leads to this XOR.
            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(120);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(121);
            int innerState = jbqxkp.btadoh(1076);
            while (true)
            {
                innerState ^= jbqxkp.btadoh(498);
                switch (innerState)
                {
                    case 63:
                        message = string.Format(jbqxko.btadoe(17883), seed);
                        innerState = 124;
                        break;
                    case 64:
                        if ((hash.ToString() + jbqxko.btadoe(17870)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyp.tlvfjn(seed, licenseKey, product, out message);
                        innerState = jbqxkp.btadoh(0);
                        break;
                    case 65:
                        innerState = 126;
                        break;
                    case 66:
                        // On .NET Core, string hash codes are randomized per process, so this
                        // value may differ between runs.
                        hash = remainder.ToString(jbqxko.btadoe(17910)).GetHashCode();
                        innerState = 127;
                        break;
                    case 67:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = 123;
                        break;
                    case 68:
                        // The flag here reflects only whether jbqxkp.btadoh(0) is nonzero.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkp.btadoh(1076);
                        break;
                }
            }
        }
    }
}
