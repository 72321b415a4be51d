using System;
using System.Linq;
using IronXL.DataValidations;


namespace AlleNo.Extensions
{
    internal static class kxedqs
    {

        /// <summary>
        /// Decides whether a seed is handed on to kxedqt.vflwge, with text and context untouched,
        /// or answered here with a formatted result string and a flag. A first XOR-driven switch
        /// loop may forward or pick whether the seed is XORed. A second formats the seed, hashes a
        /// reduced copy and may forward after all. The second loop's start value comes from
        /// DataValidation.tafrfk.
        /// </summary>
        internal static bool hybuox(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)kxeebk.xlhhvs(221);

            int state = kxeebk.xlhhvs(18);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                // Entry 1080 is the same XOR step kxedqo.undute uses in its first loop.
                state ^= kxeebk.xlhhvs(1080);
                switch (state)
                {
                    case 34:
                        // Forwarding here passes the seed on before the later XOR.
                        if (seed >= (ulong)kxeebk.xlhhvs(222))
                        {
                            return kxedqt.vflwge(seed, text, context, out result);
                        }
                        state = 9;
                        break;
                    case 35:
                        // At or above the bound the loop ends unscrambled; below it the state is
                        // reassigned from the table.
                        if (seed % (ulong)kxeebk.xlhhvs(223) >= (ulong)kxeebk.xlhhvs(18))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = kxeebk.xlhhvs(43);
                        }
                        break;
                    case 36:
                        state = 14;
                        break;
                    case 37:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvs(18);
                        break;
                }
            }

            if (scramble)
            {
                seed ^= (ulong)kxeebk.xlhhvs(224);
            }

            // reduced is used only for the hash; seed is what gets formatted and forwarded.
            ulong reduced = seed % (ulong)kxeebk.xlhhvs(225);
            int step = DataValidation.tafrfk(9);

            while (true)
            {
                step ^= kxeebk.xlhhvs(54);
                switch (step)
                {
                    case -44:
                        // hash.ToString() plus the suffix is counted in characters. Reaching the
                        // threshold forwards the call with the current, possibly XORed, seed.
                        if ((hash.ToString() + kxeebj.xlhhvp(28135)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqt.vflwge(seed, text, context, out result);
                        }
                        step = -1;
                        break;

                    case -43:
                        step = -14;
                        break;

                    case -42:
                        hash = reduced.ToString(kxeebj.xlhhvp(28126)).GetHashCode();
                        step = -13;
                        break;

                    case -41:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = DataValidation.tafrfk(12);
                        break;

                    case -40:
                        result = string.Format(kxeebj.xlhhvp(28124), seed);
                        step = -16;
                        break;

                    case -39:
                        // Returns only whether the first kxeebk entry is nonzero; result keeps
                        // whatever was set before.
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = DataValidation.tafrfk(9);
                        break;
                }
            }
        }
    }
}
