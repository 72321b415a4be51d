/*
 * Forms the stage between aetycv and aetycx.kjlivj. After reducing seed it dispatches on XORed
 * state. A bound test can forward at once, a remainder test can end the loop plainly, and one arm
 * flags a seed XOR. A second XOR-keyed loop then formats message, hashes the remainder text, and
 * forwards or returns a fixed bool.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetycw
    {
        internal static bool yhwwij(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            // From here on seed is below the modulus from aetypt.alufbp(99), until the optional
            // XOR below.
            seed %= (ulong)aetypt.alufbp(99);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetyoz.njjicp(58);
            while (scrambling)
            {
                state ^= aetypt.alufbp(57);
                switch (state)
                {
                    case -83:
                        state = aetyoz.njjicp(61);
                        break;
                    case -82:
                        if (seed >= (ulong)aetypt.alufbp(82))
                        {
                            return aetycx.kjlivj(seed, key, product, out message);
                        }
                        state = -6;
                        break;
                    case -81:
                        // With the remainder under the threshold, state becomes -27, and the next
                        // pass XORs -27 with the loop key to choose the following arm.
                        if (seed % (ulong)aetypt.alufbp(100) >= (ulong)aetypt.alufbp(49))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -27;
                        }
                        break;
                    case -80:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetyoz.njjicp(58);
                        break;
                }
            }

            if (mixSeed)
            {
                // The XORed seed is passed on unreduced; aetycx.kjlivj reduces it again on entry.
                seed ^= (ulong)aetypt.alufbp(101);
            }

            var remainder = seed % (ulong)aetypt.alufbp(102);
            int step = aetypv.alufcr(46);
            while (true)
            {
                step ^= aetypt.alufbp(1044);
                switch (step)
                {
                    case -88:
                        step = -6;
                        break;
                    case -87:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = -1;
                        break;
                    case -86:
                        // As a length example, hash 1234567890 gives 10 characters, so a
                        // one-character suffix makes the count 11.
                        if (string.Concat(hash.ToString(), aetyps.alufbm(32190)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetycx.kjlivj(seed, key, product, out message);
                        }
                        step = -7;
                        break;
                    case -85:
                        // Assigning message writes straight to the caller's variable through the
                        // out chain, so aetycp.mwclud sees it even if a later step throws.
                        message = string.Format(aetyps.alufbm(32174), seed);
                        step = -5;
                        break;
                    case -84:
                        hash = remainder.ToString(aetyps.alufbm(32198)).GetHashCode();
                        step = aetyoz.njjicp(61);
                        break;
                    case -83:
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetypv.alufcr(46);
                        break;
                }
            }
        }
    }
}
