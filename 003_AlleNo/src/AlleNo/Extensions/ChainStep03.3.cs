/*
 * Reduces `value` by a looked-up modulus, then walks a switch on `state` XORed with a key to
 * settle `passOn` and `mix`. When `passOn` is false, `mix` triggers an XOR of `value`. A second
 * switch loop then formats and hashes a remainder, and it may return before `ChainStep04.Run` is
 * called with the final value.
 */
#nullable enable
namespace AlleNo.Extensions;

internal static class ChainStep03
{
    internal static void Run(ulong value, string? text, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(303);
        bool passOn = false;
        bool mix = false;
        int state = esascy.penxqe(18);
        while (true)
        {
            switch (state ^= esasdq.repwcz(30))
            {
                case -60:
                    state = -2;
                    continue;
                case -59:
                    // A residue at or above the looked-up floor breaks out with both flags false.
                    // The value then goes through the remainder loop without any XOR.
                    if (value % (ulong)esasdq.repwcz(305) >= (ulong)esasdq.repwcz(8))
                    {
                        break;
                    }

                    state = -3;
                    continue;
                case -58:
                    if (value >= (ulong)esasdq.repwcz(304))
                    {
                        passOn = true;
                        break;
                    }

                    // Falling short of the `passOn` bound continues with a value from
                    // `esarpj.cxtrai`. Like any literal state, it is XORed with the key on the
                    // next pass.
                    state = esarpj.cxtrai(40);
                    continue;
                case -57:
                    mix = true;
                    break;
                default:
                    state = esascy.penxqe(18);
                    continue;
            }

            break;
        }

        if (!passOn)
        {
            if (mix)
            {
                value ^= (ulong)esasdq.repwcz(306);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(307);
            int phase = esasdq.repwcz(1015);
            while (true)
            {
                switch (phase ^= esasdq.repwcz(23))
                {
                    case 63:
                        // `hash` starts at 0. If the length test runs before this assignment, it
                        // sees "0" plus the suffix.
                        hash = remainder.ToString(esasdp.repwcw(29459)).GetHashCode();
                        phase = 1;
                        continue;
                    case 64:
                        phase = esasdq.repwcz(0);
                        continue;
                    case 65:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>((hash.ToString() + esasdp.repwcw(29461)))) >= esasdq.repwcz(6))
                        {
                            break;
                        }

                        phase = 2;
                        continue;
                    // Reaching this case ends `Run` without forwarding anything.
                    case 66:
                        return;
                    default:
                        phase = esasdq.repwcz(1015);
                        continue;
                }

                break;
            }
        }

        ChainStep04.Run(value, text, context);
    }
}
