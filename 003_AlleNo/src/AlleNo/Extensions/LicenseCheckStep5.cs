/*
 * Fifth link in the chain of checks. It reduces the seed and picks a route with a state loop that
 * starts from mxpude.exucvn(49). Unless the route is 3, it may XOR the seed and run an inner loop
 * whose cases format a message, hash the seed remainder and test a string length. A normal exit
 * calls LicenseCheckStep6.Check and returns its outcome.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStep5
    {
        internal static bool Check(ulong seed, string key, mxpumu context, out string message)
        {
            var hash = 0;
            message = null;
            seed %= (ulong)mxpuot.jvjini(250);
            var route = 0;
            var state = mxpude.exucvn(49);
            while (route == 0)
            {
                // Mask and case values are all table lookups, so the table, not this code, sets
                // which case runs first. The route test compares the seed with mxpuot.jvjini(251)
                // and its remainder with mxpuot.jvjini(11).
                state ^= mxpuot.jvjini(141);
                switch (state)
                {
                    case -86:
                        state = -5;
                        continue;
                    case -85:
                        if (seed >= (ulong)mxpuot.jvjini(251))
                            route = 3;
                        else
                            state = IronXL.Options.LoadingOptions.lmiwxi(66);
                        continue;
                    case -84:
                        if (seed % (ulong)mxpuot.jvjini(252) >= (ulong)mxpuot.jvjini(11))
                            route = 2;
                        else
                            state = -4;
                        continue;
                    case -83:
                        route = 1;
                        continue;
                }

                state = mxpude.exucvn(49);
            }

            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(253);
                // The remainder is taken after any route 1 XOR, so the hashed value depends on the
                // route chosen above.
                var remainder = seed % (ulong)mxpuot.jvjini(254);
                var forward = false;
                var inner = mxpuot.jvjini(1084);
                while (!forward)
                {
                    inner ^= mxpuot.jvjini(525);
                    switch (inner)
                    {
                        case 94:
                            message.Substring(mxpuot.jvjini(0), message.Length - mxpuot.jvjini(1));
                            inner = 59;
                            continue;
                        case 95:
                            // For the exit test, the hash text joined with a table string must
                            // reach mxpuot.jvjini(6) characters. Shorter text sends the loop to
                            // another inner value.
                            if (string.Concat(hash.ToString(), mxpuos.jvjinf(30081)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = mxpuot.jvjini(1042);
                            continue;
                        case 96:
                            message = string.Format(mxpuos.jvjinf(30094), seed);
                            inner = 6;
                            continue;
                        case 97:
                            hash = remainder.ToString(mxpuos.jvjinf(30118)).GetHashCode();
                            inner = 7;
                            continue;
                        case 98:
                            inner = 58;
                            continue;
                        case 99:
                            // Returning here ends the chain with no call to step 6.
                            return mxpuot.jvjini(0) != 0;
                    }

                    inner = mxpuot.jvjini(1084);
                }
            }

            return LicenseCheckStep6.Check(seed, key, context, out message);
        }
    }
}
