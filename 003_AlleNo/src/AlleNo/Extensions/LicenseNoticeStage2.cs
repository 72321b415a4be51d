/*
 * Second step of the notice chain, called by LicenseNoticeStage1 with the already reduced seed and
 * handing on to LicenseNoticeStage3. It repeats the same two-phase shape with its own divisors,
 * keys and case labels. A state loop picks plain, scrambled or skipped, and the optional XOR is
 * applied. A check loop then derives a hash from the seed's remainder and compares a string length
 * against a threshold. The license key and product are only forwarded.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseNoticeStage2
{
    internal static void Run(ulong seed, string? licenseKey, epdflf product)
    {
        int hash = 0;
        // The modulo keeps the seed below the divisor, so a seed of 10 with a divisor of 7
        // continues as 3. A zero divisor would throw DivideByZeroException here.
        seed %= (ulong)epdfne.vyicga(437);
        bool scramble = false;
        // skipChecks and scramble are never both set, because each case that sets one also ends
        // the loop at once.
        bool skipChecks = false;
        bool settled = false;
        int state = epdfne.vyicga(38);
        while (!settled)
        {
            state ^= epdfne.vyicga(1099);
            switch (state)
            {
                case 138:
                    if (seed % (ulong)epdfne.vyicga(439) >= (ulong)epdfne.vyicga(16))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = epdfne.vyicga(37);
                    }

                    break;
                case 139:
                    state = 26;
                    break;
                case 140:
                    if (seed >= (ulong)epdfne.vyicga(438))
                    {
                        skipChecks = true;
                        settled = true;
                    }
                    else
                    {
                        state = 27;
                    }

                    break;
                case 141:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = epdfne.vyicga(38);
                    break;
            }
        }

        if (scramble)
        {
            seed ^= (ulong)epdfne.vyicga(440);
        }

        if (!skipChecks)
        {
            ulong remainder = seed % (ulong)epdfne.vyicga(166);
            bool passed = false;
            int step = epdfne.vyicga(35);
            while (!passed)
            {
                step ^= epdfne.vyicga(1101);
                switch (step)
                {
                    case 144:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45120))) >= epdfne.vyicga(6))
                        {
                            passed = true;
                        }
                        else
                        {
                            step = 24;
                        }

                        break;
                    case 145:
                        // Formats the remainder with a fixed format string and takes that string's
                        // hash code. Only the length test in case 144 reads the hash.
                        hash = remainder.ToString(epdfnd.vyicfx(45178)).GetHashCode();
                        step = epdfne.vyicga(36);
                        break;
                    case 146:
                        step = 25;
                        break;
                    case 147:
                        // Returning here skips LicenseNoticeStage3 and everything after it.
                        return;
                    default:
                        step = epdfne.vyicga(35);
                        break;
                }
            }
        }

        LicenseNoticeStage3.Run(seed, licenseKey, product);
    }
}
