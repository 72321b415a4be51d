/*
 * Represents the LicenseKeyStage06 link, fed by LicenseKeyStage05 and forwarding only to
 * LicenseKeyStage07. It reduces the seed, then runs a first XOR-keyed state loop that forwards
 * early, leaves plain, or leaves with a scramble flag. Next it derives a remainder, and a second
 * loop forwards or returns depending on the character count of a hash string. The key and product
 * travel unchanged.
 */
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage06
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // Later thresholds and the remainder are computed from this reduced seed.
            seed %= (ulong)jheidn.nbvwjx(908);

            bool routed = false;
            bool scramble = false;
            int state = jhehqi.osboro(94);
            // The loop has no counter: it runs until routed is set or a forward returns, and
            // unknown states reload the starting value.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(504);
                switch (state)
                {
                    case -116:
                        state = -14;
                        break;
                    case -115:
                        // An early forward passes on the seed before any XOR scramble.
                        if (seed >= (ulong)jheidn.nbvwjx(909))
                        {
                            LicenseKeyStage07.Check(seed, licenseKey, product);
                            return;
                        }
                        state = NamespaceDoc.sdfeqz(76);
                        break;
                    case -114:
                        // A passing remainder test stops the loop without scrambling.
                        if (seed % (ulong)jheidn.nbvwjx(910) >= (ulong)jheidn.nbvwjx(6))
                            routed = true;
                        else
                            state = -15;
                        break;
                    case -113:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jhehqi.osboro(94);
                        break;
                }
            }

            // Only an exit through the scramble case changes the seed here.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(911);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(912);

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
                        // Formats the remainder with a looked-up format string and keeps that
                        // text's hash code for the length test.
                        hash = remainder.ToString(jheidm.nbvwju(5733)).GetHashCode();
                        step = 0;
                        break;
                    case 126:
                        // Concatenation turns the int into its decimal text. For example, 42 plus
                        // a 3-character suffix counts 5.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(5735))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage07.Check(seed, licenseKey, product);
                            return;
                        }
                        step = 1;
                        break;
                    case 127:
                        // Exits without forwarding, so LicenseKeyFinalStage is not reached.
                        return;
                    default:
                        step = jheidn.nbvwjx(6);
                        break;
                }
            }
        }
    }
}
