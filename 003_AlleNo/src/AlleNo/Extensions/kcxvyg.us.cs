/*
 * Forms the fourth link of the void chain, called from kcxvyf.yrafgd. It bounds the seed, and a
 * state loop chooses among forwarding, plain handling and XOR handling. Non-forward seeds pass
 * through a step loop that hashes a remainder. That loop either returns, which stops the chain, or
 * lets the seed continue to kcxvyh.xpbjvb. Whether later links run is the only outcome the code
 * shows.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvyg
    {
        internal static void vnvbwl(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // Reduces the seed modulo scsrmk(784) before the tests.
            seed %= (ulong)kcxwdw.scsrmk(784);
            // The start is scsrmk(127) and the key is scsrmk(1098). A start XOR key outside 158 to
            // 161 hits the default case and resets.
            int state = kcxwdw.scsrmk(127);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // The XOR runs first on each pass, so the stored values 12 and 13 stand for labels
                // after XOR.
                state ^= kcxwdw.scsrmk(1098);
                switch (state)
                {
                    case 158:
                        // The remainder bound here is scsrmk(6), the same table value as the
                        // length bound below. A remainder at or above it settles without XOR.
                        if (seed % (ulong)kcxwdw.scsrmk(786) >= (ulong)kcxwdw.scsrmk(6))
                        {
                            settled = true;
                            break;
                        }

                        // The successor state comes from scsrmk(1017).
                        state = kcxwdw.scsrmk(1017);
                        break;
                    case 159:
                        state = 12;
                        break;
                    case 160:
                        // Seeds at or above scsrmk(785) bypass the step loop and reach kcxvyh
                        // unchanged.
                        if (seed >= (ulong)kcxwdw.scsrmk(785))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = 13;
                        break;
                    case 161:
                        // Leads to the XOR with scsrmk(787) below.
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        state = kcxwdw.scsrmk(127);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(787);
                }

                // The remainder modulo scsrmk(217) is used only to build the hash input.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(217);
                int step = kcxwdw.scsrmk(1107);
                while (!forward)
                {
                    // Steps use the XOR key scsrmk(1103) and start from scsrmk(1107).
                    step ^= kcxwdw.scsrmk(1103);
                    switch (step)
                    {
                        case 149:
                            // The length count includes the minus sign. For example, a hash of
                            // -5000 with a one-character suffix gives 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30258)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // Forward ends the loop and lets the chain continue.
                                forward = true;
                                break;
                            }

                            step = 58;
                            break;
                        case 150:
                            step = 52;
                            break;
                        case 151:
                            // Hashes the remainder formatted with scsrmh(30227). The value can
                            // change between processes under randomized string hashing.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30227))
                                .GetHashCode();

                            step = kcxwdw.scsrmk(307);
                            break;
                        case 152:
                            // Ends the chain here; kcxvyh and later links are not called.
                            return;
                        default:
                            step = kcxwdw.scsrmk(1107);
                            break;
                    }
                }
            }

            // Passes the seed, reduced and possibly XORed, on to kcxvyh.
            kcxvyh.xpbjvb(seed, key, context);
        }
    }
}
