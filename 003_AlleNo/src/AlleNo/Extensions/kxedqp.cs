using System;
using System.Linq;

namespace AlleNo.Extensions
{

    internal static class kxedqp
    {

        /// <summary>
        /// Takes a seed and either forwards it to kxedqq.kckrog, with text and context untouched,
        /// or builds result and a flag locally. Control runs through two loops whose state is XORed
        /// with a table value on each pass. The first may forward or choose to XOR the seed, and
        /// the second formats, hashes a reduced copy and may forward.
        /// </summary>
        internal static bool hcddys(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)kxeebk.xlhhvs(207);

            int state = kxeebk.xlhhvs(46);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                state ^= kxeebk.xlhhvs(979);
                switch (state)
                {
                    case 44:
                        // Reaching the bound ends the loop with scramble still false; falling
                        // short reassigns the state.
                        if (seed % (ulong)kxeebk.xlhhvs(209) >= (ulong)kxeebk.xlhhvs(44))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = 12;
                        }
                        break;
                    case 45:
                        if (seed >= (ulong)kxeebk.xlhhvs(208))
                        {
                            // Forwarding here returns the callee's result as is, before any XOR of
                            // the seed.
                            return kxedqq.kckrog(seed, text, context, out result);
                        }
                        state = 15;
                        break;
                    case 46:
                        state = 13;
                        break;
                    case 47:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvs(46);
                        break;
                }
            }

            if (scramble)
            {
                // Entry 200 is the same XOR value kxedqn.ubcuxx uses for its own scramble step.
                seed ^= (ulong)kxeebk.xlhhvs(200);
            }

            ulong reduced = seed % (ulong)kxeebk.xlhhvs(210);
            int step = kxeebk.xlhhvs(36);

            while (true)
            {
                step ^= kxeebk.xlhhvs(31);
                switch (step)
                {
                    case 44:
                        // This is the character count of the hash plus suffix; a hash of 1000
                        // gives four characters before the suffix. Reaching the threshold forwards
                        // the call with the current seed.
                        if ((hash.ToString() + kxeebj.xlhhvp(28009)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqq.kckrog(seed, text, context, out result);
                        }
                        step = 9;
                        break;

                    case 45:
                        result = string.Format(kxeebj.xlhhvp(28001), seed);
                        step = 11;
                        break;

                    case 46:
                        step = kxeebk.xlhhvs(34);
                        break;

                    case 47:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = 21;
                        break;

                    case 48:
                        hash = reduced.ToString(kxeebj.xlhhvp(27982)).GetHashCode();
                        step = 8;
                        break;

                    case 49:
                        // The flag depends only on whether the first kxeebk entry is nonzero.
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = kxeebk.xlhhvs(36);
                        break;
                }
            }
        }
    }
}
