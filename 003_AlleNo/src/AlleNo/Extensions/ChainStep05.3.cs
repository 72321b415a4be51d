/*
 * Applies this link's filter with its own bounds. `value` is reduced modulo a lookup, and a keyed
 * state loop picks between `passOn` and `mix`. Unless `passOn` is set, the value may be XORed and
 * run through a second keyed loop that hashes a remainder. That loop may return; otherwise
 * `ChainStep06.Run` gets the result.
 */
#nullable enable
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class ChainStep05
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(313);
        bool passOn = false;
        bool mix = false;
        int state = esarqo.jlijsp(12);
        while (true)
        {
            switch (state ^= esasdq.repwcz(1053))
            {
                case -54:
                    if (value >= (ulong)esasdq.repwcz(314))
                    {
                        passOn = true;
                        break;
                    }

                    state = esarqo.jlijsp(6);
                    continue;
                case -53:
                    state = -10;
                    continue;
                case -52:
                    // The residue here is taken with `repwcz(57)`, the same lookup `ChainStep02`
                    // uses at this check, but compared against a different floor.
                    if (value % (ulong)esasdq.repwcz(57) >= (ulong)esasdq.repwcz(7))
                    {
                        break;
                    }

                    state = -16;
                    continue;
                case -51:
                    mix = true;
                    break;
                default:
                    state = esarqo.jlijsp(12);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                value ^= (ulong)esasdq.repwcz(315);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(316);
            // The phase start and its default reset come from `LoadingOptions.dyesvi`, not from
            // the `esasdq` lookup that supplies the key.
            int phase = LoadingOptions.dyesvi(20);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(551))
                {
                    case -60:
                        // Sets `hash` so that a later length test sees its digits rather than the
                        // initial 0.
                        hash = remainder.ToString(esasdp.repwcw(29566)).GetHashCode();
                        phase = -8;
                        continue;
                    case -59:
                        phase = -5;
                        continue;
                    case -58:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29504)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = esascy.penxqe(17);
                        continue;
                    // Returning here skips `ChainStep06.Run`.
                    case -57:
                        return;
                    default:
                        phase = LoadingOptions.dyesvi(20);
                        continue;
                }

                break;
            }
        }

        ChainStep06.Run(value, text, context);
    }
}
