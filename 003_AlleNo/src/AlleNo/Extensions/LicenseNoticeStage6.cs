/*
 * Sixth notice step, receiving the seed from LicenseNoticeStage5 and handing it to
 * LicenseNoticeStage7. A first state loop, whose labels run from 137 to 140, chooses among settle,
 * scramble and skip. The scramble XOR is applied if chosen. The second loop derives a hash from a
 * formatted remainder and tests the length of its text with a suffix. Both loops reset to their
 * looked-up start value on any label they do not handle.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseNoticeStage6
{
    internal static void Run(ulong seed, string? licenseKey, epdflf product)
    {
        int hash = 0;
        seed %= (ulong)epdfne.vyicga(456);
        bool scramble = false;
        bool skipChecks = false;
        bool settled = false;
        int state = epdfne.vyicga(0);
        while (!settled)
        {
            // The dispatch value is the previous state XOR this key, so case 138 assigning 1 makes
            // the next dispatch 1 XOR the key.
            state ^= epdfne.vyicga(1101);
            switch (state)
            {
                case 137:
                    if (seed % (ulong)epdfne.vyicga(458) >= (ulong)epdfne.vyicga(7))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = 7;
                    }

                    break;
                case 138:
                    state = 1;
                    break;
                case 139:
                    // Reaching the threshold sets skipChecks and ends the loop at once, so
                    // scramble cannot also be true on this path.
                    if (seed >= (ulong)epdfne.vyicga(457))
                    {
                        skipChecks = true;
                        settled = true;
                    }
                    else
                    {
                        state = epdfne.vyicga(5);
                    }

                    break;
                case 140:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = epdfne.vyicga(0);
                    break;
            }
        }

        if (scramble)
        {
            seed ^= (ulong)epdfne.vyicga(459);
        }

        if (!skipChecks)
        {
            ulong remainder = seed % (ulong)epdfne.vyicga(460);
            bool passed = false;
            int step = epdeyx.rbuorz(137);
            while (!passed)
            {
                step ^= epdfne.vyicga(478);
                switch (step)
                {
                    case -135:
                        step = -23;
                        break;
                    case -134:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45337))) >= epdfne.vyicga(6))
                        {
                            passed = true;
                        }
                        else
                        {
                            step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(134);
                        }

                        break;
                    case -133:
                        // The hash depends only on the remainder and the format string, so equal
                        // seeds give equal hashes within one process.
                        hash = remainder.ToString(epdfnd.vyicfx(45328)).GetHashCode();
                        step = -22;
                        break;
                    case -132:
                        // Early exit; LicenseNoticeStage7 is not called.
                        return;
                    default:
                        step = epdeyx.rbuorz(137);
                        break;
                }
            }
        }

        LicenseNoticeStage7.Run(seed, licenseKey, product);
    }
}
