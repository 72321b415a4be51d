/*
 * One link of a chain that passes a seed, the license key and the product value from KeyCheckStep1
 * through KeyCheckStep10 to KeyCheckFinal. A modulo first cuts the seed down. A flag loop then
 * decides whether the rest of the link is skipped and whether the seed is XOR-scrambled. A second
 * loop hashes the reduced seed and either falls through to KeyCheckStep2 or returns, which ends
 * the chain before KeyCheckFinal runs.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep1
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        // Bounds the seed before any test. The reduced value is also what the next link receives.
        seed %= (ulong)gpqfnm.wbdrwz(424);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        int state = gpqfnm.wbdrwz(1084);
        // Each pass XORs state with a mask and switches on the result. A value with no case resets
        // state, so the loop only ends in a case that clears dispatching.
        while (dispatching)
        {
            state ^= gpqfnm.wbdrwz(1096);
            switch (state)
            {
                case 141:
                    state = 30;
                    break;
                case 142:
                    if (seed >= (ulong)gpqfnm.wbdrwz(425))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = gpqfnm.wbdrwz(1063);
                    break;
                case 143:
                    if (seed % (ulong)gpqfnm.wbdrwz(426) >= (ulong)gpqfnm.wbdrwz(5))
                    {
                        dispatching = false;
                        break;
                    }
                    state = 3;
                    break;
                case 144:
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
                seed ^= (ulong)gpqfnm.wbdrwz(427);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(428);
            int step = gpqfnm.wbdrwz(5);
            bool checking = true;
            while (checking)
            {
                step ^= gpqfnm.wbdrwz(423);
                switch (step)
                {
                    case 140:
                        // ToArray().Count() is the character count. A hash of -123 gives four
                        // characters before the suffix is added.
                        if ((hash.ToString() + gpqfnl.wbdrww(26096)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = 3;
                        break;
                    case 141:
                        step = gpqfnm.wbdrwz(1);
                        break;
                    case 142:
                        hash = remainder.ToString(gpqfnl.wbdrww(26103)).GetHashCode();
                        step = 0;
                        break;
                    case 143:
                        return;
                    default:
                        step = gpqfnm.wbdrwz(5);
                        break;
                }
            }
        }
        KeyCheckStep2.Run(seed, licenseKey, product);
    }
}
