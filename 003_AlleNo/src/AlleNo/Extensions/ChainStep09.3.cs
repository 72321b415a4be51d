/*
 * Takes `value` modulo a lookup and settles `passOn` or `mix` through a switch loop keyed by
 * `repwcz(500)`. On the non-`passOn` path it optionally XORs `value`, computes a remainder, and
 * runs a second loop keyed by `repwcz(1046)`. That loop either returns, so nothing further runs,
 * or breaks out so the method forwards `value` to `ChainStep10.Run`.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep09
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(332);
        bool passOn = false;
        bool mix = false;
        int state = esasdq.repwcz(4);
        while (true)
        {
            switch (state ^= esasdq.repwcz(500))
            {
                case 57:
                    // The bound test and the residue test sit in separate cases reached through
                    // chained continues, so each run takes just one breaking exit.
                    if (value >= (ulong)esasdq.repwcz(333))
                    {
                        passOn = true;
                        break;
                    }

                    state = esasdq.repwcz(7);
                    continue;
                case 58:
                    state = 5;
                    continue;
                case 59:
                    if (value % (ulong)esasdq.repwcz(334) >= (ulong)esasdq.repwcz(41))
                    {
                        break;
                    }

                    state = 3;
                    continue;
                case 60:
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
                value ^= (ulong)esasdq.repwcz(335);
            }

            // The remainder divisor is another lookup, and a zero result would throw
            // `DivideByZeroException`.
            ulong remainder = value % (ulong)esasdq.repwcz(336);
            int phase = esasdq.repwcz(7);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(1046))
                {
                    case 61:
                        hash = remainder.ToString(esasdp.repwcw(29635)).GetHashCode();
                        phase = 7;
                        continue;
                    case 62:
                        // Breaking here, once the joined string is long enough, is the only way
                        // this loop lets the chain continue.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29639)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = esasdq.repwcz(1081);
                        continue;
                    case 63:
                        phase = 6;
                        continue;
                    // This return exits `Run` itself, not just the loop.
                    case 64:
                        return;
                    default:
                        phase = esasdq.repwcz(7);
                        continue;
                }

                break;
            }
        }

        ChainStep10.Run(value, text, context);
    }
}
