/*
 * Second validation stage, called with the seed from LicenseValidationStage1. It returns whatever
 * LicenseValidationStage3 returns, unless its own state machine returns first. The seed is reduced
 * and, below a threshold, may be XORed. Inner and outer states then drive the same steps as in the
 * first stage with different keys and labels. An outer value left by a break is XORed with a key
 * before the next dispatch. The inner state is reset at the end of each pass except after a
 * continue.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseValidationStage2
{
    internal static bool Run(ulong seed, string? licenseKey, epdflf product)
    {
        string? text = null;
        seed %= (ulong)epdfne.vyicga(476);
        if ((decimal)seed < epdfne.vyicga(477))
        {
            if (seed % (ulong)epdfne.vyicga(38) < (ulong)epdfne.vyicga(478))
            {
                seed ^= (ulong)epdfne.vyicga(479);
            }

            ulong remainder = seed % (ulong)epdfne.vyicga(480);
            int outer = epdfne.vyicga(30);
            int inner = 5;
            bool passed = false;
            while (!passed)
            {
                inner ^= epdfne.vyicga(87);
                switch (inner)
                {
                    case 135:
                        outer = epdfne.vyicga(30);
                        inner = 5;
                        continue;
                    case 136:
                        inner = 7;
                        continue;
                    case 137:
                        switch (outer)
                        {
                            case 134:
                                // text may still be null if this runs before case 135. Null
                                // concatenates as empty, so only the suffix length is counted.
                                if (Enumerable.Count(Enumerable.ToArray(text + epdfnd.vyicfx(45300))) >= epdfne.vyicga(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                outer = epdfne.vyicga(34);
                                break;
                            case 135:
                                text = remainder.ToString(epdfnd.vyicfx(45287));
                                outer = 22;
                                break;
                            case 136:
                                outer = 24;
                                break;
                            case 137:
                                // The stage's result is just whether this lookup is nonzero, and
                                // returning it ends the chain.
                                return epdfne.vyicga(0) != 0;
                            default:
                                inner = 8;
                                continue;
                        }

                        // Reached after any outer case that breaks. The assigned literal, such as
                        // 22, is XORed with the key to give the next outer label.
                        outer ^= epdfne.vyicga(478);
                        break;
                    case 138:
                        outer ^= epdfne.vyicga(478);
                        break;
                }

                inner = epdfne.vyicga(4);
            }
        }

        return LicenseValidationStage3.Run(seed, licenseKey, product);
    }
}
