/*
 * Fifth link of the bool chain. kjrmwk applies a table modulus and forwards at once to
 * esarun.lejwmf when the result reaches repwcz(58). Smaller values may be XORed and reduced to a
 * remainder. A nested state loop then formats that remainder, tests the formatted text's length
 * and forwards on success, or reaches a step that returns repwcz(0) != 0.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esarum
{
    internal static bool kjrmwk(ulong value, string? key, esasbr context)
    {
        string? text = default(string);
        value %= (ulong)esasdq.repwcz(493);
        int passed;
        // Reaching repwcz(58) sets passed and goes straight to the final return.
        if ((decimal)value >= new decimal(esasdq.repwcz(58)))
        {
            passed = 1;
        }
        else
        {
            passed = 0;
        }

        if (passed == 0)
        {
            // The XOR with repwcz(495) is tied to this remainder being below repwcz(406).
            if (value % (ulong)esasdq.repwcz(494) < (ulong)esasdq.repwcz(406))
            {
                value ^= (ulong)esasdq.repwcz(495);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(496);
            int step = esasdq.repwcz(20);
            int state = 13;
            while (true)
            {
                // state starts at 13 and step at repwcz(20). state is XORed with repwcz(800) on
                // each pass.
                state ^= esasdq.repwcz(800);
                switch (state)
                {
                    case 54:
                        // Inner cases 54 to 57 format, advance, test or return. After a breaking
                        // case step is XORed with repwcz(30) and state set from repwcz(5).
                        switch (step)
                        {
                            case 54:
                                text = remainder.ToString(esasdp.repwcw(30037));
                                step = 2;
                                break;
                            case 55:
                                step = 13;
                                break;
                            case 56:
                                // Only a long enough string forwards to esarun.lejwmf; otherwise
                                // step is set to 3 and the loop goes on.
                                if ((text + esasdp.repwcw(30039)).ToArray().Count() >= esasdq.repwcz(6))
                                {
                                    return esarun.lejwmf(value, key, context);
                                }
                                step = 3;
                                break;
                            case 57:
                                // Returns without calling esarun.lejwmf.
                                return esasdq.repwcz(0) != 0;
                            default:
                                state = esasdq.repwcz(20);
                                continue;
                        }
                        step ^= esasdq.repwcz(30);
                        state = esasdq.repwcz(5);
                        continue;
                    case 55:
                        state = 3;
                        continue;
                    case 56:
                        step = esasdq.repwcz(20);
                        state = 13;
                        continue;
                    case 57:
                        step ^= esasdq.repwcz(30);
                        state = esasdq.repwcz(5);
                        continue;
                    default:
                        state = esasdq.repwcz(5);
                        continue;
                }
            }
        }

        // Values at or above the threshold are passed on after the modulus alone.
        return esarun.lejwmf(value, key, context);
    }
}
