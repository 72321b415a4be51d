/*
 * Moves the check from aetycy on to aetyda.mqscvs. seed is reduced, then XOR-driven dispatch picks
 * among forwarding at once, ending plainly, or ending with a seed XOR. A second XOR-driven
 * dispatch then formats message, hashes the remainder text, and either forwards or returns a bool
 * from aetypt.alufbp(0).
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetycz
    {
        internal static bool wqeauf(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            seed %= (ulong)aetypt.alufbp(113);

            bool mixSeed = false;
            bool scrambling = true;
            // Both this loop's start value and its key come from aetypt.alufbp, so which arm runs
            // first is fixed by those two values.
            int state = aetypt.alufbp(32);
            while (scrambling)
            {
                state ^= aetypt.alufbp(497);
                switch (state)
                {
                    case 94:
                        state = 9;
                        break;
                    case 95:
                        if (seed >= (ulong)aetypt.alufbp(114))
                        {
                            return aetyda.mqscvs(seed, key, product, out message);
                        }
                        state = 55;
                        break;
                    case 96:
                        // Passing this test ends the loop with seed untouched by the XOR; failing
                        // it sends state to 54 for another pass.
                        if (seed % (ulong)aetypt.alufbp(115) >= (ulong)aetypt.alufbp(6))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 54;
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
                // Flips seed by the key from aetypt.alufbp(116); a seed of 0 would become the key
                // itself.
                seed ^= (ulong)aetypt.alufbp(116);
            }

            var remainder = seed % (ulong)aetypt.alufbp(117);
            int step = aetypt.alufbp(7);
            while (true)
            {
                step ^= aetypt.alufbp(38);
                switch (step)
                {
                    case 92:
                        // Hashing the formatted text rather than the number means the format from
                        // aetyps.alufbm(32354) shapes hash too.
                        hash = remainder.ToString(aetyps.alufbm(32354)).GetHashCode();
                        step = 7;
                        break;
                    case 93:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = aetypt.alufbp(1048);
                        break;
                    case 94:
                        step = 6;
                        break;
                    case 95:
                        // Forwards seed as it stands after the optional XOR, unlike the first
                        // loop's forward, which passes it before the XOR.
                        if (string.Concat(hash.ToString(), aetyps.alufbm(32352)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetyda.mqscvs(seed, key, product, out message);
                        }
                        step = 56;
                        break;
                    case 96:
                        // Overwrites any message an earlier stage left, since all stages share one
                        // out variable.
                        message = string.Format(aetyps.alufbm(32435), seed);
                        step = 5;
                        break;
                    case 97:
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetypt.alufbp(7);
                        break;
                }
            }
        }
    }
}
