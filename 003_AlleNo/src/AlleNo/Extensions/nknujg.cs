/*
 * Moves the seed from nknujf toward nknujh.wtdmmv. It reduces the seed modulo nknuvs.gpkltw(105)
 * and then runs a first loop, stepped with nknuvs.gpkltw(883), that forwards on the threshold
 * nknuvs.gpkltw(106) or settles. A set scramble flag XORs the seed with nknuvs.gpkltw(108). The
 * second loop, stepped with nknuvs.gpkltw(1089), hashes the remainder's text, checks a length, and
 * forwards or returns a bool. Any state without a case restarts its loop.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknujg
  {
    internal static bool bmhlxh(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // This keeps the seed below nknuvs.gpkltw(105) when that divisor is nonzero. For example,
        // 999 with a divisor of 128 becomes 103.
        seed %= (ulong)(long)nknuvs.gpkltw(105);
        bool scramble = false;
        bool settled = false;
        int state = nknuvs.gpkltw(1);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(883);
            switch (state)
            {
                case 108:
                    // A forward here uses the seed exactly as reduced above, because the scramble
                    // step has not happened yet.
                    if (seed >= (ulong)(long)nknuvs.gpkltw(106))
                    {
                        return nknujh.wtdmmv(seed, licenseKey, loggingMode, out message);
                    }
                    state = 3;
                    break;
                case 109:
                    state = nknuvs.gpkltw(0);
                    break;
                case 110:
                    if (seed % (ulong)(long)nknuvs.gpkltw(107) >= (ulong)(long)nknuvs.gpkltw(20))
                    {
                        settled = true;
                        break;
                    }
                    state = 2;
                    break;
                case 111:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = nknuvs.gpkltw(1);
                    break;
            }
        }
        if (scramble)
        {
            // Scrambling happens after the first loop settles and before the remainder is taken,
            // so it changes both the remainder and the seed that is later forwarded.
            seed ^= (ulong)nknuvs.gpkltw(108);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(109);
        state = nknuvs.gpkltw(6);
        while (true)
        {
            state ^= nknuvs.gpkltw(1089);
            switch (state)
            {
                case 105:
                    state = 7;
                    break;
                case 106:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = nknuvs.gpkltw(0);
                    break;
                case 107:
                    message = string.Format(nknuvr.gpkltt(1808), (object)seed);
                    state = 4;
                    break;
                case 108:
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1805)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknujh.wtdmmv(seed, licenseKey, loggingMode, out message);
                    }
                    state = 5;
                    break;
                case 109:
                    // The format string from nknuvr.gpkltt(1860) decides how the remainder becomes
                    // text. Different formats give different strings, and so different hashes.
                    hash = remainder.ToString(nknuvr.gpkltt(1860)).GetHashCode();
                    state = 2;
                    break;
                case 110:
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknuvs.gpkltw(6);
                    break;
            }
        }
    }
  }
}
