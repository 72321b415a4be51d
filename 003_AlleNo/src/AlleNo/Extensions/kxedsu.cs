/*
 * Last state-machine link of this seed chain, forwarding to kxedsv.tqbtpp, which makes the final
 * call. The seed is reduced by a modulus. The first loop may forward straight away, or it ends
 * with the seed either masked or left alone. The second loop hashes the formatted remainder and
 * forwards when the text measured is long enough. Unlike the negative cases elsewhere in the
 * chain, the first loop here matches positive state values.
 */
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class kxedsu
    {
        internal static void jrnwnz(ulong seed, string licenseKey, kxedzo product)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(468);

            // The start state here is a direct table entry rather than a helper call, and the
            // default case restores the same value.
            int state = kxeebk.xlhhvs(46);
            bool masked = false;
            bool resolved = false;
            while (!resolved)
            {
                state ^= kxeebk.xlhhvs(55);
                switch (state)
                {
                    case 36:
                        if (seed % (ulong)kxeebk.xlhhvs(470) >= (ulong)kxeebk.xlhhvs(37))
                            resolved = true;
                        else
                            state = 15;
                        break;
                    case 37:
                        state = 13;
                        break;
                    case 38:
                        // The threshold test runs on the reduced seed, so only values below the
                        // modulus take part.
                        if (seed >= (ulong)kxeebk.xlhhvs(469))
                        {
                            kxedsv.tqbtpp(seed, licenseKey, product);
                            return;
                        }
                        state = 12;
                        break;
                    case 39:
                        masked = true;
                        resolved = true;
                        break;
                    default:
                        state = kxeebk.xlhhvs(46);
                        break;
                }
            }

            if (masked)
                seed ^= (ulong)kxeebk.xlhhvs(471);

            ulong remainder = seed % (ulong)kxeebk.xlhhvs(472);

            int step = kxeeav.tntbtr(32);
            while (true)
            {
                step ^= kxeebk.xlhhvs(519);
                switch (step)
                {
                    case -33:
                        // Counting the characters of the hash text plus the suffix decides between
                        // forwarding and taking the next step.
                        if ((hash.ToString() + kxeebj.xlhhvp(24708)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            kxedsv.tqbtpp(seed, licenseKey, product);
                            return;
                        }
                        step = -50;
                        break;
                    case -32:
                        step = LicensingException.ZVCfkRhkGPUe(42);
                        break;
                    case -31:
                        // The format string changes how the remainder is written out, and so
                        // changes the hash used by the length check.
                        hash = remainder.ToString(kxeebj.xlhhvp(24958)).GetHashCode();
                        step = -13;
                        break;
                    case -30:
                        return;
                    default:
                        step = kxeeav.tntbtr(32);
                        break;
                }
            }
        }
    }
}
