/*
 * Last numbered link of the seed chain. It reduces the seed with a modulo, runs a flag loop that
 * may skip straight to KeyCheckFinal or mark the seed for XOR scrambling, then runs a hashing
 * loop. That loop either falls through to KeyCheckFinal or returns early. An early return means
 * KeyCheckFinal, with its isConfirmed update and its fallback call, does not run for this call.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep10
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        seed %= (ulong)gpqfnm.wbdrwz(468);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        int state = gpqfnm.wbdrwz(5);
        while (dispatching)
        {
            state ^= gpqfnm.wbdrwz(1043);
            switch (state)
            {
                case 136:
                    if (seed % (ulong)gpqfnm.wbdrwz(470) >= (ulong)gpqfnm.wbdrwz(23))
                    {
                        dispatching = false;
                        break;
                    }
                    state = 0;
                    break;
                case 137:
                    // The seed is already below the divisor used above, so this test can only pass
                    // when its bound is smaller than that divisor. Passing it skips both the
                    // scramble and the hashing loop.
                    if (seed >= (ulong)gpqfnm.wbdrwz(469))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = 3;
                    break;
                case 138:
                    state = 1;
                    break;
                case 139:
                    scramble = true;
                    dispatching = false;
                    break;
                default:
                    state = gpqfnm.wbdrwz(5);
                    break;
            }
        }
        if (!skipToNext)
        {
            if (scramble)
            {
                seed ^= (ulong)gpqfnm.wbdrwz(471);
            }
            // Only this remainder feeds the hash. The possibly scrambled seed itself is what
            // KeyCheckFinal receives.
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(472);
            int step = gpqfam.nvnvnj(120);
            bool checking = true;
            while (checking)
            {
                step ^= gpqfnm.wbdrwz(1043);
                switch (step)
                {
                    case -147:
                        if ((hash.ToString() + gpqfnl.wbdrww(25617)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = -5;
                        break;
                    case -146:
                        // hash stays 0 until this case runs, so a length check reached earlier
                        // sees the one-character text "0".
                        hash = remainder.ToString(gpqfnl.wbdrww(25624)).GetHashCode();
                        step = IronXL.Range.ucnvql(114);
                        break;
                    case -145:
                        step = -28;
                        break;
                    case -144:
                        return;
                    default:
                        step = gpqfam.nvnvnj(120);
                        break;
                }
            }
        }
        KeyCheckFinal.Run(seed, licenseKey, product);
    }
}
