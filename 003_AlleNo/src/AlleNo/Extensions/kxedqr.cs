using System;
using System.Linq;
using IronXL.DataValidations;
using static IronXL.Layout.NamespaceDoc;

namespace AlleNo.Extensions
{

    internal static class kxedqr
    {

        /// <summary>
        /// Either sends the seed, text and context on to kxedqs.hybuox or settles the call here
        /// with a result string and a flag. The first loop starts from kxeebk.xlhhvy and may
        /// forward outright or decide whether the seed is XORed. The second starts from suuvst,
        /// formats the seed, hashes a reduced copy and may still forward. text and context are not
        /// read locally.
        /// </summary>
        internal static bool iylxrz(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            // A zero table modulus would throw DivideByZeroException before any state runs.
            seed %= (ulong)kxeebk.xlhhvs(216);

            int state = kxeebk.xlhhvy(11);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                // Every pass XORs the state first, so assigned values like -16 map to a label only
                // after the next XOR.
                state ^= kxeebk.xlhhvs(58);
                switch (state)
                {
                    case -36:
                        if (seed % (ulong)kxeebk.xlhhvs(218) >= (ulong)kxeebk.xlhhvs(7))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = -16;
                        }
                        break;
                    case -35:
                        if (seed >= (ulong)kxeebk.xlhhvs(217))
                        {
                            // The callee receives the seed without the XOR that this method may
                            // apply later.
                            return kxedqs.hybuox(seed, text, context, out result);
                        }
                        state = -13;
                        break;
                    case -34:
                        state = DataValidation.tafrfk(9);
                        break;
                    case -33:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvy(11);
                        break;
                }
            }

            if (scramble)
            {
                // Reached only when the loop closed through the case that sets scramble.
                seed ^= (ulong)kxeebk.xlhhvs(219);
            }

            ulong reduced = seed % (ulong)kxeebk.xlhhvs(220);
            int step = suuvst(33);

            while (true)
            {
                step ^= kxeebk.xlhhvs(536);
                switch (step)
                {
                    case -33:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = -51;
                        break;

                    case -32:
                        hash = reduced.ToString(kxeebj.xlhhvp(27905)).GetHashCode();
                        step = -56;
                        break;

                    case -31:
                        // Measures the hash string plus suffix in characters; a hash of -1, for
                        // example, is two characters before the suffix.
                        if ((hash.ToString() + kxeebj.xlhhvp(28159)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqs.hybuox(seed, text, context, out result);
                        }
                        step = -53;
                        break;

                    case -30:
                        result = string.Format(kxeebj.xlhhvp(28150), seed);
                        step = -10;
                        break;

                    case -29:
                        step = -54;
                        break;

                    case -28:
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = suuvst(33);
                        break;
                }
            }
        }
    }
}
