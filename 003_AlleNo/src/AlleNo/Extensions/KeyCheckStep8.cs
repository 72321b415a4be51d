/*
 * Eighth link, passing the seed from KeyCheckStep7 to KeyCheckStep9 with its own constants. The
 * modulo, the bound and remainder tests, the optional XOR and the hash-length loop follow the same
 * pattern as the other links. The seed changes only through the modulo and, on the scramble path,
 * the XOR.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep8
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        seed %= (ulong)gpqfnm.wbdrwz(458);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        int state = gpqfnm.wbdrwz(1084);
        while (dispatching)
        {
            // This mask comes from a different lookup than KeyCheckStep1's first loop, though both
            // start from the same lookup value.
            state ^= gpqfnm.wbdrwz(1098);
            switch (state)
            {
                case 148:
                    // seed is below the divisor used above, so this test can only pass when its
                    // bound is smaller than that divisor.
                    if (seed >= (ulong)gpqfnm.wbdrwz(459))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = 28;
                    break;
                case 149:
                    if (seed % (ulong)gpqfnm.wbdrwz(460) >= (ulong)gpqfnm.wbdrwz(8))
                    {
                        dispatching = false;
                        break;
                    }
                    state = 30;
                    break;
                case 150:
                    state = 31;
                    break;
                case 151:
                    scramble = true;
                    dispatching = false;
                    break;
                default:
                    state = gpqfnm.wbdrwz(1084);
                    break;
            }
        }
        if (!skipToNext)
        {
            if (scramble)
            {
                seed ^= (ulong)gpqfnm.wbdrwz(461);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(462);
            int step = gpqfnm.wbdrwz(1063);
            bool checking = true;
            while (checking)
            {
                step ^= gpqfnm.wbdrwz(890);
                switch (step)
                {
                    case 145:
                        // Formats the remainder with a looked-up format string and keeps the hash
                        // code of that string.
                        hash = remainder.ToString(gpqfnl.wbdrww(25890)).GetHashCode();
                        step = 31;
                        break;
                    case 146:
                        if ((hash.ToString() + gpqfnl.wbdrww(25894)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = 25;
                        break;
                    case 147:
                        step = 30;
                        break;
                    case 148:
                        // Returns without calling KeyCheckStep9, so the remaining links and
                        // KeyCheckFinal do not run.
                        return;
                    default:
                        step = gpqfnm.wbdrwz(1063);
                        break;
                }
            }
        }
        KeyCheckStep9.Run(seed, licenseKey, product);
    }
}
