/*
 * Forms one link in a chain of `Run` methods. `value` is first reduced modulo a looked-up number,
 * and a state loop may then set `passOn` or `mix`. Unless `passOn` is set, `value` may be XORed,
 * and a second loop hashes a remainder and may return early. If nothing returns, the result goes
 * on to `ChainStep02.Run`.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep01
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        // Every later test and the forwarded value use this reduced number. A zero divisor would
        // throw `DivideByZeroException`.
        value %= (ulong)esasdq.repwcz(294);
        bool passOn = false;
        bool mix = false;
        int state = esasdq.repwcz(1);
        while (true)
        {
            // The key is XORed in on each pass, so assigning 126 selects the case equal to 126 XOR
            // the key. A result with no case lands in default and restarts from the initial state.
            switch (state ^= esasdq.repwcz(67))
            {
                case 63:
                    state = 126;
                    continue;
                case 64:
                    if (value >= (ulong)esasdq.repwcz(295))
                    {
                        passOn = true;
                        break;
                    }

                    state = 0;
                    continue;
                case 65:
                    if (value % (ulong)esasdq.repwcz(296) >= (ulong)esasdq.repwcz(5))
                    {
                        break;
                    }

                    state = esasdq.repwcz(6);
                    continue;
                case 66:
                    mix = true;
                    break;
                default:
                    state = esasdq.repwcz(1);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                // The XOR changes `value` itself, so both the remainder below and the value
                // forwarded to the next step see it.
                value ^= (ulong)esasdq.repwcz(297);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(298);
            int phase = esasdq.repwcz(46);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(25))
                {
                    case 56:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29479)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = 8;
                        continue;
                    case 57:
                        phase = 10;
                        continue;
                    case 58:
                        hash = remainder.ToString(esasdp.repwcw(29484)).GetHashCode();
                        phase = esasdq.repwcz(14);
                        continue;
                    // Returning here stops the chain, so `ChainStep02.Run` is not reached on this
                    // path.
                    case 59:
                        return;
                    default:
                        phase = esasdq.repwcz(46);
                        continue;
                }

                break;
            }
        }

        ChainStep02.Run(value, text, context);
    }
}
