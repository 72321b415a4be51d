/*
 * Third notice step, between LicenseNoticeStage2 and LicenseNoticeStage4. Its seed is first
 * reduced modulo a looked-up divisor. A state loop then classifies it by comparing the seed
 * against one threshold and a second remainder against another, ending as plain, scrambled or
 * skip-checks. The check loop that follows turns a remainder into a hash and tests the length of
 * that hash's text plus a suffix. It then either passes to the hand-off or returns early.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseNoticeStage3
{
    internal static void Run(ulong seed, string? licenseKey, epdflf product)
    {
        int hash = 0;
        seed %= (ulong)epdfne.vyicga(441);
        bool scramble = false;
        bool skipChecks = false;
        // The first loop runs until a case sets settled. The default branch restarts from the
        // initial state, so an unmatched value does not end the loop.
        bool settled = false;
        int state = epdfne.vyicga(31);
        while (!settled)
        {
            state ^= epdfne.vyicga(1094);
            switch (state)
            {
                case 144:
                    if (seed >= (ulong)epdfne.vyicga(442))
                    {
                        skipChecks = true;
                        settled = true;
                    }
                    else
                    {
                        state = 23;
                    }

                    break;
                case 145:
                    state = 20;
                    break;
                case 146:
                    if (seed % (ulong)epdfne.vyicga(443) >= (ulong)epdfne.vyicga(21))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = epdfne.vyicga(10);
                    }

                    break;
                case 147:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = epdfne.vyicga(31);
                    break;
            }
        }

        if (scramble)
        {
            // Applied after the loop, so both the later remainder and the next step see the XORed
            // seed.
            seed ^= (ulong)epdfne.vyicga(444);
        }

        if (!skipChecks)
        {
            ulong remainder = seed % (ulong)epdfne.vyicga(445);
            bool passed = false;
            int step = epdfng.vyichc(92);
            while (!passed)
            {
                step ^= epdfne.vyicga(1103);
                switch (step)
                {
                    case -137:
                        step = -5;
                        break;
                    case -136:
                        hash = remainder.ToString(epdfnd.vyicfx(45180)).GetHashCode();
                        step = -11;
                        break;
                    case -135:
                        // Enumerable.ToArray on a string yields its chars, so the count is just
                        // the combined length. A hash of -2147483648 gives eleven characters
                        // before the suffix.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45168))) >= epdfne.vyicga(6))
                        {
                            passed = true;
                        }
                        else
                        {
                            step = -10;
                        }

                        break;
                    case -134:
                        // Ends Run without reaching LicenseNoticeStage4.
                        return;
                    default:
                        step = epdfng.vyichc(92);
                        break;
                }
            }
        }

        LicenseNoticeStage4.Run(seed, licenseKey, product);
    }
}
