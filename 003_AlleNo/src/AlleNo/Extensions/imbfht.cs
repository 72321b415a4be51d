/*
 * Narrows the seed and, through a state loop, chooses one of three routes: go straight to
 * imbfhu.vtiaft, run the remainder check on the seed as it is, or XOR the seed first and then run
 * that check. The remainder check either returns early, so no further call is made, or lets
 * control reach imbfhu.vtiaft with the current seed. Each loop XORs its state value with a key on
 * every pass before switching on it. A case label therefore matches the XORed value, not the value
 * that was assigned.
 */
namespace AlleNo.Extensions
{
    internal static class imbfht
    {
        internal static void yedffq(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;
            // The (ulong)(long) cast sign-extends a negative int, so -1 becomes
            // 18446744073709551615 and does not fail. A zero divisor throws DivideByZeroException.
            seed %= (ulong)(long)imbfrd.jichoq(469);
            bool decided = false;
            bool skipChecks = false;
            bool applyXor = false;
            // This loop ends only when decided is set. Every branch that leaves decided false
            // reassigns state, and the default case restarts from the starting value.
            int state = imbfdp.iuugxj(104);
            while (!decided)
            {
                state ^= imbfrd.jichoq(583);
                switch (state)
                {
                    case -119:
                        state = -5;
                        break;
                    case -118:
                        if (seed >= (ulong)(long)imbfrd.jichoq(470))
                        {
                            skipChecks = true;
                            decided = true;
                        }
                        else
                        {
                            state = -7;
                        }
                        break;
                    case -117:
                        if (seed % (ulong)(long)imbfrd.jichoq(471) >= (ulong)(long)imbfrd.jichoq(14))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = -2;
                        }
                        break;
                    case -116:
                        applyXor = true;
                        decided = true;
                        break;
                    default:
                        state = imbfdp.iuugxj(104);
                        break;
                }
            }
            // When skipChecks is set, the XOR and the remainder loop are both bypassed. The seed
            // reaches imbfhu.vtiaft changed only by the first modulo.
            if (!skipChecks)
            {
                if (applyXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(472);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(473);
                int step = imbfqj.uhcbvp(86);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(836);
                    switch (step)
                    {
                        case -111:
                            step = imbfqj.uhcbvp(79);
                            break;
                        case -110:
                            // hash is still 0 unless case -109 has already run. In that case
                            // hash.ToString() contributes the single character 0 to the measured
                            // length.
                            if ((hash.ToString() + imbfrc.jichon(6498)).Length >= imbfrd.jichoq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = -30;
                            }
                            break;
                        case -109:
                            hash = remainder.ToString(imbfrc.jichon(6488)).GetHashCode();
                            step = -28;
                            break;
                        case -108:
                            // This path returns without calling imbfhu.vtiaft, so nothing after
                            // the loop runs.
                            return;
                        default:
                            step = imbfqj.uhcbvp(86);
                            break;
                    }
                }
            }
            // Reached when skipChecks is set or the remainder loop exits through passed. The seed
            // passed on carries any XOR applied above.
            imbfhu.vtiaft(seed, licenseKey, product);
        }
    }
}
