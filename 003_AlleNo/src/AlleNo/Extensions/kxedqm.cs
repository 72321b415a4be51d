using System;
using System.Linq;
using IronXL.DataValidations;

namespace AlleNo.Extensions
{
    internal static class kxedqm
    {

        /// <summary>
        /// Either passes seed, text and context on to kxedqn.ubcuxx or produces its own result
        /// string and flag. Two XOR-driven switch loops run in order. The first may forward or
        /// decide whether the seed is XORed, and the second formats, hashes and may forward. Some
        /// state values here come from DataValidation.tafrfk lookups.
        /// </summary>
        internal static bool xvchvy(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            // The seed is cut down by a table modulus before any comparison, so the thresholds
            // below apply to that remainder.
            seed %= (ulong)kxeebk.xlhhvs(192);

            int state = DataValidation.tafrfk(14);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                state ^= kxeebk.xlhhvs(17);
                switch (state)
                {
                    case -39:
                        state = -8;
                        break;
                    case -38:
                        if (seed % (ulong)kxeebk.xlhhvs(194) >= (ulong)kxeebk.xlhhvs(18))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = DataValidation.tafrfk(5);
                        }
                        break;
                    case -37:
                        // Delegating here returns the callee's flag and result unchanged, with the
                        // seed not yet XORed.
                        if (seed >= (ulong)kxeebk.xlhhvs(193))
                        {
                            return kxedqn.ubcuxx(seed, text, context, out result);
                        }
                        state = -5;
                        break;
                    case -36:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = DataValidation.tafrfk(14);
                        break;
                }
            }

            if (scramble)
            {
                seed ^= (ulong)kxeebk.xlhhvs(195);
            }

            // This second modulus bounds the value that gets hashed; the full seed is still what
            // gets formatted and forwarded.
            ulong reduced = seed % (ulong)kxeebk.xlhhvs(196);
            int step = kxeebk.xlhhvs(11);

            while (true)
            {
                step ^= kxeebk.xlhhvs(53);
                switch (step)
                {
                    case 47:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = 18;
                        break;

                    case 48:
                        hash = reduced.ToString(kxeebj.xlhhvp(27654)).GetHashCode();
                        step = 23;
                        break;

                    case 49:
                        // Since hash is an int, its string is at most eleven characters, as in
                        // -2147483648. This count adds the suffix length before comparing.
                        if ((hash.ToString() + kxeebj.xlhhvp(27651)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqn.ubcuxx(seed, text, context, out result);
                        }
                        step = 21;
                        break;

                    case 50:
                        step = 20;
                        break;

                    case 51:
                        result = string.Format(kxeebj.xlhhvp(27899), seed);
                        step = kxeebk.xlhhvs(38);
                        break;

                    case 52:
                        return kxeebk.xlhhvs(0) != 0;

                    // Any unmatched step falls here and reloads the start value rather than
                    // throwing.
                    default:
                        step = kxeebk.xlhhvs(11);
                        break;
                }
            }
        }
    }
}
