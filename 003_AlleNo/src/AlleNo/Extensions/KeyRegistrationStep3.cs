/*
 * This is the third registration link. It reduces the seed and runs a settle loop whose start
 * state comes from IronXL.Range.ucnvql. That loop sets skip, sets toggle, or settles with neither.
 * When skip is not set, the seed may be XORed and a remainder is formatted, hashed and
 * length-tested in a second loop, which can return early. If neither loop returns, the current
 * seed goes on to KeyRegistrationStep4.Run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyRegistrationStep3
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = 0;
        // This is the same int-to-long-to-ulong conversion as in the other steps: a negative value
        // acts as a divisor of at least 2^63, and zero throws.
        seed %= (ulong)(long)gpqfnm.wbdrwz(959);
        bool skip = false;
        bool toggle = false;
        bool settled = false;
        // This loop has no exit except the settled flag. Each default hit reloads this start value
        // before the next XOR.
        int state = IronXL.Range.ucnvql(97);
        while (!settled)
        {
            state ^= gpqfnm.wbdrwz(1094);
            switch (state)
            {
                case -150:
                    // If the remainder reaches the threshold, the loop settles with neither flag
                    // set. Otherwise the literal -1 is stored and is XORed again on the next pass.
                    if (seed % (ulong)(long)gpqfnm.wbdrwz(748) >= (ulong)(long)gpqfnm.wbdrwz(8))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = -1;
                    }
                    break;
                case -149:
                    state = -7;
                    break;
                case -148:
                    if (seed >= (ulong)(long)gpqfnm.wbdrwz(960))
                    {
                        // Setting skip here jumps straight to Step4 with the reduced seed.
                        skip = true;
                        settled = true;
                    }
                    else
                    {
                        state = -8;
                    }
                    break;
                case -147:
                    toggle = true;
                    settled = true;
                    break;
                default:
                    state = IronXL.Range.ucnvql(97);
                    break;
            }
        }
        if (!skip)
        {
            if (toggle)
            {
                // This XOR happens only when toggle was set. It changes the seed that Step4 and
                // Final receive.
                seed ^= (ulong)gpqfnm.wbdrwz(961);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(962);
            int step = IronXL.Range.ucnvql(119);
            bool forward = false;
            while (!forward)
            {
                step ^= gpqfnm.wbdrwz(1096);
                switch (step)
                {
                    case -151:
                        // The test counts characters of the hash text plus a fragment. forward
                        // ends the loop and lets control reach Step4.
                        if (Enumerable.Count((hash.ToString() + gpqfnl.wbdrww(31862)).ToArray()) >= gpqfnm.wbdrwz(6))
                        {
                            forward = true;
                        }
                        else
                        {
                            step = -1;
                        }
                        break;
                    case -150:
                        step = -7;
                        break;
                    case -149:
                        // The remainder is formatted with a looked-up format string before
                        // hashing, so the format decides which text gets hashed.
                        hash = remainder.ToString(gpqfnl.wbdrww(31869)).GetHashCode();
                        step = -6;
                        break;
                    case -148:
                        // Returning here skips Step4 and KeyRegistrationFinal for this call.
                        return;
                    default:
                        step = IronXL.Range.ucnvql(119);
                        break;
                }
            }
        }
        KeyRegistrationStep4.Run(seed, licenseKey, product);
    }
}
