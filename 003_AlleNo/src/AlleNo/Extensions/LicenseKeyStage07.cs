/*
 * Carries out the LicenseKeyStage07 step of the stage chain, between LicenseKeyStage06 and
 * LicenseKeyStage08. The seed is reduced. A first state loop, dispatched by XOR with a key, either
 * forwards immediately or exits with or without setting the scramble flag. After the optional XOR,
 * a second loop computes a hash of the remainder text and forwards when the hash text plus a
 * suffix is long enough, or returns otherwise.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage07
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // Every comparison and any forwarded value after this line come from the reduced seed.
            seed %= (ulong)jheidn.nbvwjx(913);

            bool routed = false;
            bool scramble = false;
            int state = jhehzz.flsqod(114);
            // Unmatched state values fall to default and restart. The loop leaves only through
            // routed or a forward-and-return.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(955);
                switch (state)
                {
                    case -113:
                        // Passing this test ends the loop without a scramble. Failing it assigns
                        // another state.
                        if (seed % (ulong)jheidn.nbvwjx(915) >= (ulong)jheidn.nbvwjx(33))
                            routed = true;
                        else
                            state = jhehqi.osboro(82);
                        break;
                    case -112:
                        state = -22;
                        break;
                    case -111:
                        // A large enough reduced seed goes straight to LicenseKeyStage08 without
                        // scrambling.
                        if (seed >= (ulong)jheidn.nbvwjx(914))
                        {
                            LicenseKeyStage08.Check(seed, licenseKey, product);
                            return;
                        }
                        state = -11;
                        break;
                    case -110:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jhehzz.flsqod(114);
                        break;
                }
            }

            // Runs only after leaving the first loop through the scramble case.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(916);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(529);

            int step = jheidn.nbvwjx(4);
            while (true)
            {
                step ^= jheidn.nbvwjx(547);
                switch (step)
                {
                    case 118:
                        step = jheidn.nbvwjx(11);
                        break;
                    case 119:
                        // On .NET Core, string hash codes are randomized per process, so the
                        // result can differ between runs.
                        hash = remainder.ToString(jheidm.nbvwju(5771)).GetHashCode();
                        step = 9;
                        break;
                    case 120:
                        // The counted text is the decimal hash followed by a suffix. A negative
                        // hash adds one character for the minus sign.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(5765))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage08.Check(seed, licenseKey, product);
                            return;
                        }
                        step = 8;
                        break;
                    case 121:
                        // Returning here means this call never forwards.
                        return;
                    default:
                        step = jheidn.nbvwjx(4);
                        break;
                }
            }
        }
    }
}
