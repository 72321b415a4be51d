/*
 * Starts a chain of void steps that runs through LicenseNoticeStage2 to LicenseNoticeStage8 and
 * then LicenseNoticeTrigger. Each step reduces and may alter a numeric seed, and passes the
 * license key and product on unchanged. A first state loop ends in one of three outcomes: settle
 * as is, settle with the seed XOR-scrambled, or settle and skip the check block. Unless that block
 * is skipped, a second state loop hashes a formatted remainder of the seed and tests a string
 * length. One of its cases returns outright, which stops the chain for this call before the next
 * step runs.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
using System.Linq;
namespace AlleNo.Extensions;
internal static class LicenseNoticeStage1
{
    internal static void Run(ulong seed, string? licenseKey, epdflf product)
    {
        // Stays 0 unless case -134 runs first, so an earlier length check measures the
        // one-character text "0" plus the suffix.
        int hash = 0;
        seed %= (ulong)epdfne.vyicga(432);
        bool scramble = false;
        bool skipChecks = false;
        bool settled = false;
        int state = epdfjs.dcdsnn(96);
        while (!settled)
        {
            // Every pass XORs the state with the same key before the switch, so a value assigned
            // inside a case is not the next label. Assigning -4 makes the next pass dispatch on -4
            // XOR that key.
            state ^= epdfne.vyicga(1100);
            switch (state)
            {
                case -143:
                    state = -4;
                    break;
                case -142:
                    if (seed % (ulong)epdfne.vyicga(434) >= (ulong)epdfne.vyicga(6))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = IronXL.Converters.NamespaceDoc.xokyfq(93);
                    }

                    break;
                case -141:
                    if (seed >= (ulong)epdfne.vyicga(433))
                    {
                        skipChecks = true;
                        settled = true;
                    }
                    else
                    {
                        state = -1;
                    }

                    break;
                case -140:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = epdfjs.dcdsnn(96);
                    break;
            }
        }

        if (scramble)
        {
            seed ^= (ulong)epdfne.vyicga(435);
        }

        if (!skipChecks)
        {
            ulong remainder = seed % (ulong)epdfne.vyicga(436);
            bool passed = false;
            int step = IronXL.Converters.NamespaceDoc.xokyfq(90);
            while (!passed)
            {
                step ^= epdfne.vyicga(1102);
                switch (step)
                {
                    case -135:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45221))) >= epdfne.vyicga(6))
                        {
                            passed = true;
                        }
                        else
                        {
                            step = -12;
                        }

                        break;
                    case -134:
                        hash = remainder.ToString(epdfnd.vyicfx(45148)).GetHashCode();
                        step = -15;
                        break;
                    case -133:
                        step = IronXL.Converters.NamespaceDoc.xokyfq(83);
                        break;
                    case -132:
                        // Leaves Run without calling LicenseNoticeStage2, so nothing later in the
                        // chain runs for this seed.
                        return;
                    default:
                        step = IronXL.Converters.NamespaceDoc.xokyfq(90);
                        break;
                }
            }
        }

        LicenseNoticeStage2.Run(seed, licenseKey, product);
    }
}
