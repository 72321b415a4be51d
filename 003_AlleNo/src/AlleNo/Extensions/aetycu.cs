/*
 * Carries the check from aetyct to aetycv.rbgaac. It narrows seed with a modulus, then dispatches
 * on XORed state to forward at once, stop, or flag an XOR of seed. A second XOR-dispatched loop
 * hashes the remainder and either forwards the seed or returns a bool taken from aetypt.alufbp(0).
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetycu
    {
        internal static bool ubsyrs(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            seed %= (ulong)aetypt.alufbp(89);

            bool mixSeed = false;
            bool scrambling = true;
            // Dispatch starts from aetypt.alufbp(0) XOR aetypt.alufbp(1089). With no matching arm,
            // default restores the same start and the loop repeats it.
            int state = aetypt.alufbp(0);
            while (scrambling)
            {
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                    case 89:
                        // Case order in the switch does not matter; which arm runs is set purely
                        // by the XORed state value.
                        if (seed % (ulong)aetypt.alufbp(91) >= (ulong)aetypt.alufbp(32))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 7;
                        }
                        break;
                    case 90:
                        state = 1;
                        break;
                    case 91:
                        // Forwarding here passes seed after reduction but before any XOR, since
                        // the XOR step follows this loop.
                        if (seed >= (ulong)aetypt.alufbp(90))
                        {
                            return aetycv.rbgaac(seed, key, product, out message);
                        }
                        state = 2;
                        break;
                    case 92:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypt.alufbp(0);
                        break;
                }
            }

            if (mixSeed)
            {
                seed ^= (ulong)aetypt.alufbp(92);
            }

            var remainder = seed % (ulong)aetypt.alufbp(93);
            int step = aetypt.alufbp(19);
            while (true)
            {
                step ^= aetypt.alufbp(57);
                switch (step)
                {
                    case 93:
                        message = string.Format(aetyps.alufbm(25329), seed);
                        step = 10;
                        break;
                    case 94:
                        // hash stays 0 until this arm runs, and the length test reads whatever
                        // value hash holds at that moment.
                        hash = remainder.ToString(aetyps.alufbm(25313)).GetHashCode();
                        step = 53;
                        break;
                    case 95:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = 55;
                        break;
                    case 96:
                        // For hash 7 the text is "7", so the count is 1 plus the suffix length,
                        // compared with aetypt.alufbp(6).
                        if (string.Concat(hash.ToString(), aetyps.alufbm(25327)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetycv.rbgaac(seed, key, product, out message);
                        }
                        step = aetypt.alufbp(32);
                        break;
                    case 97:
                        step = 52;
                        break;
                    case 98:
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetypt.alufbp(19);
                        break;
                }
            }
        }
    }
}
