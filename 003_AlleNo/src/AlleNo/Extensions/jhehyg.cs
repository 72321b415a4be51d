/*
 * Heads the stage chain: valugl forwards only to LicenseKeyStage02, and each numbered stage passes
 * on to the next until LicenseKeyFinalStage. The seed is reduced. A first XOR-keyed state loop
 * forwards at once or leaves with or without a scramble flag. After the optional XOR, a second
 * loop hashes the remainder and forwards or returns depending on the hash text's length. An
 * exception from any stage propagates back out through this call.
 */
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions
{
    internal static class jhehyg
    {
        internal static void valugl(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // Every later comparison, and the seed forwarded to LicenseKeyStage02, uses this
            // reduced value.
            seed %= (ulong)jheidn.nbvwjx(887);

            bool routed = false;
            bool scramble = false;
            int state = jhehqi.osboro(75);
            // The state is XORed with a key before each switch. Default reloads the starting
            // state, and the loop ends only through routed or a returning forward.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(693);
                switch (state)
                {
                    case -118:
                        // Passing exits the loop without a scramble, and failing moves to another
                        // state.
                        if (seed % (ulong)jheidn.nbvwjx(889) >= (ulong)jheidn.nbvwjx(5))
                            routed = true;
                        else
                            state = -11;
                        break;
                    case -117:
                        state = -13;
                        break;
                    case -116:
                        // A seed at or above this threshold goes to LicenseKeyStage02 unscrambled.
                        if (seed >= (ulong)jheidn.nbvwjx(888))
                        {
                            LicenseKeyStage02.Check(seed, licenseKey, product);
                            return;
                        }
                        state = CreatingOptions.dfdcsy(93);
                        break;
                    case -115:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jhehqi.osboro(75);
                        break;
                }
            }

            // Runs only when the scramble case ended the first loop.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(890);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(845);

            int step = jheidn.nbvwjx(8);
            while (true)
            {
                step ^= jheidn.nbvwjx(1074);
                switch (step)
                {
                    case 119:
                        // hash is still 0 if the hashing case has not run, so the measured text
                        // would be "0" plus the suffix.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(6105))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage02.Check(seed, licenseKey, product);
                            return;
                        }
                        step = jheidn.nbvwjx(11);
                        break;
                    case 120:
                        // Takes the hash code of the remainder formatted with a looked-up format
                        // string.
                        hash = remainder.ToString(jheidm.nbvwju(6096)).GetHashCode();
                        step = 10;
                        break;
                    case 121:
                        step = 4;
                        break;
                    case 122:
                        // Exits without forwarding, so no numbered stage runs after this.
                        return;
                    default:
                        step = jheidn.nbvwjx(8);
                        break;
                }
            }
        }
    }
}
