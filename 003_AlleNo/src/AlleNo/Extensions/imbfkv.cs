/*
 * Runs the seed through a skip or scramble decision and an optional hashing loop, then forwards
 * seed, key and kind to imbfkw.hqxcpp. Only seed is changed, first by modulo and then possibly by
 * XOR. Returning from the hashing loop ends the call without forwarding.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfkv
    {
        internal static void cvwkqi(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // The divisor comes from a lookup, so after this line seed ranges from zero up to one
            // below that value.
            seed %= (ulong)imbfrd.jichoq(802);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfqj.uhcbvp(79);
            while (!decided)
            {
                state ^= imbfrd.jichoq(32);
                switch (state)
                {
                    case -117:
                        // Because seed was reduced just above, this bound test can only be met if
                        // the bound is below the divisor.
                        if (seed >= (ulong)imbfrd.jichoq(803))
                            skipCheck = decided = true;
                        else
                            state = imbfdp.iuugxj(97);
                        break;
                    case -116:
                        // A remainder reaching the threshold ends classification with both flags
                        // false.
                        if (seed % (ulong)imbfrd.jichoq(344) >= (ulong)imbfrd.jichoq(4))
                            decided = true;
                        else
                            state = -30;
                        break;
                    case -115:
                        state = -31;
                        break;
                    case -114:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfqj.uhcbvp(79);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(804);
                ulong remainder = seed % (ulong)imbfrd.jichoq(805);
                int step = imbfdp.iuugxj(104);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(836);
                    switch (step)
                    {
                        case -114:
                            // GetHashCode is taken on the formatted remainder string. The result
                            // is an int whose printed form has 1 to 11 characters.
                            hash = remainder.ToString(imbfrc.jichon(4139)).GetHashCode();
                            step = imbfqj.uhcbvp(80);
                            break;
                        case -113:
                            step = -7;
                            break;
                        case -112:
                            if ((hash.ToString() + imbfrc.jichon(4141)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = -25;
                            break;
                        case -111:
                            // This exit leaves without calling imbfkw, so the chain stops here.
                            return;
                        default:
                            step = imbfdp.iuugxj(104);
                            break;
                    }
                }
            }

            imbfkw.hqxcpp(seed, key, kind);
        }
    }
}
