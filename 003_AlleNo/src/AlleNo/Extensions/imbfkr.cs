/*
 * One step of the seed chain, ending with a call to imbfks.wjpesg. The seed is cut down by modulo,
 * then tested against a bound and a modular threshold to pick skip, scramble or neither. Unless
 * skipped, it then goes through a hashing loop that can return before the call.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfkr
    {
        internal static void ertfrb(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // seed is a ulong, so the modulo result is never negative and is less than the
            // looked-up divisor.
            seed %= (ulong)imbfrd.jichoq(786);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfqj.uhcbvp(80);
            while (!decided)
            {
                // Each iteration XORs state first, so the literals stored in cases are pre-XOR
                // forms of the next label.
                state ^= imbfrd.jichoq(836);
                switch (state)
                {
                    case -112:
                        if (seed >= (ulong)imbfrd.jichoq(787))
                            skipCheck = decided = true;
                        else
                            state = imbfqj.uhcbvp(79);
                        break;
                    case -111:
                        // A remainder at or above the threshold ends classification with neither
                        // flag set. Otherwise the state moves on.
                        if (seed % (ulong)imbfrd.jichoq(788) >= (ulong)imbfrd.jichoq(6))
                            decided = true;
                        else
                            state = -27;
                        break;
                    case -110:
                        state = -28;
                        break;
                    case -109:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfqj.uhcbvp(80);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(789);
                // The remainder is formatted with a looked-up format string before hashing, so the
                // printed remainder, not the number, feeds GetHashCode.
                ulong remainder = seed % (ulong)imbfrd.jichoq(227);
                int step = imbfrd.jichoq(499);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(32);
                    switch (step)
                    {
                        case 118:
                            step = imbfrd.jichoq(67);
                            break;
                        case 119:
                            hash = remainder.ToString(imbfrc.jichon(4213)).GetHashCode();
                            step = 20;
                            break;
                        case 120:
                            if ((hash.ToString() + imbfrc.jichon(4198)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = 21;
                            break;
                        case 121:
                            // Leaving here skips the forwarding call below, so imbfks is not
                            // called.
                            return;
                        default:
                            step = imbfrd.jichoq(499);
                            break;
                    }
                }
            }

            imbfks.wjpesg(seed, key, kind);
        }
    }
}
