/*
 * Forms the stage that hands off to aetydd.ljlmlk. Like the stages before it, it reduces seed and
 * runs an XOR-dispatched loop that can forward at once, stop, or stop with a seed XOR. A second
 * such loop formats message, hashes the remainder's text, and either forwards to aetydd.ljlmlk or
 * returns aetypt.alufbp(0) != 0.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetydc
    {
        internal static bool uxvgru(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            seed %= (ulong)aetypt.alufbp(128);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetypv.alufcr(63);
            while (scrambling)
            {
                state ^= aetypt.alufbp(51);
                switch (state)
                {
                    case -86:
                        // The bound test uses the reduced seed, so forwarding from here passes a
                        // value under the modulus from aetypt.alufbp(128).
                        if (seed >= (ulong)aetypt.alufbp(129))
                        {
                            return aetydd.ljlmlk(seed, key, product, out message);
                        }
                        state = -14;
                        break;
                    case -85:
                        state = aetypv.alufcr(60);
                        break;
                    case -84:
                        if (seed % (ulong)aetypt.alufbp(130) >= (ulong)aetypt.alufbp(19))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -13;
                        }
                        break;
                    case -83:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypv.alufcr(63);
                        break;
                }
            }

            if (mixSeed)
            {
                // The XOR result can exceed the modulus, and both the remainder and message are
                // built from it.
                seed ^= (ulong)aetypt.alufbp(131);
            }

            var remainder = seed % (ulong)aetypt.alufbp(132);
            // state and step are separate variables, so the second loop's dispatch starts fresh
            // from aetylz.pkcihh(74) whatever the first loop ended on.
            int step = aetylz.pkcihh(74);
            while (true)
            {
                step ^= aetypt.alufbp(38);
                switch (step)
                {
                    case -88:
                        if (string.Concat(hash.ToString(), aetyps.alufbm(32644)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetydd.ljlmlk(seed, key, product, out message);
                        }
                        step = -12;
                        break;
                    case -87:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = aetypv.alufcr(60);
                        break;
                    case -86:
                        step = -14;
                        break;
                    case -85:
                        // The hash is of the remainder's text under a format from aetyps.alufbm,
                        // and string hashes may differ between processes.
                        hash = remainder.ToString(aetyps.alufbm(32655)).GetHashCode();
                        step = -16;
                        break;
                    case -84:
                        message = string.Format(aetyps.alufbm(32653), seed);
                        step = -15;
                        break;
                    case -83:
                        // Returning here skips aetydd.ljlmlk entirely; the caller gets the
                        // converted value of aetypt.alufbp(0).
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetylz.pkcihh(74);
                        break;
                }
            }
        }
    }
}
