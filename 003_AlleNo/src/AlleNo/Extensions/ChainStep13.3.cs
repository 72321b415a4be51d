/*
 * Reduces `value` modulo a lookup and runs a switch loop keyed by `repwcz(25)` that may set
 * `passOn` or `mix`. Except when `passOn` is set, `value` may be XORed and a remainder formatted
 * and hashed in a second loop. That loop can return early; otherwise `ChainStep14.Run` receives
 * the resulting value.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep13
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(351);
        bool passOn = false;
        bool mix = false;
        int state = esasdq.repwcz(40);
        while (true)
        {
            switch (state ^= esasdq.repwcz(25))
            {
                case 60:
                    // Here the residue check comes before the bound check in source order.
                    // Execution order still follows the state values, not the case order.
                    if (value % (ulong)esasdq.repwcz(353) >= (ulong)esasdq.repwcz(41))
                    {
                        break;
                    }

                    state = 12;
                    continue;
                case 61:
                    state = esasdq.repwcz(16);
                    continue;
                case 62:
                    // A value at or above this bound breaks with `passOn` set, so the XOR and
                    // remainder steps below are skipped.
                    if (value >= (ulong)esasdq.repwcz(352))
                    {
                        passOn = true;
                        break;
                    }

                    state = 15;
                    continue;
                case 63:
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
                value ^= (ulong)esasdq.repwcz(354);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(355);
            int phase = esasdq.repwcz(33);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(25))
                {
                    case 64:
                        // After hashing, `phase` becomes 113, which is XORed with the key on the
                        // next pass to pick the following case.
                        hash = remainder.ToString(esasdp.repwcw(29199)).GetHashCode();
                        phase = 113;
                        continue;
                    case 65:
                        phase = 114;
                        continue;
                    case 66:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29201)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = esasdq.repwcz(989);
                        continue;
                    // Returning leaves `Run` without calling `ChainStep14.Run`.
                    case 67:
                        return;
                    default:
                        phase = esasdq.repwcz(33);
                        continue;
                }

                break;
            }
        }

        ChainStep14.Run(value, text, context);
    }
}
