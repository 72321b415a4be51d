/*
 * Seventh notice step, between LicenseNoticeStage6 and LicenseNoticeStage8, with the same shape as
 * the earlier steps. It reduces the seed by a modulo and runs a state loop that settles as plain,
 * scrambled or skip. It then optionally XORs the seed with a looked-up constant and runs a
 * hash-and-length check loop that ends either by passing or by returning. Only the seed changes;
 * the key and product ride along untouched.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseNoticeStage7
{
    internal static void Run(ulong seed, string? licenseKey, epdflf product)
    {
        int hash = 0;
        // After this the seed is strictly less than the divisor; for example, 25 against a divisor
        // of 7 leaves 4.
        seed %= (ulong)epdfne.vyicga(461);
        bool scramble = false;
        bool skipChecks = false;
        bool settled = false;
        int state = epdfjs.dcdsnn(89);
        while (!settled)
        {
            state ^= epdfne.vyicga(1091);
            switch (state)
            {
                // Tests the remainder against a lower bound. Below it, the loop keeps going from
                // -12 XOR the key instead of settling.
                case -144:
                    if (seed % (ulong)epdfne.vyicga(463) >= (ulong)epdfne.vyicga(6))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = -12;
                    }

                    break;
                case -143:
                    state = -10;
                    break;
                case -142:
                    if (seed >= (ulong)epdfne.vyicga(462))
                    {
                        skipChecks = true;
                        settled = true;
                    }
                    else
                    {
                        state = -9;
                    }

                    break;
                case -141:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = epdfjs.dcdsnn(89);
                    break;
            }
        }

        if (scramble)
        {
            seed ^= (ulong)epdfne.vyicga(464);
        }

        if (!skipChecks)
        {
            // Taken after the optional XOR, so a scrambled seed yields a different remainder and
            // hash.
            ulong remainder = seed % (ulong)epdfne.vyicga(384);
            bool passed = false;
            int step = IronXL.Converters.NamespaceDoc.xokyfq(86);
            while (!passed)
            {
                step ^= epdfne.vyicga(1100);
                switch (step)
                {
                    case -145:
                        step = -30;
                        break;
                    case -144:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45323))) >= epdfne.vyicga(6))
                        {
                            passed = true;
                        }
                        else
                        {
                            step = -1;
                        }

                        break;
                    case -143:
                        hash = remainder.ToString(epdfnd.vyicfx(45314)).GetHashCode();
                        step = -3;
                        break;
                    case -142:
                        // Returning skips LicenseNoticeStage8 and LicenseNoticeTrigger.
                        return;
                    default:
                        step = IronXL.Converters.NamespaceDoc.xokyfq(86);
                        break;
                }
            }
        }

        LicenseNoticeStage8.Run(seed, licenseKey, product);
    }
}
