/*
 * Provides the LicenseKeyStage10 step, which receives the seed from LicenseKeyStage09 and forwards
 * only to LicenseKeyStage11. After a modulus reduction, a first XOR-keyed state loop either
 * forwards early or ends with or without a scramble flag. The seed is optionally XORed and reduced
 * to a remainder. A second loop then hashes that remainder and forwards or returns depending on
 * the length of the hash text.
 */
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage10
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // All later tests in this stage use the seed after this reduction.
            seed %= (ulong)jheidn.nbvwjx(926);

            bool routed = false;
            bool scramble = false;
            int state = NamespaceDoc.sdfeqz(76);
            // Each pass XORs the state with a key. Values outside the cases restart, so only
            // routed or a forward-and-return ends the loop.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(1073);
                switch (state)
                {
                    case -122:
                        state = -15;
                        break;
                    case -121:
                        // At or above this threshold, the reduced seed moves on unscrambled.
                        if (seed >= (ulong)jheidn.nbvwjx(927))
                        {
                            LicenseKeyStage11.Check(seed, licenseKey, product);
                            return;
                        }
                        state = jheibw.ghlkhw(53);
                        break;
                    case -120:
                        // Passing this test exits the loop without scrambling.
                        if (seed % (ulong)jheidn.nbvwjx(928) >= (ulong)jheidn.nbvwjx(12))
                            routed = true;
                        else
                            state = -2;
                        break;
                    case -119:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = NamespaceDoc.sdfeqz(76);
                        break;
                }
            }

            // Runs only if the first loop left through the scramble case.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(929);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(654);

            int step = jheidn.nbvwjx(33);
            while (true)
            {
                step ^= jheidn.nbvwjx(693);
                switch (step)
                {
                    case 114:
                        step = 10;
                        break;
                    case 115:
                        // The int is turned into text and concatenated with a suffix, and the
                        // result's characters are counted against a bound.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(5870))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage11.Check(seed, licenseKey, product);
                            return;
                        }
                        step = 13;
                        break;
                    case 116:
                        // Hash codes of strings may vary between processes on .NET Core.
                        hash = remainder.ToString(jheidm.nbvwju(5861)).GetHashCode();
                        step = 11;
                        break;
                    case 117:
                        // Returns without calling LicenseKeyStage11, so the chain ends for this
                        // call.
                        return;
                    default:
                        step = jheidn.nbvwjx(33);
                        break;
                }
            }
        }
    }
}
