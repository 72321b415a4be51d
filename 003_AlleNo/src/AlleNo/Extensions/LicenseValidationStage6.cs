/*
 * Last validation stage. After its optional state machine it returns epdfdt.unoltc(seed,
 * licenseKey, product), the one place in the chain where the key and product go anywhere but the
 * next stage. Inner case 145 runs the outer dispatch, 147 resets, 146 jumps and 148 advances the
 * outer state. The outer cases format text, test its length, redirect or return the lookup-based
 * answer.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseValidationStage6
{
    internal static bool Run(ulong seed, string? licenseKey, epdflf product)
    {
        string? text = null;
        // Final reduction; the seed handed to epdfdt.unoltc is below this divisor, possibly after
        // the XOR below.
        seed %= (ulong)epdfne.vyicga(493);
        if ((decimal)seed < epdfne.vyicga(36))
        {
            if (seed % (ulong)epdfne.vyicga(494) < (ulong)epdfne.vyicga(495))
            {
                seed ^= (ulong)epdfne.vyicga(496);
            }

            ulong remainder = seed % (ulong)epdfne.vyicga(497);
            int outer = IronXL.Converters.NamespaceDoc.xokyfq(83);
            int inner = 29;
            bool passed = false;
            while (!passed)
            {
                inner ^= epdfne.vyicga(445);
                switch (inner)
                {
                    case 145:
                        switch (outer)
                        {
                            case -136:
                                text = remainder.ToString(epdfnd.vyicfx(45182));
                                outer = -14;
                                break;
                            case -135:
                                if (Enumerable.Count(Enumerable.ToArray(text + epdfnd.vyicfx(45175))) >= epdfne.vyicga(6))
                                {
                                    passed = true;
                                    // Passing ends the loop and leads to the final call rather
                                    // than to the lookup-based return.
                                    continue;
                                }

                                outer = epdfng.vyichc(85);
                                break;
                            case -134:
                                outer = -15;
                                break;
                            case -133:
                                return epdfne.vyicga(0) != 0;
                            default:
                                inner = 26;
                                continue;
                        }

                        outer ^= epdfne.vyicga(1101);
                        break;
                    case 146:
                        inner = epdfne.vyicga(36);
                        continue;
                    case 147:
                        outer = IronXL.Converters.NamespaceDoc.xokyfq(83);
                        inner = 29;
                        continue;
                    case 148:
                        outer ^= epdfne.vyicga(1101);
                        break;
                }

                inner = epdfne.vyicga(33);
            }
        }

        // Reached when the seed is at or above the threshold or the length test passes.
        return epdfdt.unoltc(seed, licenseKey, product);
    }
}
