/*
 * Begins a bool-returning chain through LicenseValidationStage2 to LicenseValidationStage6, whose
 * final call to epdfdt.unoltc gives the result unless a stage returns first. Each stage reduces
 * the seed. Only when the seed falls below a threshold does it run a nested state machine. There
 * an inner state picks between resetting, jumping or dispatching on an outer state. The outer
 * cases format the seed's remainder, test a string length, or return epdfne.vyicga(0) != 0 as the
 * whole chain's answer.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseValidationStage1
{
    internal static bool Run(ulong seed, string? licenseKey, epdflf product)
    {
        string? text = null;
        seed %= (ulong)epdfne.vyicga(471);
        // The cast to decimal lets the unsigned seed be compared with the looked-up int without
        // sign trouble. A seed at or above the bound goes straight to LicenseValidationStage2.
        if ((decimal)seed < epdfne.vyicga(30))
        {
            if (seed % (ulong)epdfne.vyicga(472) < (ulong)epdfne.vyicga(473))
            {
                seed ^= (ulong)epdfne.vyicga(474);
            }

            ulong remainder = seed % (ulong)epdfne.vyicga(475);
            int outer = IronXL.Converters.NamespaceDoc.xokyfq(90);
            int inner = -1;
            bool passed = false;
            while (!passed)
            {
                inner ^= epdfne.vyicga(565);
                switch (inner)
                {
                    case -138:
                        outer = IronXL.Converters.NamespaceDoc.xokyfq(90);
                        inner = -1;
                        // continue returns to the while test and skips the inner reset at the
                        // bottom, so the values set here drive the next pass.
                        continue;
                    case -137:
                        inner = -15;
                        continue;
                    case -136:
                        switch (outer)
                        {
                            case -139:
                                text = remainder.ToString(epdfnd.vyicfx(45269));
                                outer = -15;
                                break;
                            case -138:
                                if (Enumerable.Count(Enumerable.ToArray(text + epdfnd.vyicfx(45271))) >= epdfne.vyicga(6))
                                {
                                    // This continue belongs to the while loop and passed is now
                                    // true, so the loop ends and control falls through to the next
                                    // stage.
                                    passed = true;
                                    continue;
                                }

                                outer = -1;
                                break;
                            case -137:
                                outer = -16;
                                break;
                            case -136:
                                // Returns straight out of the chain; LicenseValidationStage2 is
                                // not called for this seed.
                                return epdfne.vyicga(0) != 0;
                            default:
                                inner = epdfng.vyichc(85);
                                continue;
                        }

                        outer ^= epdfne.vyicga(1091);
                        break;
                    case -135:
                        outer ^= epdfne.vyicga(1091);
                        break;
                }

                inner = epdfjs.dcdsnn(96);
            }
        }

        return LicenseValidationStage2.Run(seed, licenseKey, product);
    }
}
