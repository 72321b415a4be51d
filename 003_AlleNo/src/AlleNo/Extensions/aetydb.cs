/*
 * Serves as the stage that hands off to aetydc.uxvgru. The seed is reduced, then a first loop of
 * XOR-dispatched arms decides whether to forward now, finish plainly, or finish with a flag that
 * XORs seed. A second loop of such arms formats message, hashes the remainder text, and then
 * forwards or returns a fixed bool.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetydb
    {
        internal static bool pcbsfy(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            // aetypt.alufbp(123) gives this stage's modulus; afterwards seed lies between 0 and
            // that value minus one.
            seed %= (ulong)aetypt.alufbp(123);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetypt.alufbp(32);
            while (scrambling)
            {
                state ^= aetypt.alufbp(497);
                switch (state)
                {
                    case 94:
                        // Moves the first loop to literal 9; the next pass dispatches on 9 XORed
                        // with the loop key.
                        state = 9;
                        break;
                    case 95:
                        if (seed >= (ulong)aetypt.alufbp(124))
                        {
                            return aetydc.uxvgru(seed, key, product, out message);
                        }
                        state = 55;
                        break;
                    case 96:
                        if (seed % (ulong)aetypt.alufbp(125) >= (ulong)aetypt.alufbp(49))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            // Below the threshold, state takes the value from aetypt.alufbp(528)
                            // and dispatch repeats.
                            state = aetypt.alufbp(528);
                        }
                        break;
                    case 97:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypt.alufbp(32);
                        break;
                }
            }

            if (mixSeed)
            {
                seed ^= (ulong)aetypt.alufbp(126);
            }

            // Computed once before the second loop, and the hash arm is its only reader.
            var remainder = seed % (ulong)aetypt.alufbp(127);
            int step = aetypv.alufcr(46);
            while (true)
            {
                step ^= aetypt.alufbp(38);
                switch (step)
                {
                    case -91:
                        step = aetypv.alufcr(64);
                        break;
                    case -90:
                        hash = remainder.ToString(aetyps.alufbm(32582)).GetHashCode();
                        step = -1;
                        break;
                    case -89:
                        // The count equals the concatenated string's length. For a hash of 1000000
                        // with a four-character suffix it is 7 + 4 = 11.
                        if (string.Concat(hash.ToString(), aetyps.alufbm(32580)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetydc.uxvgru(seed, key, product, out message);
                        }
                        step = -16;
                        break;
                    case -88:
                        message = string.Format(aetyps.alufbm(32591), seed);
                        step = -15;
                        break;
                    case -87:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = -14;
                        break;
                    case -86:
                        // Ends this stage with a bool that does not depend on seed, key or hash.
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetypv.alufcr(46);
                        break;
                }
            }
        }
    }
}
