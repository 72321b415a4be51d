/*
 * Seventh link of the void chain. jtoglk reduces value, and its first loop, seeded from
 * esarqo.jlijsp(12), can flag the value or XOR it with a table entry. Unless flagged, a second
 * loop hashes the remainder formatted by a table pattern and checks a string length. One case
 * returns early; otherwise value, key and context flow to esaruf.ifpeik.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esarue
{
    internal static void jtoglk(ulong value, string? key, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(464);
        bool skip = false;
        int state = esarqo.jlijsp(12);
        while (true)
        {
            // Every pass XORs state with repwcz(25); unmatched results restart from
            // esarqo.jlijsp(12).
            state ^= esasdq.repwcz(25);
            switch (state)
            {
                case -62:
                    // The remainder test uses entries 466 and 6; only a low remainder keeps the
                    // loop going.
                    if (value % (ulong)esasdq.repwcz(466) >= (ulong)esasdq.repwcz(6))
                    {
                        break;
                    }
                    state = -10;
                    continue;
                case -61:
                    state = esarqo.jlijsp(14);
                    continue;
                case -60:
                    // Reaching repwcz(465) sets skip and leaves the loop.
                    if (value >= (ulong)esasdq.repwcz(465))
                    {
                        skip = true;
                        break;
                    }
                    state = -15;
                    continue;
                case -59:
                    value ^= (ulong)esasdq.repwcz(467);
                    break;
                default:
                    state = esarqo.jlijsp(12);
                    continue;
            }
            break;
        }

        if (!skip)
        {
            // The hash modulus here is entry 388.
            ulong remainder = value % (ulong)esasdq.repwcz(388);
            int step = esasdq.repwcz(40);
            while (true)
            {
                step ^= esasdq.repwcz(30);
                switch (step)
                {
                    case 54:
                        if ((hash.ToString() + esasdp.repwcw(30026)).ToArray().Count() >= esasdq.repwcz(6))
                        {
                            break;
                        }
                        step = 3;
                        continue;
                    case 55:
                        hash = remainder.ToString(esasdp.repwcw(30035)).GetHashCode();
                        step = 12;
                        continue;
                    case 56:
                        step = esasdq.repwcz(5);
                        continue;
                    case 57:
                        // Returning here means esaruf.ifpeik is never reached from this call.
                        return;
                    default:
                        step = esasdq.repwcz(40);
                        continue;
                }
                break;
            }
        }

        // value, after any XOR, is forwarded with key and context unchanged.
        esaruf.ifpeik(value, key, context);
    }
}
