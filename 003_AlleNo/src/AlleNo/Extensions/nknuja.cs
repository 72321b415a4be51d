/*
 * Checks a seed in two passes and hands it to nknujb.wmceai when a threshold test or a length test
 * passes. Otherwise the second pass ends by returning nknuvs.gpkltw(0) != 0. Between the passes
 * the seed may be XORed with nknuvs.gpkltw(80), and it is then reduced to a remainder modulo
 * nknuvs.gpkltw(11). States come from XOR with nknuvs.gpkltw(557) and nknuvs.gpkltw(1090). Any
 * value without a case sends its loop back to the start state.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknuja
  {
    internal static bool hmixrj(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // The seed arrives already reduced by nknuiz. This second modulo can shrink it further but
        // can never raise it.
        seed %= (ulong)(long)nknuvs.gpkltw(78);
        bool scramble = false;
        bool settled = false;
        int state = nknuux.vxoyrw(88);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(557);
            switch (state)
            {
                case -114:
                    // The test is >=, so a seed exactly equal to the threshold also forwards.
                    if (seed >= (ulong)(long)nknuvs.gpkltw(79))
                    {
                        return nknujb.wmceai(seed, licenseKey, loggingMode, out message);
                    }
                    state = -31;
                    break;
                case -113:
                    state = -2;
                    break;
                case -112:
                    if (seed % (ulong)(long)nknuvs.gpkltw(62) >= (ulong)(long)nknuvs.gpkltw(8))
                    {
                        settled = true;
                        break;
                    }
                    state = nknusa.gmiunu.ogxmfs(111);
                    break;
                case -111:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = nknuux.vxoyrw(88);
                    break;
            }
        }
        if (scramble)
        {
            seed ^= (ulong)nknuvs.gpkltw(80);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(11);
        state = nknuvs.gpkltw(486);
        while (true)
        {
            state ^= nknuvs.gpkltw(1090);
            switch (state)
            {
                case 112:
                    // If case 116 has not run yet, hash is still 0, so the text is "0" followed by
                    // the suffix from nknuvr.gpkltt(1766).
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1766)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknujb.wmceai(seed, licenseKey, loggingMode, out message);
                    }
                    state = 25;
                    break;
                case 113:
                    state = 27;
                    break;
                case 114:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = 31;
                    break;
                case 115:
                    // Only one argument is given, so string.Format throws FormatException if the
                    // template from nknuvr.gpkltt names any index above {0}.
                    message = string.Format(nknuvr.gpkltt(1769), (object)seed);
                    state = 24;
                    break;
                case 116:
                    hash = remainder.ToString(nknuvr.gpkltt(1758)).GetHashCode();
                    state = 26;
                    break;
                case 117:
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknuvs.gpkltw(486);
                    break;
            }
        }
    }
  }
}
