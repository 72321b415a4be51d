/*
 * Fifth link, between KeyCheckStep4 and KeyCheckStep6, built like the other links with its own
 * divisors, thresholds and masks. The seed leaves either untouched after its modulo (skip or plain
 * path) or XORed with a constant (scramble path). The hashing loop in between can end the chain by
 * returning.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep5
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        seed %= (ulong)gpqfnm.wbdrwz(444);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        // Entry state. The first XOR decides which case opens the walk, and any unknown result
        // sends state back here.
        int state = gpqfnm.wbdrwz(1003);
        while (dispatching)
        {
            state ^= gpqfnm.wbdrwz(1043);
            switch (state)
            {
                case 143:
                    state = 4;
                    break;
                case 144:
                    if (seed >= (ulong)gpqfnm.wbdrwz(445))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = 26;
                    break;
                case 145:
                    // Failing this test sets state to another looked-up value instead of ending
                    // the loop, so the walk continues.
                    if (seed % (ulong)gpqfnm.wbdrwz(342) >= (ulong)gpqfnm.wbdrwz(25))
                    {
                        dispatching = false;
                        break;
                    }
                    state = gpqfnm.wbdrwz(524);
                    break;
                case 146:
                    scramble = true;
                    dispatching = false;
                    break;
                default:
                    state = gpqfnm.wbdrwz(1003);
                    break;
            }
        }
        if (!skipToNext)
        {
            if (scramble)
            {
                seed ^= (ulong)gpqfnm.wbdrwz(446);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(447);
            int step = gpqfnm.wbdrwz(23);
            bool checking = true;
            while (checking)
            {
                // The hashing loop's mask comes from a different lookup than the first loop's.
                step ^= gpqfnm.wbdrwz(1044);
                switch (step)
                {
                    case 148:
                        // This is a string length test. A hash of 7 gives "7", one character, plus
                        // the suffix length, and the total is compared with a looked-up minimum.
                        if ((hash.ToString() + gpqfnl.wbdrww(25991)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = gpqfnm.wbdrwz(4);
                        break;
                    case 149:
                        step = 4;
                        break;
                    case 150:
                        hash = remainder.ToString(gpqfnl.wbdrww(25999)).GetHashCode();
                        step = 5;
                        break;
                    case 151:
                        return;
                    default:
                        step = gpqfnm.wbdrwz(23);
                        break;
                }
            }
        }
        KeyCheckStep6.Run(seed, licenseKey, product);
    }
}
