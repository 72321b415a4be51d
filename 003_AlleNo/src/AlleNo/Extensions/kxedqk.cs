/*
 * Decides from a seed whether to pass the call on to kxedql.cafinm or to finish here with a result
 * string and a flag. A first state loop reduces the seed and either forwards the arguments or
 * chooses whether to XOR the seed. A second loop formats the seed into result, hashes a reduced
 * copy and may still forward. The text and context arguments are only passed along, never read.
 */
using System;
using System.Linq;
using IronXL.DataValidations;

namespace AlleNo.Extensions
{
    internal static class kxedqk
    {
        internal static bool qtbkwe(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            // The modulus comes from the kxeebk table; a zero there would throw
            // DivideByZeroException before any state runs.
            seed %= (ulong)kxeebk.xlhhvs(183);

            int state = kxeebk.xlhhvs(44);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                // The XOR runs before the switch, so a value assigned in a case, such as 6,
                // becomes the next label only after this step.
                state ^= kxeebk.xlhhvs(58);
                switch (state)
                {
                    case 39:
                        state = kxeebk.xlhhvs(18);
                        break;
                    case 40:
                        // Forwarding from this loop happens before any XOR, so the callee gets the
                        // seed reduced by the first modulus only.
                        if (seed >= (ulong)kxeebk.xlhhvs(184))
                        {
                            return kxedql.cafinm(seed, text, context, out result);
                        }
                        state = 6;
                        break;
                    case 41:
                        if (seed % (ulong)kxeebk.xlhhvs(185) >= (ulong)kxeebk.xlhhvs(7))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = 5;
                        }
                        break;
                    case 42:
                        // Leaving the loop through this case is the only way the seed gets XORed
                        // below.
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvs(44);
                        break;
                }
            }

            if (scramble)
            {
                seed ^= (ulong)kxeebk.xlhhvs(186);
            }

            ulong reduced = seed % (ulong)kxeebk.xlhhvs(187);
            int step = DataValidation.tafrfk(14);

            while (true)
            {
                step ^= kxeebk.xlhhvs(17);
                switch (step)
                {
                    case -40:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = -4;
                        break;

                    case -39:
                        result = string.Format(kxeebj.xlhhvp(27733), seed);
                        step = -7;
                        break;

                    case -38:
                        // ToArray().Count() is the character count: a hash of -12345 gives six
                        // characters plus the suffix. Reaching the threshold forwards the call
                        // with the possibly XORed seed.
                        if ((hash.ToString() + kxeebj.xlhhvp(27717)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedql.cafinm(seed, text, context, out result);
                        }
                        step = -8;
                        break;

                    case -37:
                        hash = reduced.ToString(kxeebj.xlhhvp(27708)).GetHashCode();
                        step = -5;
                        break;

                    case -36:
                        step = -3;
                        break;

                    case -35:
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = DataValidation.tafrfk(14);
                        break;
                }
            }
        }
    }
}
