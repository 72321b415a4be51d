/*
 * Fourth link of the chain, following the same pattern as the earlier steps. It reduces the seed
 * modulo a table value, then runs a state loop driven by XOR masks that chooses a route. For route
 * 1 it XORs the seed, and it runs an inner loop that can return a verdict of its own. A normal
 * exit from the inner loop passes control and the current seed to LicenseCheckStep5.Check.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStep4
    {
        internal static bool Check(ulong seed, string key, mxpumu context, out string message)
        {
            var hash = 0;
            message = null;
            // The ulong modulo keeps the result in 0 to m−1 for a table value m; for example, a
            // seed of 1000 with m = 300 gives 100. This reduced seed is what is compared and
            // forwarded.
            seed %= (ulong)mxpuot.jvjini(246);
            var route = 0;
            var state = mxpuot.jvjini(36);
            while (route == 0)
            {
                state ^= mxpuot.jvjini(428);
                switch (state)
                {
                    case 86:
                        if (seed % (ulong)mxpuot.jvjini(159) >= (ulong)mxpuot.jvjini(28))
                            route = 2;
                        else
                            state = 15;
                        continue;
                    case 87:
                        state = mxpuot.jvjini(1);
                        continue;
                    case 88:
                        if (seed >= (ulong)mxpuot.jvjini(247))
                            route = 3;
                        else
                            state = 0;
                        continue;
                    case 89:
                        route = 1;
                        continue;
                }

                state = mxpuot.jvjini(36);
            }

            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(248);
                var remainder = seed % (ulong)mxpuot.jvjini(249);
                var forward = false;
                var inner = mxpuot.jvjini(11);
                while (!forward)
                {
                    // The inner dispatch mirrors the outer one. Each case continues with a new
                    // inner value, and only an unmatched value is reset to mxpuot.jvjini(11).
                    inner ^= mxpuot.jvjini(141);
                    switch (inner)
                    {
                        case 86:
                            message.Substring(mxpuot.jvjini(0), message.Length - mxpuot.jvjini(1));
                            inner = 10;
                            continue;
                        case 87:
                            if (string.Concat(hash.ToString(), mxpuos.jvjinf(30180)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = 9;
                            continue;
                        case 88:
                            // The message is built from a table format string with the current
                            // seed as its argument. It therefore reflects any route 1 XOR applied
                            // above.
                            message = string.Format(mxpuos.jvjinf(30189), seed);
                            inner = 7;
                            continue;
                        case 89:
                            hash = remainder.ToString(mxpuos.jvjinf(30108)).GetHashCode();
                            inner = 6;
                            continue;
                        case 90:
                            inner = 11;
                            continue;
                        case 91:
                            return mxpuot.jvjini(0) != 0;
                    }

                    inner = mxpuot.jvjini(11);
                }
            }

            return LicenseCheckStep5.Check(seed, key, context, out message);
        }
    }
}
