using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class kxedqt
    {

        /// <summary>
        /// Routes a seed either to kxedqu.chawce, which receives text and context unchanged, or to
        /// a local result string and flag. Both switch loops advance their state by XOR with a
        /// table value before each dispatch. The first loop may forward or set the flag that XORs
        /// the seed, and the second formats, hashes a reduced copy and may forward.
        /// </summary>
        internal static bool vflwge(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            // The first modulus bounds the seed, so the threshold test below compares only the
            // remainder.
            seed %= (ulong)kxeebk.xlhhvs(226);

            int state = kxeebk.xlhhvs(6);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                state ^= kxeebk.xlhhvs(17);
                switch (state)
                {
                    case 34:
                        // Forwarding from here returns the callee's flag and result with the seed
                        // not yet XORed.
                        if (seed >= (ulong)kxeebk.xlhhvs(227))
                        {
                            return kxedqu.chawce(seed, text, context, out result);
                        }
                        state = 5;
                        break;
                    case 35:
                        state = 2;
                        break;
                    case 36:
                        if (seed % (ulong)kxeebk.xlhhvs(228) >= (ulong)kxeebk.xlhhvs(45))
                        {
                            // Meeting the bound exits without the scramble; otherwise the state is
                            // reloaded from kxeebk.
                            resolving = false;
                        }
                        else
                        {
                            state = kxeebk.xlhhvs(7);
                        }
                        break;
                    case 37:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvs(6);
                        break;
                }
            }

            if (scramble)
            {
                seed ^= (ulong)kxeebk.xlhhvs(229);
            }

            // A second modulus gives the value that is hashed; it does not alter seed.
            ulong reduced = seed % (ulong)kxeebk.xlhhvs(230);
            int step = kxeebk.xlhhvs(60);

            while (true)
            {
                step ^= kxeebk.xlhhvs(1079);
                switch (step)
                {
                    case 45:
                        result = string.Format(kxeebj.xlhhvp(28083), seed);
                        step = 4;
                        break;

                    case 46:
                        step = 5;
                        break;

                    case 47:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = 25;
                        break;

                    case 48:
                        // A hash of 42 gives two characters plus the suffix; reaching the
                        // threshold forwards the call.
                        if ((hash.ToString() + kxeebj.xlhhvp(28064)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqu.chawce(seed, text, context, out result);
                        }
                        step = 6;
                        break;

                    case 49:
                        hash = reduced.ToString(kxeebj.xlhhvp(28059)).GetHashCode();
                        step = kxeebk.xlhhvs(500);
                        break;

                    case 50:
                        // The flag reflects only whether kxeebk's first entry is nonzero.
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = kxeebk.xlhhvs(60);
                        break;
                }
            }
        }
    }
}
