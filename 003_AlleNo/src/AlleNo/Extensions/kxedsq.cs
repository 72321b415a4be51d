/*
 * Passes a seed, a license key and a product value down a chain of static steps that ends in
 * kxedsv.tqbtpp, which may hand the key and product to kxedyg.thvmyu. The seed is first reduced by
 * a table modulus. A first state machine then either forwards at once to kxedsr.gpkldo or decides
 * whether to XOR-mask the seed. A second state machine works over a hash of the reduced seed's
 * text and either forwards or returns.
 */
using System.Linq;
using IronXL.DataValidations;

namespace AlleNo.Extensions
{
    internal static class kxedsq
    {
        internal static void tbouty(ulong seed, string licenseKey, kxedzo product)
        {
            int hash = default;
            // Reducing first keeps every later comparison bounded by the table modulus, whatever
            // seed the caller passes.
            seed %= (ulong)kxeebk.xlhhvs(449);

            int state = DataValidation.tafrfk(5);
            bool masked = false;
            bool resolved = false;
            // Each pass XORs state with one table value and switches on the result. A value that
            // matches no case resets state to its start, so the loop ends only where resolved is
            // set or the method returns.
            while (!resolved)
            {
                state ^= kxeebk.xlhhvs(17);
                switch (state)
                {
                    case -37:
                        state = -6;
                        break;
                    case -36:
                        if (seed >= (ulong)kxeebk.xlhhvs(450))
                        {
                            kxedsr.gpkldo(seed, licenseKey, product);
                            return;
                        }
                        state = -4;
                        break;
                    case -35:
                        if (seed % (ulong)kxeebk.xlhhvs(451) >= (ulong)kxeebk.xlhhvs(7))
                            resolved = true;
                        else
                            state = -1;
                        break;
                    case -34:
                        masked = true;
                        resolved = true;
                        break;
                    default:
                        state = DataValidation.tafrfk(5);
                        break;
                }
            }

            // masked is set only by the case that also ends the loop, so this XOR runs at most
            // once.
            if (masked)
                seed ^= (ulong)kxeebk.xlhhvs(452);

            ulong remainder = seed % (ulong)kxeebk.xlhhvs(453);

            int step = kxeebk.xlhhvs(34);
            while (true)
            {
                step ^= kxeebk.xlhhvs(536);
                switch (step)
                {
                    case 35:
                        hash = remainder.ToString(kxeebj.xlhhvp(24816)).GetHashCode();
                        step = 12;
                        break;
                    case 36:
                        step = 13;
                        break;
                    case 37:
                        // ToArray().Count() is the character count of the hash text plus a suffix.
                        // A negative hash adds one character for its minus sign.
                        if ((hash.ToString() + kxeebj.xlhhvp(24814)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            kxedsr.gpkldo(seed, licenseKey, product);
                            return;
                        }
                        step = kxeebk.xlhhvs(43);
                        break;
                    case 38:
                        return;
                    default:
                        step = kxeebk.xlhhvs(34);
                        break;
                }
            }
        }
    }
}
