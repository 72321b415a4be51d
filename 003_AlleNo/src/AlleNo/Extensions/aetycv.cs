/*
 * Passes the check from aetycu on to aetycw.yhwwij. seed is reduced, and a first loop of XOR-keyed
 * arms chooses among forwarding, ending, or ending with a flag for a seed XOR. A second loop
 * formats message from seed, hashes the remainder's text, and picks between forwarding and
 * returning aetypt.alufbp(0) != 0.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetycv
    {
        internal static bool rbgaac(ulong seed, string key, aetynu product, out string message)
        {
            // message is not assigned on the forwarding paths here; the next stage or the caller's
            // existing value supplies it.
            Unsafe.SkipInit(out message);
            int hash = 0;
            seed %= (ulong)aetypt.alufbp(94);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetypt.alufbp(1);
            while (scrambling)
            {
                state ^= aetypt.alufbp(1087);
                switch (state)
                {
                    case 83:
                        state = 7;
                        break;
                    case 84:
                        if (seed % (ulong)aetypt.alufbp(96) >= (ulong)aetypt.alufbp(8))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            // Setting state from aetypt.alufbp(5) means the next pass dispatches
                            // on that value XORed with the same key.
                            state = aetypt.alufbp(5);
                        }
                        break;
                    case 85:
                        if (seed >= (ulong)aetypt.alufbp(95))
                        {
                            return aetycw.yhwwij(seed, key, product, out message);
                        }
                        state = 0;
                        break;
                    case 86:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypt.alufbp(1);
                        break;
                }
            }

            if (mixSeed)
            {
                // The XOR flips seed's bits wherever the key has ones (for example 12 XOR 5 = 9),
                // and no range check follows.
                seed ^= (ulong)aetypt.alufbp(97);
            }

            var remainder = seed % (ulong)aetypt.alufbp(98);
            int step = aetypt.alufbp(0);
            while (true)
            {
                step ^= aetypt.alufbp(52);
                switch (step)
                {
                    case 90:
                        step = 6;
                        break;
                    case 91:
                        if (string.Concat(hash.ToString(), aetyps.alufbm(32115)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetycw.yhwwij(seed, key, product, out message);
                        }
                        step = 2;
                        break;
                    case 92:
                        // Uses a format string from aetyps.alufbm, so the hashed text, and hence
                        // hash, depends on that format as well as on remainder.
                        hash = remainder.ToString(aetyps.alufbm(32122)).GetHashCode();
                        step = aetypt.alufbp(17);
                        break;
                    case 93:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = 3;
                        break;
                    case 94:
                        message = string.Format(aetyps.alufbm(32120), seed);
                        step = 1;
                        break;
                    case 95:
                        // A true result here comes from aetypt.alufbp(0) being non-zero, not from
                        // any test on key.
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetypt.alufbp(0);
                        break;
                }
            }
        }
    }
}
