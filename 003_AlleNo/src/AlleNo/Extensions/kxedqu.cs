using System;
using System.Linq;
using IronXL.DataValidations;



namespace AlleNo.Extensions
{
    internal static class kxedqu
    {
        /// <summary>
        /// Either passes the seed, text and context to kxedqv.hlcsng or returns a flag with a
        /// result string built here. Both loops start from DataValidation.tafrfk values. The first
        /// may forward at once or choose whether the seed is XORed, and the second formats the
        /// seed, hashes a reduced copy and may forward after all. Neither text nor context is read
        /// in this method.
        /// </summary>
        internal static bool chawce(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            // A zero modulus from the table would throw DivideByZeroException here.
            seed %= (ulong)kxeebk.xlhhvs(231);

            int state = DataValidation.tafrfk(14);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                // Entry 17 is the same XOR step that kxedqm.xvchvy and kxedqt.vflwge use in their
                // first loops.
                state ^= kxeebk.xlhhvs(17);
                switch (state)
                {
                    case -39:
                        if (seed % (ulong)kxeebk.xlhhvs(233) >= (ulong)kxeebk.xlhhvs(45))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = -3;
                        }
                        break;
                    case -38:
                        state = DataValidation.tafrfk(15);
                        break;
                    case -37:
                        // This forward hands on the seed before any XOR applies.
                        if (seed >= (ulong)kxeebk.xlhhvs(232))
                        {
                            return kxedqv.hlcsng(seed, text, context, out result);
                        }
                        state = -8;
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
                // Runs only when the loop ended through the case that sets scramble.
                seed ^= (ulong)kxeebk.xlhhvs(234);
            }

            ulong reduced = seed % (ulong)kxeebk.xlhhvs(235);
            int step = DataValidation.tafrfk(9);

            while (true)
            {
                step ^= kxeebk.xlhhvs(55);
                switch (step)
                {
                    case -40:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = -11;
                        break;

                    case -39:
                        hash = reduced.ToString(kxeebj.xlhhvp(28057)).GetHashCode();
                        step = -12;
                        break;

                    case -38:
                        // result gets its first non-null value here, from the seed after any XOR.
                        result = string.Format(kxeebj.xlhhvp(28055), seed);
                        step = kxeebk.xlhhvy(8);
                        break;

                    case -37:
                        step = -13;
                        break;

                    case -36:
                        // The hash string plus suffix is counted in characters; 123456, for
                        // example, gives six before the suffix.
                        if ((hash.ToString() + kxeebj.xlhhvp(28036)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqv.hlcsng(seed, text, context, out result);
                        }
                        step = -14;
                        break;

                    case -35:
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = DataValidation.tafrfk(9);
                        break;
                }
            }
        }
    }
}
