/*
 * Carries the seed one step further toward nknujd.ssxewq. It applies a modulo, then runs a first
 * loop that may forward at once or settle with or without scrambling. After an optional XOR with
 * nknuvs.gpkltw(89), it takes a remainder, and a second loop hashes that remainder's text and
 * tests the resulting length. Both loops start from fixed state values and step by XOR with
 * nknuvs.gpkltw(432). A state with no case resets to the start state. The second loop leaves only
 * through a forward or a return.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknujc
  {
    internal static bool hqxhod(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // The cast through long only matters when nknuvs.gpkltw(86) is negative. For example, -2
        // becomes 18446744073709551614 as a ulong, which leaves nearly any seed unchanged.
        seed %= (ulong)(long)nknuvs.gpkltw(86);
        bool scramble = false;
        bool settled = false;
        int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(71);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(432);
            switch (state)
            {
                case -110:
                    state = -5;
                    break;
                case -109:
                    if (seed >= (ulong)(long)nknuvs.gpkltw(87))
                    {
                        return nknujd.ssxewq(seed, licenseKey, loggingMode, out message);
                    }
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                    break;
                case -108:
                    // Both sides are ulong after the casts, so a negative bound from
                    // nknuvs.gpkltw(28) becomes a value near ulong.MaxValue.
                    if (seed % (ulong)(long)nknuvs.gpkltw(88) >= (ulong)(long)nknuvs.gpkltw(28))
                    {
                        settled = true;
                        break;
                    }
                    state = -4;
                    break;
                case -107:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(71);
                    break;
            }
        }
        if (scramble)
        {
            // This XOR changes the seed that a later forward hands to nknujd.ssxewq. What gets
            // hashed is the remainder computed below.
            seed ^= (ulong)nknuvs.gpkltw(89);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(90);
        state = nknuvs.gpkltw(5);
        while (true)
        {
            state ^= nknuvs.gpkltw(432);
            switch (state)
            {
                case 107:
                    hash = remainder.ToString(nknuvr.gpkltt(1594)).GetHashCode();
                    state = nknuvs.gpkltw(12);
                    break;
                case 108:
                    message = string.Format(nknuvr.gpkltt(1592), (object)seed);
                    state = 6;
                    break;
                case 109:
                    state = 4;
                    break;
                case 110:
                    // ToArray().Count<char>() counts the same characters as Length. For example,
                    // "-42" with the suffix "xy" gives 5.
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1576)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknujd.ssxewq(seed, licenseKey, loggingMode, out message);
                    }
                    state = 5;
                    break;
                case 111:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = 25;
                    break;
                case 112:
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknuvs.gpkltw(5);
                    break;
            }
        }
    }
  }
}
