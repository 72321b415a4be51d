/*
 * Runs two dispatch loops over a reduced seed and hands it to nknujj.rbswih on the first test that
 * passes. Both loops step their state by XOR, using nknuvs.gpkltw(997) and then
 * nknuvs.gpkltw(883). A state that matches no case resets to the loop's start value. Between the
 * loops, an optional XOR with nknuvs.gpkltw(118) and a modulo by nknuvs.gpkltw(119) produce the
 * remainder that is hashed. The method returns nknuvs.gpkltw(0) != 0 if no forward happens first.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknuji
  {
    internal static bool vwvtej(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // The ulong modulo leaves the seed between 0 and the divisor minus 1, for any divisor that
        // is positive as a ulong.
        seed %= (ulong)(long)nknuvs.gpkltw(115);
        bool scramble = false;
        bool settled = false;
        int state = nknuux.vxoyrw(94);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(997);
            switch (state)
            {
                case -113:
                    if (seed % (ulong)(long)nknuvs.gpkltw(117) >= (ulong)(long)nknuvs.gpkltw(5))
                    {
                        settled = true;
                        break;
                    }
                    state = -6;
                    break;
                case -112:
                    state = -8;
                    break;
                case -111:
                    // With >=, a threshold of 0 would forward every seed, because a ulong is never
                    // negative.
                    if (seed >= (ulong)(long)nknuvs.gpkltw(116))
                    {
                        return nknujj.rbswih(seed, licenseKey, loggingMode, out message);
                    }
                    state = -25;
                    break;
                case -110:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = nknuux.vxoyrw(94);
                    break;
            }
        }
        if (scramble)
        {
            seed ^= (ulong)nknuvs.gpkltw(118);
        }
        // A scrambled seed can exceed the modulo applied at the start, so this remainder can
        // differ from one taken before the XOR.
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(119);
        state = nknuvs.gpkltw(486);
        while (true)
        {
            state ^= nknuvs.gpkltw(883);
            switch (state)
            {
                case 111:
                    // The hash is an int, so its text is at most 11 characters. For example,
                    // "-2147483648" with a 1-character suffix counts 12.
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1160)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknujj.rbswih(seed, licenseKey, loggingMode, out message);
                    }
                    state = 31;
                    break;
                case 112:
                    state = 29;
                    break;
                case 113:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = nknuvs.gpkltw(1033);
                    break;
                case 114:
                    message = string.Format(nknuvr.gpkltt(1275), (object)seed);
                    state = 28;
                    break;
                case 115:
                    hash = remainder.ToString(nknuvr.gpkltt(1256)).GetHashCode();
                    state = 2;
                    break;
                case 116:
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknuvs.gpkltw(486);
                    break;
            }
        }
    }
  }
}
