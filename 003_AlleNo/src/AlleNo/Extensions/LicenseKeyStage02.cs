/*
 * Runs one link of the stage chain that leads from jhehyg.valugl to LicenseKeyFinalStage.Check.
 * The seed is reduced by a modulus. A first state loop then either forwards it straight to
 * LicenseKeyStage03 or decides whether to XOR-scramble it. A second state loop turns the remainder
 * into a hash and either forwards or returns. The key and product are only passed along, never
 * read here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage02
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // All later comparisons use the seed after this reduction, and the reduced value is
            // what gets forwarded.
            seed %= (ulong)jheidn.nbvwjx(891);

            bool routed = false;
            bool scramble = false;
            int state = jhehzz.flsqod(121);
            // Each pass XORs the state with a fixed key before the switch. A value that matches no
            // case restarts from the initial state, and the loop ends only when routed is set or a
            // forward returns.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(1067);
                switch (state)
                {
                    case -109:
                        state = -22;
                        break;
                    case -108:
                        // A forward from here hands on the reduced but unscrambled seed.
                        if (seed >= (ulong)jheidn.nbvwjx(892))
                        {
                            LicenseKeyStage03.Check(seed, licenseKey, product);
                            return;
                        }
                        state = jhehzz.flsqod(122);
                        break;
                    case -107:
                        if (seed % (ulong)jheidn.nbvwjx(893) >= (ulong)jheidn.nbvwjx(12))
                            routed = true;
                        else
                            state = -17;
                        break;
                    case -106:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jhehzz.flsqod(121);
                        break;
                }
            }

            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(894);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(895);

            int step = jheibw.ghlkhw(53);
            while (true)
            {
                step ^= jheidn.nbvwjx(1013);
                switch (step)
                {
                    case -120:
                        // The int becomes decimal text with a suffix appended, and its characters
                        // are counted. If the hash case has not run yet, hash is still 0 and the
                        // text starts with "0".
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(6143))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage03.Check(seed, licenseKey, product);
                            return;
                        }
                        step = -2;
                        break;
                    case -119:
                        step = jheibw.ghlkhw(55);
                        break;
                    case -118:
                        hash = remainder.ToString(jheidm.nbvwju(6134)).GetHashCode();
                        step = -3;
                        break;
                    // Returning here ends the chain, so the final stage is not reached on this
                    // path.
                    case -117:
                        return;
                    default:
                        step = jheibw.ghlkhw(53);
                        break;
                }
            }
        }
    }
}
