/*
 * Ninth link, from KeyCheckStep8 to KeyCheckStep10. It reduces the seed by its own modulo, walks a
 * negative-labelled state loop to choose between skipping, scrambling and plain continuation, and
 * then runs a hashing loop with positive labels. Only the break out of that loop, or the skip
 * path, reaches KeyCheckStep10. The return case stops the chain here.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep9
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        // From here on seed is below this divisor. Both the bound test and the scramble depend on
        // that reduced value.
        seed %= (ulong)gpqfnm.wbdrwz(463);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        int state = IronXL.Range.ucnvql(114);
        while (dispatching)
        {
            state ^= gpqfnm.wbdrwz(423);
            switch (state)
            {
                case -150:
                    if (seed >= (ulong)gpqfnm.wbdrwz(464))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = -25;
                    break;
                case -149:
                    if (seed % (ulong)gpqfnm.wbdrwz(465) >= (ulong)gpqfnm.wbdrwz(7))
                    {
                        dispatching = false;
                        break;
                    }
                    state = -31;
                    break;
                case -148:
                    // A pass-through case that sets state from another helper and lets the next
                    // XOR pick the following case.
                    state = gpqfam.nvnvnj(111);
                    break;
                case -147:
                    scramble = true;
                    dispatching = false;
                    break;
                default:
                    state = IronXL.Range.ucnvql(114);
                    break;
            }
        }
        if (!skipToNext)
        {
            if (scramble)
            {
                // XOR with this link's constant. Only seeds that reached the scramble case are
                // changed.
                seed ^= (ulong)gpqfnm.wbdrwz(466);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(467);
            int step = gpqfnm.wbdrwz(5);
            bool checking = true;
            while (checking)
            {
                step ^= gpqfnm.wbdrwz(766);
                switch (step)
                {
                    case 147:
                        if ((hash.ToString() + gpqfnl.wbdrww(25663)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = 1;
                        break;
                    case 148:
                        step = 3;
                        break;
                    case 149:
                        // The remainder, not the seed, is formatted and hashed, so seeds with the
                        // same remainder give the same hash.
                        hash = remainder.ToString(gpqfnl.wbdrww(25638)).GetHashCode();
                        step = gpqfnm.wbdrwz(7);
                        break;
                    case 150:
                        return;
                    default:
                        step = gpqfnm.wbdrwz(5);
                        break;
                }
            }
        }
        KeyCheckStep10.Run(seed, licenseKey, product);
    }
}
