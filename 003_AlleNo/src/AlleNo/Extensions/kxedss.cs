/*
 * Another link of the seed-forwarding chain, passing control on to kxedst.fwyvkl. The incoming
 * seed is reduced by a table modulus. A first XOR-driven state loop picks one of three outcomes:
 * forward now, finish unmasked, or finish with the masked flag set. A second loop formats the
 * remainder of the seed, hashes it, and forwards when the hash text plus a suffix is long enough;
 * otherwise it returns.
 */
using System.Linq;
using IronXL.DataValidations;

namespace AlleNo.Extensions
{
    internal static class kxedss
    {
        internal static void hrcsfz(ulong seed, string licenseKey, kxedzo product)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(459);

            int state = kxeebk.xlhhvy(8);
            bool masked = false;
            bool resolved = false;
            while (!resolved)
            {
                // The XOR operand is fixed for the whole loop, so the case reached next depends
                // only on the value the previous case stored.
                state ^= kxeebk.xlhhvs(1079);
                switch (state)
                {
                    case -39:
                        state = -14;
                        break;
                    case -38:
                        if (seed % (ulong)kxeebk.xlhhvs(461) >= (ulong)kxeebk.xlhhvs(7))
                            resolved = true;
                        else
                            state = -9;
                        break;
                    case -37:
                        if (seed >= (ulong)kxeebk.xlhhvs(460))
                        {
                            kxedst.fwyvkl(seed, licenseKey, product);
                            return;
                        }
                        // This next state comes from DataValidation.tafrfk rather than a literal;
                        // the XOR on the next pass turns it into the case that runs.
                        state = DataValidation.tafrfk(9);
                        break;
                    case -36:
                        masked = true;
                        resolved = true;
                        break;
                    default:
                        state = kxeebk.xlhhvy(8);
                        break;
                }
            }

            if (masked)
                seed ^= (ulong)kxeebk.xlhhvs(462);

            // The remainder, not the seed itself, feeds the hash, so seeds that share it give the
            // same hash within one run.
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(463);

            int step = kxeebk.xlhhvs(4);
            while (true)
            {
                step ^= kxeebk.xlhhvs(1080);
                switch (step)
                {
                    case 43:
                        step = 1;
                        break;
                    case 44:
                        // string.GetHashCode is not guaranteed to match across processes, so this
                        // value only has meaning inside the current run.
                        hash = remainder.ToString(kxeebj.xlhhvp(24768)).GetHashCode();
                        step = 7;
                        break;
                    case 45:
                        if ((hash.ToString() + kxeebj.xlhhvp(24766)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            kxedst.fwyvkl(seed, licenseKey, product);
                            return;
                        }
                        step = 4;
                        break;
                    case 46:
                        return;
                    default:
                        step = kxeebk.xlhhvs(4);
                        break;
                }
            }
        }
    }
}
