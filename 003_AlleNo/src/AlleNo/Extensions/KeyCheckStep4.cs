/*
 * Fourth link, from KeyCheckStep3 to KeyCheckStep5. After the modulo, a dispatch loop walks the
 * state values produced by XOR with a mask until one of three cases ends it, leaving skipToNext,
 * scramble or neither set. Those flags decide whether the seed is XORed and whether the hashing
 * loop runs at all before the seed moves on.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep4
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        // After this line seed is strictly below the divisor. Every later test, and the value
        // passed on, uses this reduced seed.
        seed %= (ulong)gpqfnm.wbdrwz(439);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        int state = gpqfnt.wbdryt(148);
        while (dispatching)
        {
            state ^= gpqfnm.wbdrwz(1097);
            switch (state)
            {
                case -136:
                    if (seed >= (ulong)gpqfnm.wbdrwz(440))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = -23;
                    break;
                case -135:
                    // A remainder test against a second divisor. When it holds, the seed is
                    // neither skipped nor scrambled.
                    if (seed % (ulong)gpqfnm.wbdrwz(441) >= (ulong)gpqfnm.wbdrwz(25))
                    {
                        dispatching = false;
                        break;
                    }
                    state = -21;
                    break;
                case -134:
                    state = -22;
                    break;
                case -133:
                    scramble = true;
                    dispatching = false;
                    break;
                default:
                    state = gpqfnt.wbdryt(148);
                    break;
            }
        }
        if (!skipToNext)
        {
            if (scramble)
            {
                seed ^= (ulong)gpqfnm.wbdrwz(442);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(443);
            int step = IronXL.Range.ucnvql(114);
            bool checking = true;
            while (checking)
            {
                // The mask here differs from the first loop's, so the two loops walk different
                // sets of cases.
                step ^= gpqfnm.wbdrwz(1099);
                switch (step)
                {
                    case -142:
                        // The hash code of the formatted remainder is stored in hash. Its only
                        // reader is the length test in the next case.
                        hash = remainder.ToString(gpqfnl.wbdrww(26024)).GetHashCode();
                        step = -25;
                        break;
                    case -141:
                        if ((hash.ToString() + gpqfnl.wbdrww(26026)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = gpqfaq.vtueku(141);
                        break;
                    case -140:
                        step = -32;
                        break;
                    case -139:
                        return;
                    default:
                        step = IronXL.Range.ucnvql(114);
                        break;
                }
            }
        }
        KeyCheckStep5.Run(seed, licenseKey, product);
    }
}
