using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{

    internal static class kxedqw
    {

        /// <summary>
        /// Decides whether a seed is passed on to kxedqx.fwswmb, together with the unchanged text
        /// and context, or answered here with a result string and a flag. The first switch loop may
        /// forward or select an XOR of the seed. The second formats the seed, hashes a reduced copy
        /// and may forward. Start and step values in the second loop come from kxeeav.tntbtr and
        /// LicensingException.ZVCfkRhkGPUe lookups as well as kxeebk.
        /// </summary>
        internal static bool bxddcj(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            // Seed comparisons below see only the remainder after this table modulus.
            seed %= (ulong)kxeebk.xlhhvs(240);

            int state = kxeebk.xlhhvs(1);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                // The XOR is applied before dispatch, so literal assignments such as 3 or 0 become
                // labels only after it.
                state ^= kxeebk.xlhhvs(519);
                switch (state)
                {
                    case 44:
                        if (seed % (ulong)kxeebk.xlhhvs(242) >= (ulong)kxeebk.xlhhvs(45))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = 3;
                        }
                        break;
                    case 45:
                        // This forward passes the seed before the later XOR could change it.
                        if (seed >= (ulong)kxeebk.xlhhvs(241))
                        {
                            return kxedqx.fwswmb(seed, text, context, out result);
                        }
                        state = 0;
                        break;
                    case 46:
                        state = 2;
                        break;
                    case 47:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvs(1);
                        break;
                }
            }

            if (scramble)
            {
                seed ^= (ulong)kxeebk.xlhhvs(243);
            }

            // reduced is used only in the hash; formatting and forwarding keep seed.
            ulong reduced = seed % (ulong)kxeebk.xlhhvs(244);
            int step = kxeeav.tntbtr(40);

            while (true)
            {
                step ^= kxeebk.xlhhvs(31);
                switch (step)
                {
                    case -32:
                        step = -60;
                        break;

                    case -31:
                        hash = reduced.ToString(kxeebj.xlhhvp(25137)).GetHashCode();
                        step = -64;
                        break;

                    case -30:
                        result = string.Format(kxeebj.xlhhvp(25135), seed);
                        step = -57;
                        break;

                    case -29:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = -63;
                        break;

                    case -28:
                        // Counts characters in the hash string plus suffix; a hash of -7 gives two
                        // before the suffix.
                        if ((hash.ToString() + kxeebj.xlhhvp(25119)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqx.fwswmb(seed, text, context, out result);
                        }
                        step = LicensingException.ZVCfkRhkGPUe(31);
                        break;

                    case -27:
                        // The flag returned is just whether kxeebk's first entry is nonzero.
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = kxeeav.tntbtr(40);
                        break;
                }
            }
        }
    }
}
