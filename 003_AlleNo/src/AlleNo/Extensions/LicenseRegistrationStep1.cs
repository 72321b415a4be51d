/*
 * First link of a registration chain, built like the check steps but returning nothing. Run
 * reduces the seed modulo a table value and chooses a route with an XOR-driven state loop. For
 * routes 1 and 2 it runs an inner loop over a hash of the seed remainder. A bare return in that
 * loop stops the chain, while a normal exit passes the seed, key and context to
 * LicenseRegistrationStep2.Run.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseRegistrationStep1
    {
        internal static void Run(ulong seed, string key, mxpumu context)
        {
            var hash = 0;
            seed %= (ulong)mxpuot.jvjini(265);
            var route = 0;
            var state = mxpuot.jvjini(561);
            while (route == 0)
            {
                state ^= mxpuot.jvjini(176);
                switch (state)
                {
                    case 106:
                        if (seed >= (ulong)mxpuot.jvjini(266))
                            route = 3;
                        else
                            state = 50;
                        continue;
                    case 107:
                        state = 53;
                        continue;
                    case 108:
                        if (seed % (ulong)mxpuot.jvjini(267) >= (ulong)mxpuot.jvjini(7))
                            route = 2;
                        else
                            state = mxpuot.jvjini(292);
                        continue;
                    case 109:
                        route = 1;
                        continue;
                }

                state = mxpuot.jvjini(561);
            }

            if (route != 3)
            {
                // Only route 1 changes the seed, by XOR with mxpuot.jvjini(268). Route 2 keeps the
                // reduced value, and route 3 skips the loop altogether.
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(268);
                var remainder = seed % (ulong)mxpuot.jvjini(269);
                var forward = false;
                var inner = mxpuot.jvjini(1081);
                while (!forward)
                {
                    inner ^= mxpuot.jvjini(1095);
                    switch (inner)
                    {
                        case 107:
                            // The exit condition compares the character count of the hash text
                            // plus a table string against mxpuot.jvjini(6).
                            if ((hash.ToString() + mxpuos.jvjinf(29984)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = mxpuot.jvjini(561);
                            continue;
                        case 108:
                            inner = 54;
                            continue;
                        case 109:
                            hash = remainder.ToString(mxpuos.jvjinf(29993)).GetHashCode();
                            inner = 49;
                            continue;
                        case 110:
                            // Returning here means step 2, and every step after it, is not called
                            // for this run.
                            return;
                    }

                    inner = mxpuot.jvjini(1081);
                }
            }

            LicenseRegistrationStep2.Run(seed, key, context);
        }
    }
}
