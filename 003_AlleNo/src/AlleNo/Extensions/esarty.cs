/*
 * Forms one link in a chain of void checks. tckyvc reduces value modulo a table entry, then runs a
 * first state loop that either flags the value as too large or may XOR it with another entry.
 * Unless flagged, a second loop hashes a formatted remainder and may return early. Otherwise
 * value, key and context go on to esartz.opcwyv.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esarty
{
    internal static void tckyvc(ulong value, string? key, esasbr context)
    {
        int hash = 0;
        // A zero entry here would throw DivideByZeroException; otherwise value ends up below the
        // entry.
        value %= (ulong)esasdq.repwcz(435);
        bool skip = false;
        int state = esasdq.repwcz(515);
        // Each pass XORs state with repwcz(23) and switches on the result. A case that breaks
        // leaves the loop, a case that continues runs another pass, and an unmatched result
        // restarts from the initial state.
        while (true)
        {
            state ^= esasdq.repwcz(23);
            switch (state)
            {
                case 62:
                    if (value >= (ulong)esasdq.repwcz(436))
                    {
                        skip = true;
                        break;
                    }
                    state = 127;
                    continue;
                case 63:
                    if (value % (ulong)esasdq.repwcz(437) >= (ulong)esasdq.repwcz(6))
                    {
                        break;
                    }
                    state = 1;
                    continue;
                case 64:
                    state = 0;
                    continue;
                case 65:
                    value ^= (ulong)esasdq.repwcz(438);
                    break;
                default:
                    state = esasdq.repwcz(515);
                    continue;
            }
            break;
        }

        // When skip is set, the hashing loop is bypassed and the value goes straight to the next
        // link.
        if (!skip)
        {
            ulong remainder = value % (ulong)esasdq.repwcz(439);
            int step = esasdq.repwcz(5);
            while (true)
            {
                step ^= esasdq.repwcz(800);
                switch (step)
                {
                    case 52:
                        step = esasdq.repwcz(0);
                        continue;
                    case 53:
                        // The characters of hash's decimal text plus a table string are counted.
                        // Reaching repwcz(6) leaves the loop toward the hand-off.
                        if ((hash.ToString() + esasdp.repwcw(29418)).ToArray().Count() >= esasdq.repwcz(6))
                        {
                            break;
                        }
                        step = 3;
                        continue;
                    case 54:
                        hash = remainder.ToString(esasdp.repwcw(29427)).GetHashCode();
                        step = 1;
                        continue;
                    case 55:
                        // Returning here ends the method without calling esartz.opcwyv.
                        return;
                    default:
                        step = esasdq.repwcz(5);
                        continue;
                }
                break;
            }
        }

        // value carries any XOR applied above; key and context pass through unchanged.
        esartz.opcwyv(value, key, context);
    }
}
