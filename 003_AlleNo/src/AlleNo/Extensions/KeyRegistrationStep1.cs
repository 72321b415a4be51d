/*
 * This is the first link of a registration chain that passes the same seed, license key and
 * product through Step1 to Step4 and then to KeyRegistrationFinal. The step reduces the seed
 * modulo a looked-up value. A state loop then decides whether to skip, XOR the seed or leave it as
 * it is, and a second loop may hash a formatted remainder. Unless that second loop reaches its
 * return case, the possibly altered seed goes on to KeyRegistrationStep2.Run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyRegistrationStep1
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = 0;
        // The divisor is converted from int to long to ulong. A negative value therefore becomes a
        // number of at least 2^63, which leaves any smaller seed unchanged. A zero divisor throws
        // DivideByZeroException.
        seed %= (ulong)(long)gpqfnm.wbdrwz(950);
        bool skip = false;
        bool toggle = false;
        bool settled = false;
        int state = gpqfnm.wbdrwz(1003);
        // Each pass XORs state with one fixed value and switches on the result. The default case
        // restores the start value, so the XOR starts over on the next pass. The loop ends only
        // when a case sets settled.
        while (!settled)
        {
            state ^= gpqfnm.wbdrwz(1052);
            switch (state)
            {
                case 141:
                    state = 24;
                    break;
                case 142:
                    if (seed >= (ulong)(long)gpqfnm.wbdrwz(951))
                    {
                        // Setting skip bypasses the remainder and hash work below, but the seed
                        // still goes on to Step2.
                        skip = true;
                        settled = true;
                    }
                    else
                    {
                        state = 26;
                    }
                    break;
                case 143:
                    if (seed % (ulong)(long)gpqfnm.wbdrwz(869) >= (ulong)(long)gpqfnm.wbdrwz(28))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = gpqfnm.wbdrwz(8);
                    }
                    break;
                case 144:
                    toggle = true;
                    settled = true;
                    break;
                default:
                    state = gpqfnm.wbdrwz(1003);
                    break;
            }
        }
        if (!skip)
        {
            if (toggle)
            {
                // The int is converted straight to ulong, so a negative value sign-extends and
                // flips the high 32 bits of the seed as well.
                seed ^= (ulong)gpqfnm.wbdrwz(952);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(953);
            int step = gpqfnm.wbdrwz(0);
            bool forward = false;
            while (!forward)
            {
                step ^= gpqfnm.wbdrwz(1092);
                switch (step)
                {
                    case 138:
                        // This hash stays local. It feeds only the length test in the next case
                        // and is not passed to Step2.
                        hash = remainder.ToString(gpqfnl.wbdrww(31889)).GetHashCode();
                        step = 1;
                        break;
                    case 139:
                        // This counts the characters of the hash text plus a fragment. If hash has
                        // not yet been set it is still 0, which gives the text "0". Reaching the
                        // threshold sets forward, which ends the loop.
                        if (Enumerable.Count((hash.ToString() + gpqfnl.wbdrww(31891)).ToArray()) >= gpqfnm.wbdrwz(6))
                        {
                            forward = true;
                        }
                        else
                        {
                            step = 7;
                        }
                        break;
                    case 140:
                        step = gpqfnm.wbdrwz(4);
                        break;
                    case 141:
                        // Returning here stops the chain for this call, so neither the later steps
                        // nor gpqfkt.nbmwwm run.
                        return;
                    default:
                        step = gpqfnm.wbdrwz(0);
                        break;
                }
            }
        }
        KeyRegistrationStep2.Run(seed, licenseKey, product);
    }
}
