/*
 * Last of the notice steps. After the usual reduction, settle-scramble-or-skip loop and optional
 * check loop, it calls LicenseNoticeTrigger rather than another stage. In the first loop, case 139
 * tests the seed threshold, case 138 the secondary remainder, and case 140 only redirects. In the
 * check loop, case -135 computes the hash, case -136 tests the length and case -134 returns. That
 * return ends the call without reaching the trigger.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseNoticeStage8
{
    internal static void Run(ulong seed, string? licenseKey, epdflf product)
    {
        int hash = 0;
        seed %= (ulong)epdfne.vyicga(465);
        bool scramble = false;
        bool skipChecks = false;
        bool settled = false;
        int state = epdfne.vyicga(5);
        while (!settled)
        {
            // Each iteration XORs state with this key, so case 140 assigning 5 leads to 5 XOR the
            // key on the next pass.
            state ^= epdfne.vyicga(445);
            switch (state)
            {
                case 138:
                    if (seed % (ulong)epdfne.vyicga(467) >= (ulong)epdfne.vyicga(21))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = 4;
                    }

                    break;
                case 139:
                    if (seed >= (ulong)epdfne.vyicga(466))
                    {
                        skipChecks = true;
                        settled = true;
                    }
                    else
                    {
                        state = epdfne.vyicga(6);
                    }

                    break;
                case 140:
                    state = 5;
                    break;
                case 141:
                    // Scramble ends the loop with skipChecks still false, so the check loop always
                    // runs after a scramble.
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = epdfne.vyicga(5);
                    break;
            }
        }

        if (scramble)
        {
            seed ^= (ulong)epdfne.vyicga(468);
        }

        if (!skipChecks)
        {
            ulong remainder = seed % (ulong)epdfne.vyicga(469);
            bool passed = false;
            int step = epdfng.vyichc(84);
            while (!passed)
            {
                step ^= epdfne.vyicga(1102);
                switch (step)
                {
                    case -137:
                        step = epdfjs.dcdsnn(102);
                        break;
                    case -136:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45373))) >= epdfne.vyicga(6))
                        {
                            passed = true;
                        }
                        else
                        {
                            step = -14;
                        }

                        break;
                    case -135:
                        hash = remainder.ToString(epdfnd.vyicfx(45363)).GetHashCode();
                        step = -16;
                        break;
                    case -134:
                        return;
                    default:
                        step = epdfng.vyichc(84);
                        break;
                }
            }
        }

        // The seed handed on is the reduced and possibly XORed value; LicenseNoticeTrigger then
        // adds the current millisecond to it.
        LicenseNoticeTrigger.Run(seed, licenseKey, product);
    }
}
