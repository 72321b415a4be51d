/*
 * Third link in the chain of checks, which reduces the seed once more. It runs a state loop whose
 * start value comes from IronXL.Options.LoadingOptions.lmiwxi and whose cases set a route. Unless
 * the route is 3, it may XOR the seed and run an inner loop over a hash of the seed remainder.
 * When that loop exits normally, the seed, key and context continue to LicenseCheckStep4.Check,
 * whose result and message are returned.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStep3
    {
        internal static bool Check(ulong seed, string key, mxpumu context, out string message)
        {
            var hash = 0;
            message = null;
            seed %= (ulong)mxpuot.jvjini(241);
            var route = 0;
            var state = IronXL.Options.LoadingOptions.lmiwxi(82);
            while (route == 0)
            {
                state ^= mxpuot.jvjini(1093);
                switch (state)
                {
                    case -91:
                        state = mxpunn.ragjyl(87);
                        continue;
                    case -90:
                        if (seed % (ulong)mxpuot.jvjini(243) >= (ulong)mxpuot.jvjini(28))
                            route = 2;
                        else
                            state = -6;
                        continue;
                    case -89:
                        if (seed >= (ulong)mxpuot.jvjini(242))
                            route = 3;
                        else
                            state = -12;
                        continue;
                    case -88:
                        route = 1;
                        continue;
                }

                state = IronXL.Options.LoadingOptions.lmiwxi(82);
            }

            // Route 3 bypasses the inner work entirely, so the seed reaches step 4 exactly as
            // reduced above. Route 2 leaves the seed as reduced but still runs the loop.
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(244);
                var remainder = seed % (ulong)mxpuot.jvjini(245);
                var forward = false;
                var inner = mxpunn.ragjyl(91);
                while (!forward)
                {
                    inner ^= mxpuot.jvjini(387);
                    switch (inner)
                    {
                        case -82:
                            message = string.Format(mxpuos.jvjinf(30163), seed);
                            inner = -45;
                            continue;
                        case -81:
                            inner = -50;
                            continue;
                        case -80:
                            // The remainder is formatted with a table format string and hashed
                            // with string.GetHashCode. On runtimes that randomize string hashing
                            // the digits can differ between runs, so only the length of the text
                            // matters to the exit test below.
                            hash = remainder.ToString(mxpuos.jvjinf(30156)).GetHashCode();
                            inner = mxpunn.ragjyl(85);
                            continue;
                        case -79:
                            if (string.Concat(hash.ToString(), mxpuos.jvjinf(30199)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = -49;
                            continue;
                        case -78:
                            message.Substring(mxpuot.jvjini(0), message.Length - mxpuot.jvjini(1));
                            inner = -46;
                            continue;
                        case -77:
                            // This return skips step 4 and leaves message as set so far, which may
                            // be null.
                            return mxpuot.jvjini(0) != 0;
                    }

                    inner = mxpunn.ragjyl(91);
                }
            }

            return LicenseCheckStep4.Check(seed, key, context, out message);
        }
    }
}
