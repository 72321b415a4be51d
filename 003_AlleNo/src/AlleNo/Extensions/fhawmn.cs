/*
 * Forwards to fhawmo.eicxrs when the reduced value or the formatted remainder is large enough, and
 * otherwise settles the answer from a table flag. The control flow is a two-level switch. The
 * outer level decodes step by XOR with mftaav(494), the inner one picks a state case, and each
 * pass ends with step reloaded from fhawop.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmn
    {
        internal static bool qpfdqg(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(981);
            if ((decimal)value >= fhawrd.mftaav(39))
            {
                return fhawmo.eicxrs(value, text, context);
            }
            // A value whose residue under one table modulus falls below a second table bound is
            // XORed with a third entry before the remainder is taken.
            if (value % (ulong)(long)fhawrd.mftaav(56) < (ulong)(long)fhawrd.mftaav(401))
            {
                value ^= (ulong)fhawrd.mftaav(982);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(983);
            string digits = null;
            int state = fhawrd.mftaav(4);
            int step = -17;
            while (true)
            {
                step ^= fhawrd.mftaav(494);
                switch (step)
                {
                    // This outer case restores the starting state and step, so the run begins
                    // again with value and remainder unchanged.
                    case -75:
                        state = fhawrd.mftaav(4);
                        step = -17;
                        continue;

                    case -74:
                        step = -31;
                        continue;

                    case -73:
                        switch (state)
                        {
                            case 82:
                                state = 7;
                                break;

                            case 83:
                                digits = remainder.ToString(fhawrc.mftaas(1750));
                                state = 1;
                                break;

                            case 84:
                                if ((digits + fhawrc.mftaas(1744)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmo.eicxrs(value, text, context);
                                }
                                state = 0;
                                break;

                            case 85:
                                // Returns whether entry 0 of the table is non-zero.
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = fhawop.cvoqcl(57);
                                continue;
                        }
                        state ^= fhawrd.mftaav(51);
                        break;

                    case -72:
                        state ^= fhawrd.mftaav(51);
                        break;
                }
                step = fhawop.cvoqcl(54);
            }
        }
    }
}
