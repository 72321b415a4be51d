/*
 * Third validation stage, between LicenseValidationStage2 and LicenseValidationStage4. A reduced
 * seed below the threshold enters the nested state machine. Inner case 145 dispatches on the outer
 * state to format, check or return, and case 144 restores both states to their start values. Case
 * 146 jumps, and case 147 only advances the outer state. If the length test passes, or the seed
 * was at or above the threshold, the next stage decides the result.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseValidationStage3
{
    internal static bool Run(ulong seed, string? licenseKey, epdflf product)
    {
        string? text = null;
        seed %= (ulong)epdfne.vyicga(481);
        if ((decimal)seed < epdfne.vyicga(482))
        {
            // The XOR applies only when this secondary remainder is under its bound. Either way,
            // the resulting seed is used below and passed on.
            if (seed % (ulong)epdfne.vyicga(10) < (ulong)epdfne.vyicga(32))
            {
                seed ^= (ulong)epdfne.vyicga(483);
            }

            ulong remainder = seed % (ulong)epdfne.vyicga(484);
            int outer = epdfne.vyicga(21);
            int inner = 24;
            bool passed = false;
            while (!passed)
            {
                inner ^= epdfne.vyicga(1101);
                switch (inner)
                {
                    case 144:
                        outer = epdfne.vyicga(21);
                        inner = 24;
                        continue;
                    case 145:
                        switch (outer)
                        {
                            case 133:
                                // Sets text from the remainder using a format string; until this
                                // runs, text stays null.
                                text = remainder.ToString(epdfnd.vyicfx(45202));
                                outer = epdfne.vyicga(18);
                                break;
                            case 134:
                                if (Enumerable.Count(Enumerable.ToArray(text + epdfnd.vyicfx(45204))) >= epdfne.vyicga(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                outer = 6;
                                break;
                            case 135:
                                outer = 9;
                                break;
                            case 136:
                                // Returns without calling LicenseValidationStage4.
                                return epdfne.vyicga(0) != 0;
                            default:
                                inner = epdfne.vyicga(36);
                                continue;
                        }

                        outer ^= epdfne.vyicga(92);
                        break;
                    case 146:
                        inner = 25;
                        continue;
                    case 147:
                        outer ^= epdfne.vyicga(92);
                        break;
                }

                inner = epdfne.vyicga(35);
            }
        }

        return LicenseValidationStage4.Run(seed, licenseKey, product);
    }
}
