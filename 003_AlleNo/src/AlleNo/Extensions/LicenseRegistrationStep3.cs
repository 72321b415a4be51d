/*
 * Third registration link, following the same pattern as the others. It reduces the seed and
 * chooses a route with a state loop whose start comes from mxpudc.jldwvn(41). For route 1 it XORs
 * the seed, and an inner loop may end the chain. A normal exit forwards the current seed, with the
 * key and context, to LicenseRegistrationStep4.Run.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseRegistrationStep3
    {
        internal static void Run(ulong seed, string key, mxpumu context)
        {
            var hash = 0;
            // This reduction bounds the seed by mxpuot.jvjini(275). If that table value were 0,
            // the modulo would throw DivideByZeroException before any routing.
            seed %= (ulong)mxpuot.jvjini(275);
            var route = 0;
            var state = mxpudc.jldwvn(41);
            while (route == 0)
            {
                state ^= mxpuot.jvjini(1100);
                switch (state)
                {
                    case -97:
                        // Route 2 is chosen when the seed's remainder by mxpuot.jvjini(277) is at
                        // least mxpuot.jvjini(4); otherwise the walk continues.
                        if (seed % (ulong)mxpuot.jvjini(277) >= (ulong)mxpuot.jvjini(4))
                            route = 2;
                        else
                            state = -55;
                        continue;
                    case -96:
                        if (seed >= (ulong)mxpuot.jvjini(276))
                            route = 3;
                        else
                            state = -12;
                        continue;
                    case -95:
                        state = mxpudc.jldwvn(43);
                        continue;
                    case -94:
                        route = 1;
                        continue;
                }

                state = mxpudc.jldwvn(41);
            }

            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(278);
                // The remainder feeds the hash below. It is taken after the optional XOR, so the
                // route decides which number is hashed.
                var remainder = seed % (ulong)mxpuot.jvjini(279);
                var forward = false;
                var inner = mxpuot.jvjini(1042);
                while (!forward)
                {
                    inner ^= mxpuot.jvjini(1096);
                    switch (inner)
                    {
                        case 93:
                            hash = remainder.ToString(mxpuos.jvjinf(29897)).GetHashCode();
                            inner = mxpuot.jvjini(13);
                            continue;
                        case 94:
                            inner = 59;
                            continue;
                        case 95:
                            if ((hash.ToString() + mxpuos.jvjinf(29899)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = 5;
                            continue;
                        case 96:
                            // Ends the registration chain here, with nothing further called.
                            return;
                    }

                    inner = mxpuot.jvjini(1042);
                }
            }

            LicenseRegistrationStep4.Run(seed, key, context);
        }
    }
}
