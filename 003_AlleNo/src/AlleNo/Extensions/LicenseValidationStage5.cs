/*
 * Fifth validation stage, between LicenseValidationStage4 and LicenseValidationStage6. It follows
 * the common pattern: reduce the seed, and only below a threshold possibly XOR it and run a nested
 * inner/outer state machine. The outer cases build text from a remainder, test its length with a
 * suffix, redirect or return. Negative labels are used here, but the XOR-then-dispatch mechanics
 * match the other stages.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseValidationStage5
{
    internal static bool Run(ulong seed, string? licenseKey, epdflf product)
    {
        string? text = null;
        seed %= (ulong)epdfne.vyicga(489);
        if ((decimal)seed < epdfne.vyicga(31))
        {
            if (seed % (ulong)epdfne.vyicga(490) < (ulong)epdfne.vyicga(403))
            {
                seed ^= (ulong)epdfne.vyicga(491);
            }

            // Fixed before the loop, so every formatting pass within this stage sees the same
            // number.
            ulong remainder = seed % (ulong)epdfne.vyicga(492);
            int outer = IronXL.Converters.NamespaceDoc.xokyfq(95);
            int inner = -26;
            bool passed = false;
            while (!passed)
            {
                inner ^= epdfne.vyicga(478);
                switch (inner)
                {
                    case -141:
                        outer = IronXL.Converters.NamespaceDoc.xokyfq(95);
                        inner = -26;
                        continue;
                    case -140:
                        inner = -28;
                        continue;
                    case -139:
                        switch (outer)
                        {
                            case -134:
                                // Counts the chars of text plus the suffix; a five-character text
                                // makes the count five plus the suffix length.
                                if (Enumerable.Count(Enumerable.ToArray(text + epdfnd.vyicfx(45150))) >= epdfne.vyicga(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                outer = -15;
                                break;
                            case -133:
                                text = remainder.ToString(epdfnd.vyicfx(45176));
                                outer = epdeyt.vyleen(120);
                                break;
                            case -132:
                                outer = -16;
                                break;
                            case -131:
                                // Returns the stage's answer and skips LicenseValidationStage6 and
                                // the final call.
                                return epdfne.vyicga(0) != 0;
                            default:
                                inner = -29;
                                continue;
                        }

                        outer ^= epdfne.vyicga(1103);
                        break;
                    case -138:
                        outer ^= epdfne.vyicga(1103);
                        break;
                }

                inner = epdeyt.vyleen(123);
            }
        }

        return LicenseValidationStage6.Run(seed, licenseKey, product);
    }
}
