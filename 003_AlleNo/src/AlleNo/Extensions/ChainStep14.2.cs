/*
 * Repeats the chain's filtering pattern. `value` is reduced by a looked-up modulus, and a keyed
 * loop whose start comes from `esarqo.jlijsp` chooses `passOn` or `mix`. Without `passOn`, the
 * value may be XORed before a remainder-hashing loop runs. If that loop does not return, `value`,
 * `text` and `context` go to `ChainStep15.Run`.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep14
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(356);
        bool passOn = false;
        bool mix = false;
        int state = esarqo.jlijsp(13);
        while (true)
        {
            switch (state ^= esasdq.repwcz(551))
            {
                case -53:
                    // Reaching this bound sets `passOn` and breaks, so the second block is skipped
                    // entirely.
                    if (value >= (ulong)esasdq.repwcz(357))
                    {
                        passOn = true;
                        break;
                    }

                    state = -14;
                    continue;
                case -52:
                    if (value % (ulong)esasdq.repwcz(358) >= (ulong)esasdq.repwcz(4))
                    {
                        break;
                    }

                    state = -16;
                    continue;
                case -51:
                    // This case continues with a state from `esascy.penxqe`, mixing lookup sources
                    // within one loop.
                    state = esascy.penxqe(7);
                    continue;
                case -50:
                    mix = true;
                    break;
                default:
                    state = esarqo.jlijsp(13);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                value ^= (ulong)esasdq.repwcz(359);
            }

            // The divisor here comes from `repwcz(117)`, a lookup taken outside this method's
            // otherwise consecutive range.
            ulong remainder = value % (ulong)esasdq.repwcz(117);
            int phase = esasdq.repwcz(12);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(500))
                {
                    case 54:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29281)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = 6;
                        continue;
                    case 55:
                        phase = 8;
                        continue;
                    case 56:
                        hash = remainder.ToString(esasdp.repwcw(29286)).GetHashCode();
                        phase = esasdq.repwcz(46);
                        continue;
                    // Reaching this case returns and ends the chain.
                    case 57:
                        return;
                    default:
                        phase = esasdq.repwcz(12);
                        continue;
                }

                break;
            }
        }

        ChainStep15.Run(value, text, context);
    }
}
