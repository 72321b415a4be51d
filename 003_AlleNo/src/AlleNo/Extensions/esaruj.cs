/*
 * Second link of the bool chain, with the same design as esarui. oigkhs takes value modulo a table
 * entry. If the result is at least repwcz(51), it returns esaruk.yiocqs directly. Otherwise it may
 * XOR value, forms a remainder, and walks a nested state loop seeded partly from
 * LoadingOptions.dyesvi. That loop can format the remainder, forward to esaruk.yiocqs after a
 * length test, or return repwcz(0) != 0.
 */
#nullable enable
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class esaruj
{
    internal static bool oigkhs(ulong value, string? key, esasbr context)
    {
        string? text = default(string);
        value %= (ulong)esasdq.repwcz(479);
        int passed;
        // Reaching repwcz(51) sets passed, and the whole block below is skipped.
        if ((decimal)value >= new decimal(esasdq.repwcz(51)))
        {
            passed = 1;
        }
        else
        {
            passed = 0;
        }

        if (passed == 0)
        {
            // The XOR with repwcz(482) is applied only when this remainder is below repwcz(481).
            if (value % (ulong)esasdq.repwcz(480) < (ulong)esasdq.repwcz(481))
            {
                value ^= (ulong)esasdq.repwcz(482);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(483);
            // step starts from LoadingOptions.dyesvi(20) and state from the literal -124; both are
            // rewritten each pass.
            int step = LoadingOptions.dyesvi(20);
            int state = -124;
            while (true)
            {
                state ^= esasdq.repwcz(23);
                switch (state)
                {
                    case -63:
                        // The inner cases use negative step labels. One breaking case is followed
                        // by a XOR with repwcz(525) and a state reset through esasbz.wgxkwy(58).
                        switch (step)
                        {
                            case -53:
                                step = esascy.penxqe(25);
                                break;
                            case -52:
                                text = remainder.ToString(esasdp.repwcw(30011));
                                step = -5;
                                break;
                            case -51:
                                // Passing the length check forwards to esaruk.yiocqs and returns
                                // its result.
                                if ((text + esasdp.repwcw(30013)).ToArray().Count() >= esasdq.repwcz(6))
                                {
                                    return esaruk.yiocqs(value, key, context);
                                }
                                step = -8;
                                break;
                            case -50:
                                // This case gives a result without consulting later links.
                                return esasdq.repwcz(0) != 0;
                            default:
                                state = -125;
                                continue;
                        }
                        step ^= esasdq.repwcz(525);
                        state = esasbz.wgxkwy(58);
                        continue;
                    case -62:
                        state = esasbz.wgxkwy(57);
                        continue;
                    case -61:
                        step = LoadingOptions.dyesvi(20);
                        state = -124;
                        continue;
                    case -60:
                        step ^= esasdq.repwcz(525);
                        state = esasbz.wgxkwy(58);
                        continue;
                    default:
                        state = esasbz.wgxkwy(58);
                        continue;
                }
            }
        }

        // Reached when passed is 1, with value as reduced at the top.
        return esaruk.yiocqs(value, key, context);
    }
}
