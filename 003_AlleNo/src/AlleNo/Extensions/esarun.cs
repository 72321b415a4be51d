/*
 * Sixth link of the bool chain. lejwmf reduces value by a table entry and forwards at once to
 * esaruo.amvaor when it reaches repwcz(498). Below that it may XOR value and takes a remainder. It
 * then runs a nested loop whose state comes from esarpj.cxtrai(40) and step from
 * esascy.penxqe(11). In that loop one step formats text, one tests length and may forward, and one
 * returns repwcz(0) != 0.
 */
#nullable enable
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class esarun
{
    internal static bool lejwmf(ulong value, string? key, esasbr context)
    {
        string? text = default(string);
        value %= (ulong)esasdq.repwcz(497);
        int passed;
        // passed is 1 at or above repwcz(498), which bypasses the loop.
        if ((decimal)value >= new decimal(esasdq.repwcz(498)))
        {
            passed = 1;
        }
        else
        {
            passed = 0;
        }

        if (passed == 0)
        {
            // XOR with repwcz(501) applies only when this remainder is below repwcz(500).
            if (value % (ulong)esasdq.repwcz(499) < (ulong)esasdq.repwcz(500))
            {
                value ^= (ulong)esasdq.repwcz(501);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(502);
            int step = esascy.penxqe(11);
            int state = esarpj.cxtrai(40);
            while (true)
            {
                // Each pass XORs state with repwcz(800); unmatched results reseed from
                // esascy.penxqe(18).
                state ^= esasdq.repwcz(800);
                switch (state)
                {
                    case -56:
                        // Step labels -64 to -61 cover advancing, formatting, testing and
                        // returning. After a breaking case, step is XORed with repwcz(30).
                        switch (step)
                        {
                            case -64:
                                step = LoadingOptions.dyesvi(20);
                                break;
                            case -63:
                                text = remainder.ToString(esasdp.repwcw(30140));
                                step = -8;
                                break;
                            case -62:
                                // Forwarding here returns whatever esaruo.amvaor decides.
                                if ((text + esasdp.repwcw(30142)).ToArray().Count() >= esasdq.repwcz(6))
                                {
                                    return esaruo.amvaor(value, key, context);
                                }
                                step = -7;
                                break;
                            case -61:
                                // Ends the check with the bool from repwcz(0).
                                return esasdq.repwcz(0) != 0;
                            default:
                                state = -2;
                                continue;
                        }
                        step ^= esasdq.repwcz(30);
                        state = esascy.penxqe(18);
                        continue;
                    case -55:
                        state = -3;
                        continue;
                    case -54:
                        step = esascy.penxqe(11);
                        state = esarpj.cxtrai(40);
                        continue;
                    case -53:
                        step ^= esasdq.repwcz(30);
                        state = esascy.penxqe(18);
                        continue;
                    default:
                        state = esascy.penxqe(18);
                        continue;
                }
            }
        }

        // Threshold path: value goes on after the modulus only.
        return esaruo.amvaor(value, key, context);
    }
}
