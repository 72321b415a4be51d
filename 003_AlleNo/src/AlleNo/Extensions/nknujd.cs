/*
 * Applies one more reduction and test to the seed before passing it to nknuje.vgqkcw. The first
 * loop, stepped with nknuvs.gpkltw(883), can forward right away, or it can settle and decide
 * whether the seed is XORed with nknuvs.gpkltw(94). The remainder modulo nknuvs.gpkltw(95) then
 * feeds a second loop, stepped with nknuvs.gpkltw(989). That loop formats the message, hashes the
 * remainder's text, and either forwards or returns a bool. Only the seed and message change here;
 * the key and logging mode pass through untouched.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknujd
  {
    internal static bool ssxewq(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // A seed of 0 stays 0 under any nonzero divisor, so only the modulo and remainder-based
        // tests can move it on.
        seed %= (ulong)(long)nknuvs.gpkltw(91);
        bool scramble = false;
        bool settled = false;
        int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(83);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(883);
            switch (state)
            {
                case -114:
                    state = -29;
                    break;
                case -113:
                    // This test reads the seed after the modulo above. If nknuvs.gpkltw(92) cast
                    // to ulong is not below nknuvs.gpkltw(91), this case can never forward.
                    if (seed >= (ulong)(long)nknuvs.gpkltw(92))
                    {
                        return nknuje.vgqkcw(seed, licenseKey, loggingMode, out message);
                    }
                    state = -3;
                    break;
                case -112:
                    if (seed % (ulong)(long)nknuvs.gpkltw(93) >= (ulong)(long)nknuvs.gpkltw(8))
                    {
                        settled = true;
                        break;
                    }
                    state = TorteNo.Properties.Resources.nntrle(102);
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
            // Only set by case -111. A seed of 0 becomes the key itself, since 0 ^ k is k.
            seed ^= (ulong)nknuvs.gpkltw(94);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(95);
        state = nknusm.axaslw(81);
        while (true)
        {
            state ^= nknuvs.gpkltw(989);
            switch (state)
            {
                case -110:
                    // When this case runs, message holds the formatted seed. A later forward
                    // replaces it, because nknuje.vgqkcw empties message first.
                    message = string.Format(nknuvr.gpkltt(1555), (object)seed);
                    state = -27;
                    break;
                case -109:
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1544)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknuje.vgqkcw(seed, licenseKey, loggingMode, out message);
                    }
                    state = -30;
                    break;
                case -108:
                    state = -28;
                    break;
                case -107:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = -25;
                    break;
                case -106:
                    hash = remainder.ToString(nknuvr.gpkltt(1651)).GetHashCode();
                    state = -29;
                    break;
                case -105:
                    // The result is true only when nknuvs.gpkltw(0) returns a nonzero value.
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknusm.axaslw(81);
                    break;
            }
        }
    }
  }
}
