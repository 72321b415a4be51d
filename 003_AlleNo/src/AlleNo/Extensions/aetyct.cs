/*
 * Continues the chain toward aetycu.ubsyrs, with the same two-loop layout as the stages before it.
 * A first XOR-dispatched loop bounds seed and may mix it. A second loop builds message and a hash,
 * then either returns a fixed bool or calls aetycu.ubsyrs with the changed seed.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetyct
    {
        internal static bool cqtdre(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            // When forwarded from the first loop, seed is below this modulus; when forwarded from
            // the second loop it may also carry the XOR.
            seed %= (ulong)aetypt.alufbp(84);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetypv.alufcr(60);
            while (scrambling)
            {
                state ^= aetypt.alufbp(517);
                switch (state)
                {
                    case -93:
                        if (seed >= (ulong)aetypt.alufbp(85))
                        {
                            return aetycu.ubsyrs(seed, key, product, out message);
                        }
                        state = -13;
                        break;
                    case -92:
                        state = aetyoz.njjicp(69);
                        break;
                    case -91:
                        if (seed % (ulong)aetypt.alufbp(86) >= (ulong)aetypt.alufbp(53))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -16;
                        }
                        break;
                    case -90:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypv.alufcr(60);
                        break;
                }
            }

            if (mixSeed)
            {
                // The XORed seed is not reduced again here, so it can be larger than the modulus
                // applied above; the next stage reduces it with its own.
                seed ^= (ulong)aetypt.alufbp(87);
            }

            var remainder = seed % (ulong)aetypt.alufbp(88);
            int step = aetypt.alufbp(53);
            while (true)
            {
                step ^= aetypt.alufbp(497);
                switch (step)
                {
                    case 93:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = 53;
                        break;
                    case 94:
                        hash = remainder.ToString(aetyps.alufbm(25253)).GetHashCode();
                        step = 55;
                        break;
                    case 95:
                        // Formats seed rather than remainder, so message reflects the possibly
                        // XORed seed.
                        message = string.Format(aetyps.alufbm(25251), seed);
                        step = 10;
                        break;
                    case 96:
                        // Counts characters. An int's text runs from 1 character ("0") to 11
                        // ("-2147483648") with a one-character minus sign, and the suffix length
                        // is added to that.
                        if (string.Concat(hash.ToString(), aetyps.alufbm(25296)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetycu.ubsyrs(seed, key, product, out message);
                        }
                        step = 8;
                        break;
                    case 97:
                        step = aetypt.alufbp(528);
                        break;
                    case 98:
                        // Ends the chain at this stage; the result depends on aetypt.alufbp(0)
                        // alone.
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetypt.alufbp(53);
                        break;
                }
            }
        }
    }
}
