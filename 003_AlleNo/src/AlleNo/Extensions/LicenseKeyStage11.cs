/*
 * Performs the LicenseKeyStage11 check between LicenseKeyStage10 and LicenseKeyStage12. The seed
 * is reduced. A first loop, with each state XORed by a key, either forwards immediately or
 * finishes with or without a scramble flag. The optionally scrambled seed gives a remainder. A
 * second loop hashes the remainder text, then either forwards when the hash text plus a suffix
 * reaches a bound, or returns.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage11
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // This reduction bounds every later value, including any seed passed to
            // LicenseKeyStage12.
            seed %= (ulong)jheidn.nbvwjx(930);

            bool routed = false;
            bool scramble = false;
            int state = jhehzz.flsqod(101);
            // Default resets unmatched states to the starting value. The loop ends only through
            // routed or a returning forward.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(1067);
                switch (state)
                {
                    case -126:
                        // Forwards the reduced seed early, before any scramble, once it reaches
                        // this threshold.
                        if (seed >= (ulong)jheidn.nbvwjx(931))
                        {
                            LicenseKeyStage12.Check(seed, licenseKey, product);
                            return;
                        }
                        state = -6;
                        break;
                    case -125:
                        // A passing remainder test ends the loop with no scramble.
                        if (seed % (ulong)jheidn.nbvwjx(932) >= (ulong)jheidn.nbvwjx(5))
                            routed = true;
                        else
                            state = jheibw.ghlkhw(55);
                        break;
                    case -124:
                        state = -3;
                        break;
                    case -123:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jhehzz.flsqod(101);
                        break;
                }
            }

            // Only the scramble case's exit leads to this XOR.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(933);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(934);

            int step = jheidn.nbvwjx(22);
            while (true)
            {
                step ^= jheidn.nbvwjx(1074);
                switch (step)
                {
                    case 111:
                        // A still-zero hash is measured as "0" plus the suffix. A hash of -5 would
                        // give 2 characters plus the suffix.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(5875))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage12.Check(seed, licenseKey, product);
                            return;
                        }
                        step = jheidn.nbvwjx(31);
                        break;
                    case 112:
                        // Hashes the remainder formatted with a looked-up format string.
                        hash = remainder.ToString(jheidm.nbvwju(5386)).GetHashCode();
                        step = 18;
                        break;
                    case 113:
                        step = 12;
                        break;
                    case 114:
                        // Exit without forwarding: nothing after this stage runs for this call.
                        return;
                    default:
                        step = jheidn.nbvwjx(22);
                        break;
                }
            }
        }
    }
}
