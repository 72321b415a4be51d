/*
 * Implements the LicenseKeyStage09 stage, between LicenseKeyStage08 and LicenseKeyStage10. The
 * seed is first reduced modulo a looked-up value. A first loop steered by XOR either forwards the
 * seed straight away, exits leaving it alone, or exits flagging a scramble. A second loop then
 * hashes the remainder's text and, based on the character count of the hash plus a suffix, calls
 * LicenseKeyStage10.Check or returns.
 */
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage09
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // The threshold, the remainder tests and the forwarded seed all use this reduced
            // value.
            seed %= (ulong)jheidn.nbvwjx(921);

            bool routed = false;
            bool scramble = false;
            int state = CreatingOptions.dfdcsy(93);
            // The loop runs until routed is set or a forward returns. A state that matches no case
            // is replaced by the initial value.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(1067);
                switch (state)
                {
                    case -118:
                        state = -13;
                        break;
                    case -117:
                        // Forwarding here passes the reduced seed before any XOR scramble.
                        if (seed >= (ulong)jheidn.nbvwjx(922))
                        {
                            LicenseKeyStage10.Check(seed, licenseKey, product);
                            return;
                        }
                        state = jheiah.hyjlni(61);
                        break;
                    case -116:
                        // Passing ends the loop without a scramble, and failing keeps it going
                        // under a new state.
                        if (seed % (ulong)jheidn.nbvwjx(923) >= (ulong)jheidn.nbvwjx(12))
                            routed = true;
                        else
                            state = -12;
                        break;
                    case -115:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = CreatingOptions.dfdcsy(93);
                        break;
                }
            }

            // Applies only after an exit through the scramble case.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(924);
            // The remainder depends on whether the scramble ran, because the XOR changes the seed
            // first.
            ulong remainder = seed % (ulong)jheidn.nbvwjx(925);

            int step = jhehqi.osboro(85);
            while (true)
            {
                step ^= jheidn.nbvwjx(18);
                switch (step)
                {
                    case -114:
                        // For example, a hash of 1000 gives "1000", which is 4 characters before
                        // the suffix is added and counted.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(5832))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage10.Check(seed, licenseKey, product);
                            return;
                        }
                        step = -30;
                        break;
                    case -113:
                        step = -4;
                        break;
                    case -112:
                        // Computes the string hash of the remainder formatted with a looked-up
                        // format string.
                        hash = remainder.ToString(jheidm.nbvwju(5831)).GetHashCode();
                        step = jheiah.hyjlni(58);
                        break;
                    case -111:
                        // Returns without forwarding, so the chain stops at this stage.
                        return;
                    default:
                        step = jhehqi.osboro(85);
                        break;
                }
            }
        }
    }
}
