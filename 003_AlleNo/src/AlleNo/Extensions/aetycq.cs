/*
 * Works as one stage of a key-check chain. seed is reduced, and a first state loop either passes
 * everything to aetycr.vgcokw or decides whether to XOR seed. A second loop then hashes the
 * remainder and either forwards to aetycr.vgcokw or returns a fixed bool. key and product are only
 * passed along and are never read here.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetycq
    {
        internal static bool etcqhz(ulong seed, string key, aetynu product, out string message)
        {
            // SkipInit lets paths that never write message compile; message then keeps what the
            // caller's variable already held, since out is by reference.
            Unsafe.SkipInit(out message);
            int hash = 0;
            seed %= (ulong)aetypt.alufbp(72);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetypt.alufbp(49);
            // Each pass XORs state with a key from aetypt.alufbp and dispatches on the result. The
            // default arm restores the start value, so the next pass sees the same first value
            // again.
            while (scrambling)
            {
                state ^= aetypt.alufbp(52);
                switch (state)
                {
                    case 86:
                        if (seed >= (ulong)aetypt.alufbp(73))
                        {
                            return aetycr.vgcokw(seed, key, product, out message);
                        }
                        state = 11;
                        break;
                    case 87:
                        if (seed % (ulong)aetypt.alufbp(74) >= (ulong)aetypt.alufbp(7))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 5;
                        }
                        break;
                    case 88:
                        state = 4;
                        break;
                    case 89:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypt.alufbp(49);
                        break;
                }
            }

            if (mixSeed)
            {
                // Reached only when the mixSeed arm ended the loop; the exit-test arm leaves seed
                // as it was reduced.
                seed ^= (ulong)aetypt.alufbp(75);
            }

            var remainder = seed % (ulong)aetypt.alufbp(15);
            int step = aetyoz.njjicp(69);
            while (true)
            {
                step ^= aetypt.alufbp(558);
                switch (step)
                {
                    case -72:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = -11;
                        break;
                    case -71:
                        message = string.Format(aetyps.alufbm(25088), seed);
                        step = -16;
                        break;
                    case -70:
                        hash = remainder.ToString(aetyps.alufbm(25137)).GetHashCode();
                        step = aetypv.alufcr(63);
                        break;
                    case -69:
                        step = -13;
                        break;
                    case -68:
                        // ToArray().Count() is just the length of the hash text plus the suffix.
                        // For example, hash -12345 gives 6 characters, so a two-character suffix
                        // yields 8.
                        if (string.Concat(hash.ToString(), aetyps.alufbm(25151)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetycr.vgcokw(seed, key, product, out message);
                        }
                        step = -15;
                        break;
                    case -67:
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetyoz.njjicp(69);
                        break;
                }
            }
        }
    }
}
