/*
 * Runs one link of the chain with its own looked-up constants. `value` is reduced, and a keyed
 * state loop may flag `passOn` or `mix`. The non-`passOn` path may XOR `value`, then hashes a
 * remainder in a second keyed loop. Unless that loop returns, `ChainStep11.Run` gets `value`,
 * `text` and `context`.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep10
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(337);
        bool passOn = false;
        bool mix = false;
        int state = esasdq.repwcz(4);
        while (true)
        {
            // `state` starts at `repwcz(4)` and default returns it there, so any state value
            // without a case restarts the walk.
            switch (state ^= esasdq.repwcz(551))
            {
                case 56:
                    if (value >= (ulong)esasdq.repwcz(338))
                    {
                        passOn = true;
                        break;
                    }

                    state = 7;
                    continue;
                case 57:
                    // A residue at or above the floor ends the loop with no flag set, so the value
                    // reaches the remainder step without an XOR.
                    if (value % (ulong)esasdq.repwcz(129) >= (ulong)esasdq.repwcz(4))
                    {
                        break;
                    }

                    state = esasdq.repwcz(8);
                    continue;
                case 58:
                    state = 4;
                    continue;
                case 59:
                    mix = true;
                    break;
                default:
                    state = esasdq.repwcz(4);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                value ^= (ulong)esasdq.repwcz(339);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(340);
            int phase = esasbz.wgxkwy(65);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(23))
                {
                    case -53:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29657)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = -114;
                        continue;
                    case -52:
                        // `hash` is assigned from the remainder's formatted text. Whether the
                        // length test runs before or after this depends on the phase order.
                        hash = remainder.ToString(esasdp.repwcw(29662)).GetHashCode();
                        phase = -117;
                        continue;
                    case -51:
                        phase = esasbz.wgxkwy(64);
                        continue;
                    // Returning here means `ChainStep11.Run` is not called for this value.
                    case -50:
                        return;
                    default:
                        phase = esasbz.wgxkwy(65);
                        continue;
                }

                break;
            }
        }

        ChainStep11.Run(value, text, context);
    }
}
