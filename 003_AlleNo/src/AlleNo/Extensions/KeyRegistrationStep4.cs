/*
 * This is the last numbered registration link. Like the earlier steps, it reduces the seed,
 * settles on skip, toggle or neither in one XOR-driven loop, and then may run a format-hash-length
 * loop. Its successor is KeyRegistrationFinal.Run, which receives the seed after any XOR applied
 * here. A return inside the second loop means Final, and with it the call to gpqfkt.nbmwwm, does
 * not run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyRegistrationStep4
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = 0;
        // A zero divisor throws DivideByZeroException here. A negative one becomes at least 2^63
        // and leaves smaller seeds unchanged.
        seed %= (ulong)(long)gpqfnm.wbdrwz(963);
        bool skip = false;
        bool toggle = false;
        bool settled = false;
        // The start state is looked up through gpqfam.nvnvnj. The default case returns to it
        // whenever the XOR result is unmatched.
        int state = gpqfam.nvnvnj(120);
        while (!settled)
        {
            state ^= gpqfnm.wbdrwz(1043);
            switch (state)
            {
                case -148:
                    // This checks the remainder modulo one looked-up value against another.
                    // Reaching the threshold settles with both flags false.
                    if (seed % (ulong)(long)gpqfnm.wbdrwz(965) >= (ulong)(long)gpqfnm.wbdrwz(23))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = -28;
                    }
                    break;
                case -147:
                    state = -26;
                    break;
                case -146:
                    if (seed >= (ulong)(long)gpqfnm.wbdrwz(964))
                    {
                        // Skipping still calls KeyRegistrationFinal, only without the XOR and the
                        // hash loop.
                        skip = true;
                        settled = true;
                    }
                    else
                    {
                        state = gpqfam.nvnvnj(115);
                    }
                    break;
                case -145:
                    toggle = true;
                    settled = true;
                    break;
                default:
                    state = gpqfam.nvnvnj(120);
                    break;
            }
        }
        if (!skip)
        {
            if (toggle)
            {
                // A sign-extended negative int also flips the high bits of the seed that
                // KeyRegistrationFinal will then offset by the millisecond.
                seed ^= (ulong)gpqfnm.wbdrwz(966);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(577);
            int step = IronXL.Range.ucnvql(110);
            bool forward = false;
            while (!forward)
            {
                step ^= gpqfnm.wbdrwz(1092);
                switch (step)
                {
                    case -141:
                        // The hash of the formatted remainder is kept local. Only its decimal text
                        // length is tested.
                        hash = remainder.ToString(gpqfnl.wbdrww(31848)).GetHashCode();
                        step = -2;
                        break;
                    case -140:
                        // The test counts characters of the hash text plus a fragment. Reaching
                        // the looked-up threshold sets forward and exits the loop.
                        if (Enumerable.Count((hash.ToString() + gpqfnl.wbdrww(31850)).ToArray()) >= gpqfnm.wbdrwz(6))
                        {
                            forward = true;
                        }
                        else
                        {
                            step = -4;
                        }
                        break;
                    case -139:
                        step = IronXL.Range.ucnvql(98);
                        break;
                    case -138:
                        // This return ends the chain before KeyRegistrationFinal.
                        return;
                    default:
                        step = IronXL.Range.ucnvql(110);
                        break;
                }
            }
        }
        KeyRegistrationFinal.Run(seed, licenseKey, product);
    }
}
