/*
 * Same step shape as kxedsq.tbouty, with its own table entries, and it forwards to kxedss.hrcsfz.
 * The seed is reduced by a modulus. A first loop XOR-dispatches a state value until it forwards
 * early, sets resolved, or marks the seed for masking. A second loop then hashes the reduced
 * seed's formatted text and checks the length of that hash's text. Each exit either calls the next
 * step with the current, possibly masked, seed or returns without calling it.
 */
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class kxedsr
    {
        internal static void gpkldo(ulong seed, string licenseKey, kxedzo product)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(454);

            // The start value comes from a helper, and the default case restores it, so an
            // unmatched state restarts the loop rather than leaving it.
            int state = kxeeav.tntbtr(32);
            bool masked = false;
            bool resolved = false;
            while (!resolved)
            {
                state ^= kxeebk.xlhhvs(58);
                switch (state)
                {
                    case -32:
                        state = LicensingException.ZVCfkRhkGPUe(44);
                        break;
                    case -31:
                        if (seed % (ulong)kxeebk.xlhhvs(456) >= (ulong)kxeebk.xlhhvs(38))
                            resolved = true;
                        else
                            state = -52;
                        break;
                    case -30:
                        // An early forward skips both the masking and the hash loop below.
                        if (seed >= (ulong)kxeebk.xlhhvs(455))
                        {
                            kxedss.hrcsfz(seed, licenseKey, product);
                            return;
                        }
                        state = -50;
                        break;
                    case -29:
                        masked = true;
                        resolved = true;
                        break;
                    default:
                        state = kxeeav.tntbtr(32);
                        break;
                }
            }

            if (masked)
                seed ^= (ulong)kxeebk.xlhhvs(457);

            ulong remainder = seed % (ulong)kxeebk.xlhhvs(458);

            int step = kxeebk.xlhhvs(45);
            while (true)
            {
                step ^= kxeebk.xlhhvs(1079);
                switch (step)
                {
                    case 37:
                        // If this case is reached before the hashing case, hash is still zero, so
                        // the text measured is "0" plus the suffix.
                        if ((hash.ToString() + kxeebj.xlhhvp(24799)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            kxedss.hrcsfz(seed, licenseKey, product);
                            return;
                        }
                        step = 3;
                        break;
                    case 38:
                        step = 13;
                        break;
                    case 39:
                        hash = remainder.ToString(kxeebj.xlhhvp(24790)).GetHashCode();
                        step = 14;
                        break;
                    case 40:
                        return;
                    default:
                        step = kxeebk.xlhhvs(45);
                        break;
                }
            }
        }
    }
}
