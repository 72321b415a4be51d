/*
 * Handles the LicenseKeyStage08 link, called from LicenseKeyStage07 and forwarding only to
 * LicenseKeyStage09. It reduces the seed by a modulus. A XOR-keyed first loop then forwards early,
 * stops plain, or stops with a scramble flag. A remainder is then hashed in a second loop that
 * forwards on a long enough hash text or returns. Each forward is followed by return, so a call
 * forwards at most once.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage08
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // Keeps the seed below this modulus for every later step and for any forward.
            seed %= (ulong)jheidn.nbvwjx(917);

            bool routed = false;
            bool scramble = false;
            int state = jheidn.nbvwjx(13);
            // The state is XORed before each switch, and any value outside the cases reloads the
            // initial state.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(1067);
                switch (state)
                {
                    case 111:
                        state = 22;
                        break;
                    case 112:
                        // A passing remainder test ends the loop and leaves the seed unscrambled.
                        if (seed % (ulong)jheidn.nbvwjx(273) >= (ulong)jheidn.nbvwjx(23))
                            routed = true;
                        else
                            state = 11;
                        break;
                    case 113:
                        // Seeds at or above this threshold go on to LicenseKeyStage09 as they
                        // stand.
                        if (seed >= (ulong)jheidn.nbvwjx(918))
                        {
                            LicenseKeyStage09.Check(seed, licenseKey, product);
                            return;
                        }
                        state = jheidn.nbvwjx(12);
                        break;
                    case 114:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jheidn.nbvwjx(13);
                        break;
                }
            }

            // The XOR applies only when the scramble case ended the first loop.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(919);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(920);

            int step = jheidn.nbvwjx(6);
            while (true)
            {
                step ^= jheidn.nbvwjx(1073);
                switch (step)
                {
                    case 114:
                        step = 5;
                        break;
                    case 115:
                        // If hashing has not happened yet, hash is 0, so the text measured is "0"
                        // plus the suffix.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(5801))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage09.Check(seed, licenseKey, product);
                            return;
                        }
                        step = 2;
                        break;
                    case 116:
                        // Hashes the remainder's formatted text; the format string comes from a
                        // lookup.
                        hash = remainder.ToString(jheidm.nbvwju(5793)).GetHashCode();
                        step = jheidn.nbvwjx(7);
                        break;
                    case 117:
                        // Ends the call without forwarding, so no later stage runs.
                        return;
                    default:
                        step = jheidn.nbvwjx(6);
                        break;
                }
            }
        }
    }
}
