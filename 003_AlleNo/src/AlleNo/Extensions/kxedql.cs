using System;
using System.Linq;
using IronXL.DataValidations;

namespace AlleNo.Extensions
{

    internal static class kxedql
    {

        /// <summary>
        /// Takes a seed, reduces it, and either delegates to kxedqm.xvchvy with the same arguments
        /// or builds a result string itself. The first switch loop can forward the call outright or
        /// pick whether the seed is XORed with a table constant. The second loop formats the seed
        /// into result, hashes a further reduced copy and may forward after all. Neither text nor
        /// context is read here.
        /// </summary>
        internal static bool cafinm(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)kxeebk.xlhhvs(188);

            int state = kxeebk.xlhhvs(0);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                // State advances by XOR with a fixed table value, so case bodies store values that
                // map onto a label only after the next XOR.
                state ^= kxeebk.xlhhvs(16);
                switch (state)
                {
                    case 32:
                        if (seed >= (ulong)kxeebk.xlhhvs(189))
                        {
                            return kxedqm.xvchvy(seed, text, context, out result);
                        }
                        state = 1;
                        break;
                    case 33:
                        // Meeting this remainder bound ends the loop with the seed left
                        // unscrambled; falling short reassigns the state and the loop goes on.
                        if (seed % (ulong)kxeebk.xlhhvs(190) >= (ulong)kxeebk.xlhhvs(44))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = 3;
                        }
                        break;
                    case 34:
                        state = 2;
                        break;
                    case 35:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvs(0);
                        break;
                }
            }

            if (scramble)
            {
                // Only reached when the loop ended through the case that sets scramble.
                seed ^= (ulong)kxeebk.xlhhvs(191);
            }

            ulong reduced = seed % (ulong)kxeebk.xlhhvs(33);
            int step = DataValidation.tafrfk(14);

            while (true)
            {
                step ^= kxeebk.xlhhvs(56);
                switch (step)
                {
                    case -44:
                        step = kxeebk.xlhhvy(6);
                        break;

                    case -43:
                        if ((hash.ToString() + kxeebj.xlhhvp(27697)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqm.xvchvy(seed, text, context, out result);
                        }
                        step = -5;
                        break;

                    case -42:
                        result = string.Format(kxeebj.xlhhvp(27688), seed);
                        step = -11;
                        break;

                    case -41:
                        // reduced is used nowhere but in this hash, whose string is later measured
                        // in characters.
                        hash = reduced.ToString(kxeebj.xlhhvp(27672)).GetHashCode();
                        step = -8;
                        break;

                    case -40:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = -12;
                        break;

                    case -39:
                        // The flag returned is only whether the first kxeebk entry is nonzero, and
                        // result is null unless the format step or a delegate set it.
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = DataValidation.tafrfk(14);
                        break;
                }
            }
        }
    }
}
