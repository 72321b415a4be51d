/*
 * Forms another link of the chain. A reduced value is classified by a keyed state loop into
 * `passOn` or `mix`, and only the non-`passOn` path applies the optional XOR. That path also walks
 * a second loop that hashes a remainder. The second loop can return and stop the chain; otherwise
 * `ChainStep08.Run` is called with the final value.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep07
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(322);
        bool passOn = false;
        bool mix = false;
        int state = esarpj.cxtrai(40);
        while (true)
        {
            // `break` leaves only the switch, and the `break` after it then leaves the `while`.
            // `continue` instead re-dispatches on the new state.
            switch (state ^= esasdq.repwcz(800))
            {
                case -54:
                    state = -2;
                    continue;
                case -53:
                    if (value >= (ulong)esasdq.repwcz(323))
                    {
                        passOn = true;
                        break;
                    }

                    state = -8;
                    continue;
                case -52:
                    if (value % (ulong)esasdq.repwcz(324) >= (ulong)esasdq.repwcz(6))
                    {
                        break;
                    }

                    state = esascy.penxqe(17);
                    continue;
                case -51:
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
                value ^= (ulong)esasdq.repwcz(325);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(326);
            // `phase` and `state` are separate loop variables, each with its own start and key
            // lookups.
            int phase = esasdq.repwcz(702);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(1080))
                {
                    case 63:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29570)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = esasdq.repwcz(963);
                        continue;
                    case 64:
                        hash = remainder.ToString(esasdp.repwcw(29578)).GetHashCode();
                        phase = 7;
                        continue;
                    case 65:
                        phase = 121;
                        continue;
                    // Here the chain ends early.
                    case 66:
                        return;
                    default:
                        phase = esasdq.repwcz(702);
                        continue;
                }

                break;
            }
        }

        ChainStep08.Run(value, text, context);
    }
}
