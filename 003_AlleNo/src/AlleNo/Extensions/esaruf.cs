/*
 * Eighth link of the void chain. ifpeik narrows value with a table modulus and runs a XOR-driven
 * state loop that can flag the value or XOR it. If the value is not flagged, a second loop hashes
 * the formatted remainder and compares a string length with repwcz(6), and one branch returns.
 * Otherwise the call passes to esarug.prckyu, which ends the chain.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esaruf
{
    internal static void ifpeik(ulong value, string? key, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(468);
        bool skip = false;
        int state = esasdq.repwcz(14);
        while (true)
        {
            // state begins at repwcz(14) and is XORed with repwcz(39) on each pass.
            state ^= esasdq.repwcz(39);
            switch (state)
            {
                case 54:
                    if (value % (ulong)esasdq.repwcz(470) >= (ulong)esasdq.repwcz(14))
                    {
                        break;
                    }
                    state = esasdq.repwcz(8);
                    continue;
                case 55:
                    // At or above repwcz(469), skip is set so the hashing loop below is bypassed.
                    if (value >= (ulong)esasdq.repwcz(469))
                    {
                        skip = true;
                        break;
                    }
                    state = 10;
                    continue;
                case 56:
                    state = 4;
                    continue;
                case 57:
                    // XOR with repwcz(471); the result is what esarug.prckyu receives.
                    value ^= (ulong)esasdq.repwcz(471);
                    break;
                default:
                    state = esasdq.repwcz(14);
                    continue;
            }
            break;
        }

        if (!skip)
        {
            ulong remainder = value % (ulong)esasdq.repwcz(472);
            int step = esasdq.repwcz(1082);
            while (true)
            {
                // Each pass XORs step with repwcz(316); the default case restores repwcz(1082).
                step ^= esasdq.repwcz(316);
                switch (step)
                {
                    case 64:
                        hash = remainder.ToString(esasdp.repwcw(29429)).GetHashCode();
                        step = 118;
                        continue;
                    case 65:
                        if ((hash.ToString() + esasdp.repwcw(29431)).ToArray().Count() >= esasdq.repwcz(6))
                        {
                            break;
                        }
                        step = 116;
                        continue;
                    case 66:
                        step = 117;
                        continue;
                    case 67:
                        // This return stops the chain before esarug.prckyu.
                        return;
                    default:
                        step = esasdq.repwcz(1082);
                        continue;
                }
                break;
            }
        }

        // Hands off to the final void link.
        esarug.prckyu(value, key, context);
    }
}
