using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class kxedqq
    {

        /// <summary>
        /// Routes a seed either onward to kxedqr.iylxrz, passing text and context unchanged, or to
        /// a locally built result string and flag. Two switch loops run in sequence, both advancing
        /// their state by XOR with kxeebk entry 55. The first may forward or select an XOR of the
        /// seed, and the second formats, hashes and may forward.
        /// </summary>
        internal static bool kckrog(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            // The seed is reduced by a table modulus first, so later comparisons see only the
            // remainder.
            seed %= (ulong)kxeebk.xlhhvs(211);

            int state = kxeebk.xlhhvs(34);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                state ^= kxeebk.xlhhvs(55);
                switch (state)
                {
                    case 32:
                        // Meeting this remainder bound exits without scrambling; otherwise the
                        // loop continues from a new state.
                        if (seed % (ulong)kxeebk.xlhhvs(213) >= (ulong)kxeebk.xlhhvs(45))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = 11;
                        }
                        break;
                    case 33:
                        state = kxeebk.xlhhvs(38);
                        break;
                    case 34:
                        // Forwarding from the first loop hands on the seed before any XOR.
                        if (seed >= (ulong)kxeebk.xlhhvs(212))
                        {
                            return kxedqr.iylxrz(seed, text, context, out result);
                        }
                        state = 8;
                        break;
                    case 35:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvs(34);
                        break;
                }
            }

            if (scramble)
            {
                seed ^= (ulong)kxeebk.xlhhvs(214);
            }

            // reduced only feeds the hash below; it never replaces seed.
            ulong reduced = seed % (ulong)kxeebk.xlhhvs(215);
            int step = kxeebk.xlhhvs(1037);

            while (true)
            {
                step ^= kxeebk.xlhhvs(55);
                switch (step)
                {
                    case 45:
                        step = 5;
                        break;

                    case 46:
                        // Until this step runs, result holds the null set at entry.
                        result = string.Format(kxeebj.xlhhvp(27954), seed);
                        step = 24;
                        break;

                    case 47:
                        if ((hash.ToString() + kxeebj.xlhhvp(27939)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqr.iylxrz(seed, text, context, out result);
                        }
                        step = kxeebk.xlhhvs(4);
                        break;

                    case 48:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = 26;
                        break;

                    case 49:
                        hash = reduced.ToString(kxeebj.xlhhvp(27930)).GetHashCode();
                        step = 7;
                        break;

                    case 50:
                        // The return value is only whether kxeebk's first entry is nonzero.
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = kxeebk.xlhhvs(1037);
                        break;
                }
            }
        }
    }
}
