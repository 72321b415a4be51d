/*
 * Filters and reshapes a `ulong` as one step of a chain. After a modulo reduction, a switch inside
 * a loop decides whether to pass `value` straight on, or to XOR it and run a remainder-hashing
 * loop. Both paths end by handing `value`, `text` and `context` to `ChainStep05.Run`, unless the
 * second loop returns first.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep04
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(308);
        bool passOn = false;
        bool mix = false;
        int state = esarqo.jlijsp(3);
        while (true)
        {
            // Each `continue` re-enters with the assigned state, which is XORed again before
            // matching. Default resets to the start from `esarqo.jlijsp` and tries again.
            switch (state ^= esasdq.repwcz(39))
            {
                case -57:
                    state = esascy.penxqe(11);
                    continue;
                case -56:
                    if (value >= (ulong)esasdq.repwcz(309))
                    {
                        passOn = true;
                        break;
                    }

                    state = -11;
                    continue;
                case -55:
                    if (value % (ulong)esasdq.repwcz(310) >= (ulong)esasdq.repwcz(28))
                    {
                        break;
                    }

                    state = -10;
                    continue;
                case -54:
                    mix = true;
                    break;
                default:
                    state = esarqo.jlijsp(3);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                value ^= (ulong)esasdq.repwcz(311);
            }

            // `remainder` is computed even when `mix` is false, in which case it comes from the
            // reduced value alone.
            ulong remainder = value % (ulong)esasdq.repwcz(312);
            int phase = esascy.penxqe(18);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(1080))
                {
                    case -61:
                        phase = -5;
                        continue;
                    case -60:
                        hash = remainder.ToString(esasdp.repwcw(29539)).GetHashCode();
                        phase = esascy.penxqe(25);
                        continue;
                    case -59:
                        // The character count of the joined string is compared with a looked-up
                        // threshold. Reaching it breaks out and forwards the value.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29556)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = -2;
                        continue;
                    // This return ends the chain at this step.
                    case -58:
                        return;
                    default:
                        phase = esascy.penxqe(18);
                        continue;
                }

                break;
            }
        }

        ChainStep05.Run(value, text, context);
    }
}
