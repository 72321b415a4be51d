/*
 * Fourth registration link, which repeats the reduce, route and inner-loop sequence with its own
 * table indexes and masks. Routes 1 and 2 run the inner loop, which hashes the seed remainder and
 * either returns or exits on a length test. After a normal exit, or directly for route 3, the
 * seed, key and context go to LicenseRegistrationStep5.Run.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseRegistrationStep4
    {
        internal static void Run(ulong seed, string key, mxpumu context)
        {
            var hash = 0;
            seed %= (ulong)mxpuot.jvjini(280);
            var route = 0;
            var state = mxpude.exucvn(51);
            while (route == 0)
            {
                state ^= mxpuot.jvjini(568);
                switch (state)
                {
                    case -107:
                        state = -14;
                        continue;
                    case -106:
                        if (seed % (ulong)mxpuot.jvjini(184) >= (ulong)mxpuot.jvjini(5))
                            route = 2;
                        else
                            state = mxpunn.ragjyl(97);
                        continue;
                    case -105:
                        // Route 3 is chosen when the reduced seed is at least mxpuot.jvjini(281),
                        // which skips both the XOR and the inner loop.
                        if (seed >= (ulong)mxpuot.jvjini(281))
                            route = 3;
                        else
                            state = -15;
                        continue;
                    case -104:
                        route = 1;
                        continue;
                }

                state = mxpude.exucvn(51);
            }

            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(282);
                var remainder = seed % (ulong)mxpuot.jvjini(283);
                var forward = false;
                var inner = mxpudc.jldwvn(37);
                while (!forward)
                {
                    // The inner state is XORed with mxpuot.jvjini(1096) on each pass. Unmatched
                    // values reset it to mxpudc.jldwvn(37).
                    inner ^= mxpuot.jvjini(1096);
                    switch (inner)
                    {
                        case -107:
                            inner = -16;
                            continue;
                        case -106:
                            hash = remainder.ToString(mxpuos.jvjinf(29947)).GetHashCode();
                            inner = -14;
                            continue;
                        case -105:
                            // Leaving with forward = true is the only path from the inner loop to
                            // step 5.
                            if ((hash.ToString() + mxpuos.jvjinf(29844)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = -3;
                            continue;
                        case -104:
                            // This early exit skips step 5 and the final call.
                            return;
                    }

                    inner = mxpudc.jldwvn(37);
                }
            }

            LicenseRegistrationStep5.Run(seed, key, context);
        }
    }
}
