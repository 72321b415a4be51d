/*
 * Second link of the void chain. opcwyv applies the same pattern with its own table entries. It
 * reduces value, then either flags it as at or above a threshold or, through the remainder test,
 * may XOR it. Unless flagged, it hashes a formatted remainder, which can end the method early.
 * Otherwise it forwards the possibly changed value with the untouched key and context to
 * esarua.bmihdo.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esartz
{
    internal static void opcwyv(ulong value, string? key, esasbr context)
    {
        int hash = 0;
        // From here on, value lies between zero and one less than the table entry at index 440.
        value %= (ulong)esasdq.repwcz(440);
        bool skip = false;
        int state = esasdq.repwcz(8);
        while (true)
        {
            // state starts from repwcz(8) and is XORed with repwcz(30) on every pass. Literal
            // assignments below only make sense after that XOR.
            state ^= esasdq.repwcz(30);
            switch (state)
            {
                case 63:
                    if (value >= (ulong)esasdq.repwcz(441))
                    {
                        skip = true;
                        break;
                    }
                    state = 123;
                    continue;
                case 64:
                    state = esasdq.repwcz(963);
                    continue;
                case 65:
                    // The XOR in the later case is reached only through this path, when the
                    // remainder test does not break first.
                    if (value % (ulong)esasdq.repwcz(442) >= (ulong)esasdq.repwcz(12))
                    {
                        break;
                    }
                    state = 120;
                    continue;
                case 66:
                    value ^= (ulong)esasdq.repwcz(443);
                    break;
                default:
                    state = esasdq.repwcz(8);
                    continue;
            }
            break;
        }

        // The hash is only used for a length test; it never changes value.
        if (!skip)
        {
            ulong remainder = value % (ulong)esasdq.repwcz(171);
            int step = esasdq.repwcz(20);
            while (true)
            {
                step ^= esasdq.repwcz(30);
                switch (step)
                {
                    case 54:
                        hash = remainder.ToString(esasdp.repwcw(29437)).GetHashCode();
                        step = 13;
                        continue;
                    case 55:
                        if ((hash.ToString() + esasdp.repwcw(29439)).ToArray().Count() >= esasdq.repwcz(6))
                        {
                            break;
                        }
                        step = 3;
                        continue;
                    case 56:
                        step = esasdq.repwcz(5);
                        continue;
                    case 57:
                        // This return skips the call to esarua.bmihdo.
                        return;
                    default:
                        step = esasdq.repwcz(20);
                        continue;
                }
                break;
            }
        }

        // Forwards to the third link.
        esarua.bmihdo(value, key, context);
    }
}
