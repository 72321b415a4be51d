/*
 * Reduces the seed modulo nknuvs.gpkltw(81), then runs a first loop stepped by XOR with
 * nknuvs.gpkltw(1089). In that loop a threshold hit forwards to nknujc.hqxhod, and the other cases
 * end the loop with or without a scramble flag. If the flag is set, the seed is XORed with
 * nknuvs.gpkltw(84) before its remainder modulo nknuvs.gpkltw(85) is taken. The second loop,
 * stepped with nknuvs.gpkltw(32), formats, hashes and checks a length. It ends only by forwarding
 * or by returning nknuvs.gpkltw(0) != 0.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknujb
  {
    internal static bool wmceai(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // Values at or above the divisor wrap around; for example, 250 modulo 100 is 50.
        seed %= (ulong)(long)nknuvs.gpkltw(81);
        bool scramble = false;
        bool settled = false;
        int state = TorteNo.Properties.Resources.nntrle(102);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(1089);
            switch (state)
            {
                case -112:
                    if (seed % (ulong)(long)nknuvs.gpkltw(83) >= (ulong)(long)nknuvs.gpkltw(46))
                    {
                        settled = true;
                        break;
                    }
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                    break;
                case -111:
                    state = -1;
                    break;
                case -110:
                    // Forwarding from here skips both the scramble step and the remainder step for
                    // this method.
                    if (seed >= (ulong)(long)nknuvs.gpkltw(82))
                    {
                        return nknujc.hqxhod(seed, licenseKey, loggingMode, out message);
                    }
                    state = -2;
                    break;
                case -109:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = TorteNo.Properties.Resources.nntrle(102);
                    break;
            }
        }
        if (scramble)
        {
            // Reached only when case -109 has run. XOR is its own inverse, so applying the same
            // key a second time would restore the seed.
            seed ^= (ulong)nknuvs.gpkltw(84);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(85);
        state = nknuvs.gpkltw(655);
        while (true)
        {
            state ^= nknuvs.gpkltw(32);
            switch (state)
            {
                case 113:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = 26;
                    break;
                case 114:
                    message = string.Format(nknuvr.gpkltt(1756), (object)seed);
                    state = 29;
                    break;
                case 115:
                    hash = remainder.ToString(nknuvr.gpkltt(1741)).GetHashCode();
                    state = nknuvs.gpkltw(1033);
                    break;
                case 116:
                    state = 24;
                    break;
                case 117:
                    // hash.ToString() yields 1 to 11 characters, from "0" up to "-2147483648".
                    // With a 2-character suffix, the count compared with nknuvs.gpkltw(6)
                    // therefore lies between 3 and 13.
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1587)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknujc.hqxhod(seed, licenseKey, loggingMode, out message);
                    }
                    state = 30;
                    break;
                case 118:
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknuvs.gpkltw(655);
                    break;
            }
        }
    }
  }
}
