/*
 * Sixth link of the void chain. cpmcfd reduces value by one table entry, then runs a state loop
 * seeded from esasbz.wgxkwy(55) that can flag it as large or XOR it. If not flagged, it runs a
 * hashing loop over the formatted remainder, which can return before the hand-off. On falling
 * through, value, key and context are passed to esarue.jtoglk.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esarud
{
    internal static void cpmcfd(ulong value, string? key, esasbr context)
    {
        int hash = 0;
        // Later tests compare against table entries 460 and 461, after this reduction.
        value %= (ulong)esasdq.repwcz(459);
        bool skip = false;
        int state = esasbz.wgxkwy(55);
        while (true)
        {
            // The XOR with repwcz(23) runs before every dispatch, including after each literal
            // state assignment.
            state ^= esasdq.repwcz(23);
            switch (state)
            {
                case -62:
                    if (value % (ulong)esasdq.repwcz(461) >= (ulong)esasdq.repwcz(7))
                    {
                        break;
                    }
                    state = esasbz.wgxkwy(63);
                    continue;
                case -61:
                    state = -125;
                    continue;
                case -60:
                    // Flagging here leaves value unchanged and skips the hashing loop.
                    if (value >= (ulong)esasdq.repwcz(460))
                    {
                        skip = true;
                        break;
                    }
                    state = -126;
                    continue;
                case -59:
                    // This XOR is the only change made to value after the modulus.
                    value ^= (ulong)esasdq.repwcz(462);
                    break;
                default:
                    state = esasbz.wgxkwy(55);
                    continue;
            }
            break;
        }

        if (!skip)
        {
            ulong remainder = value % (ulong)esasdq.repwcz(463);
            int step = esasdq.repwcz(14);
            while (true)
            {
                step ^= esasdq.repwcz(39);
                switch (step)
                {
                    case 55:
                        hash = remainder.ToString(esasdp.repwcw(30060)).GetHashCode();
                        step = 5;
                        continue;
                    case 56:
                        step = 4;
                        continue;
                    case 57:
                        // The test counts characters of the hash text joined with a table string;
                        // reaching the limit breaks to the hand-off.
                        if ((hash.ToString() + esasdp.repwcw(30062)).ToArray().Count() >= esasdq.repwcz(6))
                        {
                            break;
                        }
                        step = esasdq.repwcz(4);
                        continue;
                    case 58:
                        // Exits without calling the next link.
                        return;
                    default:
                        step = esasdq.repwcz(14);
                        continue;
                }
                break;
            }
        }

        // Forwards to the seventh link.
        esarue.jtoglk(value, key, context);
    }
}
