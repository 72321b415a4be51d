/*
 * Carries the LicenseKeyStage13 step from LicenseKeyStage12 on to LicenseKeyStage14. A modulus
 * reduces the seed. A first XOR-dispatched loop then either forwards early or stops, with or
 * without flagging a scramble. After the optional XOR, a remainder is hashed in a second loop that
 * forwards when the hash text plus a suffix is long enough and returns otherwise. Each call
 * forwards at most once.
 */
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage13
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // Every later threshold, remainder and forwarded seed comes from this reduced value.
            seed %= (ulong)jheidn.nbvwjx(938);

            bool routed = false;
            bool scramble = false;
            int state = NamespaceDoc.sdfeqz(76);
            // Unknown states reload the initial value. The loop ends only through routed or a
            // forward followed by return.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(504);
                switch (state)
                {
                    case -115:
                        state = -13;
                        break;
                    case -114:
                        // An early forward passes on the seed before any scramble.
                        if (seed >= (ulong)jheidn.nbvwjx(939))
                        {
                            LicenseKeyStage14.Check(seed, licenseKey, product);
                            return;
                        }
                        state = -15;
                        break;
                    case -113:
                        // Passing leaves the loop without scrambling. Failing assigns the next
                        // state.
                        if (seed % (ulong)jheidn.nbvwjx(584) >= (ulong)jheidn.nbvwjx(33))
                            routed = true;
                        else
                            state = jhehzz.flsqod(126);
                        break;
                    case -112:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = NamespaceDoc.sdfeqz(76);
                        break;
                }
            }

            // Applied only when the scramble case ended the first loop.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(940);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(941);

            int step = jheidn.nbvwjx(6);
            while (true)
            {
                step ^= jheidn.nbvwjx(504);
                switch (step)
                {
                    case 124:
                        step = 2;
                        break;
                    case 125:
                        // On .NET Core this string hash can differ between process runs.
                        hash = remainder.ToString(jheidm.nbvwju(6056)).GetHashCode();
                        step = 0;
                        break;
                    case 126:
                        // If no hash has been computed yet, the measured text is "0" plus the
                        // suffix.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(6058))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage14.Check(seed, licenseKey, product);
                            return;
                        }
                        step = 1;
                        break;
                    case 127:
                        // Returning here stops the chain before LicenseKeyStage14.
                        return;
                    default:
                        step = jheidn.nbvwjx(6);
                        break;
                }
            }
        }
    }
}
