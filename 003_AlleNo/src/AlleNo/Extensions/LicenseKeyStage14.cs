/*
 * Forms the last numbered stage, the only one that forwards to LicenseKeyFinalStage. Like the
 * earlier stages, it reduces the seed, runs a XOR-keyed first loop that forwards early or leaves
 * with or without a scramble flag, and applies the optional XOR. A second loop then hashes the
 * remainder and forwards on a long enough hash text or returns. Only a forward from here can reach
 * jhehzu.qaqsel through LicenseKeyFinalStage.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage14
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // Reduces the seed before every test; LicenseKeyFinalStage then adds the current
            // millisecond to whatever this stage forwards.
            seed %= (ulong)jheidn.nbvwjx(942);

            bool routed = false;
            bool scramble = false;
            int state = jheidn.nbvwjx(31);
            // Each pass XORs the state with a key. Unmatched values restart, and only routed or a
            // returning forward ends the loop.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(955);
                switch (state)
                {
                    case 116:
                        // A passing remainder test ends the loop without scrambling.
                        if (seed % (ulong)jheidn.nbvwjx(613) >= (ulong)jheidn.nbvwjx(33))
                            routed = true;
                        else
                            state = 13;
                        break;
                    case 117:
                        // At or above this threshold, the reduced seed goes to the final stage
                        // unscrambled.
                        if (seed >= (ulong)jheidn.nbvwjx(943))
                        {
                            LicenseKeyFinalStage.Check(seed, licenseKey, product);
                            return;
                        }
                        state = jheidn.nbvwjx(34);
                        break;
                    case 118:
                        state = 12;
                        break;
                    case 119:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jheidn.nbvwjx(31);
                        break;
                }
            }

            // Runs only after leaving through the scramble case.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(944);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(945);

            int step = jheidn.nbvwjx(5);
            while (true)
            {
                step ^= jheidn.nbvwjx(693);
                switch (step)
                {
                    case 120:
                        step = jheidn.nbvwjx(0);
                        break;
                    case 121:
                        // For example, a hash of -42 gives "-42", 3 characters, before the suffix
                        // is added and the total is compared.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(6074))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyFinalStage.Check(seed, licenseKey, product);
                            return;
                        }
                        step = 3;
                        break;
                    case 122:
                        // Hashes the remainder's text, formatted with a looked-up format string.
                        hash = remainder.ToString(jheidm.nbvwju(6065)).GetHashCode();
                        step = 1;
                        break;
                    case 123:
                        // Returning here skips LicenseKeyFinalStage, so jhehzu.qaqsel is not
                        // called on this path.
                        return;
                    default:
                        step = jheidn.nbvwjx(5);
                        break;
                }
            }
        }
    }
}
