/*
 * Fourth notice step, fed by LicenseNoticeStage3 and feeding LicenseNoticeStage5 with the same
 * three arguments, of which only the seed changes. The selection loop tests the seed threshold in
 * case -143 and the secondary remainder in case -142, while case -141 only redirects. Whichever
 * terminal case is reached fixes the scramble and skip flags. When checks run, case 138 computes
 * the hash, case 137 applies the length test and case 139 returns without handing on.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseNoticeStage4
{
    internal static void Run(ulong seed, string? licenseKey, epdflf product)
    {
        int hash = 0;
        seed %= (ulong)epdfne.vyicga(446);
        bool scramble = false;
        bool skipChecks = false;
        bool settled = false;
        int state = IronXL.Converters.NamespaceDoc.xokyfq(88);
        while (!settled)
        {
            // Each pass XORs with this key first, so a case that assigns -8 sends the next pass to
            // -8 XOR the key.
            state ^= epdfne.vyicga(775);
            switch (state)
            {
                case -143:
                    if (seed >= (ulong)epdfne.vyicga(447))
                    {
                        skipChecks = true;
                        settled = true;
                    }
                    else
                    {
                        state = -8;
                    }

                    break;
                case -142:
                    if (seed % (ulong)epdfne.vyicga(448) >= (ulong)epdfne.vyicga(7))
                    {
                        settled = true;
                    }
                    else
                    {
                        // Continues the loop from a looked-up value rather than a literal. Either
                        // way, that value is XORed again before the next dispatch.
                        state = epdfjs.dcdsnn(96);
                    }

                    break;
                case -141:
                    state = -7;
                    break;
                case -140:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = IronXL.Converters.NamespaceDoc.xokyfq(88);
                    break;
            }
        }

        if (scramble)
        {
            seed ^= (ulong)epdfne.vyicga(449);
        }

        if (!skipChecks)
        {
            // Computed once before the loop, and the hash case formats this same value each time
            // it runs, so repeated passes give the same string.
            ulong remainder = seed % (ulong)epdfne.vyicga(450);
            bool passed = false;
            int step = epdfne.vyicga(1);
            while (!passed)
            {
                step ^= epdfne.vyicga(1101);
                switch (step)
                {
                    case 136:
                        step = 3;
                        break;
                    case 137:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45082))) >= epdfne.vyicga(6))
                        {
                            passed = true;
                        }
                        else
                        {
                            step = 0;
                        }

                        break;
                    case 138:
                        hash = remainder.ToString(epdfnd.vyicfx(45062)).GetHashCode();
                        step = 2;
                        break;
                    case 139:
                        return;
                    default:
                        step = epdfne.vyicga(1);
                        break;
                }
            }
        }

        LicenseNoticeStage5.Run(seed, licenseKey, product);
    }
}
