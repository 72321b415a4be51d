/*
 * Runs the final link of the chain. `value` is reduced modulo a lookup, and a keyed state loop
 * starting from `esarpj.cxtrai` may set `passOn` or `mix`. Without `passOn`, the value may be
 * XORed and a remainder hashed in a second loop that can return. Otherwise the method ends by
 * passing `value`, `text` and `context` to `esartj.utyavl`.
 */
#nullable enable
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class ChainStep15
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(360);
        bool passOn = false;
        bool mix = false;
        int state = esarpj.cxtrai(40);
        while (true)
        {
            switch (state ^= esasdq.repwcz(30))
            {
                case -60:
                    // This case sends `state` to a value from `LoadingOptions.dyesvi`, which is
                    // XORed with the key before the next match.
                    state = LoadingOptions.dyesvi(26);
                    continue;
                case -59:
                    if (value >= (ulong)esasdq.repwcz(361))
                    {
                        passOn = true;
                        break;
                    }

                    state = -4;
                    continue;
                case -58:
                    // A residue at or above the floor breaks out with neither flag set.
                    if (value % (ulong)esasdq.repwcz(362) >= (ulong)esasdq.repwcz(12))
                    {
                        break;
                    }

                    state = -3;
                    continue;
                case -57:
                    mix = true;
                    break;
                default:
                    state = esarpj.cxtrai(40);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                // This XOR is the last change made to `value` before it leaves the chain.
                value ^= (ulong)esasdq.repwcz(363);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(364);
            int phase = esasdq.repwcz(0);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(1046))
                {
                    case 56:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29299)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = esasdq.repwcz(5);
                        continue;
                    case 57:
                        hash = remainder.ToString(esasdp.repwcw(29304)).GetHashCode();
                        phase = 1;
                        continue;
                    case 58:
                        phase = 3;
                        continue;
                    // Returning here means `esartj.utyavl` is not called.
                    case 59:
                        return;
                    default:
                        phase = esasdq.repwcz(0);
                        continue;
                }

                break;
            }
        }

        // Unlike the other links, this step hands off to `esartj.utyavl` instead of another
        // `ChainStep` class.
        esartj.utyavl(value, text, context);
    }
}
