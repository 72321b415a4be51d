/*
 * Follows the same shape as the other links, with its own looked-up bounds. `value` is reduced,
 * and a state loop decides `passOn` and `mix`. When `passOn` is false, `value` may be XORed before
 * a second loop hashes a remainder. Unless that loop returns, `ChainStep03.Run` receives the
 * adjusted `value` along with `text` and `context`.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep02
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(299);
        bool passOn = false;
        bool mix = false;
        int state = esarqo.jlijsp(14);
        while (true)
        {
            // `state` starts from `esarqo.jlijsp` rather than the main lookup, and default resets
            // it to that same start. Any XOR result without a case therefore restarts the walk.
            switch (state ^= esasdq.repwcz(1053))
            {
                case -52:
                    if (value % (ulong)esasdq.repwcz(57) >= (ulong)esasdq.repwcz(28))
                    {
                        break;
                    }

                    state = -14;
                    continue;
                case -51:
                    // A reduced value at or above this bound sets `passOn` and leaves the loop,
                    // bypassing the XOR and the remainder work.
                    if (value >= (ulong)esasdq.repwcz(300))
                    {
                        passOn = true;
                        break;
                    }

                    state = -15;
                    continue;
                case -50:
                    state = -13;
                    continue;
                case -49:
                    mix = true;
                    break;
                default:
                    state = esarqo.jlijsp(14);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                value ^= (ulong)esasdq.repwcz(301);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(302);
            int phase = esasdq.repwcz(14);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(1053))
                {
                    case 53:
                        phase = 8;
                        continue;
                    case 54:
                        hash = remainder.ToString(esasdp.repwcw(29486)).GetHashCode();
                        phase = 10;
                        continue;
                    case 55:
                        // The test counts the characters of the hash text joined with a looked-up
                        // string. Meeting the threshold exits the loop and lets the chain
                        // continue.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29443)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = esasdq.repwcz(8);
                        continue;
                    // This return skips `ChainStep03.Run` entirely.
                    case 56:
                        return;
                    default:
                        phase = esasdq.repwcz(14);
                        continue;
                }

                break;
            }
        }

        ChainStep03.Run(value, text, context);
    }
}
