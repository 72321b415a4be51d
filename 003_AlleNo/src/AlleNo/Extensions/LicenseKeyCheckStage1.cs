/*
 * Runs the first seed check ahead of LicenseKeyCheckStage2 and returns Stage2's result unless its
 * own state loop returns first. The seed is reduced by a modulus. Only when it falls below a bound
 * does it drive a two-level state machine that formats a residue and tests its length. licenseKey
 * and product pass through untouched.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage1
    {
        internal static bool Check(ulong seed, string licenseKey, imbfpe product)
        {
            string text = default;

            // A zero divisor here would throw DivideByZeroException, which
            // LicenseKeyValidator.Validate rewraps as a LicensingException.
            seed %= (ulong)imbfrd.jichoq(956);
            if ((decimal)seed < imbfrd.jichoq(526))
            {
                if (seed % (ulong)imbfrd.jichoq(501) < (ulong)imbfrd.jichoq(569))
                {
                    // The XOR changes both the residue below and the seed that Stage2 receives.
                    seed ^= (ulong)imbfrd.jichoq(957);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(958);
                int inner = imbfrd.jichoq(128);
                int outer = imbfrd.jichoq(48);
                bool passed = false;
                while (!passed)
                {
                    // outer is XORed with a mask before every dispatch, so an assignment such as
                    // outer = 7 lands on case 7 ^ mask at the next pass, not case 7.
                    outer ^= imbfrd.jichoq(990);
                    switch (outer)
                    {
                        case 118:
                            inner = imbfrd.jichoq(128);
                            outer = imbfrd.jichoq(48);
                            break;
                        case 119:
                            outer = 7;
                            break;
                        case 120:
                            switch (inner)
                            {
                                case 119:
                                    text = reduced.ToString(imbfrc.jichon(4829));
                                    inner = 23;
                                    break;
                                case 120:
                                    // text is null until case 119 runs, and concatenation treats
                                    // null as empty, so this test works even before formatting.
                                    if ((text + imbfrc.jichon(4831)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        inner = 21;
                                    }
                                    break;
                                case 121:
                                    inner = 22;
                                    break;
                                case 122:
                                    // Ends the check with this value, and Stage2 is never called.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    outer = 6;
                                    // continue skips the inner XOR and outer reset after the inner
                                    // switch, so the next pass dispatches on 6 ^ mask.
                                    continue;
                            }
                            // This runs after every handled inner case, including the one that
                            // sets passed, before the loop condition is checked again.
                            inner ^= imbfrd.jichoq(34);
                            outer = imbfrd.jichoq(28);
                            break;
                        case 121:
                            inner ^= imbfrd.jichoq(34);
                            outer = imbfrd.jichoq(28);
                            break;
                        default:
                            outer = imbfrd.jichoq(28);
                            break;
                    }
                }
            }
            return LicenseKeyCheckStage2.Check(seed, licenseKey, product);
        }
    }
}
