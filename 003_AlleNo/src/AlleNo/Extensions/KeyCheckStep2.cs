/*
 * Second link of the seed chain. It is called from KeyCheckStep1 and calls KeyCheckStep3 on every
 * path that does not return early. It works like its neighbours with its own constants: reduce the
 * seed by a modulo, let an XOR-driven state loop choose between skipping, plain continuation and
 * scrambling, then let a second XOR-driven loop hash the remainder and either stop the chain or
 * pass the seed on.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep2
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        seed %= (ulong)gpqfnm.wbdrwz(429);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        // state starts at a looked-up value and is XORed before its first test, so the first case
        // taken depends on both lookups.
        int state = gpqfam.nvnvnj(118);
        while (dispatching)
        {
            state ^= gpqfnm.wbdrwz(1094);
            switch (state)
            {
                case -138:
                    if (seed >= (ulong)gpqfnm.wbdrwz(430))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = -27;
                    break;
                case -137:
                    // A seed whose remainder reaches the threshold here ends the loop with neither
                    // flag set. It keeps its value and still goes through the hashing loop.
                    if (seed % (ulong)gpqfnm.wbdrwz(431) >= (ulong)gpqfnm.wbdrwz(4))
                    {
                        dispatching = false;
                        break;
                    }
                    state = -21;
                    break;
                case -136:
                    state = -22;
                    break;
                case -135:
                    scramble = true;
                    dispatching = false;
                    break;
                default:
                    state = gpqfam.nvnvnj(118);
                    break;
            }
        }
        if (!skipToNext)
        {
            if (scramble)
            {
                seed ^= (ulong)gpqfnm.wbdrwz(432);
            }
            // The remainder is formatted with a looked-up format string before hashing. The seed
            // passed on keeps its full reduced value.
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(433);
            int step = gpqfam.nvnvnj(115);
            bool checking = true;
            while (checking)
            {
                step ^= gpqfnm.wbdrwz(1089);
                switch (step)
                {
                    case -147:
                        if ((hash.ToString() + gpqfnl.wbdrww(26093)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = IronXL.Range.ucnvql(119);
                        break;
                    case -146:
                        step = -26;
                        break;
                    case -145:
                        hash = remainder.ToString(gpqfnl.wbdrww(26067)).GetHashCode();
                        step = -27;
                        break;
                    case -144:
                        return;
                    default:
                        step = gpqfam.nvnvnj(115);
                        break;
                }
            }
        }
        KeyCheckStep3.Run(seed, licenseKey, product);
    }
}
