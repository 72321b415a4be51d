/*
 * Last registration link. After the usual seed reduction, route choice and optional inner loop, a
 * normal exit hands the seed, key and context to mxpuff.tnqsql instead of another step. An early
 * return from the inner loop skips that call. It therefore runs only when every link before it has
 * fallen through.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseRegistrationStep5
    {
        internal static void Run(ulong seed, string key, mxpumu context)
        {
            var hash = 0;
            // The seed arriving here has passed through four earlier reductions and up to four
            // XORs. This modulus narrows it once more.
            seed %= (ulong)mxpuot.jvjini(284);
            var route = 0;
            var state = mxpuot.jvjini(6);
            while (route == 0)
            {
                state ^= mxpuot.jvjini(1099);
                switch (state)
                {
                    case 103:
                        if (seed % (ulong)mxpuot.jvjini(286) >= (ulong)mxpuot.jvjini(23))
                            route = 2;
                        else
                            state = mxpuot.jvjini(0);
                        continue;
                    case 104:
                        state = 2;
                        continue;
                    case 105:
                        if (seed >= (ulong)mxpuot.jvjini(285))
                            route = 3;
                        else
                            state = 13;
                        continue;
                    case 106:
                        route = 1;
                        continue;
                }

                state = mxpuot.jvjini(6);
            }

            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)mxpuot.jvjini(287);
                // The remainder is computed after any route 1 XOR and is used only through its
                // hash.
                var remainder = seed % (ulong)mxpuot.jvjini(89);
                var forward = false;
                var inner = mxpude.exucvn(50);
                while (!forward)
                {
                    inner ^= mxpuot.jvjini(257);
                    switch (inner)
                    {
                        case -96:
                            if ((hash.ToString() + mxpuos.jvjinf(29850)).ToArray().Count() >= mxpuot.jvjini(6))
                                forward = true;
                            else
                                inner = -8;
                            continue;
                        case -95:
                            inner = -6;
                            continue;
                        case -94:
                            hash = remainder.ToString(mxpuos.jvjinf(29875)).GetHashCode();
                            inner = -5;
                            continue;
                        case -93:
                            // Returns without calling mxpuff.tnqsql.
                            return;
                    }

                    inner = mxpude.exucvn(50);
                }
            }

            // Receives the seed after all five reductions and any XORs, together with the original
            // key and context.
            mxpuff.tnqsql(seed, key, context);
        }
    }
}
