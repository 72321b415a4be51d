/*
 * Passes the seed on to imbfla.aokfxv after a two-stage check. The first loop sets skip, scramble
 * or neither from the reduced seed. Unless skipped, the second loop hashes a formatted remainder
 * and either passes a length check or returns; if it returns, imbfla is not reached.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfkz
    {
        internal static void ifwaok(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // Every later comparison sees a seed smaller than this looked-up divisor.
            seed %= (ulong)imbfrd.jichoq(818);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfoq.gwvfer(115);
            while (!decided)
            {
                // Case labels are matched after XOR with this lookup, so stored states are not the
                // labels they select.
                state ^= imbfrd.jichoq(583);
                switch (state)
                {
                    case -109:
                        if (seed >= (ulong)imbfrd.jichoq(819))
                            skipCheck = decided = true;
                        else
                            state = -26;
                        break;
                    case -108:
                        // Both the divisor and the threshold here are lookups, so whether this
                        // path ends with neither flag set depends on their values.
                        if (seed % (ulong)imbfrd.jichoq(820) >= (ulong)imbfrd.jichoq(48))
                            decided = true;
                        else
                            state = -28;
                        break;
                    case -107:
                        state = imbfqj.uhcbvp(79);
                        break;
                    case -106:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfoq.gwvfer(115);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(821);
                ulong remainder = seed % (ulong)imbfrd.jichoq(822);
                int step = imbfeh.agqpfo(105);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(1087);
                    switch (step)
                    {
                        case -119:
                            step = -2;
                            break;
                        case -118:
                            // Count over the char array equals the string length. The hash part
                            // contributes 1 to 11 characters.
                            if ((hash.ToString() + imbfrc.jichon(4320)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = -5;
                            break;
                        case -117:
                            hash = remainder.ToString(imbfrc.jichon(4313)).GetHashCode();
                            step = imbfdp.iuugxj(94);
                            break;
                        case -116:
                            return;
                        default:
                            // Unmatched steps restart from the initial value, so the loop ends
                            // only by passing the check or through the return case.
                            step = imbfeh.agqpfo(105);
                            break;
                    }
                }
            }

            imbfla.aokfxv(seed, key, kind);
        }
    }
}
