/*
 * Seventh link of the chain and the last before LicenseCheckStep8. It repeats the earlier pattern
 * of reducing the seed and choosing a route through an XOR-driven state loop. It may then XOR the
 * seed and run an inner loop that hashes the remainder, formats a message and tests a length. The
 * inner loop either returns its own flag or exits, so that step 8 receives the current seed, key
 * and context.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStep7
    {
        internal static bool Check(ulong seed, string key, mxpumu context, out string message)
        {
            var hash = 0;
            message = null;
            // Each step applies its own modulus to the seed it was given. The value reaching step
            // 8 has therefore been reduced seven times and possibly XORed along the way.
            seed %= (ulong)mxpuot.jvjini(259);
            var route = 0;
            var state = mxpuot.jvjini(402);
            while (route == 0)
            {
                state ^= mxpuot.jvjini(581);
                switch (state)
                {
                    case 107:
                        if (seed >= (ulong)mxpuot.jvjini(260))
                            route = 3;
                        else
                            state = 48;
                        continue;
                    case 108:
                        state = mxpuot.jvjini(49);
                        continue;
                    case 109:
                        if (seed % (ulong)mxpuot.jvjini(261) >= (ulong)mxpuot.jvjini(28))
                            route = 2;
                        else
                            state = 51;
                        continue;
                    case 110:
                        route = 1;
                        continue;
                }

                state = mxpuot.jvjini(402);
            }

            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(262);
                var remainder = seed % (ulong)mxpuot.jvjini(263);
                var forward = false;
                var inner = mxpunn.ragjyl(99);
                while (!forward)
                {
                    // The inner value starts at mxpunn.ragjyl(99) and is XORed with
                    // mxpuot.jvjini(1097) on each pass. Unmatched results reset it to that start.
                    inner ^= mxpuot.jvjini(1097);
                    switch (inner)
                    {
                        case -94:
                            message.Substring(mxpuot.jvjini(0), message.Length - mxpuot.jvjini(1));
                            inner = -50;
                            continue;
                        case -93:
                            inner = -54;
                            continue;
                        case -92:
                            hash = remainder.ToString(mxpuos.jvjinf(30071)).GetHashCode();
                            inner = -52;
                            continue;
                        case -91:
                            if (string.Concat(hash.ToString(), mxpuos.jvjinf(30065)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = -49;
                            continue;
                        case -90:
                            // Format fills the table string with the seed as its single argument.
                            message = string.Format(mxpuos.jvjinf(30054), seed);
                            inner = mxpudc.jldwvn(41);
                            continue;
                        case -89:
                            return mxpuot.jvjini(0) != 0;
                    }

                    inner = mxpunn.ragjyl(99);
                }
            }

            return LicenseCheckStep8.Check(seed, key, context, out message);
        }
    }
}
