/*
 * Acts as the stage between LicenseKeyStage04 and LicenseKeyStage06. A modulus first limits the
 * seed. A XOR-driven first loop either forwards the seed at once, or leaves with or without a
 * scramble flag. After the optional scramble, a second loop hashes the remainder and forwards only
 * when the text of hash plus a suffix reaches a length bound; its other exit returns without
 * forwarding. Either way the call hands the seed on at most once.
 */
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage05
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // The reduced seed is both what the tests compare and what a forward passes on.
            seed %= (ulong)jheidn.nbvwjx(904);

            bool routed = false;
            bool scramble = false;
            int state = jheibw.ghlkhw(55);
            // Each iteration XORs the state with a key, so the next case depends on both the
            // assigned value and the key. Unmatched values reset to the initial state.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(1067);
                switch (state)
                {
                    // Passing this remainder test exits the loop without scrambling. Failing it
                    // sets a new state and keeps looping.
                    case -125:
                        if (seed % (ulong)jheidn.nbvwjx(906) >= (ulong)jheidn.nbvwjx(5))
                            routed = true;
                        else
                            state = -1;
                        break;
                    case -124:
                        state = -3;
                        break;
                    case -123:
                        // Forwards the reduced seed, unscrambled, when it is at or above this
                        // threshold.
                        if (seed >= (ulong)jheidn.nbvwjx(905))
                        {
                            LicenseKeyStage06.Check(seed, licenseKey, product);
                            return;
                        }
                        state = -6;
                        break;
                    case -122:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jheibw.ghlkhw(55);
                        break;
                }
            }

            // The XOR only happens after an exit through the scramble case.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(907);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(790);

            int step = CreatingOptions.dfdcsy(93);
            while (true)
            {
                step ^= jheidn.nbvwjx(1070);
                switch (step)
                {
                    case -114:
                        // Takes the hash code of the remainder formatted with a looked-up format
                        // string.
                        hash = remainder.ToString(jheidm.nbvwju(5696)).GetHashCode();
                        step = jhehzz.flsqod(122);
                        break;
                    case -113:
                        step = -13;
                        break;
                    case -112:
                        // hash starts at 0. If this case runs before the hashing case, the test
                        // measures "0" plus the suffix.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(5698))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage06.Check(seed, licenseKey, product);
                            return;
                        }
                        step = -19;
                        break;
                    case -111:
                        // Returning here ends the chain for this call.
                        return;
                    default:
                        step = CreatingOptions.dfdcsy(93);
                        break;
                }
            }
        }
    }
}
