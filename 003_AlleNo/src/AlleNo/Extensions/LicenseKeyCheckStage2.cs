/*
 * Performs the second seed check between LicenseKeyCheckStage1 and imbfmj.vywuyu, returning the
 * latter's result unless a return case in its own state loop fires first. The seed is reduced
 * again. When it falls below a bound, the seed may be XORed and feeds a nested state machine that
 * formats a residue and length-tests the text.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage2
    {
        internal static bool Check(ulong seed, string licenseKey, imbfpe product)
        {
            string text = default;

            // This modulus applies to the seed Stage1 passed on, which has already been reduced
            // and possibly XORed there.
            seed %= (ulong)imbfrd.jichoq(959);
            if ((decimal)seed < imbfrd.jichoq(960))
            {
                if (seed % (ulong)imbfrd.jichoq(32) < (ulong)imbfrd.jichoq(123))
                {
                    // The XOR is applied before the residue is taken, so it shows up both in
                    // reduced and in the seed handed on.
                    seed ^= (ulong)imbfrd.jichoq(961);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(962);
                int inner = imbfrd.jichoq(8);
                int outer = 15;
                bool passed = false;
                while (!passed)
                {
                    // Dispatch is on outer ^ mask, so outer = 15 and outer = 1 name cases only
                    // after that XOR.
                    outer ^= imbfrd.jichoq(836);
                    switch (outer)
                    {
                        case 118:
                            outer = imbfrd.jichoq(0);
                            break;
                        case 119:
                            inner = imbfrd.jichoq(8);
                            outer = 15;
                            break;
                        case 120:
                            switch (inner)
                            {
                                case 112:
                                    text = reduced.ToString(imbfrc.jichon(4800));
                                    inner = 4;
                                    break;
                                case 113:
                                    // When case 112 has not yet run, text is null and counts as
                                    // empty here, so only the suffix length is tested.
                                    if ((text + imbfrc.jichon(4802)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        inner = 6;
                                    }
                                    break;
                                case 114:
                                    inner = 7;
                                    break;
                                case 115:
                                    // This exits with its own value, and imbfmj.vywuyu is never
                                    // called.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    // continue bypasses the inner XOR and outer reset below, so
                                    // the next pass switches on 1 ^ mask.
                                    outer = 1;
                                    continue;
                            }
                            // This step also follows the case that sets passed, so both variables
                            // change once more before the loop ends.
                            inner ^= imbfrd.jichoq(1020);
                            outer = imbfrd.jichoq(16);
                            break;
                        case 121:
                            inner ^= imbfrd.jichoq(1020);
                            outer = imbfrd.jichoq(16);
                            break;
                        default:
                            outer = imbfrd.jichoq(16);
                            break;
                    }
                }
            }
            // The seed handed on is the one reduced here, XORed if that branch ran.
            return imbfmj.vywuyu(seed, licenseKey, product);
        }
    }
}
