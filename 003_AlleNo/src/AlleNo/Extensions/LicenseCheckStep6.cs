/*
 * Sixth link of the chain, which reduces the seed modulo mxpuot.jvjini(255). A state loop
 * beginning at mxpunn.ragjyl(97) sets one of three routes. For routes 1 and 2 an inner loop runs
 * over the remainder of the possibly XORed seed. That loop either returns a result directly,
 * skipping the rest of the chain, or exits and lets LicenseCheckStep7.Check decide the result and
 * message.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStep6
    {
        internal static bool Check(ulong seed, string key, mxpumu context, out string message)
        {
            var hash = 0;
            message = null;
            seed %= (ulong)mxpuot.jvjini(255);
            var route = 0;
            var state = mxpunn.ragjyl(97);
            while (route == 0)
            {
                // State changes only through this XOR and the case assignments. Because each case
                // ends in continue, control comes back here before route is tested again, and a
                // route that has been set ends the loop at that test.
                state ^= mxpuot.jvjini(1096);
                switch (state)
                {
                    case -104:
                        state = -3;
                        continue;
                    case -103:
                        if (seed % (ulong)mxpuot.jvjini(257) >= (ulong)mxpuot.jvjini(7))
                            route = 2;
                        else
                            state = mxpude.exucvn(40);
                        continue;
                    case -102:
                        if (seed >= (ulong)mxpuot.jvjini(256))
                            route = 3;
                        else
                            state = -4;
                        continue;
                    case -101:
                        route = 1;
                        continue;
                }

                state = mxpunn.ragjyl(97);
            }

            if (route != 3)
            {
                // Only route 1 XORs the seed with mxpuot.jvjini(100). The altered seed is what the
                // remainder, the message and step 7 all receive.
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(100);
                var remainder = seed % (ulong)mxpuot.jvjini(258);
                var forward = false;
                var inner = IronXL.Options.LoadingOptions.lmiwxi(66);
                while (!forward)
                {
                    inner ^= mxpuot.jvjini(428);
                    switch (inner)
                    {
                        case -87:
                            inner = mxpunn.ragjyl(97);
                            continue;
                        case -86:
                            message = string.Format(mxpuos.jvjinf(30037), seed);
                            inner = -6;
                            continue;
                        case -85:
                            hash = remainder.ToString(mxpuos.jvjinf(30020)).GetHashCode();
                            inner = -5;
                            continue;
                        case -84:
                            message.Substring(mxpuot.jvjini(0), message.Length - mxpuot.jvjini(1));
                            inner = -8;
                            continue;
                        case -83:
                            // Leaving by forward = true, rather than returning, is what keeps the
                            // chain going to step 7.
                            if (string.Concat(hash.ToString(), mxpuos.jvjinf(30022)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = -4;
                            continue;
                        case -82:
                            return mxpuot.jvjini(0) != 0;
                    }

                    inner = IronXL.Options.LoadingOptions.lmiwxi(66);
                }
            }

            return LicenseCheckStep7.Check(seed, key, context, out message);
        }
    }
}
