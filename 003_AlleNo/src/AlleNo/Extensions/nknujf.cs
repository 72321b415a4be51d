/*
 * Reduces the seed modulo nknuvs.gpkltw(100), then runs a first loop stepped by XOR with
 * nknuvs.gpkltw(582). That loop forwards to nknujg.bmhlxh if the seed meets nknuvs.gpkltw(101), or
 * otherwise settles with or without scrambling. A second loop, stepped with nknuvs.gpkltw(34),
 * takes the remainder modulo nknuvs.gpkltw(104), hashes its formatted text, and compares the
 * length of that text plus a suffix. It then forwards or returns nknuvs.gpkltw(0) != 0. Neither
 * loop has any exit besides these returns and the settled flag.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknujf
  {
    internal static bool dkbptq(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // A divisor of 1 turns every seed into 0, which fixes the outcome of every seed test
        // below.
        seed %= (ulong)(long)nknuvs.gpkltw(100);
        bool scramble = false;
        bool settled = false;
        int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(83);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(582);
            switch (state)
            {
                case -114:
                    state = -4;
                    break;
                case -113:
                    // Here the seed is tested modulo nknuvs.gpkltw(102). For example, 17 modulo 5
                    // is 2, which settles the loop only if the bound from nknuvs.gpkltw(20) is at
                    // most 2.
                    if (seed % (ulong)(long)nknuvs.gpkltw(102) >= (ulong)(long)nknuvs.gpkltw(20))
                    {
                        settled = true;
                        break;
                    }
                    state = nknusm.axaslw(76);
                    break;
                case -112:
                    if (seed >= (ulong)(long)nknuvs.gpkltw(101))
                    {
                        return nknujg.bmhlxh(seed, licenseKey, loggingMode, out message);
                    }
                    state = -3;
                    break;
                case -111:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(83);
                    break;
            }
        }
        if (scramble)
        {
            seed ^= (ulong)nknuvs.gpkltw(103);
        }
        // The remainder is always below its divisor. With a divisor of 10, for example, it lies
        // between 0 and 9, so its text is a single digit under a plain numeric format.
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(104);
        state = nknuvs.gpkltw(486);
        while (true)
        {
            state ^= nknuvs.gpkltw(34);
            switch (state)
            {
                case 113:
                    hash = remainder.ToString(nknuvr.gpkltt(2023)).GetHashCode();
                    state = 28;
                    break;
                case 114:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = 25;
                    break;
                case 115:
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(2029)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknujg.bmhlxh(seed, licenseKey, loggingMode, out message);
                    }
                    state = 27;
                    break;
                case 116:
                    // Formatting the seed with (object) boxes the ulong before string.Format
                    // receives it.
                    message = string.Format(nknuvr.gpkltt(2004), (object)seed);
                    state = nknuvs.gpkltw(480);
                    break;
                case 117:
                    state = 26;
                    break;
                case 118:
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknuvs.gpkltw(486);
                    break;
            }
        }
    }
  }
}
