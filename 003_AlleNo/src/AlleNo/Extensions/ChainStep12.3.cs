/*
 * Serves as one link of the chain. A looked-up modulus reduces `value`, and a state loop keyed by
 * `repwcz(1080)` decides `passOn` or `mix`. Without `passOn`, an optional XOR follows, then a
 * second loop with the same key hashes a remainder and either returns or breaks out. The break
 * leads on to `ChainStep13.Run`.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep12
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(346);
        bool passOn = false;
        bool mix = false;
        int state = esasdq.repwcz(1);
        while (true)
        {
            // Both loops in this method XOR with `repwcz(1080)`, but they start from different
            // lookups, so their case labels differ.
            switch (state ^= esasdq.repwcz(1080))
            {
                case 57:
                    if (value >= (ulong)esasdq.repwcz(347))
                    {
                        passOn = true;
                        break;
                    }

                    state = 2;
                    continue;
                case 58:
                    // This residue test uses the looked-up floor `repwcz(12)`. Falling below it
                    // continues with `repwcz(7)` as the next pre-XOR state.
                    if (value % (ulong)esasdq.repwcz(348) >= (ulong)esasdq.repwcz(12))
                    {
                        break;
                    }

                    state = esasdq.repwcz(7);
                    continue;
                case 59:
                    state = 3;
                    continue;
                case 60:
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
                // The XORed value replaces the reduced one for everything that follows, including
                // the call to `ChainStep13.Run`.
                value ^= (ulong)esasdq.repwcz(349);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(350);
            int phase = esarqo.jlijsp(4);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(1080))
                {
                    case -52:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29245)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = -9;
                        continue;
                    case -51:
                        phase = -11;
                        continue;
                    case -50:
                        hash = remainder.ToString(esasdp.repwcw(29186)).GetHashCode();
                        phase = -12;
                        continue;
                    // This case returns, so the chain stops here.
                    case -49:
                        return;
                    default:
                        phase = esarqo.jlijsp(4);
                        continue;
                }

                break;
            }
        }

        ChainStep13.Run(value, text, context);
    }
}
