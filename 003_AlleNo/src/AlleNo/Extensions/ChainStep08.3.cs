/*
 * Narrows `value` by a looked-up modulus and runs a keyed state loop whose start and reset state
 * come from `esasbz.wgxkwy`. Unless `passOn` was set, it may XOR `value` and then walks a
 * remainder-hashing loop. If that loop does not return, `ChainStep09.Run` receives the final value
 * with `text` and `context`.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep08
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(327);
        bool passOn = false;
        bool mix = false;
        int state = esasbz.wgxkwy(63);
        while (true)
        {
            switch (state ^= esasdq.repwcz(23))
            {
                case -61:
                    // A residue below the floor sends `state` to -122, which is XORed with the key
                    // again before the next match.
                    if (value % (ulong)esasdq.repwcz(329) >= (ulong)esasdq.repwcz(41))
                    {
                        break;
                    }

                    state = -122;
                    continue;
                case -60:
                    state = esasbz.wgxkwy(55);
                    continue;
                case -59:
                    // `passOn` and `mix` are each set only just before a `break` that ends the
                    // loop, so a single run never sets both.
                    if (value >= (ulong)esasdq.repwcz(328))
                    {
                        passOn = true;
                        break;
                    }

                    state = -125;
                    continue;
                case -58:
                    mix = true;
                    break;
                default:
                    state = esasbz.wgxkwy(63);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                value ^= (ulong)esasdq.repwcz(330);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(331);
            int phase = esasdq.repwcz(1015);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(67))
                {
                    case 62:
                        // The format string comes from `esasdp.repwcw`, so the digits that get
                        // hashed depend on what it returns.
                        hash = remainder.ToString(esasdp.repwcw(29670)).GetHashCode();
                        phase = 1;
                        continue;
                    case 63:
                        phase = 126;
                        continue;
                    case 64:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29672)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = 0;
                        continue;
                    // On this return path the chain stops before `ChainStep09`.
                    case 65:
                        return;
                    default:
                        phase = esasdq.repwcz(1015);
                        continue;
                }

                break;
            }
        }

        ChainStep09.Run(value, text, context);
    }
}
