/*
 * Acts as the stage before aetycz.wqeauf, in the same shape as the others. seed is bounded, and a
 * first state loop can forward, stop, or stop with a seed XOR. A second state loop writes message,
 * derives hash from the remainder's text, and then forwards or returns a bool from
 * aetypt.alufbp(0).
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetycy
    {
        internal static bool fbtldg(ulong seed, string key, aetynu product, out string message)
        {
            // Because of SkipInit, a return through the first loop's forward leaves message
            // unwritten by this stage.
            Unsafe.SkipInit(out message);
            int hash = 0;
            seed %= (ulong)aetypt.alufbp(108);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetypt.alufbp(59);
            while (scrambling)
            {
                state ^= aetypt.alufbp(1044);
                switch (state)
                {
                    case 92:
                        // Meeting the threshold ends dispatch with mixSeed false; a smaller
                        // remainder sends state to aetypt.alufbp(48) for another pass.
                        if (seed % (ulong)aetypt.alufbp(110) >= (ulong)aetypt.alufbp(25))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = aetypt.alufbp(48);
                        }
                        break;
                    case 93:
                        if (seed >= (ulong)aetypt.alufbp(109))
                        {
                            // Forwarding passes key and product unchanged; neither is read by this
                            // stage.
                            return aetycz.wqeauf(seed, key, product, out message);
                        }
                        state = 14;
                        break;
                    case 94:
                        state = 12;
                        break;
                    case 95:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypt.alufbp(59);
                        break;
                }
            }

            if (mixSeed)
            {
                seed ^= (ulong)aetypt.alufbp(111);
            }

            // remainder only affects the hash; message is formatted from seed itself.
            var remainder = seed % (ulong)aetypt.alufbp(112);
            int step = aetyoz.njjicp(53);
            while (true)
            {
                step ^= aetypt.alufbp(517);
                switch (step)
                {
                    case -93:
                        // hash.ToString() uses the current culture's negative sign, so a negative
                        // hash's count includes that sign. For example, -42 with "-" and a
                        // three-character suffix gives 3 + 3 = 6.
                        if (string.Concat(hash.ToString(), aetyps.alufbm(32322)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetycz.wqeauf(seed, key, product, out message);
                        }
                        step = -16;
                        break;
                    case -92:
                        step = -14;
                        break;
                    case -91:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = -2;
                        break;
                    case -90:
                        message = string.Format(aetyps.alufbm(32329), seed);
                        step = -13;
                        break;
                    case -89:
                        hash = remainder.ToString(aetyps.alufbm(32358)).GetHashCode();
                        step = aetypv.alufcr(60);
                        break;
                    case -88:
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetyoz.njjicp(53);
                        break;
                }
            }
        }
    }
}
