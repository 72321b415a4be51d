/*
 * First link of a chain of bool checks, called from esaruh. rmwuwd reduces value modulo a table
 * entry; at or above a threshold it goes straight to esaruj.oigkhs. Otherwise it may XOR value,
 * takes a remainder, and runs a two-level state loop. In that loop one step formats the remainder
 * as text and another either forwards to esaruj.oigkhs or falls on to a step returning repwcz(0)
 * != 0.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esarui
{
    internal static bool rmwuwd(ulong value, string? key, esasbr context)
    {
        string? text = default(string);
        value %= (ulong)esasdq.repwcz(474);
        int passed;
        // The comparison is made as decimal, and passed records which branch follows.
        if ((decimal)value >= new decimal(esasdq.repwcz(475)))
        {
            passed = 1;
        }
        else
        {
            passed = 0;
        }

        if (passed == 0)
        {
            // The XOR applies only when this remainder is below repwcz(27), so the forwarded value
            // depends on both tests.
            if (value % (ulong)esasdq.repwcz(476) < (ulong)esasdq.repwcz(27))
            {
                value ^= (ulong)esasdq.repwcz(477);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(478);
            int step = esasdq.repwcz(0);
            int state = -19;
            // There is no break out of this loop; it ends only through a return, yielding esaruj's
            // result or the repwcz(0) test.
            while (true)
            {
                state ^= esasdq.repwcz(1053);
                switch (state)
                {
                    case -51:
                        state = -16;
                        continue;
                    case -50:
                        // After any inner case that breaks, step is XORed with repwcz(1046) and
                        // state is reset before the next pass. An unmatched step only resets
                        // state.
                        switch (step)
                        {
                            case 57:
                                text = remainder.ToString(esasdp.repwcw(29405));
                                step = 2;
                                break;
                            case 58:
                                step = 3;
                                break;
                            case 59:
                                // text is null until the formatting step runs, and concatenating
                                // null adds nothing, so only the suffix is counted then.
                                if ((text + esasdp.repwcw(29407)).ToArray().Count() >= esasdq.repwcz(6))
                                {
                                    return esaruj.oigkhs(value, key, context);
                                }
                                step = esasdq.repwcz(8);
                                break;
                            case 60:
                                return esasdq.repwcz(0) != 0;
                            default:
                                state = esarqo.jlijsp(8);
                                continue;
                        }
                        step ^= esasdq.repwcz(1046);
                        state = esascy.penxqe(7);
                        continue;
                    case -49:
                        step = esasdq.repwcz(0);
                        state = -19;
                        continue;
                    case -48:
                        step ^= esasdq.repwcz(1046);
                        state = esascy.penxqe(7);
                        continue;
                    default:
                        state = esascy.penxqe(7);
                        continue;
                }
            }
        }

        // Values at or above the threshold reach here without the XOR or the state loop.
        return esaruj.oigkhs(value, key, context);
    }
}
