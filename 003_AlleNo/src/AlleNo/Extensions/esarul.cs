/*
 * Fourth link of the bool chain. qcapcb reduces value and, at or above repwcz(32), returns
 * esarum.kjrmwk directly. Below that it may XOR value, takes a remainder, and runs a state loop
 * seeded from LoadingOptions.dyesvi(16) with step from esarqo.jlijsp(13). The loop formats the
 * remainder into text and tests its length. It then either forwards to esarum.kjrmwk or returns
 * repwcz(0) != 0.
 */
#nullable enable
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class esarul
{
    internal static bool qcapcb(ulong value, string? key, esasbr context)
    {
        string? text = default(string);
        value %= (ulong)esasdq.repwcz(489);
        int passed;
        // passed is 1 when value reaches repwcz(32), which skips everything up to the final
        // forward.
        if ((decimal)value >= new decimal(esasdq.repwcz(32)))
        {
            passed = 1;
        }
        else
        {
            passed = 0;
        }

        if (passed == 0)
        {
            // XOR with repwcz(491) only when the remainder by entry 340 is below entry 490.
            if (value % (ulong)esasdq.repwcz(340) < (ulong)esasdq.repwcz(490))
            {
                value ^= (ulong)esasdq.repwcz(491);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(492);
            int step = esarqo.jlijsp(13);
            int state = LoadingOptions.dyesvi(16);
            while (true)
            {
                // Each pass XORs state with repwcz(1078); the unmatched default reseeds it from
                // LoadingOptions.dyesvi(20).
                state ^= esasdq.repwcz(1078);
                switch (state)
                {
                    case -51:
                        state = -8;
                        continue;
                    case -50:
                        step = esarqo.jlijsp(13);
                        state = LoadingOptions.dyesvi(16);
                        continue;
                    case -49:
                        // Inner dispatch on step uses labels -51 to -48. A step outside them sets
                        // state to -5 without changing step.
                        switch (step)
                        {
                            case -51:
                                text = remainder.ToString(esasdp.repwcw(30071));
                                step = -9;
                                break;
                            case -50:
                                step = -10;
                                break;
                            case -49:
                                // A count at or above repwcz(6) forwards to esarum.kjrmwk and
                                // returns that result.
                                if ((text + esasdp.repwcw(30073)).ToArray().Count() >= esasdq.repwcz(6))
                                {
                                    return esarum.kjrmwk(value, key, context);
                                }
                                step = -24;
                                break;
                            case -48:
                                // This path ends the check here, with no further link called.
                                return esasdq.repwcz(0) != 0;
                            default:
                                state = -5;
                                continue;
                        }
                        // step is XORed with repwcz(1080) after each breaking case, so the next
                        // step depends on that entry.
                        step ^= esasdq.repwcz(1080);
                        state = LoadingOptions.dyesvi(20);
                        continue;
                    case -48:
                        step ^= esasdq.repwcz(1080);
                        state = LoadingOptions.dyesvi(20);
                        continue;
                    default:
                        state = LoadingOptions.dyesvi(20);
                        continue;
                }
            }
        }

        // Forwarding path for values at or above the threshold.
        return esarum.kjrmwk(value, key, context);
    }
}
