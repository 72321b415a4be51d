/*
 * Fifth notice step, passing the seed on to LicenseNoticeStage6. Like the others, it shrinks the
 * seed by a modulo and walks a flag-setting state loop until one of three terminal cases is hit.
 * It then optionally XORs the seed. Unless the skip flag is set, it runs a check loop whose cases
 * compute a hash from the seed's remainder, test a string length and may return early. Its start
 * states come from lookups on several helper types and are read again whenever a default case
 * resets a loop.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseNoticeStage5
{
    internal static void Run(ulong seed, string? licenseKey, epdflf product)
    {
        int hash = 0;
        seed %= (ulong)epdfne.vyicga(451);
        bool scramble = false;
        bool skipChecks = false;
        bool settled = false;
        int state = epdfjs.dcdsnn(102);
        while (!settled)
        {
            state ^= epdfne.vyicga(775);
            switch (state)
            {
                case -139:
                    // A seed at or above this threshold skips the whole check block below. The
                    // seed is already below the first divisor, so the comparison works on a value
                    // in that range.
                    if (seed >= (ulong)epdfne.vyicga(452))
                    {
                        skipChecks = true;
                        settled = true;
                    }
                    else
                    {
                        state = epdeyt.vyleen(124);
                    }

                    break;
                case -138:
                    state = -4;
                    break;
                case -137:
                    // Settles without setting either flag when the remainder reaches the bound.
                    // Otherwise the loop continues from -14 XOR the key.
                    if (seed % (ulong)epdfne.vyicga(453) >= (ulong)epdfne.vyicga(19))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = -14;
                    }

                    break;
                case -136:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = epdfjs.dcdsnn(102);
                    break;
            }
        }

        if (scramble)
        {
            seed ^= (ulong)epdfne.vyicga(454);
        }

        if (!skipChecks)
        {
            ulong remainder = seed % (ulong)epdfne.vyicga(455);
            bool passed = false;
            int step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(118);
            while (!passed)
            {
                step ^= epdfne.vyicga(1099);
                switch (step)
                {
                    case -143:
                        // With hash still 0, this tests the length of "0" plus the suffix, one
                        // more than the suffix alone.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45431))) >= epdfne.vyicga(6))
                        {
                            passed = true;
                        }
                        else
                        {
                            step = -27;
                        }

                        break;
                    case -142:
                        hash = remainder.ToString(epdfnd.vyicfx(45422)).GetHashCode();
                        step = epdeyt.vyleen(109);
                        break;
                    case -141:
                        step = -30;
                        break;
                    case -140:
                        // Stops here, so neither LicenseNoticeStage6 nor the trigger is called.
                        return;
                    default:
                        step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(118);
                        break;
                }
            }
        }

        LicenseNoticeStage6.Run(seed, licenseKey, product);
    }
}
