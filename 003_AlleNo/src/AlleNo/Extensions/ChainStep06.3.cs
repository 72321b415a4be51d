/*
 * Reduces `value` modulo a looked-up number and uses a keyed switch loop to decide `passOn` and
 * `mix`. With `passOn` set, the value goes straight to `ChainStep07.Run`. Otherwise `mix` may XOR
 * it, and a remainder is formatted and hashed in a second keyed loop. That loop either returns,
 * ending the chain, or breaks out to forward the value.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep06
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(317);
        bool passOn = false;
        bool mix = false;
        int state = esarqo.jlijsp(14);
        while (true)
        {
            switch (state ^= esasdq.repwcz(39))
            {
                case -54:
                    // The `passOn` bound is checked in a different case from this residue test.
                    // Which one runs first depends on the looked-up start and key.
                    if (value % (ulong)esasdq.repwcz(319) >= (ulong)esasdq.repwcz(6))
                    {
                        break;
                    }

                    state = -15;
                    continue;
                case -53:
                    state = -9;
                    continue;
                case -52:
                    if (value >= (ulong)esasdq.repwcz(318))
                    {
                        passOn = true;
                        break;
                    }

                    state = esarqo.jlijsp(4);
                    continue;
                case -51:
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
                // Mixing happens after the state loop, so the `passOn` bound was tested against
                // the value before this XOR.
                value ^= (ulong)esasdq.repwcz(320);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(321);
            int phase = esasdq.repwcz(54);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(800))
                {
                    case 59:
                        hash = remainder.ToString(esasdp.repwcw(29600)).GetHashCode();
                        phase = 8;
                        continue;
                    case 60:
                        // `hash.ToString()` can include a minus sign, which counts toward the
                        // threshold like any digit.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29602)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = 10;
                        continue;
                    case 61:
                        phase = esasdq.repwcz(46);
                        continue;
                    // This path returns without calling the next step.
                    case 62:
                        return;
                    default:
                        phase = esasdq.repwcz(54);
                        continue;
                }

                break;
            }
        }

        ChainStep07.Run(value, text, context);
    }
}
