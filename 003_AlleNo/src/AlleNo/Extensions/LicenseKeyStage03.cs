/*
 * Forms one stage between LicenseKeyStage02 and LicenseKeyStage04. The stage shrinks the seed with
 * a modulus and runs two XOR-keyed state loops. The first loop either forwards at once when the
 * seed is large enough, or leaves with or without a scramble flag. The second loop hashes the
 * remainder and, from the length of that hash's text, either calls LicenseKeyStage04.Check or
 * returns. At most one forward happens per call, because each forward is followed by return.
 */
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage03
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // Bounds the seed before any threshold test, so a forward can only pass on a value
            // below this modulus.
            seed %= (ulong)jheidn.nbvwjx(896);

            bool routed = false;
            bool scramble = false;
            int state = jhehqi.osboro(79);
            // The loop only exits through routed or a return. Unknown state values fall to
            // default, which reloads the starting state.
            while (!routed)
            {
                state ^= jheidn.nbvwjx(19);
                switch (state)
                {
                    case -115:
                        state = -30;
                        break;
                    case -114:
                        if (seed >= (ulong)jheidn.nbvwjx(897))
                        {
                            LicenseKeyStage04.Check(seed, licenseKey, product);
                            return;
                        }
                        state = -32;
                        break;
                    case -113:
                        // Leaving through this case skips the scramble. The case below leaves and
                        // sets it.
                        if (seed % (ulong)jheidn.nbvwjx(898) >= (ulong)jheidn.nbvwjx(11))
                            routed = true;
                        else
                            state = jheibw.ghlkhw(53);
                        break;
                    case -112:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jhehqi.osboro(79);
                        break;
                }
            }

            // Applied only when the first loop ended through the scramble case. Every path after
            // this sees the scrambled value.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(899);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(900);

            int step = CreatingOptions.dfdcsy(93);
            while (true)
            {
                step ^= jheidn.nbvwjx(1008);
                switch (step)
                {
                    case -116:
                        // Counts the characters of the hash text plus a suffix. For example, a
                        // hash of -1234567 gives "-1234567", which is 8 characters before the
                        // suffix.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(5661))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage04.Check(seed, licenseKey, product);
                            return;
                        }
                        step = NamespaceDoc.sdfeqz(76);
                        break;
                    case -115:
                        // The remainder is formatted with a looked-up format string, and the
                        // text's hash code is taken.
                        hash = remainder.ToString(jheidm.nbvwju(5652)).GetHashCode();
                        step = -13;
                        break;
                    case -114:
                        step = -15;
                        break;
                    case -113:
                        // Leaves without calling LicenseKeyStage04, so no later stage runs for
                        // this call.
                        return;
                    default:
                        step = CreatingOptions.dfdcsy(93);
                        break;
                }
            }
        }
    }
}
