/*
 * Second registration link, which narrows the seed with its own modulus. A state loop starting at
 * mxpude.exucvn(50) picks a route. Unless the route is 3, it may XOR the seed and run an inner
 * loop that hashes the remainder and tests a string length. That loop either returns, ending the
 * chain, or exits and calls LicenseRegistrationStep3.Run.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseRegistrationStep2
    {
        internal static void Run(ulong seed, string key, mxpumu context)
        {
            var hash = 0;
            seed %= (ulong)mxpuot.jvjini(270);
            var route = 0;
            var state = mxpude.exucvn(50);
            while (route == 0)
            {
                // A case either sets route, which ends the loop at the next check, or sets a new
                // state and continues. Only values with no case fall to the reset at the bottom.
                state ^= mxpuot.jvjini(1096);
                switch (state)
                {
                    case -101:
                        state = -2;
                        continue;
                    case -100:
                        if (seed >= (ulong)mxpuot.jvjini(271))
                            route = 3;
                        else
                            state = -8;
                        continue;
                    case -99:
                        if (seed % (ulong)mxpuot.jvjini(272) >= (ulong)mxpuot.jvjini(7))
                            route = 2;
                        else
                            state = mxpunh.ejbgxv(58);
                        continue;
                    case -98:
                        route = 1;
                        continue;
                }

                state = mxpude.exucvn(50);
            }

            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(273);
                var remainder = seed % (ulong)mxpuot.jvjini(274);
                var forward = false;
                var inner = mxpude.exucvn(50);
                while (!forward)
                {
                    inner ^= mxpuot.jvjini(387);
                    switch (inner)
                    {
                        case -104:
                            // hash is read only by the length test. Its digits depend on the
                            // runtime's string hashing, so only the length of its text affects the
                            // exit.
                            hash = remainder.ToString(mxpuos.jvjinf(30418)).GetHashCode();
                            inner = mxpude.exucvn(54);
                            continue;
                        case -103:
                            if ((hash.ToString() + mxpuos.jvjinf(30428)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = -6;
                            continue;
                        case -102:
                            inner = -5;
                            continue;
                        case -101:
                            return;
                    }

                    inner = mxpude.exucvn(50);
                }
            }

            LicenseRegistrationStep3.Run(seed, key, context);
        }
    }
}
