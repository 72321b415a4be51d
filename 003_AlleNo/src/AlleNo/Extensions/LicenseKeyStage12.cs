/*
 * Runs the LicenseKeyStage12 link, called from LicenseKeyStage11 and forwarding only to
 * LicenseKeyStage13. It reduces the seed, then a XOR-keyed state loop forwards the seed at once or
 * finishes with or without a scramble flag. A remainder is taken from the possibly scrambled seed.
 * A second loop hashes it and decides between forwarding and returning by the character count of
 * the hash text plus a suffix.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage12
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // The reduced seed is used for every later comparison and for any forward.
            seed %= (ulong)jheidn.nbvwjx(935);

            bool routed = false;
            bool scramble = false;
            int state = jhehzz.flsqod(101);
            // The state is XORed with a key on each pass. Unknown values reload the initial state,
            // and the loop stops only via routed or a returning forward.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(1074);
                switch (state)
                {
                    case -122:
                        // Once the reduced seed reaches this threshold it goes to
                        // LicenseKeyStage13 unscrambled.
                        if (seed >= (ulong)jheidn.nbvwjx(936))
                        {
                            LicenseKeyStage13.Check(seed, licenseKey, product);
                            return;
                        }
                        state = jheibw.ghlkhw(56);
                        break;
                    case -121:
                        // Passing this test exits the loop without the scramble.
                        if (seed % (ulong)jheidn.nbvwjx(473) >= (ulong)jheidn.nbvwjx(8))
                            routed = true;
                        else
                            state = -12;
                        break;
                    case -120:
                        state = -11;
                        break;
                    case -119:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jhehzz.flsqod(101);
                        break;
                }
            }

            // Changes the seed only when the scramble case ended the loop.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(937);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(281);

            int step = jhehqi.osboro(82);
            while (true)
            {
                step ^= jheidn.nbvwjx(693);
                switch (step)
                {
                    case -113:
                        step = jhehqi.osboro(86);
                        break;
                    case -112:
                        // Formats the remainder with a looked-up format string and keeps the
                        // text's hash code.
                        hash = remainder.ToString(jheidm.nbvwju(6022)).GetHashCode();
                        step = -23;
                        break;
                    case -111:
                        // A negative hash carries a minus sign, so it counts one character more
                        // than a positive hash with the same digits.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(6047))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage13.Check(seed, licenseKey, product);
                            return;
                        }
                        step = -22;
                        break;
                    case -110:
                        // The chain ends here without a forward.
                        return;
                    default:
                        step = jhehqi.osboro(82);
                        break;
                }
            }
        }
    }
}
