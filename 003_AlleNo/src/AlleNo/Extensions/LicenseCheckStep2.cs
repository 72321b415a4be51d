/*
 * Second link of the chain of checks, with the same shape as the first but its own table indexes
 * and masks. The incoming seed is reduced again and a state loop picks a route. On routes other
 * than 3 the seed may be XORed and an inner loop run, which either returns directly or falls
 * through. Falling through hands the current seed, key and context to LicenseCheckStep3.Check, and
 * its result and message become this step's.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStep2
    {
        internal static bool Check(ulong seed, string key, mxpumu context, out string message)
        {
            var hash = 0;
            message = null;
            // Reducing modulo a fresh table value keeps the seed below that value. Both the
            // comparison against mxpuot.jvjini(238) and the later remainder work on this reduced
            // number.
            seed %= (ulong)mxpuot.jvjini(237);
            var route = 0;
            var state = mxpude.exucvn(54);
            while (route == 0)
            {
                state ^= mxpuot.jvjini(1016);
                switch (state)
                {
                    case -88:
                        if (seed >= (ulong)mxpuot.jvjini(238))
                            route = 3;
                        else
                            state = mxpude.exucvn(50);
                        continue;
                    case -87:
                        if (seed % (ulong)mxpuot.jvjini(239) >= (ulong)mxpuot.jvjini(25))
                            route = 2;
                        else
                            state = -5;
                        continue;
                    case -86:
                        state = -6;
                        continue;
                    case -85:
                        route = 1;
                        continue;
                }

                // Reached only when the XORed state matches no case, since every case ends in
                // continue. It restarts the walk from the same start value.
                state = mxpude.exucvn(54);
            }

            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(143);
                var remainder = seed % (ulong)mxpuot.jvjini(240);
                var forward = false;
                var inner = mxpunn.ragjyl(96);
                while (!forward)
                {
                    inner ^= mxpuot.jvjini(387);
                    switch (inner)
                    {
                        case -90:
                            hash = remainder.ToString(mxpuos.jvjinf(29750)).GetHashCode();
                            inner = -55;
                            continue;
                        case -89:
                            message.Substring(mxpuot.jvjini(0), message.Length - mxpuot.jvjini(1));
                            inner = -54;
                            continue;
                        case -88:
                            if (string.Concat(hash.ToString(), mxpuos.jvjinf(29752)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = -56;
                            continue;
                        case -87:
                            message = string.Format(mxpuos.jvjinf(29729), seed);
                            inner = -58;
                            continue;
                        case -86:
                            inner = mxpudc.jldwvn(41);
                            continue;
                        case -85:
                            // Ends the chain early, so no later step runs and message keeps
                            // whatever value it last received. The returned flag is just whether
                            // mxpuot.jvjini(0) is nonzero.
                            return mxpuot.jvjini(0) != 0;
                    }

                    inner = mxpunn.ragjyl(96);
                }
            }

            return LicenseCheckStep3.Check(seed, key, context, out message);
        }
    }
}
