/*
 * Continues the seed chain toward kxedsu.jrnwnz, reading its constants from kxeebk, kxeebj and two
 * other helper classes. The reduced seed drives a first loop whose cases either forward
 * immediately or settle whether the seed gets XOR-masked. The remainder of the possibly masked
 * seed is then formatted and hashed in a second loop. That loop calls the next step when the hash
 * text is long enough, or returns.
 */
using System.Linq;
using IronSoftware.Exceptions;
using IronXL.DataValidations;

namespace AlleNo.Extensions
{
    internal static class kxedst
    {
        internal static void fwyvkl(ulong seed, string licenseKey, kxedzo product)
        {
            int hash = default;
            // Later checks compare against this reduced value, so the caller's full seed range
            // never reaches them.
            seed %= (ulong)kxeebk.xlhhvs(464);

            int state = DataValidation.tafrfk(12);
            bool masked = false;
            bool resolved = false;
            while (!resolved)
            {
                state ^= kxeebk.xlhhvs(16);
                switch (state)
                {
                    case -36:
                        // This is the only case that can end the first loop without masking; its
                        // else branch sends the state elsewhere.
                        if (seed % (ulong)kxeebk.xlhhvs(466) >= (ulong)kxeebk.xlhhvs(6))
                            resolved = true;
                        else
                            state = -1;
                        break;
                    case -35:
                        state = -3;
                        break;
                    case -34:
                        if (seed >= (ulong)kxeebk.xlhhvs(465))
                        {
                            kxedsu.jrnwnz(seed, licenseKey, product);
                            return;
                        }
                        state = -4;
                        break;
                    case -33:
                        masked = true;
                        resolved = true;
                        break;
                    default:
                        state = DataValidation.tafrfk(12);
                        break;
                }
            }

            if (masked)
                seed ^= (ulong)kxeebk.xlhhvs(467);

            ulong remainder = seed % (ulong)kxeebk.xlhhvs(387);

            // Both loops restart from their start values on any unmatched case, so they leave only
            // through a return or a resolved flag.
            int step = kxeebk.xlhhvy(6);
            while (true)
            {
                step ^= kxeebk.xlhhvs(54);
                switch (step)
                {
                    case -34:
                        hash = remainder.ToString(kxeebj.xlhhvp(24738)).GetHashCode();
                        step = -8;
                        break;
                    case -33:
                        // With hash still at its default of zero, the measured text is one digit
                        // plus the suffix.
                        if ((hash.ToString() + kxeebj.xlhhvp(24736)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            kxedsu.jrnwnz(seed, licenseKey, product);
                            return;
                        }
                        step = LicensingException.ZVCfkRhkGPUe(31);
                        break;
                    case -32:
                        step = -57;
                        break;
                    case -31:
                        return;
                    default:
                        step = kxeebk.xlhhvy(6);
                        break;
                }
            }
        }
    }
}
