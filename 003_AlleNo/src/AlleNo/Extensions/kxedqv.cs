using System;
using System.Linq;


namespace AlleNo.Extensions
{

    internal static class kxedqv
    {

        /// <summary>
        /// Reduces a seed and either forwards it to kxedqw.bxddcj, with text and context unchanged,
        /// or fills result itself and returns a flag. The first XOR-driven loop decides between
        /// forwarding and an optional XOR of the seed. The second formats the seed, hashes a
        /// reduced copy and may still forward. The hashed copy here uses kxeebk entry 7, the same
        /// entry as the remainder bound in the first loop.
        /// </summary>
        internal static bool hlcsng(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            // A zero table modulus would throw DivideByZeroException.
            seed %= (ulong)kxeebk.xlhhvs(236);

            int state = kxeebk.xlhhvs(38);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                state ^= kxeebk.xlhhvs(58);
                switch (state)
                {
                    case 37:
                        // Meeting this bound leaves the loop unscrambled; falling short reloads
                        // the state.
                        if (seed % (ulong)kxeebk.xlhhvs(238) >= (ulong)kxeebk.xlhhvs(7))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = kxeebk.xlhhvs(44);
                        }
                        break;
                    case 38:
                        // Forwarding here happens before the XOR, with the seed only reduced.
                        if (seed >= (ulong)kxeebk.xlhhvs(237))
                        {
                            return kxedqw.bxddcj(seed, text, context, out result);
                        }
                        state = 10;
                        break;
                    case 39:
                        state = 8;
                        break;
                    case 40:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvs(38);
                        break;
                }
            }

            if (scramble)
            {
                seed ^= (ulong)kxeebk.xlhhvs(239);
            }

            ulong reduced = seed % (ulong)kxeebk.xlhhvs(7);
            int step = kxeebk.xlhhvs(38);

            while (true)
            {
                step ^= kxeebk.xlhhvs(1080);
                switch (step)
                {
                    case 35:
                        // reduced feeds only this hash, which is then measured by its string
                        // length.
                        hash = reduced.ToString(kxeebj.xlhhvp(25191)).GetHashCode();
                        step = 13;
                        break;

                    case 36:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = 2;
                        break;

                    case 37:
                        step = 15;
                        break;

                    case 38:
                        // Until this step, result is the null set at entry.
                        result = string.Format(kxeebj.xlhhvp(25187), seed);
                        step = 14;
                        break;

                    case 39:
                        if ((hash.ToString() + kxeebj.xlhhvp(25168)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqw.bxddcj(seed, text, context, out result);
                        }
                        step = 12;
                        break;

                    case 40:
                        // The flag is just whether the first kxeebk entry is nonzero.
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = kxeebk.xlhhvs(38);
                        break;
                }
            }
        }
    }
}
