/*
 * Fourth validation stage, passing control to LicenseValidationStage5 unless its state machine
 * returns first. Inner case 143 runs the outer dispatch, 142 resets both states, 141 jumps and 144
 * steps the outer state by XOR. Any other inner value falls to the reset at the bottom of the
 * loop. Outer case 144 writes text, 145 applies the length test, 146 redirects and 147 returns the
 * lookup-based answer.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseValidationStage4
{
    internal static bool Run(ulong seed, string? licenseKey, epdflf product)
    {
        string? text = null;
        seed %= (ulong)epdfne.vyicga(485);
        // Seeds at or above this bound skip the machine entirely and go to the next stage without
        // the XOR.
        if ((decimal)seed < epdfne.vyicga(45))
        {
            if (seed % (ulong)epdfne.vyicga(336) < (ulong)epdfne.vyicga(486))
            {
                seed ^= (ulong)epdfne.vyicga(487);
            }

            ulong remainder = seed % (ulong)epdfne.vyicga(488);
            int outer = epdfne.vyicga(31);
            int inner = 1;
            bool passed = false;
            while (!passed)
            {
                inner ^= epdfne.vyicga(1099);
                switch (inner)
                {
                    case 141:
                        inner = epdfne.vyicga(37);
                        continue;
                    case 142:
                        outer = epdfne.vyicga(31);
                        inner = 1;
                        continue;
                    case 143:
                        switch (outer)
                        {
                            case 144:
                                text = remainder.ToString(epdfnd.vyicfx(45232));
                                outer = 20;
                                break;
                            case 145:
                                if (Enumerable.Count(Enumerable.ToArray(text + epdfnd.vyicfx(45234))) >= epdfne.vyicga(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                outer = 22;
                                break;
                            case 146:
                                outer = 23;
                                break;
                            case 147:
                                return epdfne.vyicga(0) != 0;
                            default:
                                // An unknown outer value sends inner to 31 and restarts the pass
                                // with continue, so outer is not XORed on this path.
                                inner = 31;
                                continue;
                        }

                        outer ^= epdfne.vyicga(1094);
                        break;
                    case 144:
                        outer ^= epdfne.vyicga(1094);
                        break;
                }

                // Reached after every break from the inner switch or an unmatched inner value;
                // continue-based paths skip it.
                inner = epdfne.vyicga(32);
            }
        }

        return LicenseValidationStage5.Run(seed, licenseKey, product);
    }
}
