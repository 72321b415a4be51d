using System;
using System.Linq;
using IronXL.DataValidations;
using static IronXL.Layout.NamespaceDoc;

namespace AlleNo.Extensions
{

    internal static class kxedqn
    {

        /// <summary>
        /// Checks a seed against table-derived bounds. It either hands the seed, with unchanged
        /// text and context, to kxedqo.undute, or fills result itself. Start states for both switch
        /// loops come from suuvst(27). The first loop may forward or set the XOR flag, and the
        /// second formats the seed, hashes a reduced copy and may forward.
        /// </summary>
        internal static bool ubcuxx(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)kxeebk.xlhhvs(197);

            // The default case reloads this same start value, so an unmatched state restarts the
            // loop.
            int state = suuvst(27);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                state ^= kxeebk.xlhhvs(52);
                switch (state)
                {
                    case -36:
                        state = -7;
                        break;
                    case -35:
                        if (seed >= (ulong)kxeebk.xlhhvs(198))
                        {
                            return kxedqo.undute(seed, text, context, out result);
                        }
                        state = -5;
                        break;
                    case -34:
                        // Meeting this remainder test ends the loop without setting scramble;
                        // otherwise the state is reassigned and the loop continues.
                        if (seed % (ulong)kxeebk.xlhhvs(199) >= (ulong)kxeebk.xlhhvs(5))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = -6;
                        }
                        break;
                    case -33:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = suuvst(27);
                        break;
                }
            }

            if (scramble)
            {
                // Only the case that sets scramble leads here, so whether the seed is XORed
                // depends on which case closed the loop.
                seed ^= (ulong)kxeebk.xlhhvs(200);
            }

            ulong reduced = seed % (ulong)kxeebk.xlhhvs(201);
            int step = suuvst(27);

            while (true)
            {
                step ^= kxeebk.xlhhvs(1079);
                switch (step)
                {
                    case -45:
                        hash = reduced.ToString(kxeebj.xlhhvp(27857)).GetHashCode();
                        step = -2;
                        break;

                    case -44:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = -13;
                        break;

                    case -43:
                        // This is the character count of the hash string plus suffix; for a hash
                        // of 7 that is one character plus the suffix.
                        if ((hash.ToString() + kxeebj.xlhhvp(27855)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqo.undute(seed, text, context, out result);
                        }
                        step = DataValidation.tafrfk(16);
                        break;

                    case -42:
                        step = -3;
                        break;

                    case -41:
                        result = string.Format(kxeebj.xlhhvp(27846), seed);
                        step = -1;
                        break;

                    case -40:
                        // The returned flag only tests whether the first kxeebk value is nonzero.
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = suuvst(27);
                        break;
                }
            }
        }
    }
}
