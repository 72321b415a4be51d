/*
 * Seventh link, from KeyCheckStep6 to KeyCheckStep8. Its case labels are negative, so only
 * negative state values reach them. Otherwise it works like the other links: the first loop sets
 * skipToNext, scramble or neither, and the second hashes the remainder and tests the length of the
 * hash text, returning early on one path.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep7
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        seed %= (ulong)gpqfnm.wbdrwz(453);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        // The start value comes from a helper on IronXL.Range. The same call resets state in the
        // default case.
        int state = IronXL.Range.ucnvql(119);
        while (dispatching)
        {
            state ^= gpqfnm.wbdrwz(1092);
            switch (state)
            {
                case -142:
                    if (seed >= (ulong)gpqfnm.wbdrwz(454))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = -2;
                    break;
                case -141:
                    state = -7;
                    break;
                case -140:
                    // A seed passing this remainder test ends the loop unscrambled. Failing it
                    // keeps the loop running.
                    if (seed % (ulong)gpqfnm.wbdrwz(455) >= (ulong)gpqfnm.wbdrwz(23))
                    {
                        dispatching = false;
                        break;
                    }
                    state = IronXL.Range.ucnvql(98);
                    break;
                case -139:
                    scramble = true;
                    dispatching = false;
                    break;
                default:
                    state = IronXL.Range.ucnvql(119);
                    break;
            }
        }
        if (!skipToNext)
        {
            if (scramble)
            {
                // On the scramble path this XOR changes the seed before the remainder is taken and
                // before it is passed on.
                seed ^= (ulong)gpqfnm.wbdrwz(456);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(457);
            int step = IronXL.Range.ucnvql(98);
            bool checking = true;
            while (checking)
            {
                step ^= gpqfnm.wbdrwz(1094);
                switch (step)
                {
                    case -148:
                        // Breaking out here continues to KeyCheckStep8. The -145 case returns
                        // instead and ends the chain at this link.
                        if ((hash.ToString() + gpqfnl.wbdrww(25938)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = IronXL.WorkSheet.gvvdyv(107);
                        break;
                    case -147:
                        hash = remainder.ToString(gpqfnl.wbdrww(25933)).GetHashCode();
                        step = -2;
                        break;
                    case -146:
                        step = -4;
                        break;
                    case -145:
                        return;
                    default:
                        step = IronXL.Range.ucnvql(98);
                        break;
                }
            }
        }
        KeyCheckStep8.Run(seed, licenseKey, product);
    }
}
