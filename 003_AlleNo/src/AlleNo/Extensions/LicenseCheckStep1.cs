/*
 * Forms one link in a chain of checks on a key and context. Check reduces the seed by a modulus
 * taken from the mxpuot.jvjini table and lets a state machine choose a route. It may then run an
 * inner loop that can end the chain with its own return value. Otherwise the seed, key and context
 * go on to LicenseCheckStep2.Check, whose result and message are returned as they are.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStep1
    {
        internal static bool Check(ulong seed, string key, mxpumu context, out string message)
        {
            var hash = 0;
            message = null;
            seed %= (ulong)mxpuot.jvjini(232);
            var route = 0;
            var state = mxpuot.jvjini(986);
            // Each pass XORs state with a mask and switches on the result. A case that sets route
            // ends the loop. A case that assigns a new state continues past the reset. Only a
            // value that matches no case is reset to the start value.
            while (route == 0)
            {
                state ^= mxpuot.jvjini(1093);
                switch (state)
                {
                    case 95:
                        state = 13;
                        continue;
                    case 96:
                        if (seed >= (ulong)mxpuot.jvjini(233))
                            route = 3;
                        else
                            state = 51;
                        continue;
                    case 97:
                        if (seed % (ulong)mxpuot.jvjini(234) >= (ulong)mxpuot.jvjini(6))
                            route = 2;
                        else
                            state = mxpuot.jvjini(34);
                        continue;
                    case 98:
                        route = 1;
                        continue;
                }

                state = mxpuot.jvjini(986);
            }

            // Route 3 forwards the reduced seed untouched. Route 1 first XORs the seed with
            // another table value, and routes 1 and 2 both run the inner loop.
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(235);
                var remainder = seed % (ulong)mxpuot.jvjini(236);
                var forward = false;
                var inner = mxpuot.jvjini(35);
                while (!forward)
                {
                    inner ^= mxpuot.jvjini(176);
                    switch (inner)
                    {
                        case 80:
                            // This counts characters, not bytes. The loop exits to step 2 once the
                            // hash text plus a table string is at least mxpuot.jvjini(6)
                            // characters long.
                            if (string.Concat(hash.ToString(), mxpuos.jvjinf(29716)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = 15;
                            continue;
                        case 81:
                            message = string.Format(mxpuos.jvjinf(29722), seed);
                            inner = 10;
                            continue;
                        case 82:
                            hash = remainder.ToString(mxpuos.jvjinf(29706)).GetHashCode();
                            inner = 14;
                            continue;
                        case 83:
                            inner = 13;
                            continue;
                        case 84:
                            message.Substring(mxpuot.jvjini(0), message.Length - mxpuot.jvjini(1));
                            inner = mxpuot.jvjini(28);
                            continue;
                        case 85:
                            return mxpuot.jvjini(0) != 0;
                    }

                    inner = mxpuot.jvjini(35);
                }
            }

            return LicenseCheckStep2.Check(seed, key, context, out message);
        }
    }
}
