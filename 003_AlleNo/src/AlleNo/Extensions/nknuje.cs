/*
 * Reduces the seed modulo nknuvs.gpkltw(96) and runs two XOR-driven dispatch loops that can hand
 * the seed to nknujf.dkbptq. The first loop uses the same forwarding threshold index, 79, as
 * nknuja.hmixrj. A scramble flag from that loop XORs the seed with nknuvs.gpkltw(98). The
 * remainder modulo nknuvs.gpkltw(99) is then hashed as text in the second loop, whose cases format
 * the message, test a length, forward, or return nknuvs.gpkltw(0) != 0. Unmatched states return a
 * loop to its start value.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknuje
  {
    internal static bool vgqkcw(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // The seed passed in from nknujd may be scrambled, so it can exceed that method's divisor
        // before this modulo brings it back down.
        seed %= (ulong)(long)nknuvs.gpkltw(96);
        bool scramble = false;
        bool settled = false;
        int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(83);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(557);
            switch (state)
            {
                case -111:
                    state = -32;
                    break;
                case -110:
                    if (seed % (ulong)(long)nknuvs.gpkltw(97) >= (ulong)(long)nknuvs.gpkltw(41))
                    {
                        settled = true;
                        break;
                    }
                    state = -27;
                    break;
                case -109:
                    // The comparison is on ulong values, so a seed of 0 passes only if the
                    // threshold is also 0.
                    if (seed >= (ulong)(long)nknuvs.gpkltw(79))
                    {
                        return nknujf.dkbptq(seed, licenseKey, loggingMode, out message);
                    }
                    state = nknusm.axaslw(76);
                    break;
                case -108:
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
            // The second loop reads whichever seed results here, whether scrambled or not, both
            // for the message text and for any forward.
            seed ^= (ulong)nknuvs.gpkltw(98);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(99);
        state = nknuvs.gpkltw(6);
        while (true)
        {
            state ^= nknuvs.gpkltw(582);
            switch (state)
            {
                case 111:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = 6;
                    break;
                case 112:
                    // A forward here passes the seed and not the hash, so the hash only chooses
                    // whether this method forwards or moves on.
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1603)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknujf.dkbptq(seed, licenseKey, loggingMode, out message);
                    }
                    state = 1;
                    break;
                case 113:
                    hash = remainder.ToString(nknuvr.gpkltt(1976)).GetHashCode();
                    state = nknuvs.gpkltw(5);
                    break;
                case 114:
                    state = 0;
                    break;
                case 115:
                    message = string.Format(nknuvr.gpkltt(1966), (object)seed);
                    state = 29;
                    break;
                case 116:
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknuvs.gpkltw(6);
                    break;
            }
        }
    }
  }
}
