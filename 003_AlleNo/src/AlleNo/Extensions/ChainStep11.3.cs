/*
 * Reduces `value` modulo a looked-up number, then lets a keyed state loop set either `passOn` or
 * `mix`. A set `passOn` forwards the reduced value directly. Otherwise `mix` may XOR it, and a
 * second keyed loop formats and hashes a remainder before either returning or breaking out.
 * Breaking out leads to `ChainStep12.Run` with `value`, `text` and `context`.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep11
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(341);
        bool passOn = false;
        bool mix = false;
        int state = esasdq.repwcz(40);
        while (true)
        {
            switch (state ^= esasdq.repwcz(1046))
            {
                case 52:
                    // Setting `passOn` here skips the XOR, the remainder and the second loop, so
                    // the value reaches `ChainStep12.Run` only reduced.
                    if (value >= (ulong)esasdq.repwcz(342))
                    {
                        passOn = true;
                        break;
                    }

                    state = 12;
                    continue;
                case 53:
                    if (value % (ulong)esasdq.repwcz(343) >= (ulong)esasdq.repwcz(4))
                    {
                        break;
                    }

                    state = 14;
                    continue;
                case 54:
                    state = esasdq.repwcz(54);
                    continue;
                case 55:
                    mix = true;
                    break;
                default:
                    state = esasdq.repwcz(40);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                value ^= (ulong)esasdq.repwcz(344);
            }

            // This runs whether or not `mix` fired, so the remainder uses the current value either
            // way.
            ulong remainder = value % (ulong)esasdq.repwcz(345);
            int phase = esarqo.jlijsp(10);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(551))
                {
                    case -59:
                        phase = -5;
                        continue;
                    case -58:
                        hash = remainder.ToString(esasdp.repwcw(29227)).GetHashCode();
                        phase = -7;
                        continue;
                    case -57:
                        // `ToArray` followed by `Count` yields the length of the concatenated
                        // string: the hash digits plus a looked-up suffix.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29229)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = -10;
                        continue;
                    // This exit ends processing at this step.
                    case -56:
                        return;
                    default:
                        phase = esarqo.jlijsp(10);
                        continue;
                }

                break;
            }
        }

        ChainStep12.Run(value, text, context);
    }
}
