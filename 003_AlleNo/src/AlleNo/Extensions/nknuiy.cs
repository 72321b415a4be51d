/*
 * Reduces a seed, then runs two dispatch loops. Their cases either pass the seed, license key,
 * logging mode and out message on to nknuiz.vosdwv, or, in the second loop only, return
 * nknuvs.gpkltw(0) != 0. Each loop steps its state by XOR with an nknuvs.gpkltw value, so which
 * cases run, and in what order, depends on those values. A state that matches no case restarts its
 * loop. The first loop can set a flag that XORs the seed before the remainder for the second loop
 * is taken. The second loop ends only through a return.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknuiy
  {
    internal static bool ijvhhe(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // The int from nknuvs.gpkltw is widened through long, so a negative value sign-extends: -1
        // becomes ulong.MaxValue. A zero divisor throws DivideByZeroException, which nknuix.yaaprp
        // wraps in a LicensingException.
        seed %= (ulong)(long)nknuvs.gpkltw(69);
        bool scramble = false;
        bool settled = false;
        int state = nknuvs.gpkltw(1);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(32);
            switch (state)
            {
                case 108:
                    state = 0;
                    break;
                case 109:
                    if (seed >= (ulong)(long)nknuvs.gpkltw(70))
                    {
                        // Forwards the reduced seed before any scramble is applied. nknuiz.vosdwv
                        // sets message back to empty on entry, so nothing written here carries
                        // over.
                        return nknuiz.vosdwv(seed, licenseKey, loggingMode, out message);
                    }
                    state = nknuvs.gpkltw(5);
                    break;
                case 110:
                    if (seed % (ulong)(long)nknuvs.gpkltw(71) >= (ulong)(long)nknuvs.gpkltw(7))
                    {
                        settled = true;
                        break;
                    }
                    state = 3;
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
            // Only case 111 sets scramble. A forward from the second loop then passes this changed
            // seed; for example, 12 ^ 5 gives 9.
            seed ^= (ulong)nknuvs.gpkltw(72);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(63);
        state = nknusm.axaslw(81);
        while (true)
        {
            state ^= nknuvs.gpkltw(432);
            switch (state)
            {
                case -114:
                    message = string.Format(nknuvr.gpkltt(2429), (object)seed);
                    state = -7;
                    break;
                case -113:
                    hash = remainder.ToString(nknuvr.gpkltt(2395)).GetHashCode();
                    state = -5;
                    break;
                case -112:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = -6;
                    break;
                case -111:
                    state = -8;
                    break;
                case -110:
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(2393)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknuiz.vosdwv(seed, licenseKey, loggingMode, out message);
                    }
                    state = nknusa.gmiunu.ogxmfs(107);
                    break;
                case -109:
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknusm.axaslw(81);
                    break;
            }
        }
    }
  }
}
