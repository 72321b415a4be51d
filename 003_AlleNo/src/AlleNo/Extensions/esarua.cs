/*
 * Third link of the void chain, using the same shape as the two before it. bmihdo narrows value by
 * a table modulus and runs a state loop that can set skip or XOR value. If skip stays false, a
 * second loop hashes the formatted remainder and either returns early or falls through. Falling
 * through passes value, key and context to esarub.vrahco.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esarua
{
    internal static void bmihdo(ulong value, string? key, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(444);
        bool skip = false;
        // Both loops reset to their starting value from the table whenever the XORed state matches
        // no case.
        int state = esasdq.repwcz(1082);
        while (true)
        {
            state ^= esasdq.repwcz(23);
            switch (state)
            {
                case 55:
                    if (value >= (ulong)esasdq.repwcz(445))
                    {
                        skip = true;
                        break;
                    }
                    state = 121;
                    continue;
                case 56:
                    state = esasdq.repwcz(702);
                    continue;
                case 57:
                    // When this remainder is at or above repwcz(14), the loop ends with value
                    // unchanged.
                    if (value % (ulong)esasdq.repwcz(446) >= (ulong)esasdq.repwcz(14))
                    {
                        break;
                    }
                    state = 122;
                    continue;
                case 58:
                    // The XOR with repwcz(447) changes the value handed to every later link.
                    value ^= (ulong)esasdq.repwcz(447);
                    break;
                default:
                    state = esasdq.repwcz(1082);
                    continue;
            }
            break;
        }

        // Skipped entirely once the value has reached the threshold from repwcz(445).
        if (!skip)
        {
            ulong remainder = value % (ulong)esasdq.repwcz(448);
            int step = esasdq.repwcz(20);
            while (true)
            {
                step ^= esasdq.repwcz(800);
                switch (step)
                {
                    case 56:
                        hash = remainder.ToString(esasdp.repwcw(29394)).GetHashCode();
                        step = 14;
                        continue;
                    case 57:
                        step = esasdq.repwcz(40);
                        continue;
                    case 58:
                        if ((hash.ToString() + esasdp.repwcw(29396)).ToArray().Count() >= esasdq.repwcz(6))
                        {
                            break;
                        }
                        step = 15;
                        continue;
                    case 59:
                        // Ends the method without the hand-off below.
                        return;
                    default:
                        step = esasdq.repwcz(20);
                        continue;
                }
                break;
            }
        }

        // value reflects the modulus and any XOR done in this method.
        esarub.vrahco(value, key, context);
    }
}
