/*
 * Runs the next stage after aetycr. seed is cut to a range by a modulus, and a dispatch loop
 * decides between forwarding to aetyct.cqtdre, ending plainly, or ending with a seed XOR. A second
 * dispatch loop then formats message and hashes the remainder text, and it either forwards or
 * returns aetypt.alufbp(0) != 0.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetycs
    {
        internal static bool jgitad(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            seed %= (ulong)aetypt.alufbp(81);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetyoz.njjicp(58);
            while (scrambling)
            {
                // state changes only through this XOR and the literal or looked-up assignments in
                // the arms; an XOR result with no matching arm resets to the start value.
                state ^= aetypt.alufbp(57);
                switch (state)
                {
                    case -82:
                        if (seed >= (ulong)aetypt.alufbp(82))
                        {
                            return aetyct.cqtdre(seed, key, product, out message);
                        }
                        state = -6;
                        break;
                    case -81:
                        // The loop ends without the XOR when seed's remainder reaches the
                        // threshold. Below it, state is set to a value from aetypv.alufcr and
                        // dispatch goes on.
                        if (seed % (ulong)aetypt.alufbp(66) >= (ulong)aetypt.alufbp(8))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = aetypv.alufcr(52);
                        }
                        break;
                    case -80:
                        state = -27;
                        break;
                    case -79:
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
                seed ^= (ulong)aetypt.alufbp(83);
            }

            // remainder is computed after the optional XOR, so the mixSeed choice changes the hash
            // that follows.
            var remainder = seed % (ulong)aetypt.alufbp(11);
            int step = aetyoz.njjicp(61);
            while (true)
            {
                step ^= aetypt.alufbp(52);
                switch (step)
                {
                    case -92:
                        // The hash comes from the formatted text of remainder, not from the
                        // number. String hash codes may differ between processes, so the length
                        // test below can vary by run.
                        hash = remainder.ToString(aetyps.alufbm(25192)).GetHashCode();
                        step = -7;
                        break;
                    case -91:
                        if (string.Concat(hash.ToString(), aetyps.alufbm(25238)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetyct.cqtdre(seed, key, product, out message);
                        }
                        step = aetypv.alufcr(63);
                        break;
                    case -90:
                        step = -6;
                        break;
                    case -89:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = -11;
                        break;
                    case -88:
                        message = string.Format(aetyps.alufbm(25233), seed);
                        step = -5;
                        break;
                    case -87:
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetyoz.njjicp(61);
                        break;
                }
            }
        }
    }
}
