/*
 * Sixth link, passing the seed from KeyCheckStep5 to KeyCheckStep7. The modulo bounds the seed,
 * and an XOR-dispatched state loop picks skip, scramble or neither. A second loop moves between
 * storing a hash of the remainder's text and testing the length of the hash text. It ends by
 * breaking out to KeyCheckStep7 or by returning.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep6
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        seed %= (ulong)gpqfnm.wbdrwz(448);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        int state = gpqfnm.wbdrwz(74);
        while (dispatching)
        {
            state ^= gpqfnm.wbdrwz(1097);
            switch (state)
            {
                // Cases are listed by value, not by the order they run. This remainder test may
                // come before or after the bound test, depending on the XOR results.
                case 142:
                    if (seed % (ulong)gpqfnm.wbdrwz(450) >= (ulong)gpqfnm.wbdrwz(11))
                    {
                        dispatching = false;
                        break;
                    }
                    state = 1;
                    break;
                case 143:
                    if (seed >= (ulong)gpqfnm.wbdrwz(449))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = gpqfnm.wbdrwz(748);
                    break;
                case 144:
                    state = 0;
                    break;
                case 145:
                    scramble = true;
                    dispatching = false;
                    break;
                default:
                    state = gpqfnm.wbdrwz(74);
                    break;
            }
        }
        if (!skipToNext)
        {
            if (scramble)
            {
                // The scramble constant is this link's own lookup, so each link changes the seed
                // differently.
                seed ^= (ulong)gpqfnm.wbdrwz(451);
            }
            // Remainder of the possibly scrambled seed under another divisor.
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(452);
            int step = gpqfnm.wbdrwz(0);
            bool checking = true;
            while (checking)
            {
                step ^= gpqfnm.wbdrwz(766);
                switch (step)
                {
                    case 149:
                        step = 2;
                        break;
                    case 150:
                        if ((hash.ToString() + gpqfnl.wbdrww(25956)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = gpqfnm.wbdrwz(33);
                        break;
                    case 151:
                        // Overwrites hash each time it runs. Repeated visits hash the same
                        // remainder text and store the same value.
                        hash = remainder.ToString(gpqfnl.wbdrww(25966)).GetHashCode();
                        step = 1;
                        break;
                    case 152:
                        return;
                    default:
                        step = gpqfnm.wbdrwz(0);
                        break;
                }
            }
        }
        KeyCheckStep7.Run(seed, licenseKey, product);
    }
}
